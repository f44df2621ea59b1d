using System;
using System.IO;
using System.Collections.Specialized;

using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Checksum;
namespace IGSS.Compression
{
    /// <summary>
    /// Zip and unzip helpers.
    /// </summary>
    public class Zip
    {
        public Zip() {}

        /// <summary>
        /// Writes only the first entry of the archive to strUnzipFilePath and returns false when
        /// the archive has no entries.
        /// </summary>
        public static bool UnzipFile(string strZipFilePath, string strUnzipFilePath)
        {
            byte[] data = new byte[1024];
            int size = 0;

            //Delete existing file so that we create a new one
            if(File.Exists(strUnzipFilePath))
                File.Delete(strUnzipFilePath);

            // CreateNew throws if the file exists, which is why any old file is deleted first.
            FileStream unzipFile = new FileStream(strUnzipFilePath, FileMode.CreateNew);
            BinaryWriter br = new BinaryWriter(unzipFile);
            if(!File.Exists(strZipFilePath))
                throw new ApplicationException(strZipFilePath + " not found.");


            // Start reading zip archive and grabbing entries from archive
            ZipInputStream zipInput = new ZipInputStream(File.OpenRead(strZipFilePath));
            ZipEntry theEntry = zipInput.GetNextEntry();

            if (theEntry != null)
            {
                // Copies exactly the entry's declared size; for example, a 2500-byte entry takes
                // reads of 1024, 1024 and 452 bytes when each read is full.
                int left = (int)theEntry.Size;
                while(left > 0)
                {
                    int c = zipInput.Read(data, 0, data.Length);
                    size += c;
                    br.Write(data, 0, c);
                    left -= c;
                }
                zipInput.Close();
                br.Close();
                unzipFile.Close();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Get the filename for the newly created zip file.
        /// </summary>
        /// <param name="strFile"></param>
        /// <returns></returns>
        public static string GetZipFileName(string strFile)
        {
            // The suffix is appended rather than replacing the extension, so "setup.exe" becomes
            // "setup.exe.zip".
            return strFile+".zip";
        }

        /// <summary>
        /// Compare a file already existing to a previously created zip file.
        /// </summary>
        /// <param name="path"></param>
        /// <param name="oldCRC32"></param>
        /// <returns></returns>
        public static bool ContentsModified(string path, long oldCRC32)
        {
            // Starts as true, so an archive with no entries counts as modified. Only the first
            // entry's CRC is compared.
            bool modified = true;

            // Compare such that the file in the path matches the filename in the zip file
            ICSharpCode.SharpZipLib.Zip.ZipInputStream zipStream = new ZipInputStream(File.OpenRead(path));
            ICSharpCode.SharpZipLib.Zip.ZipEntry myEntry = zipStream.GetNextEntry();
            if(myEntry != null)
            {
                // Check the CRC against the current file 
                if(myEntry.Crc != oldCRC32)
                    modified = true;
                else
                    modified = false;

                zipStream.Close();
            }
            return modified;
        }

        /// <summary>
        /// Compare a zip file with a list of files to be zipped
        /// strFileList contains fully qualified path names
        /// </summary>
        /// <param name="path"></param>
        /// <param name="fileList"></param>
        /// <returns></returns>
        public static bool ContentsModified(string path, StringCollection fileList)
        {
            // Used to rebuild full paths from entry names in the archive's own folder.
            FileInfo fi = new FileInfo(path);
            bool bNotSame = false;
            StringCollection pathnameList = new StringCollection();

            // Compare such that the file in the path matches the filename in the zip file
            ICSharpCode.SharpZipLib.Zip.ZipInputStream zipStream = new ZipInputStream(File.OpenRead(path));
            ICSharpCode.SharpZipLib.Zip.ZipEntry myEntry;
            // Relative entry names here resolve against the current working directory. Each entry
            // must exist and match its CRC, or the scan stops at the first mismatch.
            while((myEntry = zipStream.GetNextEntry()) != null)
            {
                // Check filename within zip file
                // add archived filename to file list before comparing with passed list
                if(!File.Exists(myEntry.Name))
                {
                    bNotSame = true;
                    Console.WriteLine(myEntry.Name + " does not exist outside archive. Making new archive." );
                    break;
                }

                // Check the CRC against the current file 
                // compare archived file with same file outside archive
                if(myEntry.Crc != GetCRC32(myEntry.Name))
                {
                    bNotSame = true;
                    Console.WriteLine("The crc32 of "+myEntry.Name+" in archive is not up-to-date. Making new archive.");
                    break;
                }

                //We are done with the check so add and move on
                pathnameList.Add(myEntry.Name);
            }

            zipStream.Close();
            // Count and name checks only run when every entry passed the existence and CRC checks.
            if(!bNotSame)
            {
                // Check the number of files in archive against given file list
                if(pathnameList.Count != fileList.Count)
                {
                    bNotSame = true;
                    Console.WriteLine("The number of files in archive is not up-to-date. Making new archive.");
                }
                else
                {
                    int count = pathnameList.Count;
                    // Match filenames using relative path rules
                    for(int j=0; j < count; j++)
                    {
                        if(fi.DirectoryName + Path.DirectorySeparatorChar + pathnameList[j] != fileList[j])
                        {
                            bNotSame = true;
                            Console.WriteLine("File inside of archive not up-to-date. Making new archive." );
                            break;
                        }
                    }
                }
            }

            // True means the archive differs and should be rebuilt.
            return bNotSame;
        }

        /// <summary>
        /// Zip a single file
        /// </summary>
        /// <param name="path"></param>
        public static void ZipFile(string path, string zipfile)
        {
            // Errors are caught and ignored, so this method never throws.
            try
            {
                ICSharpCode.SharpZipLib.Checksum.Crc32 crc = new ICSharpCode.SharpZipLib.Checksum.Crc32();
                ZipOutputStream s = new ZipOutputStream(File.Create(zipfile));
                
                // Compression level 5 sits in the middle of the 0 to 9 range.
                s.SetLevel(5);
                
                FileInfo fi = new FileInfo(path);
                // The file's own folder is passed as the base for the entry name.
                ZipFile(s, path, new DirectoryInfo(fi.DirectoryName), true);
                
                // Finish writes the central directory, which readers need in order to list the
                // entries.
                s.Finish();
                s.Close();
            }
            catch {}
        }


        /// <summary>
        /// Zips up all the files located from the folder
        /// </summary>
        /// <param name="path"></param>
        /// <param name="ar"></param>
        /// <param name="outfile"></param>
        public static void ZipFiles(string path, System.Collections.Generic.List<FileInfo> ar, string outfile, bool zipZip)
        {
            try
            {
                // A null or empty list creates no output file.
                if (ar != null && ar.Count > 0)
                {
                    ZipOutputStream s = new ZipOutputStream(File.Create(outfile));
                    s.SetLevel(5);

                    // Direcory to store the file
                    DirectoryInfo d = new DirectoryInfo(path);

                    // Determine if we should zip up zip files
                    if (zipZip)
                    {
                        for (int i = 0; i < ar.Count; ++i)
                        {
                            FileInfo fi = ar[i];
                            Console.WriteLine("Zipping " + fi.FullName);

                            ZipFile(s, fi.FullName, d, true);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < ar.Count; ++i)
                        {
                            FileInfo fi = ar[i];
                            // Only zip up the files that are not zip files
                            if (fi.Extension != ".zip")
                            {
                                Console.WriteLine("Zipping " + fi.FullName);

                                ZipFile(s, fi.FullName, d, true);
                            }
                        }

                    }
                    s.Finish();
                    s.Close();
                }
            }
            catch(Exception ex)
            {
                // Errors are printed, not rethrown, so callers cannot tell a failed run from a
                // successful one.
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Recurse down a singe folder within the installation. Zip all files within a destination zipoutput stream
        /// Create a directory hiearchy for within the zip file relative to the installation root folder
        /// </summary>
        /// <param name="s"></param>
        /// <param name="path"></param>
        /// <param name="dirInfo"></param>
        /// <param name="relPath"></param>
        private static void ZipFile(ZipOutputStream s, string path, DirectoryInfo dirInfo, bool relPath)
        {
            ICSharpCode.SharpZipLib.Checksum.Crc32 crc = new ICSharpCode.SharpZipLib.Checksum.Crc32();
            FileStream fs = File.OpenRead(path);
            int n = 0;
            Utilities.Util util = new Utilities.Util();

            // Evaluate the destination file as a relative
            // path based on the destination path of the zip file
            string relPathFileName;
            if(relPath)
                relPathFileName = util.CutPath(dirInfo.Name, path);
            else
                relPathFileName = Path.GetFileName(path);

            ZipEntry ze = new ZipEntry(relPathFileName);
            
            // The size is set before PutNextEntry so the header carries it; UnzipFile copies
            // exactly that many bytes.
            ze.Size = fs.Length;
            s.PutNextEntry(ze);
            byte[] buff = new byte[1024];

            while(true) 
            {
                // A read of 0 marks the end of the file and ends the entry.
                n = fs.Read(buff, 0, buff.Length);
                if(n > 0)
                    s.Write(buff, 0, n);
                else
                {
                    fs.Close();
                    return;
                }
            }
        }

        /// <summary>
        /// Get the value of the CRC for the given file. Used for comparison
        /// to previously created zip archive.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static long GetCRC32(string path)
        {
            // The whole file is loaded into one buffer, so memory use equals the file size.
            FileStream f1 = File.OpenRead(path);
            byte[] buffer = new byte[f1.Length];
            f1.Read(buffer, 0, buffer.Length);
            f1.Close();

            Crc32 crc = new Crc32();
            crc.Reset();
            crc.Update(buffer);
            // The 32-bit CRC is returned as a long to compare directly with ZipEntry.Crc.
            return crc.Value;
        }
    }
}
