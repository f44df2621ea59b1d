/*
 * Creates a directory, with any missing parents, only when absent.
 */
using System;
using System.IO;

namespace IGSS.Update.Core
{
	public static class IOHelper
	{
		public static void CreateDir(String dir)
		{
			if (!Directory.Exists(dir)) {
				DirectoryInfo di = Directory.CreateDirectory(dir);
			}
		}
	}
}
