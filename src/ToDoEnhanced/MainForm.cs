using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Media;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using TorvaNix;

namespace ToDoEnhanced
{
    public class MainForm : Form
    {
        #region Private Fields

        private Pen            _penBorder = new Pen(Properties.Settings.Default.BorderColor, Properties.Settings.Default.BorderThickness);
        private SettingsManager _settingsManager;
        private Fade           _fade;
        private uint           _inactiveTimeElapsed = 1;
        private int            _ticksAfterResChange;

        #endregion
        #region Components

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox txtInput;
        private System.Windows.Forms.ContextMenuStrip cmsMain;
        private System.Windows.Forms.ToolStripMenuItem cmsiClear;
        private System.Windows.Forms.ToolStripMenuItem csmiExit;
        private System.Windows.Forms.ToolStripMenuItem cmsiSettings;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.ContextMenuStrip cmsNotify;
        private System.Windows.Forms.ToolStripMenuItem tsmiVisible;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem cmsiExit;
        private System.Windows.Forms.Timer tmrFadeOutDelay;
        private System.Windows.Forms.ToolStripMenuItem cmsiIndexFiles;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.ToolStripMenuItem tsmiSave;
        private ListBoxWithoutScrolls listTasks;
        private System.Windows.Forms.ToolStripMenuItem tsmiLoadItems;
        private System.Windows.Forms.ToolStripMenuItem tsmiProductDoc;
        private System.Windows.Forms.ToolStripMenuItem tsmiAlwaysOnTop;

        #endregion

        #region Constructors

        public MainForm()
        {
            // The settings manager is created before CheckScreenIndex so that a screen index that
            // is out of range is reset through the manager rather than straight in the settings.
            _settingsManager = new SettingsManager(this);
            CheckScreenIndex();

            // This is a static event, so it keeps a reference to this form for as long as the
            // process runs.
            SystemEvents.DisplaySettingsChanged += SystemEvents_DisplaySettingsChanged;
            Application.ApplicationExit         += Application_ApplicationExit;

            // InitializeComponent must run before LoadListItems, because listTasks only exists
            // after it.
            InitializeComponent();

            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            LoadListItems();

            // The fade is created after the list is loaded, and the property settings are applied
            // after the fade exists, because they may set FadeOutTo on it.
            _fade = new Fade(this, 1, Properties.Settings.Default.FadeOutTo);
            _settingsManager.ApplyPropertySettings();
            _fade.StartFadeIn();
        }

        /// <summary>
        /// Only the pen and the fade are disposed here, and only when components is not null.
        /// Components is created in InitializeComponent, so in practice this condition holds.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                _penBorder.Dispose();
                _fade.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
        #region Windows API Interface

        [DllImport("User32.dll")]
        private static extern Boolean SetForegroundWindow(IntPtr handle);

        #endregion
        #region Overrides

        [System.Security.SecurityCritical]
        protected override bool ProcessKeyEventArgs(ref Message m)
        {
            // The PrintScreen key is handled on key-up. The form hides itself around the capture
            // so that it does not show up in the screenshot.
            if (m.Msg == 0x101) // WM_KEYUP
            {
                if (m.WParam.ToInt32() == (int)System.Windows.Forms.Keys.PrintScreen)
                {
                    Hide();
                    TakeScreenshot();
                    Show();
                }
            }
            return base.ProcessKeyEventArgs(ref m);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Draw a border around each control

            if (listTasks.Visible)
            {
                // The rectangle is grown by the border thickness around each control, half on each
                // side. For example, a thickness of 4 moves the origin back by 2 and adds 4 to the
                // width and height, which centres the pen's stroke on the control edge.
                int tableX      = listTasks.Location.X - Properties.Settings.Default.BorderThickness / 2;
                int tableY      = listTasks.Location.Y - Properties.Settings.Default.BorderThickness / 2;
                int tableWidth  = listTasks.Size.Width + Properties.Settings.Default.BorderThickness;
                int tableHeight = listTasks.Size.Height + Properties.Settings.Default.BorderThickness;
                e.Graphics.DrawRectangle(_penBorder, tableX, tableY, tableWidth, tableHeight);
            }

            int textBoxX      = txtInput.Location.X - Properties.Settings.Default.BorderThickness / 2;
            int textBoxY      = txtInput.Location.Y - Properties.Settings.Default.BorderThickness / 2;
            int textBoxWidth  = txtInput.Size.Width + Properties.Settings.Default.BorderThickness;
            int textBoxHeight = txtInput.Size.Height + Properties.Settings.Default.BorderThickness;
            e.Graphics.DrawRectangle(_penBorder, textBoxX, textBoxY, textBoxWidth, textBoxHeight);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ReShape();
        }

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);

            // Removes the "gray" from the selected items.

            for (int i = 0; i < listTasks.Items.Count; i++)
            {
                // SetSelected(false) is called for every index because the list allows multiple
                // selections, and clearing one index does not clear the others.
                listTasks.SetSelected(i, false);
            }
        }

        #endregion
        #region Private Methods

        // This function takes a screen shot of the primary monitor and save it as a PNG file to the Desktop. It will not
        // overwrite existing files, instead it increments it name number until it finds one that does not exist yet.

        private static void TakeScreenshot()
        {
            Bitmap screenshot = null;
            String screenshotName = String.Empty;
            Graphics g = null;
            try
            {
                // Taking a screen capture...

                Size  size = Screen.PrimaryScreen.Bounds.Size;

                // Only the primary screen is captured, even when the form is docked on another
                // monitor.
                screenshot = new Bitmap(size.Width, size.Height);
                g          = Graphics.FromImage(screenshot);

                g.CopyFromScreen(Point.Empty, Point.Empty, size);

                // Saving it to a file...

                uint   i = 1;
                String DesktopDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "\\";

                // The first name tried is "Screenshot1.png". Because i is post-incremented, the
                // loop tries 1 again and then 2, 3 and so on. It stops at the first name that does
                // not exist, so existing files are never overwritten.
                screenshotName = "Screenshot" + i + ".png";

                while (File.Exists(DesktopDirectory + screenshotName))
                {
                    screenshotName = "Screenshot" + i++ + ".png";
                }

                SoundPlayer soundPlayer = new SoundPlayer(Properties.Resources.Click);
                soundPlayer.Play();
                // The click sound plays asynchronously. The 200 ms pause gives it time to start
                // before the save blocks the thread.
                Thread.Sleep(200);
                screenshot.Save(DesktopDirectory + screenshotName, System.Drawing.Imaging.ImageFormat.Png);
            }
            catch
            {
                // If saving to the Desktop fails, it will just
                // attempt to save it to the program directory.

                try
                {
                    // A relative path is resolved against the current working directory. The name
                    // given here has "Screenshot " in front of a name that already starts with
                    // "Screenshot". If the capture itself failed, screenshot may be null, and the
                    // resulting exception is shown to the user.
                    screenshot.Save("Screenshot " + screenshotName, System.Drawing.Imaging.ImageFormat.Png);
                }
                catch (Exception ex) { ex.ShowMessage(); }
            }
            finally
            {
                if (screenshot != null) screenshot.Dispose();
                if (g != null) g.Dispose();
            }
        }

        // Loads the items stored in the settings file. The string collections holds
        // each item and its prefix.

        private void LoadListItems()
        {
            // An empty user setting can load as null, so it is replaced with an empty collection.
            // SaveListItems relies on this collection being present.
            if (Properties.Settings.Default.ListItems == null)
                Properties.Settings.Default.ListItems = new StringCollection();

            // Adds items to run-time list

            foreach (String item in Properties.Settings.Default.ListItems)
            {
                listTasks.Items.Add(item);
            }
        }

        // Copies the list items to the settings.

        private void SaveListItems()
        {
            // The collection is rebuilt in full each time, so items removed from the list also
            // disappear from the settings.
            Properties.Settings.Default.ListItems.Clear();
            foreach (String item in listTasks.Items)
            {
                Properties.Settings.Default.ListItems.Add(item);
            }
        }
        
        // This function changes the positioning and size of the form and the controls.
        // It is called in various places (First in OnLoad, and again if a corner change occurs)

        // Since all of the controls are in appropriate places already, this method "formalizes" their
        // locations, so the controls are resized to fix their containers, and the forms is resized to fix
        // its content.
        
        // This method also sets an anchor property to each control to maintain their relative location after wards.

        public void ReShape()
        {
            // Sets up padding due to rapid pace of interaction and its common recalling.

            int pad      = Properties.Settings.Default.DesktopPadding;
            // The padding is applied on both sides, so the controls are the form width minus twice
            // the padding.
            int padCombo = pad * 2;

            // Suspend the layout until its all done to smooth things out.

            this.SuspendLayout();
            listTasks.SuspendLayout();

            // Get Screen Width and Height from selected screen.

            int index        = _settingsManager.ScreenIndex;
            // Screen.AllScreens is indexed directly, so the index must already be within range.
            // CheckScreenIndex keeps it that way.
            int ScreenHeight = Screen.AllScreens[index].WorkingArea.Height;

            // The width is the widest item or MinimumWidth, whichever is larger, plus the padding
            // on both sides, capped at MaxWidth. For example, a 150 px item with padding of 10
            // gives 170.
            int width        = LongestStringWidth + padCombo;

            // If its too wide

            if (width > Properties.Settings.Default.MaxWidth)
                width = Properties.Settings.Default.MaxWidth;

            // Sets the Size of the window

            this.Size = new Size(width, ScreenHeight);

            // Show/Hide the ListTasks

            listTasks.Visible = listTasks.Items.Count == 0 ? false : true;

            // In the top corners the list is placed first and the box goes below it. In the bottom
            // corners the box is pinned to the bottom and the list is stacked above it. The form
            // is always the full working-area height of the chosen screen.
            switch ((Corner)Properties.Settings.Default.FormCornerIndex)
            {
                case Corner.TopLeft:

                    // The list height is the item height times the count, so an empty list has
                    // zero height and the box sits directly below the padding.
                    int tableHeight = (listTasks.ItemHeight * listTasks.Items.Count);
                    listTasks.Bounds = new Rectangle(pad, pad, listTasks.Width, tableHeight);

                    // The list width is assigned after Bounds, so the old width in the Bounds call
                    // is corrected here.
                    int boxWidth = listTasks.Width = this.Width - padCombo;
                    int boxY = listTasks.Height + Properties.Settings.Default.ControlSpacing + pad;
                    txtInput.Bounds = new Rectangle(pad, boxY, boxWidth, txtInput.Height);

                    AnchorControlsTopMost();

                    this.DockTopLeft(index);

                    break;

                case Corner.TopRight:

                    tableHeight = (listTasks.ItemHeight * listTasks.Items.Count);
                    listTasks.Bounds = new Rectangle(pad, pad, listTasks.Width, tableHeight);

                    boxWidth = listTasks.Width = this.Width - padCombo;
                    boxY = listTasks.Height + Properties.Settings.Default.ControlSpacing + pad;
                    txtInput.Bounds = new Rectangle(pad, boxY, boxWidth, txtInput.Height);

                    AnchorControlsTopMost();

                    this.DockTopRight(index);

                    break;

                case Corner.BottomLeft:

                    // The anchors are switched before sizing, so later resizes keep the controls
                    // attached to the bottom edge.
                    AnchorControlsBottomMost();

                    // Size the controls.

                    listTasks.Height = listTasks.ItemHeight * listTasks.Items.Count;
                    int controlWidths = listTasks.Width = this.Width - padCombo;

                    // Place the input box

                    int boxTopY = this.Height - txtInput.Height - pad;
                    txtInput.Bounds = new Rectangle(txtInput.Location.X, boxTopY, controlWidths, txtInput.Height);

                    // Place the Table on top of it.

                    listTasks.Top = txtInput.Top - Properties.Settings.Default.ControlSpacing - listTasks.Height;

                    this.DockBottomLeft(index);

                    break;

                case Corner.BottomRight:

                    AnchorControlsBottomMost();

                    // Size the controls.

                    listTasks.Height = listTasks.ItemHeight * listTasks.Items.Count;
                    controlWidths = listTasks.Width = this.Width - padCombo;

                    // Place the input box

                    boxTopY = this.Height - txtInput.Height - pad;
                    txtInput.Bounds = new Rectangle(txtInput.Location.X, boxTopY, controlWidths, txtInput.Height);

                    // Place the Table on top of it.

                    listTasks.Top = txtInput.Top - Properties.Settings.Default.ControlSpacing - listTasks.Height;

                    this.DockBottomRight(index);

                    break;
            }

            listTasks.ResumeLayout();
            this.ResumeLayout();
        }

        // These two functions solve the problem of control relocation when the size of the form changes.
        // When the Size of the Form changes, the Form will move to the Upper-Left or the Lower-Left. These methods
        // anchor the control in place. The can be avoided by Anchoring Ctrls to the Right instead of Left... BUT
        // that would place the Form closer to the right side when it expands to the LEFT. In fact, you won't be able
        // to click the checkboxes... so Left is better.

        private void AnchorControlsTopMost()   { listTasks.Anchor = txtInput.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right; }
        private void AnchorControlsBottomMost(){ listTasks.Anchor = txtInput.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right; }

        private void CheckForEmptyBox()
        {
            if (listTasks.Items.Count == 0)
            {
                if (Properties.Settings.Default.NoTextMsg.Length > 0)
                {
                    listTasks.Items.Add(Properties.Settings.Default.NoTextMsg);
                    listTasks.Visible = true;
                }
                else listTasks.Visible = false;
            }
        }

        private void UpdateBootIndex(String task)
        {
            String[] boot           = task.Split(' ');   // boot[0] holds "run" and boot[1] holds requested file name.
            // A line like "run" with no file name returns without doing anything. Only the second
            // word is used, so "run my file" searches for "my".
            if (boot.Length < 2) return;
            String   requestedfile  = boot[1].ToLowerInvariant();
            TextReader FileIndex = null;

            try
            {
                // The path is relative, so this index file is looked up in the current working
                // directory.
                FileIndex = new StreamReader("BootIndex.DAT");

                String item;

                // Clear input box, and search for match.

                while ((item = FileIndex.ReadLine()) != null)
                {
                    // If the item contains the requested file name, its a match.

                    String filenamefromIndex = Path.GetFileNameWithoutExtension(item).ToLowerInvariant();  // File name without extension on file index line.
                    // The first line whose file name contains the requested text is launched, so a
                    // short request can match a different file than intended.
                    if (filenamefromIndex.Contains(requestedfile))
                    {
                        System.Diagnostics.Process.Start(item);
                        txtInput.Clear();
                        break; // break out of while-read loop.
                    }
                }
            }
            catch (Exception ex) { ex.ShowMessage(); }
            finally
            {
                if (FileIndex != null) FileIndex.Close();
            }
        }

        #endregion
        #region Events Overriden

        // Events that add functionality to the controls on the form.

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            // Delete selected items...

            if (e.KeyCode.Equals(Keys.Delete))
            {
                // Removing the selected index each time removes one selected item per pass, until
                // none are selected; an equal item that is not selected stays.
                while (listTasks.SelectedItems.Count > 0)
                {
                    listTasks.Items.RemoveAt(listTasks.SelectedIndex);
                }

                // The order matters here. The placeholder may be added first, then the layout is
                // redone, and then the settings are updated to match the list.
                CheckForEmptyBox();
                ReShape();
                SaveListItems();
                return;
            }

            if (e.Control)
            {
                switch (e.KeyCode)
                {
                    // Ctrl+B is caught here and does nothing.
                    case Keys.B: break;
                    case Keys.D1: Properties.Settings.Default.FormCornerIndex = (int)Corner.TopLeft; ReShape(); return;
                    case Keys.D2: Properties.Settings.Default.FormCornerIndex = (int)Corner.TopRight; ReShape(); return;
                    case Keys.D3: Properties.Settings.Default.FormCornerIndex = (int)Corner.BottomLeft; ReShape(); return;
                    case Keys.D4: Properties.Settings.Default.FormCornerIndex = (int)Corner.BottomRight; ReShape(); return;
                    case Keys.A: listTasks.SelectAllItems(); return;
                    // Add timestamp on new line.
                    case Keys.T:
                        {
                            // Suppressing the key press stops the T from also being typed into the
                            // text box, because KeyPreview routes the keys through the form.
                            e.SuppressKeyPress = true;
                            listTasks.Items.Add((Properties.Settings.Default.ItemPrefix != '\0' ? Properties.Settings.Default.ItemPrefix.ToString() : String.Empty) + DateTime.Now.ToString());
                            ReShape();
                            return;
                        }
                    // Deselect Items.

                    case Keys.D:
                        {
                            for (int i = 0; i < listTasks.Items.Count; i++)
                            {
                                listTasks.SetSelected(i, false);
                            }
                            break;
                        }

                    // Copy selected items by Control+C

                    case Keys.C:
                        {
                            StringBuilder sb = new StringBuilder();

                            // Add every item in the list's selected items collection to the clipboard
                            // (Excludes the ItemPrefix)

                            foreach (String item in listTasks.SelectedItems)
                            {
                                sb.AppendLine(item);
                            }

                            // Copy it all to the Clipboard.

                            String lastNewLineStripped = sb.ToString().TrimEnd("\r\n".ToCharArray());
                            // TrimStart only strips the prefix from the very start of the combined
                            // text, so it is removed from the first copied item only. The
                            // clipboard is left unchanged when there is nothing to copy.
                            String PrefexStripped = lastNewLineStripped.TrimStart(Properties.Settings.Default.ItemPrefix);
                            if (PrefexStripped.Length > 0) Clipboard.SetText(PrefexStripped);

                            break;
                        }
                }

            }
        }

        /// <summary>
        /// The form's region is set to the outlines of the two controls, so everything outside them
        /// is click-through and not drawn. A hidden list drops out of the region.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);

            // Create a region for the form by using a GraphicsPath.

            using (GraphicsPath gp = new GraphicsPath())
            {
                int borderThickness = Properties.Settings.Default.BorderThickness;

                // Adding a rectangle around control(s) appropriately.
                if (listTasks.Visible) gp.AddRectangle(this.GetRectWithBorder(listTasks, borderThickness));
                gp.AddRectangle(this.GetRectWithBorder(txtInput, borderThickness));

                // A new Region is assigned on every layout pass.
                this.Region = new Region(gp);
            }
        }

        // If the user changes the Resolution via OS, the form is moved out of bounds. This corrects it.

        private void SystemEvents_DisplaySettingsChanged(object sender, EventArgs e)
        {
            // The screen index is checked right away. The actual re-layout waits for two timer
            // ticks, because the screen geometry may not be settled yet.
            CheckScreenIndex();

            // ReShape() or the timer... one more time.
            _ticksAfterResChange = 0;
            timer.Start();
        }

        private void CheckScreenIndex()
        {
            // Make sure the screen index is in range... 

            if (Properties.Settings.Default.ScreenIndex >= Screen.AllScreens.Length)
            {
                // This method runs in the constructor and can run again later. The null check
                // covers the case where the manager has not been created yet.
                if (_settingsManager != null)
                    _settingsManager.ScreenIndex = 0;
                else
                    Properties.Settings.Default.ScreenIndex = 0;
            }
        }

        /// <summary>
        /// Saving on exit makes sure edits that did not call SaveListItems still persist, such as
        /// Ctrl+T, Clear, and editing by double-click.
        /// </summary>
        private void Application_ApplicationExit(object sender, EventArgs e)
        {
            SaveListItems();
            Properties.Settings.Default.Save();
        }

        #endregion
        #region Menu Items' Event Handlers

        private void tsmiExit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void tsmiHide_Click(object sender, EventArgs e)
        {
            this.Hide();
            // With the form hidden, the notify icon is the only way to bring it back.
            notifyIcon.Visible = true; // To restore the form, the notifyIcon must be visible.
        }

        // When the Always-On-Top menu item's checked-state changes, it passes
        // the new checked state to the settings manager.

        private void tsmiAlwaysOnTop_CheckedChanged(object sender, EventArgs e)
        {
            _settingsManager.AlwaysOnTop = tsmiAlwaysOnTop.Checked;
        }

        // Clear all items on the run-time list.

        private void tsmiClear_Click(object sender, EventArgs e)
        {
            // Clearing does not add the placeholder or save to the settings. The settings are only
            // brought up to date when the program exits.
            listTasks.Items.Clear();
            ReShape();
        }

        // Opens the SettingsDialog modally.

        private void tsmiSettings_Click(object sender, EventArgs e)
        {
            using (SettingsDialog settingsDialog = new SettingsDialog(_settingsManager))
            {
                settingsDialog.ShowDialog();
            }
        }

        private void tsmiProductDoc_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(Properties.Resources.DocumentationName);
            }
            catch (System.ComponentModel.Win32Exception ex) { ex.ShowMessage(); }
        }

        // Save the list items to a file. Displays Save File Dialog.

        private void tsmiSave_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Filter   = Properties.Resources.SaveFilter;
                saveFileDialog.FileName = Properties.Resources.DefaultSaveName;

                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    String[] items = listTasks.ItemsToStringArray();

                    try
                    {
                        File.WriteAllLines(saveFileDialog.FileName, items);
                    }
                    catch (Exception ex) { ex.ShowMessage(); }
                }
            }
        }

        // Index files, and overwrite existing index file.

        private void tsmiIndexFiles_Click(object sender, EventArgs e)
        {
            // BeginIndexing runs on the UI thread, so the form stays disabled and unresponsive
            // until indexing returns.
            this.Enabled = false;
            FileIndexing.BeginIndexing();
            this.Enabled = true;
        }

        // Load the items from a text file.

        private void tsmiLoadItems_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = Properties.Resources.OpenFilter;

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    TextReader readQuestions = null;
                    try
                    {
                        readQuestions = new StreamReader(openFileDialog.FileName);

                        String item;
                        while ((item = readQuestions.ReadLine()) != null)
                        {
                            // Blank lines are skipped. Each line goes through AddTask, so a line
                            // starting with "run" tries to launch a file instead of being added.
                            if (!item.Trim().Length.Equals(0))
                                AddTask(item.TrimStart(Properties.Settings.Default.ItemPrefix));
                        }

                    }
                    catch (Exception ex) { ex.ShowMessage(); }
                    finally
                    {
                        if (readQuestions != null) readQuestions.Dispose();
                    }
                }
            }
        }

        #endregion
        #region Controls MouseHover Event Handlers

        private void listTasks_MouseEnter(object sender, EventArgs e)
        {
            listTasks.BackColor = Properties.Settings.Default.RollOverColor;
            tmrFadeOutDelay.Stop();
            // Resetting the counter means the first tick after the mouse leaves again counts from
            // zero.
            _inactiveTimeElapsed = 0;
            _fade.StartFadeIn();
        }

        private void listTasks_MouseLeave(object sender, EventArgs e)
        {
            listTasks.BackColor = Properties.Settings.Default.BackColor;
            tmrFadeOutDelay.Start();
        }

        private void txtInput_MouseLeave(object sender, EventArgs e)
        {
            txtInput.BackColor = Properties.Settings.Default.BackColor;
            tmrFadeOutDelay.Start();
        }

        private void txtInput_MouseEnter(object sender, EventArgs e)
        {
            txtInput.BackColor = Properties.Settings.Default.RollOverColor;
            tmrFadeOutDelay.Stop();
            _inactiveTimeElapsed = 0;
            _fade.StartFadeIn();
        }

        #endregion

        // This is the event that checks for a double-click -usually meant to load web sites, and copy back to input box to modify.

        private void listTasks_DoubleClick(object sender, EventArgs e)
        {
            // Remove the prefix from the selected item
            String SelectedURL = listTasks.SelectedItem.ToString();
            // A leading prefix is stripped; a null prefix means the item has none.
            SelectedURL = SelectedURL.TrimStart(Properties.Settings.Default.ItemPrefix);

            // Checking for the presence of possible URLs in the string.

            String URLRegExPattern = @"www\.|\.com|\.ca|\.org|\.net|\.gov|ftp://";

            // The pattern is not anchored: any text containing "www." or ".com", ".org", ".net",
            // ".gov", ".ca" or "ftp://" counts as a URL.
            if (Regex.IsMatch(SelectedURL, URLRegExPattern, RegexOptions.IgnoreCase))
            {
                // If the item does not contain the proper suffix for the URL, add it.

                String URLprefix = "http://";
                if (SelectedURL.Contains("://")) { URLprefix = String.Empty; } // Contains a scheme, so set blank string url
                String URL = URLprefix + SelectedURL;

                try { System.Diagnostics.Process.Start(URL); }
                catch (System.ComponentModel.Win32Exception ex) {ex.ShowMessage();}
            }
            else if (listTasks.SelectedIndex != -1)
            {
                // If there is a selected item, preform edit - Delete selected item, and Copy to textbox.
                String NoPrefix = listTasks.SelectedItem.ToString(); 
                txtInput.Text = NoPrefix.TrimStart(Properties.Settings.Default.ItemPrefix);
                listTasks.Items.RemoveAt(listTasks.SelectedIndex);
                ReShape();
                txtInput.Select(); // Select Text 
            }
        }

        #region More Event Handlers

        private void notifyIcon_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                SetForegroundWindow(this.Handle);
                _fade.StartFadeIn();
            }
        }
        
        private void tsmiVisible_Click(object sender, EventArgs e)
        {
            this.Visible = tsmiVisible.Checked;
        }

        private void tmrFadeDelay_Tick(object sender, EventArgs e)
        {
            // Time is only counted while the input box is empty, so the form does not fade while
            // something is being typed.
            if (txtInput.TextLength.Equals(0)) _inactiveTimeElapsed++;

            // Because the counter is reset to 0 on mouse enter, the fade-out starts on the first
            // tick with an empty box, about one FadeOutDelay after the mouse leaves.
            if (_inactiveTimeElapsed.Equals(1))
            {
                _fade.StartFadeOut();
                tmrFadeOutDelay.Stop();
                _inactiveTimeElapsed = 0;
            }
        }

        // Enter Key Stroke Event
        private void txtInput_KeyDown(object sender, KeyEventArgs e)
        {
            // For single line entrances only. When the return key is entered, it will add the item to the text box.
            if (e.KeyCode.Equals(Keys.Return))
            {
                e.SuppressKeyPress = true; // prevent the sound from the return.
                AddTask(txtInput.Text);
                txtInput.Clear();
            }
        }

        // Adds Tasks

        private void AddTask(String task)
        {
            // Input that is empty or only whitespace is discarded and adds nothing.
            if (task.Trim().Length == 0)
            {
                txtInput.Clear();
                return;
            }

            // The check is case-sensitive and applies to a task whose first word is "run", typed
            // or loaded from a file.
            if (task.Split(' ')[0].Equals("run"))
            {
                UpdateBootIndex(task);
                return;
            }

            if (task.Length > 0)
            {
                // Set prefix

                String prefix = String.Empty;
                // A null character in the setting means no prefix at all.
                if(Properties.Settings.Default.ItemPrefix != '\0')
                    prefix = Properties.Settings.Default.ItemPrefix.ToString();

                String buffer = task.Trim();                    // trims spaces from both sides.
                // The placeholder message is removed by value, so a real item with the same text
                // would also be removed.
                listTasks.Items.Remove(Properties.Settings.Default.NoTextMsg); // Remove the no text message.
                listTasks.Show(); // Show list if hidden.

                // Automatically capitalize the first letter

                if (Properties.Settings.Default.CapFirstLetter)
                {
                    String capFirst = prefix + Char.ToUpper(buffer[0]);
                    String remainder = buffer.Substring(1);
                    listTasks.Items.Add(capFirst + remainder);
                }
                // Or don't capitalize it.
                else listTasks.Items.Add(prefix + buffer);

                ReShape();
                SaveListItems();   // Keep the settings in step with the list.
            }
        }

        // You need this timer to ensure the form is back on the screen after the
        // OS sends the new resolution; although, it arrives earlier, the user decided to 
        // change the resolution to a degree that the monitor then has to blackout.
        // the timer delays all the resizing, and repositioning long enough for the monitor
        // to acknowledge the new position and size of the Form.

        // I have no idea how stable this is... but I added a failsafe; just call ReShape()
        // one more time.

        private void timer_Tick(object sender, EventArgs e)
        {
            _ticksAfterResChange++;

            // The re-layout happens on the second tick, about two timer intervals after the
            // display change.
            if (_ticksAfterResChange.Equals(2))
            {
                timer.Stop();
                _ticksAfterResChange = 0;
                ReShape();
            }
        }

        #endregion
        #region Properties and Calculated Values

        // Provide access to the controls to the user in the SettingsDialog.
        // since all controls are private, this is encouraged.

        public ListBox ListBox  { get { return listTasks; } }
        public TextBox TextBox  { get { return txtInput; }  }
        public Pen BorderPen    { get { return _penBorder; } }

        // Property that redirects its get and set values to the Timer property... This is
        // because the duration is set via this number, but it would be dirty just to exposethe timer itself.

        public Int32 FadeOutDelay   { get { return tmrFadeOutDelay.Interval; } set { tmrFadeOutDelay.Interval = value; } }
        /// <summary>
        /// Setting this also applies the opacity right away, so the new value can be seen at once.
        /// </summary>
        public Double FadeOutTo     { get { return _fade.FadeOutTo; } set { _fade.FadeOutTo = value; Opacity = value; } }
        public ToolStripMenuItem AlwaysOnTopItem { get {return tsmiAlwaysOnTop;} }

        // The string that is widest in the list box.
        private int LongestStringWidth
        {
            get
            {
                // MinimumWidth is the lower limit even when the list is empty.
                int longest = Properties.Settings.Default.MinimumWidth;
                foreach (String item in listTasks.Items)
                {
                    int itemWidth = TextRenderer.MeasureText(item, this.listTasks.Font).Width;
                    if (itemWidth > longest) longest = itemWidth;
                }

                return longest;
            }
        }

        #endregion

        #region Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.txtInput = new System.Windows.Forms.TextBox();
            this.cmsMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsiClear = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsiIndexFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSave = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLoadItems = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsiSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiProductDoc = new System.Windows.Forms.ToolStripMenuItem();
            this.csmiExit = new System.Windows.Forms.ToolStripMenuItem();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.cmsNotify = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiVisible = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAlwaysOnTop = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.cmsiExit = new System.Windows.Forms.ToolStripMenuItem();
            this.tmrFadeOutDelay = new System.Windows.Forms.Timer(this.components);
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.listTasks = new ToDoEnhanced.ListBoxWithoutScrolls();
            var toolStripSeparator = new ToolStripSeparator { Name = "toolStripSeparator1", Size = new Size(181, 6) };
            var toolStripSeparator1 = new ToolStripSeparator { Name = "toolStripSeparator5", Size = new Size(181, 6) };
            var toolStripSeparator2 = new ToolStripSeparator { Name = "toolStripSeparator2", Size = new Size(181, 6) };
            var toolStripSeparator3 = new ToolStripSeparator { Name = "toolStripSeparator6", Size = new Size(181, 6) };
            this.cmsMain.SuspendLayout();
            this.cmsNotify.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtInput
            // 
            this.txtInput.AcceptsReturn = true;
            this.txtInput.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtInput.BackColor = System.Drawing.Color.Salmon;
            this.txtInput.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtInput.ContextMenuStrip = this.cmsMain;
            this.txtInput.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInput.ForeColor = System.Drawing.Color.White;
            this.txtInput.Location = new System.Drawing.Point(12, 203);
            this.txtInput.Name = "txtInput";
            this.txtInput.Size = new System.Drawing.Size(108, 22);
            this.txtInput.TabIndex = 1;
            this.txtInput.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtInput_KeyDown);
            this.txtInput.MouseEnter += new System.EventHandler(this.txtInput_MouseEnter);
            this.txtInput.MouseLeave += new System.EventHandler(this.txtInput_MouseLeave);
            // 
            // cmsMain
            // 
            this.cmsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmsiClear,
            toolStripSeparator,
            this.cmsiIndexFiles,
            this.tsmiSave,
            this.tsmiLoadItems,
            toolStripSeparator1,
            this.cmsiSettings,
            toolStripSeparator2,
            this.tsmiProductDoc,
            toolStripSeparator3,
            this.csmiExit});
            this.cmsMain.Name = "cmsMain";
            this.cmsMain.Size = new System.Drawing.Size(185, 182);
            // 
            // cmsiClear
            // 
            this.cmsiClear.Image = global::ToDoEnhanced.Properties.Resources.Delete;
            this.cmsiClear.Name = "cmsiClear";
            this.cmsiClear.Size = new System.Drawing.Size(184, 22);
            this.cmsiClear.Text = "&Clear List";
            this.cmsiClear.Click += new System.EventHandler(this.tsmiClear_Click);
            // 
            // cmsiIndexFiles
            // 
            this.cmsiIndexFiles.Image = global::ToDoEnhanced.Properties.Resources.FileCabinet;
            this.cmsiIndexFiles.Name = "cmsiIndexFiles";
            this.cmsiIndexFiles.Size = new System.Drawing.Size(184, 22);
            this.cmsiIndexFiles.Text = "&Index Files";
            this.cmsiIndexFiles.Click += new System.EventHandler(this.tsmiIndexFiles_Click);
            // 
            // tsmiSave
            // 
            this.tsmiSave.Image = global::ToDoEnhanced.Properties.Resources.Save;
            this.tsmiSave.Name = "tsmiSave";
            this.tsmiSave.Size = new System.Drawing.Size(184, 22);
            this.tsmiSave.Text = "Save Items To &File...";
            this.tsmiSave.Click += new System.EventHandler(this.tsmiSave_Click);
            // 
            // tsmiLoadItems
            // 
            this.tsmiLoadItems.Name = "tsmiLoadItems";
            this.tsmiLoadItems.Size = new System.Drawing.Size(184, 22);
            this.tsmiLoadItems.Text = "&Load Items From List";
            this.tsmiLoadItems.Click += new System.EventHandler(this.tsmiLoadItems_Click);
            // 
            // cmsiSettings
            // 
            this.cmsiSettings.Image = global::ToDoEnhanced.Properties.Resources.Settings;
            this.cmsiSettings.Name = "cmsiSettings";
            this.cmsiSettings.Size = new System.Drawing.Size(184, 22);
            this.cmsiSettings.Text = "&Settings...";
            this.cmsiSettings.Click += new System.EventHandler(this.tsmiSettings_Click);
            // 
            // tsmiProductDoc
            // 
            this.tsmiProductDoc.Image = global::ToDoEnhanced.Properties.Resources.PDF;
            this.tsmiProductDoc.Name = "tsmiProductDoc";
            this.tsmiProductDoc.Size = new System.Drawing.Size(184, 22);
            this.tsmiProductDoc.Text = "&User Manuel";
            this.tsmiProductDoc.Click += new System.EventHandler(this.tsmiProductDoc_Click);
            // 
            // csmiExit
            // 
            this.csmiExit.Name = "csmiExit";
            this.csmiExit.Size = new System.Drawing.Size(184, 22);
            this.csmiExit.Text = "&Exit";
            this.csmiExit.Click += new System.EventHandler(this.tsmiExit_Click);
            // 
            // notifyIcon
            // 
            this.notifyIcon.ContextMenuStrip = this.cmsNotify;
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = "To Do Enhanced";
            this.notifyIcon.Visible = true;
            this.notifyIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseClick);
            // 
            // cmsNotify
            // 
            this.cmsNotify.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiVisible,
            this.tsmiAlwaysOnTop,
            this.toolStripSeparator4,
            this.cmsiExit});
            this.cmsNotify.Name = "cmsNotify";
            this.cmsNotify.Size = new System.Drawing.Size(155, 76);
            // 
            // tsmiVisible
            // 
            this.tsmiVisible.Checked = true;
            this.tsmiVisible.CheckOnClick = true;
            this.tsmiVisible.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmiVisible.Name = "tsmiVisible";
            this.tsmiVisible.Size = new System.Drawing.Size(154, 22);
            this.tsmiVisible.Text = "&Visible";
            this.tsmiVisible.Click += new System.EventHandler(this.tsmiVisible_Click);
            // 
            // tsmiAlwaysOnTop
            // 
            this.tsmiAlwaysOnTop.CheckOnClick = true;
            this.tsmiAlwaysOnTop.Name = "tsmiAlwaysOnTop";
            this.tsmiAlwaysOnTop.Size = new System.Drawing.Size(154, 22);
            this.tsmiAlwaysOnTop.Text = "&Always On Top";
            this.tsmiAlwaysOnTop.CheckedChanged += new System.EventHandler(this.tsmiAlwaysOnTop_CheckedChanged);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(151, 6);
            // 
            // cmsiExit
            // 
            this.cmsiExit.Name = "cmsiExit";
            this.cmsiExit.Size = new System.Drawing.Size(154, 22);
            this.cmsiExit.Text = "&Exit";
            this.cmsiExit.Click += new System.EventHandler(this.tsmiExit_Click);
            // 
            // tmrFadeOutDelay
            // 
            this.tmrFadeOutDelay.Interval = 1000;
            this.tmrFadeOutDelay.Tick += new System.EventHandler(this.tmrFadeDelay_Tick);
            // 
            // timer
            // 
            this.timer.Interval = 1000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // listTasks
            // 
            this.listTasks.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listTasks.BackColor = System.Drawing.Color.Salmon;
            this.listTasks.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listTasks.ContextMenuStrip = this.cmsMain;
            this.listTasks.Location = new System.Drawing.Point(12, 15);
            this.listTasks.Name = "listTasks";
            this.listTasks.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listTasks.Size = new System.Drawing.Size(108, 182);
            this.listTasks.TabIndex = 0;
            this.listTasks.Visible = false;
            this.listTasks.DoubleClick += new System.EventHandler(this.listTasks_DoubleClick);
            this.listTasks.MouseEnter += new System.EventHandler(this.listTasks_MouseEnter);
            this.listTasks.MouseLeave += new System.EventHandler(this.listTasks_MouseLeave);
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(132, 237);
            this.Controls.Add(this.listTasks);
            this.Controls.Add(this.txtInput);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.cmsMain.ResumeLayout(false);
            this.cmsNotify.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
