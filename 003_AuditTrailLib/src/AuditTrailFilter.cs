using System;

namespace AuditTrailLib
{
	/// <summary>
	/// One audit trail view: the period, the record type (NONE for all) and the text filters
	/// (empty for all). m_filterName is the name of the saved view it came from.
	/// </summary>
	public class AuditTrailFilter
	{
		public string m_filterName = "";
		public AuditPeriod m_auditPeriod = new AuditPeriod();
		public AuditTrailDefns.AUDITTRAILTYPE m_auditType = AuditTrailDefns.AUDITTRAILTYPE.NONE;
		public string m_areaName = "";
		public string m_objectID = "";
		public string m_stationName = "";
		public string m_userName = "";
		public string m_approvedBy = "";

		public AuditTrailFilter()
		{
		}

		public AuditTrailFilter(AuditTrailFilter other)
		{
			copyFrom(other);
		}

		public void copyFrom(AuditTrailFilter other)
		{
			m_filterName = other.m_filterName;
			m_auditPeriod.copyFrom(other.m_auditPeriod);
			m_auditType = other.m_auditType;
			m_areaName = other.m_areaName;
			m_objectID = other.m_objectID;
			m_stationName = other.m_stationName;
			m_userName = other.m_userName;
			m_approvedBy = other.m_approvedBy;
		}

		/// <summary>
		/// Compares the selection, not the name of the view.
		/// </summary>
		public bool isEqual(AuditTrailFilter other)
		{
			return m_auditPeriod.isEqual(other.m_auditPeriod)
				&& m_auditType == other.m_auditType
				&& m_areaName == other.m_areaName
				&& m_objectID == other.m_objectID
				&& m_stationName == other.m_stationName
				&& m_userName == other.m_userName
				&& m_approvedBy == other.m_approvedBy;
		}

		/// <summary>
		/// Moves a period that follows the clock up to now.
		/// </summary>
		public void updateFilter()
		{
			m_auditPeriod.calculatePeriod();
		}
	}
}
