/*
 * Manages theme files kept in a folder under roaming application data, each one a copy of the
 * application's per-user settings file. Update rescans the folder into Themes and raises
 * ThemesChanged. SaveCurrentAs saves the settings and copies their file in as a named theme, while
 * Theme.UseAsCurrent copies a theme back over that file and reloads it.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Text.RegularExpressions;

namespace ToDoEnhanced
{
    internal class ThemeManager
    {
        private string _configFile;
        private string _themeDir;

        public Theme[] Themes { get; private set; }

        public event EventHandler ThemesChanged;

        public ThemeManager()
        {
            var folder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            _themeDir = folder + @"\To Do Enhanced Themes";

            //verify that the theme directory exists
            if (!Directory.Exists(_themeDir))
            {
                try
                {
                    Directory.CreateDirectory(_themeDir);
                }
                catch (Exception e)
                {
                    // A failure here is only reported and the constructor goes on, so the later
                    // Update fails to list the folder and leaves Themes unset.
                    e.ShowMessage();
                }
            }

            var conf = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);
            // This is the per-user settings file the Properties.Settings values are stored in, and
            // themes are copied from and to this path.
            _configFile = conf.FilePath;

            //check to see what themes are available
            Update();
        }

        private void OnThemesChanged()
        {
            if (ThemesChanged != null)
            {
                ThemesChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// force all the themes to be recalculated.
        /// </summary>
        public void Update()
        {
            string[] files = null;

            try
            {
                files = Directory.GetFiles(_themeDir);
            }
            catch (Exception e)
            {
                e.ShowMessage();
                return;
            }

            var stack = new Stack<Theme>();
            foreach (var file in files)
            {
                // Only a file with exactly this name is skipped, and every other file in the
                // folder becomes a theme whatever its extension.
                if (Path.GetFileName(file) == "user.config")
                {
                    continue;
                }
                var theme = new Theme(file, _configFile);
                stack.Push(theme);
            }
            // ToArray on a stack returns the last pushed item first, so Themes lists the files in
            // the reverse of the order GetFiles returned them.
            Themes = stack.ToArray();
            OnThemesChanged();
        }

        private static string ChangeFileName(string filePath, string name)
        {
            // Captures the last path segment before an optional extension. For C:\a\old.thm with
            // name new, the Name group is old and the result is C:\a\new.thm, while a path that
            // doesn't match is returned unchanged.
            const string FilenamePattern = @"(?<Name>[^\\?\<\>:]+?)(|\.[\w\d]+)$";

            var match = Regex.Match(filePath, FilenamePattern);
            if (match.Success)
            {
                var oldNameGroup = match.Groups["Name"];
                var newFilePath = filePath
                    .Remove(oldNameGroup.Index, oldNameGroup.Length)
                    .Insert(oldNameGroup.Index, name);
                return newFilePath;
            }
            return filePath;
        }

        public void SaveCurrentAs(string name)
        {
            Properties.Settings.Default.Save();

            // The new theme always gets a .thm extension in the theme folder, and the comparison
            // keeps the settings file from being copied onto itself.
            var loc = _themeDir.TrimEnd('\\') + '\\' + name + ".thm";
            if (loc != _configFile)
            {
                File.Copy(_configFile, loc, true);
                Update();
                OnThemesChanged();
            }
        }

        public string Dir { get { return _themeDir; } }
    }

    internal class Theme
    {
        private string _fileName;
        private string _currentTheme;

        public Theme(string fileName, string current)
        {
            _currentTheme = current;
            _fileName = fileName;
        }

        public bool Delete()
        {
            try
            {
                File.Delete(_fileName);
                return true;
            }
            catch (Exception e)
            {
                e.ShowMessage();
                return false;
            }
        }

        public void UseAsCurrent()
        {
            try
            {
                File.Copy(_fileName, _currentTheme, true);
                // Reload makes the settings take the copied file's values, and Save then writes
                // them back through the settings system.
                Properties.Settings.Default.Reload();
                Properties.Settings.Default.Save();
            }
            catch (Exception e)
            {
                e.ShowMessage();
            }
        }

        public override string ToString()
        {
            return Path.GetFileNameWithoutExtension(_fileName);
        }
    }
}
