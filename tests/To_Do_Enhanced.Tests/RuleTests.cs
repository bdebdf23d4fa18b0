/*
 * Tests the clamping, layout, link, deletion, screenshot, fade, extension-method and file-indexing
 * rules that the jobs depend on, mostly through a started MainForm and its SettingsManager. Fade,
 * the extension methods and FileIndexing are also driven on their own. FileIndexing's private
 * static members are reached by reflection, through its _TW field and the static Call overload at
 * the end.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using To_Do_Enhanced.Properties;
using Xunit;

namespace To_Do_Enhanced.Tests
{
    /// <summary>
    /// The rules, branches and error paths that the jobs rest on.
    /// </summary>
    public class RuleTests : FormTest
    {
        [Fact]
        public void SettingsManager_ClampsWhereItsSettersSaySo()
        {
            Start("•a");
            SettingsManager manager = Field<SettingsManager>(Form, "_settingsManager");

            // Each setter clamps before writing through to Settings.Default: MinimumWidth has a
            // floor of 10, FadeOutTo a floor of 0, BorderThickness a range of 0 to 20,
            // DesktopPadding and ControlSpacing a floor of 0, and MaximumWidth a range of 50 to
            // 1000.
            manager.MinimumWidth = 4;
            Assert.Equal(10, Settings.Default.MinimumWidth);
            manager.MinimumWidth = 150;
            Assert.Equal(150, Settings.Default.MinimumWidth);
            manager.FadeOutTo = -0.2;
            Assert.Equal(0.0, Form.FadeOutTo);
            Assert.Equal(0.0, Settings.Default.FadeOutTo);
            manager.BorderThickness = 35;
            Assert.Equal(20, Settings.Default.BorderThickness);
            // The form's border pen width follows the clamped thickness as well.
            Assert.Equal(20, Form.BorderPen.Width);
            manager.BorderThickness = -3;
            Assert.Equal(0, Settings.Default.BorderThickness);
            manager.DesktopPadding = -5;
            Assert.Equal(0, Settings.Default.DesktopPadding);
            manager.ControlSpacing = -1;
            Assert.Equal(0, Settings.Default.ControlSpacing);
            manager.MaximumWidth = 20;
            Assert.Equal(50, Settings.Default.MaxWidth);
            manager.MaximumWidth = 1200;
            Assert.Equal(1000, Settings.Default.MaxWidth);
        }

        [Fact]
        public void ReShape_SizesToTheLongestItemBetweenMinimumAndMaxWidth()
        {
            Start("•a", "•b");
            // The expected form width is the content width plus twice the desktop padding plus 6.
            int padding = 2 * Settings.Default.DesktopPadding + 6;

            Assert.Equal(Settings.Default.MinimumWidth + padding, Form.Width);
            // The list height is the item count times ItemHeight, so two items give 2 ×
            // ItemHeight.
            Assert.Equal(2 * List.ItemHeight, List.Height);

            Type(new string('w', 20));
            // Twenty w's plus the bullet are wider than MinimumWidth, so the width follows that
            // item's measured text.
            Assert.Equal(TextRenderer.MeasureText(Items[2], List.Font).Width + padding, Form.Width);
            Assert.Equal(3 * List.ItemHeight, List.Height);

            Type(new string('w', 200));
            // Two hundred w's go past MaxWidth, so the whole form width stops at MaxWidth, padding
            // included.
            Assert.Equal(Settings.Default.MaxWidth, Form.Width);
        }

        [Fact]
        public void ReShape_PlacesTheBoxBelowTheListAtTopAndAboveTheBottomAtBottom()
        {
            Start("•a");
            int padding = Settings.Default.DesktopPadding;

            // At top-left the list sits at the padding offset and the box follows it after
            // ControlSpacing.
            Key(Form, Keys.Control | Keys.D1);
            Assert.Equal(new Point(padding, padding), List.Location);
            Assert.Equal(List.Height + Settings.Default.ControlSpacing + padding, Box.Top);

            // At bottom-left the box sits padding above the form's bottom and the list ends
            // ControlSpacing above the box.
            Key(Form, Keys.Control | Keys.D3);
            Assert.Equal(Form.Height - Box.Height - padding, Box.Top);
            Assert.Equal(Box.Top - Settings.Default.ControlSpacing - List.Height, List.Top);
        }

        [Fact]
        public void InsertBulletsOff_AddsTrimmedTasksWithoutABulletAndOpensTheirLinksWhole()
        {
            Settings.Default.InsertBullets = false;
            Script("http:/www.todo-test.org");
            Start();

            // With bullets off, the text is trimmed and added bare.
            Type("  plain task  ");
            Assert.Equal(new[] { "plain task" }, Items);
            Assert.True(List.Visible);

            Type("www.todo-test.org");
            Select(1);
            DoubleClick();
            Assert.True(Ran());
        }

        [Fact]
        public void Delete_WithAnEmptyNoItemsMessageHidesTheList()
        {
            Start("•a");

            Select(0);
            // With NoTextMsg left at its setting, deleting the last item leaves the list empty and
            // hidden.
            Key(List, Keys.Delete);

            Assert.Empty(Items);
            Assert.False(List.Visible);
        }

        [Fact]
        public void DoubleClick_KeepsALinksOwnSchemeAndStartsNothingForPlainText()
        {
            // Plain text that holds "ca" or "net" after a letter is no link.
            Script("http:/recall");
            Script("https:/www.todo-test.org");
            Start("•recall", "•https://www.todo-test.org");

            Select(0);
            DoubleClick();
            // The first double-click must start nothing: half a second passes without a "ran"
            // file.
            Assert.False(Pump(() => File.Exists(Path.Combine(Dir, "ran")), 500));

            // The first double-click moved "•recall" into the box, so index 0 is now the https
            // item, which must start under its own scheme.
            Select(0);
            DoubleClick();
            Assert.True(Ran());
        }

        [Fact]
        public void PrintScreen_SavesInTheWorkingFolderWhenPicturesFails()
        {
            // Pointing Pictures at a folder that does not exist makes the save fail, so the copy
            // lands in the working folder as "Screenshot Screenshot1.bmp".
            Environment.SetEnvironmentVariable("XDG_PICTURES_DIR", Path.Combine(Dir, "missing", "Pictures"));
            Start();

            Call(Form, "ProcessKeyEventArgs", Message.Create(Form.Handle, 0x0101, (IntPtr)Keys.PrintScreen, IntPtr.Zero));

            Assert.True(File.Exists(Path.Combine(Dir, "Screenshot Screenshot1.bmp")));
        }

        [Fact]
        public void Fade_StepsToItsTargetsAndEachFadeStopsTheOther()
        {
            using (Form form = new Form())
            using (TorvaNix.Fade fade = new TorvaNix.Fade(form, 0.93, 0.33))
            {
                form.Show();
                form.Opacity = 0;

                fade.StartFadeIn();
                Assert.True(Pump(() => form.Opacity == 0.93));
                fade.StartFadeOut();
                Assert.True(Pump(() => form.Opacity == 0.33));

                fade.StartFadeIn();
                Pump(() => form.Opacity > 0.5);
                // A fade-out started during a fade-in must stop it: 200 ms later the opacity still
                // rests at 0.33.
                fade.StartFadeOut();
                Assert.True(Pump(() => form.Opacity == 0.33));
                Pump(() => false, 200);
                Assert.Equal(0.33, form.Opacity);
            }
        }

        [Fact]
        public void ExtensionMethods_GrowRectanglesAndDockFormsToCorners()
        {
            using (Form form = new Form { StartPosition = FormStartPosition.Manual, Size = new Size(150, 120) })
            {
                Control control = new Control { Location = new Point(10, 20), Size = new Size(100, 50) };
                // GetRectWithBorder grows the bounds by the width on every side: (10, 20, 100, 50)
                // with 2 gives (8, 18, 104, 54).
                Assert.Equal(new Rectangle(8, 18, 104, 54), control.GetRectWithBorder(2));

                Rectangle area = Screen.PrimaryScreen.WorkingArea;
                form.DockTopRight();
                Assert.Equal(new Point(area.Width - form.Width, 0), form.Location);
                form.DockBottomLeft();
                Assert.Equal(new Point(0, area.Height - form.Height), form.Location);
                form.DockBottomRight();
                Assert.Equal(new Point(area.Width - form.Width, area.Height - form.Height), form.Location);
                form.DockTopLeft();
                Assert.Equal(Point.Empty, form.Location);

                ListBox empty = new ListBox { SelectionMode = SelectionMode.MultiExtended };
                // Selecting all on an empty list selects nothing and does not throw.
                empty.SelectAllItems();
                Assert.Empty(empty.SelectedItems);
            }
        }

        [Fact]
        public void FileIndexing_ListsOnlyExeFilesAndSubFoldersOnlyWhenAsked()
        {
            string root = Path.Combine(Dir, "Program Files");
            Directory.CreateDirectory(Path.Combine(root, "Tool"));
            // Only names ending in .exe, in any case, count; notes.txt and "exe", which has no
            // dot, are skipped.
            foreach (string file in new[] { "a.exe", "B.EXE", "notes.txt", "exe", Path.Combine("Tool", "c.Exe") })
            {
                File.WriteAllText(Path.Combine(root, file), "");
            }

            // With topLevelOnly set, c.Exe in the Tool subfolder is left out.
            Assert.Equal(new[] { "B.EXE", "a.exe" }, Index(root, true));
            Assert.Equal(new[] { "B.EXE", "a.exe", "c.Exe" }, Index(root, false));
            // GetParentDirectory keeps the trailing separator on the parent it returns.
            Assert.Equal(@"C:\Windows\", Call(typeof(FileIndexing), "GetParentDirectory", @"C:\Windows\System32"));
        }

        /// <summary>The file names that one walk of FileIndexing writes</summary>
        static string[] Index(string root, bool topLevelOnly)
        {
            StringWriter writer = new StringWriter();
            // FileIndexing writes to its static _TW writer, so swapping in a StringWriter captures
            // one walk's output.
            typeof(FileIndexing).GetField("_TW", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, writer);
            Call(typeof(FileIndexing), "IndexAllBootableFiles", new DirectoryInfo(root), topLevelOnly);
            // Lines are split on newline and sorted ordinally, so the uppercase B.EXE comes before
            // a.exe.
            return writer.ToString().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal).ToArray();
        }

        static object Call(Type type, string method, params object[] args)
        {
            // This overload finds a nonpublic static method by name alone, so the name must not be
            // overloaded.
            return type.GetMethod(method, BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, args);
        }
    }
}
