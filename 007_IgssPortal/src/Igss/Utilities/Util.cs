/*
 * Provides helpers for directory paths and file checksums. AddSlashes ends a path with the
 * separator it already uses. MD5sum reads a whole file and returns its MD5 digest as lowercase
 * hex. CutPath returns the part of a path that follows a given root.
 */
using System;
using Igss.Utilities;
using System.Web.UI;
using System.Web.UI.MobileControls;
using System.Data.Odbc;
using System.IO;
using System.Resources;
using System.Web;
using System.Security.Cryptography;
using System.Globalization;

namespace Igss.Utilities
{
	public class Util
	{
		public Util()
		{
		}

        public string AddSlashes(string str)
		{
			if (str != null)
			{	
				// IndexOf > 0 ignores a separator at position 0. "C:\data" gets "\" and "a/b" gets
				// "/"; a string with no separator, such as "data", gets "\".
				if (str.IndexOf("\\") > 0)
				{
					if (!str.EndsWith("\\"))
					{
						str += "\\";
					}
				}
				else if (str.IndexOf("/") > 0)
				{
					if (!str.EndsWith("/"))
					{
						str += "/";
					}
				}
				else
					str += "\\";
					
				return str;
			}
			return "";
		}

		public string MD5sum(string path)
		{
            // Checksum of file
			FileStream fs = new FileStream(path,FileMode.Open, FileAccess.Read);
			BinaryReader br = new BinaryReader(fs);
			// The whole file is loaded into memory at once before hashing.
			byte[] data = new byte[fs.Length];
			br.Read(data,0,Convert.ToInt32(fs.Length));
			br.Close();
			fs.Close();

			// BitConverter yields text like "9E-10-7D"; lowercasing and removing dashes leave 32
			// hex characters.
			string MD5sum = BitConverter.ToString(MD5hash(data));
			MD5sum = MD5sum.ToLower(CultureInfo.CurrentCulture);
            MD5sum = MD5sum.Replace("-", "");			
			return MD5sum;
		}

		private static byte[] MD5hash(byte[] data)
		{   
			// Checksum of byte string
			MD5 md5alg = new MD5CryptoServiceProvider();
			byte[] result = md5alg.ComputeHash(data);
			return (result);
		}

		/// <summary>
		/// Only the path is lowercased, so root should be lowercase to match. The extra 1 skips the
		/// separator after root: root "c:\igss" and path "C:\IGSS\rep\a.txt" give "rep\a.txt". A
		/// path that ends at the root gives "".
		/// </summary>
		public string CutPath(string root,string path)
		{
			int pos=0;
			int start=0;
			string sub_path;			
			char[] buf = new char[256];

			if (path != null && root != null)
			{
				path = path.ToLower(CultureInfo.CreateSpecificCulture("en-us"));

				pos = path.IndexOf(root);
				start = pos + root.Length + 1;

				if (start < path.Length)
				{
					path.CopyTo(start,buf,0,path.Length-start);
				}
				else
					return "";					

				sub_path = new string(buf,0,path.Length-start);
				return sub_path;
			}
			else
				return "";
		}

	}
}
