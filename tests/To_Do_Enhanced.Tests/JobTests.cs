/*
 * Each test starts a real MainForm through the FormTest helpers with chosen saved items and
 * settings. It then drives the form with typed text, keys, menu clicks and event methods called by
 * reflection, and asserts on the list, the box, Settings.Default or files in the test's working
 * folder. Modal dialogs and message boxes are handled by Answer timers queued before the action
 * that opens them, and the values captured there are checked only after that action returns.
 * Commands that start programs are observed through Script files, which write "ran" into the
 * working folder, and Ran polls for that file.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using To_Do_Enhanced.Properties;
using Xunit;

namespace To_Do_Enhanced.Tests
{
    /// <summary>
    /// One test for each job of the program, through a real MainForm and its SettingsManager.
    /// </summary>
    public class JobTests : FormTest
    {
        [Fact]
        public void Start_LoadsItemsAppliesSettingsDocksBottomRightAndFadesIn()
        {
            // With two saved items and default settings, the window should show them in order,
            // take its colours, font size and fade delay from Settings.Default, and end at the
            // bottom-right corner.
            Start("•first", "•second");

            Assert.Equal(new[] { "•first", "•second" }, Items);
            Assert.Equal(Settings.Default.BackColor, List.BackColor);
            Assert.Equal(Settings.Default.FontColor, Box.ForeColor);
            Assert.Equal(Settings.Default.ListBoxFont.Size, List.Font.Size);
            Assert.Equal(Settings.Default.AutoFadeDelay, Form.FadeOutDelay);
            // Right and Bottom are compared with the working area's width and height, so this
            // assumes the primary working area begins at the origin.
            Assert.Equal(Screen.PrimaryScreen.WorkingArea.Width, Form.Right);
            Assert.Equal(Screen.PrimaryScreen.WorkingArea.Height, Form.Bottom);
            // Opacity is polled rather than read, because the fade-in advances on the message
            // loop; Pump gives up after its default five seconds.
            Assert.True(Pump(() => Form.Opacity == 1));
        }

        [Fact]
        public void Enter_AddsBulletedCapitalisedTaskAndClearsTheBox()
        {
            Settings.Default.CapFirstLetter = true;
            Settings.Default.NoTextMsg = "Nothing to do";
            // NoTextMsg as the only saved item stands for an empty list, so the first real task
            // replaces it instead of following it.
            Start("Nothing to do");

            Type("buy milk");
            Type("call mum");
            // Empty input adds nothing: the expected list holds just the two capitalised tasks.
            Type("");

            Assert.Equal(new[] { "•Buy milk", "•Call mum" }, Items);
            Assert.Equal("", Box.Text);
            // Each add is written straight back to Settings.Default.ListItems, in the same order
            // as the list.
            Assert.Equal(Items, Settings.Default.ListItems.Cast<string>());
        }

        [Fact]
        public void Run_StartsTheFirstIndexedMatchAndKeepsAMissInTheBox()
        {
            string tool = Script("tools/MarkerTool.sh");
            // The index is written to the working folder and lists a missing other.sh first, the
            // real script second and a longer name that also matches third.
            File.WriteAllLines("BootIndex.DAT", new[] { Path.Combine(Dir, "tools/other.sh"), tool, tool + "2" });
            Start();

            // Only the first word "run" makes a command; another word that begins with it is a task.
            Type("running marker");
            Assert.Equal(new[] { "•running marker" }, Items);
            Assert.Equal("", Box.Text);
            // A bare "run" with no argument stays in the box and adds no item.
            Type("run");
            Assert.Equal("run", Box.Text);
            // A name that matches no indexed file also stays in the box for the user to correct.
            Type("run nothing-like-it");
            Assert.Equal("run nothing-like-it", Box.Text);
            // Matching ignores case: "MARKER" finds MarkerTool.sh, the first entry that matches,
            // ahead of the later tool + "2".
            Type("run MARKER");

            Assert.True(Ran());
            Assert.Equal("", Box.Text);
            // Only the earlier task remains; none of the run commands became an item.
            Assert.Single(Items);
        }

        [Fact]
        public void Run_WithoutBootIndexShowsTheError()
        {
            Start();
            string message = null;
            // The answer is queued before typing because the message box is modal and Type returns
            // only once it closes.
            Answer(box => message = MessageText(box));

            // The fresh working folder has no BootIndex.DAT, so the command should fail with a
            // message box naming that file.
            Type("run marker");

            Assert.Contains("BootIndex.DAT", message);
        }

        [Fact]
        public void IndexFiles_WritesBootIndexAndReportsInAMessageBox()
        {
            Start();
            string message = null;
            Answer(box => message = MessageText(box));

            // PerformClick runs the menu handler on this thread, so the message box is answered
            // inside this call.
            Menu("Index Files");

            // Under Mono Program Files is an empty path, so the report is the error that it gives.
            Assert.StartsWith("The specified path is not of a legal form", message);
            // The index file is still created in the working folder although the walk failed, and
            // the form is enabled again afterwards.
            Assert.True(File.Exists("BootIndex.DAT"));
            Assert.True(Form.Enabled);
        }

        [Fact]
        public void Delete_RemovesSelectedItemsThenShowsTheNoItemsMessage()
        {
            Settings.Default.NoTextMsg = "Nothing to do";
            Start("•a", "•b", "•a");

            // Mono's ListBox does not shift the other selections when an item goes, so one at a time.
            // The selected item goes, not an equal one before it.
            Select(2);
            // Each deletion is written back to Settings.Default.ListItems as well.
            Key(List, Keys.Delete);
            Assert.Equal(new[] { "•a", "•b" }, Items);
            Assert.Equal(Items, Settings.Default.ListItems.Cast<string>());

            Select(0);
            Key(List, Keys.Delete);
            Select(0);
            Key(List, Keys.Delete);
            // Once the last item goes, the NoTextMsg placeholder is shown and the list stays
            // visible.
            Assert.Equal(new[] { "Nothing to do" }, Items);
            Assert.True(List.Visible);
        }

        [Fact]
        public void CtrlC_CopiesSelectedItemsWithoutTheFirstBullet()
        {
            Start("•one", "•two", "•three");

            Select(0, 1);
            Key(List, Keys.Control | Keys.C);

            // Only the first line loses its bullet: "•one" and "•two" give "one", a newline, then
            // "•two".
            Assert.Equal("one" + Environment.NewLine + "•two", Clipboard.GetText());
        }

        [Fact]
        public void CtrlDigits_MoveTheWindowToEachCornerAndKeepIt()
        {
            Start("•a");
            Rectangle area = Screen.PrimaryScreen.WorkingArea;

            // Ctrl+1 to Ctrl+4 pick top-left, top-right, bottom-left and bottom-right, and the
            // choice is stored as FormCornerIndex: Ctrl+3 gives 2 and Ctrl+4 gives 3.
            Key(Form, Keys.Control | Keys.D1);
            Assert.Equal(new Point(0, 0), Form.Location);
            Key(Form, Keys.Control | Keys.D2);
            Assert.Equal(new Point(area.Width - Form.Width, 0), Form.Location);
            Key(Form, Keys.Control | Keys.D3);
            Assert.Equal(new Point(0, area.Height - Form.Height), Form.Location);
            Assert.Equal(2, Settings.Default.FormCornerIndex);
            Key(Form, Keys.Control | Keys.D4);
            Assert.Equal(area.Width, Form.Right);
            Assert.Equal(3, Settings.Default.FormCornerIndex);
        }

        [Fact]
        public void CtrlT_AddsTheCurrentTimeAsABulletedItem()
        {
            Start("•a");

            Key(Form, Keys.Control | Keys.T);

            Assert.Equal(2, Items.Length);
            Assert.Equal('•', Items[1][0]);
            // The text after the bullet must parse with DateTime.Parse in the current culture and
            // lie within a minute of now.
            Assert.True((DateTime.Now - DateTime.Parse(Items[1].Substring(1))).TotalMinutes < 1);
        }

        [Fact]
        public void CtrlA_CtrlD_AndLeavingTheWindow_SelectAndDeselectAll()
        {
            Start("•a", "•b", "•c");

            Key(Form, Keys.Control | Keys.A);
            Assert.Equal(3, List.SelectedItems.Count);
            Key(Form, Keys.Control | Keys.D);
            Assert.Empty(List.SelectedItems);
            Key(Form, Keys.Control | Keys.A);
            // OnDeactivate is called directly to stand for leaving the window; like Ctrl+D it
            // clears the selection.
            Call(Form, "OnDeactivate", EventArgs.Empty);
            Assert.Empty(List.SelectedItems);
        }

        [Fact]
        public void PrintScreen_SavesTheNextFreeScreenshotInPictures()
        {
            // Mono keeps the backslash, so the Pictures folder's files stand beside it.
            File.WriteAllText(Path.Combine(Dir, "Pictures\\Screenshot1.bmp"), "");
            Start("•a");

            // A key-up message for PrintScreen is built against the form's handle and passed to
            // ProcessKeyEventArgs.
            Message keyUp = Message.Create(Form.Handle, 0x0101, (IntPtr)Keys.PrintScreen, IntPtr.Zero);
            Call(Form, "ProcessKeyEventArgs", keyUp);

            // Screenshot1.bmp already exists, so the next free name is Screenshot2.bmp, and the
            // bitmap must match the primary screen's full bounds.
            using (Bitmap shot = new Bitmap(Path.Combine(Dir, "Pictures\\Screenshot2.bmp")))
            {
                Assert.Equal(Screen.PrimaryScreen.Bounds.Size, shot.Size);
            }
            // The copy in the working folder is made only when the save or the sound fails.
            Assert.False(File.Exists("Screenshot Screenshot2.bmp"));
            Assert.True(Form.Visible);
        }

        [Fact]
        public void DoubleClickOnALink_StartsItWithHttp()
        {
            // http://www.todo-test.org names this script when read as a relative path.
            Script("http:/www.todo-test.org");
            Start("•www.todo-test.org");

            Select(0);
            DoubleClick();

            Assert.True(Ran());
        }

        [Fact]
        public void DoubleClick_MovesTheItemIntoTheBoxForEditing()
        {
            Start("•a", "•b");

            Select(1);
            DoubleClick();

            // The double-clicked item leaves the list and its text, without the bullet, goes into
            // the box.
            Assert.Equal("b", Box.Text);
            Assert.Equal(new[] { "•a" }, Items);
        }

        [Fact]
        public void ClearList_EmptiesTheList()
        {
            Start("•a", "•b");

            Menu("Clear List");

            Assert.Empty(Items);
            // The cleared list is also hidden.
            Assert.False(List.Visible);
        }

        [Fact]
        public void Hide_ShowsTheTrayIconAndTheTrayBringsTheWindowBack()
        {
            Start("•a");
            NotifyIcon icon = Field<NotifyIcon>(Form, "notifyIcon");

            // Hide swaps the window for the tray icon; a left click on the icon and the tray
            // menu's Show both swap them back.
            Menu("Hide");
            Assert.False(Form.Visible);
            Assert.True(icon.Visible);
            Call(icon, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Assert.True(Form.Visible);
            Assert.False(icon.Visible);

            Menu("Hide");
            Menu("Show", tray: true);
            Assert.True(Form.Visible);
            Assert.False(icon.Visible);
        }

        [Fact]
        public void SaveItemsToFile_WritesOneItemALine()
        {
            Start("•a", "•b");
            string path = Path.Combine(Dir, "saved.txt");
            // Choose types the full path into the save dialog and presses Save; Menu returns once
            // the dialog has closed.
            Answer(dialog => Choose(dialog, path));

            Menu("Save Items To File...");

            Assert.Equal(new[] { "•a", "•b" }, File.ReadAllLines(path));
        }

        [Fact]
        public void LoadItemsFromList_AddsEachLineWithOneBulletAndRunsRunLines()
        {
            File.WriteAllLines("BootIndex.DAT", new[] { Script("tools/MarkerTool.sh") });
            string path = Path.Combine(Dir, "tasks.txt");
            // The file mixes a line that already has its bullet, a blank line, a whitespace-only
            // line, a run command and a plain task.
            File.WriteAllLines(path, new[] { "•buy milk", "", "   ", "run marker", "call mum" });
            Start("•a");
            Answer(dialog => Choose(dialog, path));

            Menu("Load Items From List");

            // The bullet is not doubled, blank lines are dropped, and the run line starts the
            // script instead of becoming an item.
            Assert.Equal(new[] { "•a", "•buy milk", "•call mum" }, Items);
            Assert.True(Ran());
        }

        [Fact]
        public void Settings_ShowsTheManagerByCategoryAndAppliesChangesAtOnce()
        {
            Start("•a");
            string title = null;
            object shown = null;
            GridItem[] categories = null;
            Color backColor = Color.Empty;
            object fadeOutTo = null;
            // All grid work happens inside the answer while the dialog is open; the captured
            // values are asserted after Menu returns.
            Answer(dialog =>
            {
                title = dialog.Text;
                PropertyGrid grid = (PropertyGrid)dialog.Controls[0];
                shown = grid.SelectedObject;
                GridItem root = grid.SelectedGridItem;
                // Climbing Parent from the selected item reaches the grid's root, whose children
                // are the category rows.
                while (root.Parent != null)
                {
                    root = root.Parent;
                }
                categories = root.GridItems.Cast<GridItem>().OrderBy(c => c.Label).ToArray();
                Edit(categories, "Back Color", Color.Navy);
                backColor = List.BackColor;
                // A Fade Out To of 1.4 reads back as 1.0, so the manager caps the value at 1 and
                // passes it on to the form.
                fadeOutTo = Edit(categories, "Fade Out To", 1.4);
            });

            Menu("Settings");

            Assert.Equal("Settings", title);
            // The grid edits the form's own SettingsManager instance.
            Assert.Same(Field<SettingsManager>(Form, "_settingsManager"), shown);
            // The categories are sorted by label before the comparison, so the grid's display
            // order does not matter.
            Assert.Equal(new[] { "Appearance", "Behavior", "Layout", "Textual" }, categories.Select(c => c.Label));
            Assert.Equal("The back color of the forms controls", categories[0].GridItems.Cast<GridItem>()
                .First(e => e.Label == "Back Color").PropertyDescriptor.Description);
            Assert.Equal(Color.Navy, backColor);
            Assert.Equal(1.0, fadeOutTo);
            Assert.Equal(1.0, Form.FadeOutTo);
        }

        /// <summary>Sets a value the way the grid does when the user edits it, and reads it back</summary>
        static object Edit(GridItem[] categories, string label, object value)
        {
            // Labels are searched across every category, and the first row with that label is
            // used.
            GridItem item = categories.SelectMany(c => c.GridItems.Cast<GridItem>()).First(e => e.Label == label);
            // The nonpublic SetValue takes the new value and a second argument, passed here as
            // null.
            Call(item, "SetValue", value, null);
            return item.Value;
        }

        [Fact]
        public void ViewDocumentation_StartsTheShippedDocument()
        {
            // The documentation named in Resources must ship beside the test assembly; a script of
            // that name in the working folder then shows, through Ran, that the program started it
            // without an error box.
            Assert.True(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Resources.DocumentationName)));
            Script(Resources.DocumentationName);
            Start();
            string error = null;
            Answer(box => error = MessageText(box));

            Menu("View Documentation");

            Assert.True(Ran());
            Assert.Null(error);
        }

        [Fact]
        public void Exit_EndsTheProgramAndTheItemsComeBackAtTheNextStart()
        {
            Start("•kept");
            Type("new one");
            // Exit is clicked from a timer because Application.Run blocks this thread until the
            // form closes.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += delegate { timer.Dispose(); Menu("Exit"); };
            timer.Start();

            Application.Run(Form);

            Assert.True(Form.IsDisposed);
            // Reload reads back what the program saved as it exited, so the second Start gets the
            // persisted items.
            Settings.Default.Reload();
            Start(Settings.Default.ListItems.Cast<string>().ToArray());
            Assert.Equal(new[] { "•kept", "•new one" }, Items);
        }

        [Fact]
        public void RollOver_ColoursAndFadesInThenFadesOutAfterTheDelay()
        {
            Start("•a");
            Assert.True(Pump(() => Form.Opacity == 1));

            Call(List, "OnMouseEnter", EventArgs.Empty);
            Assert.Equal(Settings.Default.RollOverColor, List.BackColor);
            Call(List, "OnMouseLeave", EventArgs.Empty);
            Assert.Equal(Settings.Default.BackColor, List.BackColor);
            // Waiting half the AutoFadeDelay with a condition that never holds shows that the
            // fade-out has not begun early.
            Pump(() => false, Settings.Default.AutoFadeDelay / 2);
            Assert.Equal(1, Form.Opacity);
            Assert.True(Pump(() => Form.Opacity == Settings.Default.FadeOutTo));

            // Entering the box colours it too and fades the window back up to full opacity.
            Call(Box, "OnMouseEnter", EventArgs.Empty);
            Assert.Equal(Settings.Default.RollOverColor, Box.BackColor);
            Assert.True(Pump(() => Form.Opacity == 1));
        }

        [Fact]
        public void DisplayChange_LaysTheWindowOutAgain()
        {
            Start("•a");
            Point corner = Form.Location;
            Form.Location = new Point(5, 5);

            // The form is moved off its corner and the display-change handler is called directly;
            // it should restore the corner position the window had after Start.
            Call(Form, "SystemEvents_DisplaySettingsChanged", Form, EventArgs.Empty);

            Assert.True(Pump(() => Form.Location == corner));
        }
    }
}
