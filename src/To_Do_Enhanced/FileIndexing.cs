using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace To_Do_Enhanced
{
    /// <summary>
    /// Class that indexes all of the executable (.EXE) file paths
    /// </summary>
    static class FileIndexing
    {
        #region Variables

        /// <summary>
        /// Var TextWriter of .DAT File
        /// </summary>
        static System.IO.TextWriter _TW;

        #endregion

        #region Methods

        /// <summary>
        /// Method that starts the indexing proccess
        /// </summary>
        public static void BeginIndexing()
        {
            try
            {
                // The file path is relative, so the file is created in the current working
                // directory and overwritten on each run.
                _TW = new System.IO.StreamWriter("BootIndex.DAT");

                #region Program Files Index
                String prolocation = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles);

                //Start at root location
                DirectoryInfo root = new DirectoryInfo(prolocation);
                // Program Files is walked recursively. For a 32-bit process on a 64-bit system
                // this path points to the x86 folder.
                IndexAllBootableFiles(root, false);
                #endregion

                #region System32 Folder Index (Non-Recursive)

                String sysLocation = Environment.GetFolderPath(Environment.SpecialFolder.System);
                DirectoryInfo sysRoot = new DirectoryInfo(sysLocation);
                // Only the top level of the system folder is read, because a recursive walk there
                // would be very large.
                IndexAllBootableFiles(sysRoot, true); //Index Non-recursively
                #endregion

                #region WINDOWS Parent Folder Index (Non-Recursive)
                // This removes the last path segment and keeps a trailing backslash. For example,
                // C:\Windows\System32 becomes C:\Windows\.
                String parentDir = GetParentDirectory(sysLocation);
                DirectoryInfo windowsRoot = new DirectoryInfo(parentDir);
                IndexAllBootableFiles(windowsRoot, true);
                #endregion

                MessageBox.Show("Indexing Done!", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // Any failure ends indexing and shows the message. The file keeps only the lines
                // written up to that point.
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (_TW != null)
                {
                    _TW.Close();
                }
            }
        }

        /// <summary>
        /// Gets the parent directory path
        /// </summary>
        /// <param name="path">The path of the child folder</param>
        /// <returns>The path of the parent folder</returns>
        static String GetParentDirectory(String path)
        {
            String[] parts = path.Split('\\');
            List<String> actualParts = new List<string>(parts);
            // An input with a trailing backslash ends in an empty segment, so only that empty part
            // is removed and the path comes back unchanged. An input with no backslash gives an
            // empty string.
            actualParts.RemoveAt(actualParts.Count - 1); //We don't need the last part. It's the child
            String returnString = String.Empty;

            foreach (String part in actualParts)
            {
                returnString += part + @"\";
            }

            return returnString;
        }

        /// <summary>
        /// Recursive approach for indexing Folder & Sub Folder content
        /// </summary>
        /// <param name="root">The starting DirectoryInfo</param>
        /// <param name="topLevelOnly">Indexed All of current folders files, with no sub-folder indexing</param>
        static void IndexAllBootableFiles(DirectoryInfo root, bool topLevelOnly)
        {
            FileInfo[] files = null;

            // A directory whose files cannot be read gives null here, and then its subfolders are
            // skipped as well.
            try
            {
                // This code just gets the files in the current folder
                // and writes the file path into the output file.
                files = root.GetFiles();
            }
            // This is thrown if even one of the files requires permissions
            // greater than the application provides. We don't care.
            // Just skip the whole directory.
            catch { }

            //if we get no files just skip
            if (files != null)
            {
                foreach (FileInfo fi in files)
                {
                    // Check For .EXE extension
                    String ext = fi.Extension.ToLowerInvariant();
                    // The extension comparison is lower-cased, so .EXE and .Exe also match.
                    if (ext == ".exe")
                    {
                        _TW.WriteLine(fi.FullName);
                    }
                }

                DirectoryInfo[] subDirs;

                // GetDirectories is not wrapped in a try, so an access error here goes up to
                // BeginIndexing and ends the whole run.
                if (!topLevelOnly)
                {
                    // Now find all the subdirectories under this directory.
                    subDirs = root.GetDirectories();

                    foreach (DirectoryInfo dirInfo in subDirs)
                    {

                        // Resursive call for each subdirectory.
                        IndexAllBootableFiles(dirInfo, false);
                    }
                }
            }
        }
        #endregion
    }
}
