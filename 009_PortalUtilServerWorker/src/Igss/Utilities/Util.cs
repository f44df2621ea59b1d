/*
 * Provides path and file helpers: appending a trailing separator, computing the lowercase hex MD5
 * digest of a file's full contents, and extracting the part of a path that follows a root. The
 * methods share no state and need no call order.
 */
using System;
using System.Globalization;
using System.Security.Cryptography;
using System.IO;

namespace Igss.Utilities
{
	/// <summary>
	/// Summary description for Util.
	/// </summary>
	public class Util
	{
		public Util()
		{
		}
	
		/// <summary>
		/// Appends a trailing separator matching the one already used: "c:\\data" gives
		/// "c:\\data\\", "web/root" gives "web/root/", "/x" gives "/x/". Null gives an empty
		/// string, not null.
		/// </summary>
		public string AddSlashes(string str)
		{
			if(str != null)
			{	
				// A backslash at index 0 does not count here, so such strings fall through to the
				// later branches.
				if(str.IndexOf("\\") > 0)
				{
					if(!str.EndsWith("\\"))
					{
						str += "\\";
					}
				}
				else if(str.IndexOf("/") >= 0)
				{
					if(!str.EndsWith("/"))
					{
						str += "/";
					}
				}
				else
				{
					str += "\\";
				}

				return(str);
			}
			else
			{
				return("");
			}

		}

		public string MD5sum(string path)
		{
			FileStream MD5file = new FileStream(path, FileMode.Open, FileAccess.Read);
			BinaryReader MD5reader = new BinaryReader(MD5file);
			byte[] bytes = new byte[MD5file.Length];
            
			// The whole file is buffered in memory before hashing.
			MD5reader.Read(bytes, 0 , Convert.ToInt32(MD5file.Length));
			MD5reader.Close();
			MD5file.Close();

			string MD5str = BitConverter.ToString(MD5hash(bytes));

			// BitConverter yields dash-separated uppercase pairs; lowercasing and stripping dashes
			// leaves 32 hex characters.
			MD5str = MD5str.ToLower(CultureInfo.CurrentCulture);
			MD5str = MD5str.Replace("-", "");
            
			return(MD5str);
		}
		
			
		private static byte[] MD5hash(byte[] data)
		{
			MD5 md5 = new MD5CryptoServiceProvider();
			return(md5.ComputeHash(data));
		}
			
		public string CutPath(string root, string path)
		{
		
			int start = 0;
			int pos = 0;
			string sub;
			char[] strSub = new char[256];
			
			if((path != null) && (root != null))
			{
				// Only path is lowercased, so root must already be lowercase to match.
				path = path.ToLower(CultureInfo.CreateSpecificCulture("en-us"));
				pos = path.IndexOf(root);
				// The extra one skips the separator after root: root "c:\web" with path
				// "c:\web\a.txt" gives start 7 and returns "a.txt".
				start = pos + root.Length + 1;
				if(start < path.Length)
				{
					path.CopyTo(start, strSub, 0, path.Length - start);
				}
				else
				{
					return("");
				}
				sub = new string(strSub, 0, path.Length-start);
				return(sub);
			}
			else
			{
				return("");
			}
		}
	}
}
