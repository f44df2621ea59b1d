/*
 * Keeps an XML list of the files under a folder, each marked with whether it gets a start menu
 * shortcut, and turns that list into shortcuts. GenerateList walks the folder tree, reuses entries
 * from an existing menu.xml there, and writes a fresh menu.xml from the result. CreateMenuItems
 * reads such a file and creates a shortcut for each entry flagged for the menu, building any
 * missing menu subfolders first.
 */
using System;
using System.Text;
using System.Collections;
using System.Xml.Serialization;
using System.IO;
using MenuListNS;

namespace IGSS.Update.Core
{
	public class MakeMenuList
	{
		private const string filename = "menu.xml";
		private string _path;
		/// <summary>
		/// Entries read from an existing menu.xml; consulted only when loaded is true.
		/// </summary>
		private MenuListNS.SerMenuList loadedlist;
		/// <summary>
		/// List built by TraverseDir and written out by Save.
		/// </summary>
		private MenuListNS.SerMenuList newlist;
		private bool loaded;

		public MakeMenuList( string path )
		{
			_path = path;
			loadedlist = new MenuListNS.SerMenuList();
			newlist = new MenuListNS.SerMenuList();
			loaded = false;
		}

		public MenuListNS.SerMenuList LoadedList
		{
			get
			{
				return loadedlist;
			}
		}

		/// <summary>
		/// Returns false if the folder is missing, an existing menu.xml cannot be read, or anything
		/// throws; otherwise returns the result of Save. An existing menu.xml is walked like any
		/// other file.
		/// </summary>
		private bool GenerateList()
		{
			string path = _path;
			string root = "";
			bool retval = false;

			if ( ! path.EndsWith("\\") )
				path += @"\";
			string file = path + filename ;

			if ( ! Directory.Exists(path) )
			{
				Console.WriteLine("Argument is a non-existant directory");
				return false; 
			}

			DirectoryInfo directory = new DirectoryInfo(path); 
			try  
			{ 
				root = directory.Name;
				if ( File.Exists( file ) )
				{
					loaded = this.Load(file);
					if ( ! loaded )
						return false;
				}
				TraverseDir( root, directory ); 
				retval = this.Save();
			} // try
			catch (Exception ex)
			{
				Console.WriteLine("Error: " + ex.Message);
				Console.WriteLine("Stacktrace: " + ex.StackTrace);
				return false;
			} // catch 
			return retval;

		}

		/// <summary>
		/// Subfolders are visited before the files of the current folder, so deeper files are added
		/// first.
		/// </summary>
		private void TraverseDir(string root, DirectoryInfo di )
		{
			FileInfo[] files = di.GetFiles();
			DirectoryInfo[] childdirs = di.GetDirectories();
			if ( childdirs.Length > 0 )
				foreach ( DirectoryInfo childdi in childdirs )
					TraverseDir( root, childdi );

			foreach ( FileInfo fileinfo in files )
			{
				MenuList newmenu = null;
				// Each file is keyed by its path after the last gss folder; a file with an earlier
				// entry keeps its menu settings, and any other is added with tomenu false.
				string descendingPath = CutPath("gss", fileinfo.FullName); 
				if ( FindExeInList( descendingPath, out newmenu ) ) 
					newlist.Add( newmenu );
				else
				{
					MenuList menulist = new MenuList();
					menulist.path = descendingPath;
					menulist.tomenu = false;
					menulist.menupath = "";

					newlist.Add( menulist );
				}
			}
		}

		private bool FindExeInList(string path, out MenuList item)
		{
			bool retVal = false;
			item = null;

			if ( loaded )
			{
				if ( loadedlist.ContainsKey( path ) )
				{
					item = (MenuList)loadedlist[ path ];
					retVal = true;
				}
			}

			return retVal;
		}

		/// <summary>
		/// FileMode.Create overwrites any menu.xml already in _path.
		/// </summary>
		private bool Save()
		{
			bool retval = false;
			try
			{
				string path = _path;
				if ( ! path.EndsWith("\\") )
					path += "\\";
				string file = path + MakeMenuList.filename;
				XmlSerializer xs = new XmlSerializer(newlist.GetType());
				Stream fs = new FileStream(file, FileMode.Create,
					FileAccess.Write, FileShare.None);
				TextWriter w = new StreamWriter(fs, Encoding.UTF8);
				xs.Serialize(w, newlist);
				w.Close();
				fs.Close();
				retval = true;
			}
			catch ( Exception ex )
			{
				Console.WriteLine("Save: " + ex.Message );
			}
			return retval;
		}
		
		/// <summary>
		/// Replaces loadedlist only on success; on failure the previous list stays and false is
		/// returned, with the error written to the console.
		/// </summary>
		public bool Load(string file)
		{
			bool retval = false;
			try
			{
				XmlSerializer xs = new XmlSerializer(loadedlist.GetType());
				Stream fs = new FileStream(file, FileMode.Open,
					FileAccess.Read, FileShare.Read);
				TextReader r = new StreamReader(fs, Encoding.UTF8);
				loadedlist = (SerMenuList)xs.Deserialize(r);
				fs.Close();
				r.Close();
				retval = true;
			}
			catch( Exception ex )
			{
				Console.WriteLine("Load: " + ex.Message );
				Console.WriteLine("Load: " + ex.StackTrace );
			}
			return retval;
		}

		/// <summary>
		/// Searches from the end for the last component equal to root and joins everything after
		/// it, e.g. C:\a\gss\bin\x.exe gives bin\x.exe. The first component is never tested, and a
		/// path with no match gives an empty string.
		/// </summary>
		private static string CutPath(string root, string path)
		{
			string retval = "";
			string[] strArr = path.Split( Path.DirectorySeparatorChar );
			int index = -1;
			for(int i=strArr.Length-1;i>0;i--)
			{
				if ( strArr[i] == root )
				{
					index = i+1;
					break;
				}
			}
			if ( index != -1 )
			{
				retval = strArr[index];
				for ( int i = index+1; i < strArr.Length; i++ )
					retval += Path.DirectorySeparatorChar + strArr[i];
			}
			return retval;
		}

		/// <summary>
		/// An empty path counts as success with nothing to do; an unreadable file returns false.
		/// </summary>
		public static bool CreateMenuItems(string menuxml)
		{
			bool success = true;
			if ( menuxml.Length > 0 )
			{
				MakeMenuList newmenulist = new MakeMenuList("");
				success = newmenulist.Load( menuxml );
				if ( success )
				{
					IEnumerator E = newmenulist.LoadedList.GetEnumerator();
					while (E.MoveNext()) 
					{ 
						DictionaryEntry entry = (DictionaryEntry)E.Current;
						MenuList item = (MenuList) entry.Value;
						if ( item.tomenu ) 
						{
							string srcPath = Reg.GetPath("V7.00.00") + item.path;
							string targetDir = item.menupath;
							// Only the folders before the last segment are created, since that
							// segment names the shortcut: Tools\Sub\App.lnk creates Tools and then
							// Tools\Sub.
							string[] arrSubDir = targetDir.Split ( '\\', Path.DirectorySeparatorChar ); 
							if ( arrSubDir != null )
							{
								for ( int i = 0;  i < arrSubDir.Length - 1 ; i++ )
									IOHelper.CreateDir ( Config.GetIgssStartMenuPath() + Path.DirectorySeparatorChar + string.Join( Path.DirectorySeparatorChar.ToString(), arrSubDir, 0, i + 1 ));
							}
							string targetFile = Config.GetIgssStartMenuPath() + Path.DirectorySeparatorChar + item.menupath;
							// Existing shortcuts are left in place and entries whose source file
							// is missing are skipped; a failed shortcut sets the result to false,
							// but the loop continues.
							if ( File.Exists( srcPath ) && !File.Exists(targetFile) )
							{
								try
								{
									Config.CreateShortcut(srcPath,targetFile,"");
								}
								catch(Exception e)
								{
									Log.GetLogger().WriteLogFile(-1, "Could not create short cut: " + e.Message);
									success = false;
								}
								Log.GetLogger().WriteLogFile( (int)LOGLEVEL.INFORMATION, "Successfully inserted menuitem to " + item.path );
							}
						}
					}
				}
				return success ;
			}
			else
				return true;
		}
	}
}
