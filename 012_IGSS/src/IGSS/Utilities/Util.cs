using System;
using System.Collections.Generic;
using System.Globalization;
using IGSS.Update.Core;

namespace IGSS.Utilities
{
    public class Util
    {
        /// <summary>
        /// default constructor
        /// </summary>
        public Util()
        {
        }
 
        /// <summary>
        /// md5sum computes the md5sum for the file that is send as a parameter
        /// The parameter is the full filename not only the file relative to the CWD.
        /// this is due to the file input string is constructed from the 
        /// XMLwebservice.
        /// </summary>
        /// <param name="path">absoulute path to the file to be computed.</param>
        /// <returns>md5sum of file.</returns>
        public static string MD5sum(string path)
        {
            System.IO.FileStream fs;
            System.IO.BinaryReader r;

            // Reads the whole file into one array, so its length must fit in an int. The result is
            // lowercase hex without dashes; for example, bytes 0A 1B give "0a1b".
            fs = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            r = new System.IO.BinaryReader(fs);

            byte[] data = new byte [fs.Length];

            r.Read(data, 0, Convert.ToInt32(fs.Length));
            r.Close();
            fs.Close();

            string ret = BitConverter.ToString(MD5hash(data));

            ret = ret.ToLower(CultureInfo.CurrentCulture);
            ret = ret.Replace("-", "");

            return ret;
        }

        private static byte[] MD5hash(byte[] data)
        {
            System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();

            byte[] result = md5.ComputeHash(data);
            return result;
        }

        /// <summary>
        /// cuts a path..
        /// </summary>
        /// <param name="root"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        public string CutPath(string root,string path)
        {
            int newbeg=0;
            int beg = 0;
            char[] c = new char[256];

            if (path != null && null != root)
            {
                // Only path is lowercased, so root must already be lower case to be found. The
                // result is the text after root and one separator character. It is empty when
                // nothing follows root or either argument is null. The remainder must fit the
                // 256-character buffer.
                path = path.ToLower(System.Globalization.CultureInfo.CreateSpecificCulture("en-us"));
                beg = path.IndexOf(root);
                newbeg = beg + root.Length + 1;

                if (newbeg < path.Length)
                    path.CopyTo(newbeg, c, 0, path.Length - newbeg);
                else
                    return "";

                string newpath = new string(c, 0, path.Length - newbeg);

                return newpath;
            }
            return "";
        }
    }
    
}
