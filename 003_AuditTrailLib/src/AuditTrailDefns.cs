using System;

namespace AuditTrailLib
{
	/// <summary>
	/// Record types of the audit trail. The values are contiguous from START to ANSWERWITH: the
	/// type filter combo lists them in this order after its "all" entry and uses the combo index
	/// as the value.
	/// </summary>
	public class AuditTrailDefns
	{
		public enum AUDITTRAILTYPE : int
		{
			NONE = 0,
			START,
			STOP,
			LOGON,
			LOGOFF,
			COMMAND,
			SETPOINT,
			ACKNOWLEDGE,
			CONFIGURATION,
			USERNOTE,
			ANSWERWITH
		}

		public static string GetTypeText(AUDITTRAILTYPE t)
		{
			switch (t)
			{
				case AUDITTRAILTYPE.START: return "Start";
				case AUDITTRAILTYPE.STOP: return "Stop";
				case AUDITTRAILTYPE.LOGON: return "Log on";
				case AUDITTRAILTYPE.LOGOFF: return "Log off";
				case AUDITTRAILTYPE.COMMAND: return "Command";
				case AUDITTRAILTYPE.SETPOINT: return "Setpoint";
				case AUDITTRAILTYPE.ACKNOWLEDGE: return "Acknowledge";
				case AUDITTRAILTYPE.CONFIGURATION: return "Configuration";
				case AUDITTRAILTYPE.USERNOTE: return "User note";
				case AUDITTRAILTYPE.ANSWERWITH: return "Answer";
				default: return "";
			}
		}
	}
}
