/*
 * Holds one display text and submitted value pair for selection controls. Most constructors treat
 * the first argument as a resource key, look its text up in LocRM, and store the enum member's
 * name as the value. The string overload uses both arguments literally and ignores LocRM. The
 * VIEWTYPE overload stores the enum's numeric value instead of its name. The pair cannot change
 * after construction.
 */
using System;
using System.Resources;

namespace IgssPortal
{
	public class CselMode
	{
		private string text;
		private string val;

		/// <summary>
		/// Each enum overload stores the member name as the value, e.g. OPENBY.USERLIST becomes
		/// "USERLIST"; a missing resource key leaves Text null.
		/// </summary>
		public CselMode(String ids_text, OPENBY val, ResourceManager LocRM)
		{
			text = LocRM.GetString(ids_text);
			this.val = val.ToString();
		}

		public CselMode(String ids_text, USERLISTACTION val, ResourceManager LocRM)
		{
			text = LocRM.GetString(ids_text);
			this.val = val.ToString();
		}
		
		public CselMode(String ids_text, REPTYPE val, ResourceManager LocRM)
		{
			text = LocRM.GetString(ids_text);
			this.val = val.ToString();
		}

		public CselMode(String ids_text, DMYPERIODE val, ResourceManager LocRM)
		{
			text = LocRM.GetString(ids_text);
			this.val = val.ToString();
		}

		public CselMode(String ids_text, DMYOPTIONS val, ResourceManager LocRM)
		{
			text = LocRM.GetString(ids_text);
			this.val = val.ToString();
		}

		public CselMode(String ids_text, ACTOPTIONS val, ResourceManager LocRM)
		{
			text = LocRM.GetString(ids_text);
			this.val = val.ToString();
		}

		public CselMode(String ids_text, ASTOPTIONS val, ResourceManager LocRM)
		{
			text = LocRM.GetString(ids_text);
			this.val = val.ToString();
		}

		public CselMode(String ids_text, ASTMODE val, ResourceManager LocRM)
		{
			text = LocRM.GetString(ids_text);
			this.val = val.ToString();
		}

		public CselMode(string ids_text, PortalUtilServerWorker.HDMDATATYPE val, ResourceManager LocRM)
		{
			text = LocRM.GetString(ids_text);
			this.val = val.ToString();
		}

		public CselMode(string ids_text, PortalUtilServerWorker.HDMSORTORDER val, ResourceManager LocRM)
		{
			text = LocRM.GetString(ids_text);
			this.val = val.ToString();
		}

		public CselMode(string ids_text, MREEDITCMD val, ResourceManager LocRM)
		{
			text = LocRM.GetString(ids_text);
			this.val = val.ToString();
		}

		/// <summary>
		/// The text is shown exactly as passed and no resource lookup happens, so LocRM may be
		/// anything here.
		/// </summary>
		public CselMode(string ids_text, string val, ResourceManager LocRM)
		{
			text = ids_text;
			this.val = val;
		}
        
		public CselMode(string ids_text, CONFIGPANEL val, ResourceManager LocRM)
		{
			text = LocRM.GetString(ids_text);
			this.val = val.ToString();
		}
        
		public CselMode(string ids_text, PortalUtilServerWorker.VIEWTYPE val, ResourceManager LocRM)
		{
			text = LocRM.GetString(ids_text);
			// The cast stores the number rather than the name, e.g. a member with value 2 gives
			// "2".
			this.val = ((int) val).ToString();
		}

		public string Text
		{
			get {return text;}
		}

		public string Value
		{
			get {return val;}
		}

	}
}
