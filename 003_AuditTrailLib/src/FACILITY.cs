using System.Windows.Forms;

using System.Security.Cryptography;

namespace AuditTrailLib
{
	public enum FACILITY : int
	{
		UNKNOWN = 0,
		AUDITTRAIL,
		DASHBOARD,
		/// <summary>
		/// This marks the highest valid facility and must be updated whenever a facility is added
		/// after DASHBOARD.
		/// </summary>
		MAXFACILITY = DASHBOARD
	}

	
}
