// Stand-in for the SCADA runtime's online COM server (coclasses IGSSDB and IGSSOBJECT of the
// "IGSSonline" type library, declared for COM in 006_IGSSonline), which Mono cannot create. It has
// only the members the portal worker (009 CPortalUtilServerWorker) calls, written from those calls:
// users, passwords and rights come from a plain file, object types and alarms from the SCADA
// ODBC database (the DSN of msacsupp7's getODBCdsn).
//
// Users file: $IGSSONLINE_USERS, else IGSSonline.users beside this assembly. One user a line,
// fields separated by ';', '#' starts a comment line:
//   name;password;user number;system rights;object rights
// rights are SA_/OA_ names separated by ',' (e.g. "admin;secret;1;SA_ACT;OA_ACQ,OA_ALACK").
// Names match regardless of letter case, passwords exactly.
using System;
using System.Collections;
using System.Data.Odbc;
using System.IO;
using System.Runtime.InteropServices;

namespace IGSSonline
{
	/// <summary> System rights of a user </summary>
	public enum SYSACCRIGHTS { SA_ACT = 4 }

	/// <summary> Object rights of a user </summary>
	public enum OBJACCRIGHTS { OA_ALACK = 4, OA_ARNORM, OA_RESTSTART, OA_RESTMANUAL, OA_ACQ, OA_RED, OA_FUNC1 }

	/// <summary>
	/// Object types: the numbers are the database's CONF.ETYPE codes (digital 256, analog 512,
	/// counter 1024, table 2048, string 4096), which this stand-in pairs with the server's types.
	/// </summary>
	public enum IGSSOBJECTTYPE { OT_DIGITALACQ = 256, OT_ANALOGACQ = 512, OT_REDUCTION = 1024, OT_RESTORE = 2048, OT_MISC = 4096, OT_REPORT = 8192 }

	public class IGSSDBClass
	{
		[DllImport ("msacsupp7.dll", CharSet = CharSet.Ansi)]
		private static extern int getODBCdsn (IntPtr dsn, int len);

		internal class User
		{
			public string Name, Password;
			public int Number;
			public ArrayList Rights = new ArrayList ();
		}

		private ArrayList users = new ArrayList ();
		private IGSSOBJECTS objects;

		public IGSSDBClass ()
		{
			string file = Environment.GetEnvironmentVariable ("IGSSONLINE_USERS");
			if (file == null || file == "")
				file = Path.Combine (Path.GetDirectoryName (typeof (IGSSDBClass).Assembly.Location), "IGSSonline.users");
			foreach (string line in File.ReadAllLines (file)) {
				string[] f = line.Split (';');
				if (line.TrimStart ().StartsWith ("#") || f.Length < 3)
					continue;
				User u = new User ();
				u.Name = f[0].Trim ();
				u.Password = f[1];
				u.Number = int.Parse (f[2]);
				for (int i = 3; i < f.Length; i++)
					foreach (string r in f[i].Split (','))
						if (r.Trim () != "")
							u.Rights.Add (r.Trim ());
				users.Add (u);
			}
			IntPtr p = Marshal.AllocHGlobal (256);
			int n = getODBCdsn (p, 255);
			string dsn = n > 0 ? Marshal.PtrToStringAnsi (p) : "";
			Marshal.FreeHGlobal (p);
			objects = new IGSSOBJECTS (this, "DSN=" + dsn);
		}

		internal User find (string name)
		{
			foreach (User u in users)
				if (string.Compare (u.Name, name, StringComparison.OrdinalIgnoreCase) == 0)
					return u;
			return null;
		}

		internal User find (int number)
		{
			foreach (User u in users)
				if (u.Number == number)
					return u;
			return null;
		}

		/// <summary> The user's number when name and password match, else 0 </summary>
		public int CheckUser (string UserName, string PassWord)
		{
			User u = find (UserName);
			return (u != null && u.Password == PassWord) ? u.Number : 0;
		}

		/// <summary> 1 when the user has the system right, else 0 </summary>
		public int HasAccessRightsUser (string UserName, SYSACCRIGHTS right)
		{
			User u = find (UserName);
			return (u != null && u.Rights.Contains (right.ToString ())) ? 1 : 0;
		}

		/// <summary> The user's number, 0 for an unknown user </summary>
		public int GetUserByName (string UserName)
		{
			User u = find (UserName);
			return u != null ? u.Number : 0;
		}

		public IGSSOBJECTS Objects
		{
			get { return objects; }
		}
	}

	/// <summary> The objects of the database, by "object@area" </summary>
	public class IGSSOBJECTS
	{
		private IGSSDBClass db;
		private string conString;

		internal IGSSOBJECTS (IGSSDBClass db, string conString)
		{
			this.db = db;
			this.conString = conString;
		}

		/// <summary> Throws ArgumentException for a name that is no "object@area" in CONF </summary>
		public IGSSOBJECT this[object Index]
		{
			get {
				string s = Convert.ToString (Index);
				int at = s.LastIndexOf ('@');
				if (at < 0)
					throw new ArgumentException ("No object@area: " + s);
				string ename = s.Substring (0, at), area = s.Substring (at + 1);
				using (OdbcConnection con = new OdbcConnection (conString)) {
					OdbcCommand cmd = new OdbcCommand ("SELECT ETYPE FROM CONF WHERE AREA = ? AND ENAME = ?", con);
					cmd.Parameters.AddWithValue ("@area", area);
					cmd.Parameters.AddWithValue ("@ename", ename);
					con.Open ();
					object etype = cmd.ExecuteScalar ();
					if (etype == null || etype is DBNull)
						throw new ArgumentException ("Unknown object: " + s);
					return new IGSSOBJECT (db, conString, area, ename, (IGSSOBJECTTYPE)Convert.ToInt32 (etype));
				}
			}
		}
	}

	public class IGSSOBJECT
	{
		private IGSSDBClass db;
		private string conString, area, ename;
		private IGSSOBJECTTYPE type;

		internal IGSSOBJECT (IGSSDBClass db, string conString, string area, string ename, IGSSOBJECTTYPE type)
		{
			this.db = db;
			this.conString = conString;
			this.area = area;
			this.ename = ename;
			this.type = type;
		}

		public IGSSOBJECTTYPE ObjectType
		{
			get { return type; }
		}

		/// <summary> 1 when user number userNo has the object right, else 0 </summary>
		public int get_HasAccessRightsUser (int userNo, OBJACCRIGHTS right)
		{
			IGSSDBClass.User u = db.find (userNo);
			return (u != null && u.Rights.Contains (right.ToString ())) ? 1 : 0;
		}

		/// <summary>
		/// Acknowledges the object's active alarm AlarmNo: sets its acknowledge time (UTC, as all
		/// times of the database) where it has none yet.
		/// </summary>
		public void AckAlarm (int AlarmNo)
		{
			DateTime now = DateTime.UtcNow;
			using (OdbcConnection con = new OdbcConnection (conString)) {
				OdbcCommand cmd = new OdbcCommand ("UPDATE ALM_ONLINE SET ACK_TIME = ?, ACK_MSEC = ? " +
					"WHERE AREA = ? AND ENAME = ? AND ALMNO = ? AND ACK_TIME IS NULL", con);
				cmd.Parameters.AddWithValue ("@time", new DateTime (now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second));
				cmd.Parameters.AddWithValue ("@msec", now.Millisecond);
				cmd.Parameters.AddWithValue ("@area", area);
				cmd.Parameters.AddWithValue ("@ename", ename);
				cmd.Parameters.AddWithValue ("@almno", AlarmNo);
				con.Open ();
				cmd.ExecuteNonQuery ();
			}
		}
	}
}
