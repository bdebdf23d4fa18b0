/*
 * Builds a text list of executable paths. It opens BootIndex.DAT in the working directory and
 * writes the full path of each .exe found in Program Files and its subfolders, then in the system
 * folder and its parent, without subfolders. A message box then reports completion or the
 * exception's message. The writer is a shared static field, so IndexAllBootableFiles writes only
 * while BeginIndexing holds it open.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Win32;
using ToDoEnhanced;
namespace ToDoEnhanced
{
    internal static class FileIndexing
    {
        private static TextWriter _TW;

        public static void BeginIndexing()
        {
            try
            {
                _TW = new StreamWriter("BootIndex.DAT");
                string pf = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
                DirectoryInfo programFilesRoot = new DirectoryInfo(pf);
                IndexAllBootableFiles(programFilesRoot, false);
                string sys32 = Environment.GetFolderPath(Environment.SpecialFolder.System);
                DirectoryInfo sysRoot = new DirectoryInfo(sys32);
                IndexAllBootableFiles(sysRoot, true);
                // For example, C:\Windows\System32 splits into C:, Windows and System32; dropping
                // the last part gives C:\Windows\ with a trailing backslash.
                string winpath = GetParentDirectory(sys32);
                DirectoryInfo windowsRoot = new DirectoryInfo(winpath);
                IndexAllBootableFiles(windowsRoot, true);
                MessageBox.Show(ToDoEnhanced.Properties.Resources.IndexDone, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Closing here flushes paths already written, even when a scan throws partway.
                if (_TW != null) _TW.Close();
            }
        }

        private static string GetParentDirectory(string path)
        {
            string[] parts = path.Split('\\');
            List<string> actualParts = new List<string>(parts);
            actualParts.RemoveAt(actualParts.Count - 1);
            string returnString = string.Empty;
            foreach (string s in actualParts)
            {
                returnString += s + "\\";
            }
            return returnString;
        }

        private static void IndexAllBootableFiles(DirectoryInfo root, bool topLevelOnly)
        {
            FileInfo[] files = null;
            try
            {
                files = root.GetFiles();
            }
            catch { }
            if (files != null)
            {
                foreach (FileInfo fi in files)
                {
                    // Lowercasing lets .EXE and .Exe match too.
                    string ext = fi.Extension.ToLowerInvariant();
                    if (ext == ".exe")
                    {
                        _TW.WriteLine(fi.FullName);
                    }
                }
                if (!topLevelOnly)
                {
                    // This call has no catch of its own, so an exception here ends the whole run
                    // in BeginIndexing's handler.
                    DirectoryInfo[] directories = root.GetDirectories();
                    foreach (DirectoryInfo directory in directories)
                    {
                        IndexAllBootableFiles(directory, false);
                    }
                }
            }
        }
    }

    public enum Corner
    {
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    }
}
