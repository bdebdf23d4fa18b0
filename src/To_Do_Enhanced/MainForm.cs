namespace To_Do_Enhanced
{
    #region Usings
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.IO.Compression;
    using System.Media;
    using System.Text;
    using System.Windows.Forms;
    #endregion //Usings
    #region Main
    /// <summary>
    /// Represents an instance of the form that runs To-Do Enhanced
    /// </summary>
    public partial class MainForm : Form
    {
        #region Constructor
        /// <summary>
        /// Default Constructor
        /// </summary>
        public MainForm()
        {
            //We have to subscribe statically
            Microsoft.Win32.SystemEvents.DisplaySettingsChanged += new
                EventHandler(SystemEvents_DisplaySettingsChanged);
            // Items are written back to settings at exit, so anything added after the last
            // explicit save still persists between sessions.
            Application.ApplicationExit += new EventHandler(Application_ApplicationExit);
            //initialize form elements
            InitializeComponent();
            //Double buffered please
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            // Items must be loaded after InitializeComponent has created listTasks. Otherwise the
            // first ReShape in OnLoad would size the form for an empty list.
            LoadListItems();//Load list box saved items to announce to screen
            //Instance the fade class to fit forms settings.
            _fade = new TorvaNix.Fade(this, 1d, Properties.Settings.Default.FadeOutTo);
            _settingsManager = new SettingsManager(this);
            // The window fades in on startup. The fade-out only begins once the mouse has entered
            // and left a control.
            _fade.StartFadeIn();
        }//CONSTRUCTOR
        #endregion //Constructor
        #region WindowsFormOverrides
        /// <summary>
        /// Lays out the controls once the form is loaded.
        /// </summary>
        /// <param name="e">
        /// the EventArgs of this event
        /// </param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);//notify all registered listeners
            // Layout runs here rather than in the constructor, once the form is loaded.
            ReShape();
        }

        /// <summary>
        /// We want to deselect our list box items when the user
        /// de-activates the form, is to gain focus of another wiindow.
        /// </summary>
        /// <param name="e">
        /// the EventArgs of this event
        /// </param>
        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);//notify all registered listeners
            // Every item is deselected when the form loses focus, so a later Delete or Ctrl+C does
            // not act on an old selection.
            for (int i = 0; i < listTasks.Items.Count; i++)
            {
                listTasks.SetSelected(i, false);
            }
        }
        #endregion //WindowsFormOverrides
        #region Helper Functions
        /// <summary>
        /// Takes a screenshot and then saves it to the 
        /// "Pictures" folder.
        /// </summary>
        private static void TakeScreenshot()
        {//bitmap image off how our screen is displayed
            Bitmap btmScreenshot = null;
            string sScreenshotFileName = string.Empty;//the save name to ouput our image
            Graphics gfxFeild = null;
            SoundPlayer soundPlayer = null;
            try
            {//it is assumed the user can load files from the Pictures folder, if they are logged in.
                //capture the size of the primary screen
                btmScreenshot = new Bitmap(Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height);

                gfxFeild = Graphics.FromImage(btmScreenshot);//graphics of the bitmap

                //Take screenshot of the primary monitor
                gfxFeild.CopyFromScreen(
                    Point.Empty, Point.Empty, Screen.PrimaryScreen.Bounds.Size);

                //failsafe to make sure we have value set to prevent file overwriting
                uint index = 1;

                //backslash needed for naming, so no default argument in GetFolderPath()
                string sMyPictures = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures) + @"\";

                //if our default Screenshot.bmp exists already, then increment our value
                sScreenshotFileName = "Screenshot" + index + ".bmp";
                //continue to shift our exstension
                while (File.Exists(sMyPictures + sScreenshotFileName))
                {//we already have (Screenshot#).bmp in our MyPictures folder
                    sScreenshotFileName = "Screenshot" + index++ + ".bmp";
                }
                System.Threading.Thread.Sleep(200);//obligatory sleep statement
                //PLEASE SEE CODE ABOVE - it shifts the extension in the file until we have a clear
                //file path
                btmScreenshot.Save(((sMyPictures + sScreenshotFileName)),
                    System.Drawing.Imaging.ImageFormat.Bmp);
                soundPlayer = new SoundPlayer(Properties.Resources.Click);
                soundPlayer.PlaySync();
            }
            catch
            {   //should always work
                try
                {
                    // This fallback runs when saving to Pictures fails. It writes "Screenshot "
                    // plus the chosen name relative to the current working directory, and any
                    // error here is ignored.
                    btmScreenshot.Save("Screenshot " + sScreenshotFileName,
                        System.Drawing.Imaging.ImageFormat.Bmp);
                }
                catch
                {
                    //can not do anything.
                }
            }
            finally
            {
                // These are null-checked because an exception can occur before any of them is
                // created.
                if (btmScreenshot != null)
                {
                    btmScreenshot.Dispose();
                }
                if (gfxFeild != null)
                {
                    gfxFeild.Dispose();
                }
                if (soundPlayer != null)
                {
                    soundPlayer.Dispose();
                }
            }//FINALLY
        }//TAKESCREENSHOT
        #endregion //Helper Functions
        #region Static Functions
        /// <summary>
        /// Loads List box item inception time
        /// </summary>
        private void LoadListItems()
        {
            // Settings contain no collection on first run, so an empty one is created to allow
            // later Add and Clear calls.
            if (Properties.Settings.Default.ListItems == null)
            {
                Properties.Settings.Default.ListItems = new System.Collections.Specialized.StringCollection();
            }
            //adds the saved items from the settings to the list box
            foreach (string item in Properties.Settings.Default.ListItems)
            {
                listTasks.Items.Add(item);
            }
        }//LOADLISTITEMS

        /// <summary>
        /// For saving the list box inside the items section of settings class
        /// </summary>
        private void SaveListItems()
        {
            // ListItems is non-null here because LoadListItems in the constructor creates it when
            // missing. The clear-then-copy keeps the settings exactly in step with the list's
            // current order.
            Properties.Settings.Default.ListItems.Clear();
            //copies all items currently stored in the listbox
            //into our the settings class. ToString() not needed, as it's
            //an enumerator of sorts of strings. I mean, it works.
            foreach (string item in listTasks.Items)
            {
                Properties.Settings.Default.ListItems.Add(item);
            }
        }//SAVELISTITEMS

        /// <summary>
        /// Reshapes all the winform controls so that they have a automatic 
        /// visual feel, as opposed to the strict, non-responsive feel
        /// of moving the controls around on a typical window. This is better
        /// for "To-Do Enhanced", because it's shortage of controls.
        /// </summary>
        public void ReShape()
        {
            int desktopPadding = Properties.Settings.Default.DesktopPadding;
            //amount window should be from borders - also doubles for the text boxes, because we can assume that if our
            //form has been positioned correctly using this shortage of terms (padding) that we can
            //2x our line instances to get accurate measurments of controls.
            int doublePadding = desktopPadding * 2;

            //We have to pause the application from working as we change 
            //around the items in our controls. If we didn't, then we'd get 
            //some pesky invalidate messages from .NET
            this.SuspendLayout();
            listTasks.SuspendLayout();

            //these have to be called before the location of the window is set

            //            We need to resize the window before anything else 
            //^^^THIS is to allow for the screen to be scaled than it may break existing
            //form concepts (IE if to-do is at corner 4, which is within the boundaries 
            //of screenHeight, and it changed from there, it could end up outside of the viewable area
            int formHeight = Screen.PrimaryScreen.WorkingArea.Height;

            //we want to automatically resize our form to the longest string,
            //provided that the width of longest string is less than MaxWidth.
            //we add doublePadding to include two handy dandy indents, as well as 6 pixels
            //for if this string is the longest, there is padding of the right crippled part of the string
            int formWidth = LongestStringWidth + doublePadding + 6;
            //this check ensures we don't exceed our maximum formWidth
            if (formWidth > Properties.Settings.Default.MaxWidth)
            {
                formWidth = Properties.Settings.Default.MaxWidth;
            }
            //Form will always have static Height
            Size = new Size(formWidth, formHeight);
            // An empty list is hidden, and OnLayout and OnPaint then leave it out of the window
            // shape and border.
            listTasks.Visible = listTasks.Items.Count != 0;
            //We need to align them regardless if there is are listTasks
            //are visible or not because of any resizing that occurs
            switch ((CornerIndex)(Properties.Settings.Default.FormCornerIndex))
            {
                case CornerIndex.TopLeft:
                    listTasks.Location = new Point(desktopPadding,
                        desktopPadding);
                    // The list has no scrollbars and grows with its items. For example, an
                    // ItemHeight of 13 with 4 items gives 52 px.
                    listTasks.Height = listTasks.ItemHeight * listTasks.Items.Count;
                    txtInput.Width = listTasks.Width =
                        this.Width - doublePadding;
                    // For the top corners the text box sits directly below the list. For the
                    // bottom corners it is the reverse, with the text box pinned to the bottom and
                    // the list above it.
                    txtInput.Top = listTasks.Height
                        + Properties.Settings.Default.ControlSpacing
                        + desktopPadding;
                    txtInput.Left = desktopPadding;
                    //pass down anchoring info for both controls
                    AnchorControlsTopMost();
                    //////ANCHOR BEFORE MAXIMIZING!!!
                    //pass down form locational info. This must occur last in this
                    //switch statment, as when we are sizing a window, we must have 
                    //defined all controls locations first. Their locations + relative
                    //width ensure the window has proper aim towards the corner its
                    //supposed to be drawn at.
                    ExtensionMethods.DockTopLeft(this);
                    break;
                case CornerIndex.TopRight:
                    listTasks.Location = new Point(desktopPadding,
                        desktopPadding);
                    listTasks.Height = listTasks.ItemHeight * listTasks.Items.Count;
                    //to fill out entire area for text submission
                    txtInput.Width = listTasks.Width =
                        this.Width - doublePadding;
                    txtInput.Top = listTasks.Height
                        + Properties.Settings.Default.ControlSpacing
                        + desktopPadding;
                    //pass down anchoring info for both controls
                    AnchorControlsTopMost();
                    //////ANCHOR BEFORE MAXIMIZING!!!
                    //pass down form locational info. This must occur last in this
                    //switch statment, as when we are sizing a window, we must have 
                    //defined all controls locations first. Their locations + relative width ensure
                    //the window has proper aim towards the corner its
                    // supposed to be drawn at.
                    ExtensionMethods.DockTopRight(this);
                    break;
                case CornerIndex.BottomLeft:
                    //pass down anchoring info for both controls
                    AnchorControlsBottomMost();
                    ////ANCHOR BEFORE MAXIMIZING!!!
                    
                    listTasks.Height = listTasks.ItemHeight * listTasks.Items.Count;
                    //to fill out entire area for text submission
                    txtInput.Width = listTasks.Width =
                        this.Width - doublePadding;
                    //bottomLeft for this is just text box yay for controls relativity
                    txtInput.Top = this.Height - txtInput.Height - desktopPadding;
                    // The list's Top is worked out from the text box, so the text box must be
                    // placed first.
                    listTasks.Top = txtInput.Top - Properties.Settings.Default.ControlSpacing
                       - listTasks.Height;
                    //pass down form locational info. This must occur last in this
                    //switch statment, as when we are sizing a window, we must have 
                    //defined all controls locations first. Their locations + relative width ensure
                    //the window has proper aim towards the corner its
                    // supposed to be drawn at.
                    ExtensionMethods.DockBottomLeft(this);
                    break;
                case CornerIndex.BottomRight:
                    //pass down anchoring info for both controls
                    AnchorControlsBottomMost();
                    //special procedures for bottomRight corner        
                    listTasks.Height = listTasks.ItemHeight * listTasks.Items.Count;
                    //to fill out entire area for text submission
                    txtInput.Width = listTasks.Width =
                        this.Width - doublePadding;
                    //bottomLeft for this is just text box yay for controls relativity
                    txtInput.Top = this.Height - txtInput.Height - desktopPadding;
                    listTasks.Top = txtInput.Top - Properties.Settings.Default.ControlSpacing
                       - listTasks.Height;
                    //pass down form locational info. This must occur last in this
                    //switch statment, as when we are sizing a window, we must have 
                    //defined all controls locations first. Their locations + relative width ensure
                    //the window has proper aim towards the corner its
                    // supposed to be drawn at.
                    ExtensionMethods.DockBottomRight(this);
                    break;
            }//SWITCH

            //We are options to layout!!
            listTasks.ResumeLayout();
            this.ResumeLayout();
        }//RESHAPE

        /// <summary>
        /// Anchors the list box and text box to the top of the form
        /// </summary>
        private void AnchorControlsTopMost()
        {
            listTasks.Anchor = txtInput.Anchor =
                            AnchorStyles.Top | AnchorStyles.Left |
                                AnchorStyles.Right;
        }//ANCHORCONTROLSTOPMOST

        /// <summary>
        /// Anchors the list box and text box to the bottom of the form
        /// </summary>
        private void AnchorControlsBottomMost()
        {
            listTasks.Anchor = txtInput.Anchor =
                            AnchorStyles.Bottom | AnchorStyles.Left |
                                AnchorStyles.Right;
        }//ANCHORCONTROLSBOTTOMMOST

    
        /// <summary>
        /// Adds the configured message when
        /// no text is currently in the box.
        /// </summary>
        private void CheckForEmptyBox()
        {
            //to be a true twingly app, we have to make them fun to look at                                      
            if (listTasks.Items.Count == 0)
            {//Formatting for future specs of custom "no text messages"
                // When the configured message is non-empty, it is inserted as a normal list item
                // so the list stays visible. An empty message hides the list instead.
                if (Properties.Settings.Default.NoTextMsg.Length > 0)
                {
                    listTasks.Items.Add(Properties.Settings.Default.NoTextMsg);
                    listTasks.Visible = true;
                }
                else
                {
                    listTasks.Visible = false;
                }
            }

        }//CHECKFOREMPTYBOX

        /// <summary>
        /// This function choose the first indexed file with
        /// string value (given from the task) presences within
        /// its name, and then starts it as a real process.
        /// </summary>
        /// <param name="task">The "run NAME" command, typed or loaded from a file</param>
        private void UpdateBootIndex(string task)
        {
            //This does 2 things:
            //  Splits text, for later stripping
            //  Takes the specified file name text, and converts
            //      it to be lower case, so we can accomplish a string search
            //      while ignoring the case of the file paths.
            string[] textCommands = task.Split(' ');
            if (textCommands.Length < 2)
            {
                return;
            }
            // Only the second space-separated word is used. "run notepad" searches for "notepad",
            // and any further words are ignored.
            string FileName = textCommands[1].ToLowerInvariant();

            TextReader textReader = null;//the txt file for working

            try
            {
                //Pseudo code:
                //  Read from the file, line by line
                //  The Path class does provide a convenient way to convert it
                //      to a lone file name.
                //  If it matches, then we start it and exit.
                textReader = new StreamReader("BootIndex.DAT");
                //the string that stores each line's 
                //data insertion
                string currentLine;

                while ((currentLine = textReader.ReadLine()) != null)
                {
                    // The comparison uses the file name without its extension and lower-cased, and
                    // matches on a substring. Only the first matching line in BootIndex.DAT is
                    // started.
                    string currentFileName = Path.GetFileNameWithoutExtension(
                        currentLine).ToLowerInvariant();
                    //if it's the file we're looking for
                    if (currentFileName.Contains(FileName))
                    {
                        System.Diagnostics.Process.Start(currentLine);
                        // The input is cleared only when a file is launched. If nothing matches,
                        // the typed command stays in the box.
                        txtInput.Clear();
                        break;
                    }
                }//while
            }//try
            catch (Exception e)
            {
                MessageBox.Show(e.Message,
                    Application.ProductName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
            }//catch
            finally
            {
                if (textReader != null)
                {
                    textReader.Close();
                }
            }
        }//UPDATEBOOTINDEX

        /// <summary>
        /// Wrapper method for keydownoverride
        /// </summary>
        /// <param name="e">The key event</param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);//notify all registered listeners

            #region SwitchToDifferentMonitor
            //Switch: Top Left
            if (e.KeyCode.Equals(Keys.D1) && e.Control)
            {
                // The corner is stored as its CornerIndex value, which ReShape casts back.
                Properties.Settings.Default.FormCornerIndex = (ushort)CornerIndex.TopLeft;
                ReShape();
            }//Switch: Top Right
            else if (e.KeyCode.Equals(Keys.D2) && e.Control)
            {
                Properties.Settings.Default.FormCornerIndex = (ushort)CornerIndex.TopRight;
                ReShape();
            }//Switch: Bottom Left
            else if (e.KeyCode.Equals(Keys.D3) && e.Control)
            {
                Properties.Settings.Default.FormCornerIndex = (ushort)CornerIndex.BottomLeft;
                ReShape();
            }//Switch: Bottom Right
            else if (e.KeyCode.Equals(Keys.D4) && e.Control)
            {
                Properties.Settings.Default.FormCornerIndex = (ushort)CornerIndex.BottomRight;
                ReShape();
            }
            #endregion // SwitchToDifferentMonitor
            //CTRL + T is our shortcolut to inserting time element. This is a nice alternative
            //to inserting it manually each time being we can't bind multiple keys to one
            //shortcut in .NET 
            else if (e.KeyCode.Equals(Keys.T) && e.Control)
            {
                //suppress keydown as not to insert a T in
                e.SuppressKeyPress = true;
                // The time stamp always gets a bullet, whatever InsertBullets is set to, and it is
                // not saved until the next save.
                listTasks.Items.Add(_BULLET_CHAR
                    + DateTime.Now.ToString());
                ReShape();
            }//select all text shortcut
            else if (e.KeyCode.Equals(Keys.A) && e.Control)
            {
                ExtensionMethods.SelectAllItems(listTasks);
            }//deselect all items shortcut
            else if (e.KeyCode.Equals(Keys.D) && e.Control)
            {
                for (int i = 0; i < listTasks.Items.Count; i++)
                {
                    listTasks.SetSelected(i, false);
                }
            }
        }//ONKEYDOWN

        #endregion //Static Functions
        //********************** private

        #region WindowOverrides
        /// <summary>
        /// This function takes our controls, the list box and text box,
        /// and generates a new path
        /// for the form to hug based off them. Then, this new path is applied
        /// to the windows so the user can't see our rectangular window, but instead
        /// our .NET hadnled form.
        /// </summary>
        /// <param name="levent">
        /// the layout event arguments
        /// </param>        
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);//notify all registered listeners
            using (System.Drawing.Drawing2D.GraphicsPath
                        path = new System.Drawing.Drawing2D.GraphicsPath())
            {
                //used to draw adjacent to controls
                int borderThickness = Properties.Settings.Default.BorderThickness;

                if (listTasks.Visible)
                {
                    // The window region is rebuilt on every layout from the control rectangles
                    // plus border. Anything outside them is cut away, which gives the window its
                    // non-rectangular shape.
                    path.AddRectangle(ExtensionMethods.GetRectWithBorder(listTasks, borderThickness));
                }

                path.AddRectangle(ExtensionMethods.GetRectWithBorder(txtInput, borderThickness));

                //changes our form region.
                Region = new Region(path);

            }
        }//ONLAYOUT

        #endregion //WindowOverrides

        #region StaticFunctionality

        /// <summary>
        /// This is called when the Windows session is unlocked, or theres a display
        /// settings changed error. In either case, all the DEBUG writes that resolution
        /// is changed, so apparently Windows8 insiders doesn't return the resulution 
        /// correctly when returning from locking/logging out.
        /// </summary>
        private void SystemEvents_DisplaySettingsChanged(object sender, EventArgs e)
        {
            //Windows has an epic habit of calling these events mutliple times, despite
            //that it's only called once. For instance, Windows 8 insider DEBUG builds 
            //will return width, but not height when unlocked. Then it will return both
            //in the next pass. Debug writes often show this as the work-around. Thus,
            //we need to put a soft MANAGEABLE buffer on how much calls we take because
            //windows calls this method with no regard to memory efficient or reshape 
            //function efficiency   
            _ticksAfterResChange = 0; timer.Start();
        }//SYSTEMEVENTS_DISPLAYSETTINGSCHANGED [LOCK WINDOWS]

        /// <summary>
        /// At the very end of the app. Saves all our stuff
        /// </summary>
        private void Application_ApplicationExit(object sender, EventArgs e)
        {
            SaveListItems();//save list items
            Properties.Settings.Default.Save();//save settings
        }//APPLICATION_EXIT
        #endregion//StaticFunctionality

        #region WindowsFormOverrides
        /// <summary>
        /// Handles our Print Screen key release
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        [System.Security.Permissions.SecurityPermission(
            System.Security.Permissions.SecurityAction.LinkDemand,
            Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        protected override bool ProcessKeyEventArgs(ref Message m)
        {//if a key is released.
            // 0x0101 is the Win32 WM_KEYUP message, so the screenshot fires once per key release
            // rather than repeating while Print Screen is held.
            if (m.Msg == 0x0101)
            {//wordparam is the action key that's called         
                if (m.WParam.ToInt32() == (int)Keys.PrintScreen)
                {
                    // The form is hidden first so it does not appear in its own screenshot, then
                    // shown again once the file is written.
                    this.Hide();
                    TakeScreenshot();
                    this.Show();
                }
            }
            return base.ProcessKeyEventArgs(ref m);
        }

        /// <summary>
        /// This function is responseible for drawing the sub-forms(listbox, textview)
        /// visible as opposed to our invisible form.
        /// </summary>
        /// <param name="e">
        /// the eventargs of the paint event
        /// </param>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (listTasks.Visible)
            {
                //main size of the object that are border will correspond with
                int x = (listTasks.Location.X - Properties.Settings.Default.BorderThickness / 2);
                int y = (listTasks.Location.Y - Properties.Settings.Default.BorderThickness / 2);
                int width = (listTasks.Size.Width + Properties.Settings.Default.BorderThickness);
                int height = (listTasks.Size.Height + Properties.Settings.Default.BorderThickness);

                e.Graphics.DrawRectangle(_penBorder, x, y, width, height);
            }

            int xi = (txtInput.Location.X - Properties.Settings.Default.BorderThickness / 2);
            int yi = (txtInput.Location.Y - Properties.Settings.Default.BorderThickness / 2);

            //second four for our text bos
            int widthi = (txtInput.Size.Width + Properties.Settings.Default.BorderThickness);
            int heighti = (txtInput.Size.Height + Properties.Settings.Default.BorderThickness);

            //Draw the borders!
            e.Graphics.DrawRectangle(_penBorder, xi, yi, widthi, heighti);
        }//ONPAINT

        #endregion //WindowsFormOverrides
        #region EventHandlers
        /// <summary>
        /// Exits application upon clicking "Exit"
        /// </summary>
        private void tsmiExit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }//EXIT_CLICK

        /// <summary>
        /// Hides Window upon clicking "Hide"
        /// </summary>
        private void tsmiHide_Click(object sender, EventArgs e)
        {
            //hide - emphasizes notifyicon
            this.Hide();
            //this shows our notifyicon. Note that our context menu strip also shows.
            notifyIcon.Visible = true;
        }//HIDE_CLICK

        /// <summary>
        /// Clears all the items in the list box.
        /// </summary>
        private void tsmiClear_Click(object sender, EventArgs e)
        {
            listTasks.Items.Clear();
            ReShape();
        }//TMPICLEAR_CLICK

        /// <summary>
        /// Shows a dialog form that allows user to configure various
        /// things in the app (settings) using controls, instead of manually
        /// going into the settings file.
        /// </summary>
        private void tsmiSettings_Click(object sender, EventArgs e)
        {
            // The dialog is modal and is disposed when closed. Settings changes reach this form
            // through the shared SettingsManager.
            using (SettingsForm form = new SettingsForm(_settingsManager))
            {
                form.ShowDialog();//show it warm and fresh.
            }
        }

        /// <summary>
        /// Opens the documetnation associated with this product.
        /// </summary>
        private void tsmiProductDoc_Click(object sender, EventArgs e)
        {
            try
            {   //the "resource" was technically already created, but 
                // was not brought into this class's namespace via "using"
                System.Diagnostics.Process.Start(Properties.Resources.DocumentationName);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message,
                    Application.ProductName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Called when the user chooses to save a "To" list, as a
        /// standalone txt.
        /// </summary>
        private void tsmiSave_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "Text File|*.txt";
                dialog.FileName = "Task List";
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    TextWriter writer = null;
                    try
                    {
                        writer = new StreamWriter(dialog.FileName);
                        for (int i = 0; i < listTasks.Items.Count; i++)
                        {
                            writer.WriteLine(listTasks.Items[i].ToString());
                        }
                    }
                    catch (Exception exc)
                    {
                        MessageBox.Show(exc.Message,
                        Application.ProductName,
                       MessageBoxButtons.OK,
                        MessageBoxIcon.Hand);
                    }
                    finally
                    {
                        if (writer != null)
                        {
                            writer.Close();
                        }
                    }
                }
            }//DISPOSAL OF FILEREADER FOLLOWS================
        }

        /// <summary>
        /// Starts off the file indexing process using other classes.
        /// </summary>
        private void tsmiIndexFiles_Click(object sender, EventArgs e)
        {
            //this is because in configuration window
            this.Enabled = false;
            //activate file indexing
            FileIndexing.BeginIndexing();
            this.Enabled = true;
        }//TMPIINDEXFILES_CLICK

        /// <summary>
        /// Handles our keydown events for our list box! We want to use it to serve up various
        /// commands, such as delete and copy. Ctrl + a is handled by the form's OnKeyDown.
        /// </summary>
        private void listTasks_KeyDown(object sender, KeyEventArgs e)
        {
            //delete items
            if (e.KeyCode.Equals(Keys.Delete))
            {
                //we do that so if nothing is selected, it's still ok, A TRUE
                //programmer does not just let the computer control his program.
                try
                {
                    // Removal repeats until nothing is selected, because removing one item changes
                    // the selection. The item goes by its index, so an equal item that is not
                    // selected stays. Any exception stops the loop silently.
                    while (listTasks.SelectedItems.Count > 0)
                    {
                        if (listTasks.SelectedItem != null)
                        {
                            listTasks.Items.RemoveAt(listTasks.SelectedIndex);
                        }
                    }
                }
                catch
                {
                }
                // The placeholder check runs before ReShape, so the width and height account for
                // it.
                CheckForEmptyBox();//if box is empty
                ReShape();
                // The placeholder message, if added, is also saved as an item.
                SaveListItems();
            }
            //copy items
            else if (e.KeyCode.Equals(Keys.C) && e.Control)
            {
                StringBuilder text = new StringBuilder();
                foreach (string item in listTasks.SelectedItems)
                {
                    text.AppendLine(item);
                }
                // The trailing line break is trimmed. Because TrimStart applies to the
                // whole text, only the bullet at the very start is removed; bullets on later lines
                // stay.
                Clipboard.SetText(text.ToString().TrimEnd(new char[] { '\r', '\n' })
                    .TrimStart(new char[] { _BULLET_CHAR }));
            }//copy items
        }

        /// <summary>
        /// Handles mouse enter (over) event.
        /// We want to change the color, enable no fading, and
        /// fade our controls in.
        /// </summary>
        private void listTasks_MouseEnter(object sender, EventArgs e)
        {
            listTasks.BackColor = Properties.Settings.Default.RollOverColor;
            fadeOutDelayer.Stop();//stop fading
            _inactiveTimeElapsed = 0;//reset the inactivity count
            _fade.StartFadeIn();
        }//LISTTASKS_MOUSEENTER

        /// <summary>
        /// Opposite of MouseEnter - happens when user
        /// goes away.
        /// </summary>
        private void listTasks_MouseLeave(object sender, EventArgs e)
        {
            listTasks.BackColor = Properties.Settings.Default.BackColor;
            fadeOutDelayer.Start();
        }//LISTTASKS_MOUSELEAVE

        /// <summary>
        /// Test if the user wants to open a link within browser.
        /// This calls executes immediately following a MouseDoubleClick()
        /// events, but just before that. That's why in MouseDoubleClick,
        /// we allow user to edit the text immediately 
        /// </summary>
        private void listTasks_DoubleClick(object sender, EventArgs e)
        {
            try
            { //pressing ctrl still prevents us from inserting noneditable text because of this line:
                // A leading bullet is stripped. With no selection this throws and the catch
                // ignores the double-click.
                string commands = listTasks.SelectedItem.ToString().TrimStart(new char[] { _BULLET_CHAR });
                string excludedText = @"www\.|\.com|\.ca|\.org|\.net|\.gov|ftp://";

                if (System.Text.RegularExpressions.Regex.IsMatch(
                    commands, excludedText, System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                {
                    string httpMaybe = "http://";
                    //if it doesn't already contain a scheme (http://, https://, ftp://) slip it in
                    if (commands.Contains("://"))
                    {
                        httpMaybe = "";
                    }
                    commands = httpMaybe + commands;
                    //start the process!
                    System.Diagnostics.Process.Start(commands);
                }
            }//try
            catch
            {//do nothing, as if it doesn't work, it'll be on the
                //user to figure it out themselves.
            }//catch
        }//LISTTASKS_DOUBLECLICK

        /// <summary>
        /// Allows user to edit a given list index during a double click of mouseEvnets
        /// </summary>
        private void listTasks_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (listTasks.SelectedIndex != -1)
            {
                string item = listTasks.SelectedItem.ToString();
                // The bullet is stripped so AddTask does not add a second one.
                txtInput.Text = item.TrimStart(new char[] { _BULLET_CHAR });
                // The item is moved into the text box for editing, and pressing Enter adds it back
                // at the end of the list.
                listTasks.Items.RemoveAt(listTasks.SelectedIndex);
                ReShape();
                txtInput.Select();
            }
        }//LISTTASKS_MOUSEDOUBLECLICK

        /// <summary>
        /// Called when notifyIcon is unhidden.
        /// </summary>
        private void notifyIcon_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                //hide icon and show us again
                notifyIcon.Visible = false;
                // A left click restores the form. A right click is left to show the tray context
                // menu.
                this.Show();
            }
        }//NOTIFYICON_MOUSECLICK

        /// <summary>
        /// unhide form
        /// </summary>
        private void cmsShow_Click(object sender, EventArgs e)
        {
            //unhide nicon
            notifyIcon.Visible = false;
            //bring back from tray
            this.Show();
        }//cmsiSHOW_CLICK

        /// <summary>
        /// This is what we actually use to request the delay of a fade.
        /// We delay what comes after the mouse leaves, or the mouse
        /// is untouched for x amount of seconds.
        /// </summary>
        private void tmrFadeDelay_Tick(object sender, EventArgs e)
        {
            _inactiveTimeElapsed++;
            // With the counter reset to 0 on mouse enter, the fade-out starts on the first tick
            // after the mouse leaves, one Interval later (1000 ms by default). The timer then
            // stops until the next MouseLeave.
            if (_inactiveTimeElapsed.Equals(1))
            {
                _fade.StartFadeOut();
                fadeOutDelayer.Stop();
                _inactiveTimeElapsed = 0;//extra measure  
            }
        }

        #region Effects
        /// <summary>
        /// Called when a user brings away, or otheriwse causes the
        /// mouse to cease to exist inside... MouseLeave().
        /// </summary>
        private void txtInput_MouseLeave(object sender, EventArgs e)
        {
            txtInput.BackColor = Properties.Settings.Default.BackColor;
            fadeOutDelayer.Start();
        }

        /// <summary>
        /// Called when a user brings over, or otheriwse causes the
        /// mouse to move MouseOver(). 
        /// </summary>
        private void txtInput_MouseEnter(object sender, EventArgs e)
        {

            txtInput.BackColor = Properties.Settings.Default.RollOverColor;
            fadeOutDelayer.Stop();//stop fading
            _inactiveTimeElapsed = 0;//reset the inactivity count
            _fade.StartFadeIn();
        }
        #endregion //Effects

        /// <summary>
        /// Here's the main event! This is called when a user hits enter,
        /// when the txtInput textbox is in focus.
        /// </summary>
        private void txtInput_KeyDown(object sender, KeyEventArgs e)
        {
            //pseudocode:
            //  IN enter is pressed
            //  suppress KeyDown
            //  ADD textbox's text to the listitems. LISTTASKS.Items
            //  RESET textbox: Text = "";

            //when enter (return) is pressed
            if (e.KeyCode.Equals(Keys.Return))
            {
                e.SuppressKeyPress = true;//we don't want a newline anyway
                AddTask(txtInput.Text);
                // A "run" command clears the box itself, and only when a file was started.
                if (txtInput.Text.Split(' ')[0] != "run")
                {
                    txtInput.Clear();//get ready for a new task.
                }
            }
        }//TXTINPUT_KEYDOWN

        /// <summary>
        /// Add the given task to our list
        /// </summary>
        private void AddTask(string task)
        {
            //a task whose first word is "run" launches a file from the boot index
            //instead of being added to the list.
            //it's worth noting that we also have this shortcut listed in our documentation.
            if (task.Split(' ')[0] == "run")// let's start a thread
            {
                UpdateBootIndex(task);
            }
            //nothing is added if empty. We don't want a 
            //lot of unnecesssary text.
            else if (task.Length > 0)
            {
                // Leading and trailing spaces are trimmed before the bullet and capitalisation are
                // applied.
                string taskCommand = task.Trim();
                string charUsed = Properties.Settings.Default.InsertBullets ? _BULLET_CHAR.ToString() : string.Empty;
                //we have to add the bullet point first before casing the first letter of the task
                //the new text's removal enforces "(#) NO TEXT MSG"'s valid existence in our list box.
                listTasks.Items.Remove(Properties.Settings.Default.NoTextMsg);
                //no longer invisible - we added text, didn't we?
                listTasks.Show();
                //if we want to uppercase the first letter for all added items
                if (Properties.Settings.Default.CapFirstLetter && taskCommand.Length > 0)
                {////add listitems to our listbox with the bullet point, and first letter uppercased. 
                    string charToUpper, subString;
                    charToUpper = charUsed + Char.ToUpper(taskCommand[0]);
                    //the rest of the task stays as typed
                    subString = taskCommand.Substring(1);
                    //final command
                    listTasks.Items.Add(charToUpper + subString);
                }//CON_ENA
                //controls spaced by default
                else
                {                   //it doesn't need to happen here.
                    listTasks.Items.Add(charUsed + taskCommand);
                }
                ReShape();//reshape our spaces
                // This only copies the items into the settings collection. The file itself is
                // written by Settings.Save at application exit.
                SaveListItems();//update our settings - no need to do at application exit
            }
        }
        /// <summary>
        /// See SystemEvents_DisplaySettingsChanged so that you can better
        /// see how this class is broken up into pieces.
        /// We basically want to "skip" calls made by the display change to 
        /// save resources.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            _ticksAfterResChange++;
            // The ReShape runs on the second tick after the last display change, about 2 seconds
            // at the 1000 ms interval. Each new DisplaySettingsChanged resets the count to 0, so a
            // burst of events causes only one ReShape.
            if (_ticksAfterResChange.Equals(2))
            {
                timer.Stop();
                _ticksAfterResChange = 0;
                ReShape();
            }
        }//TMRSYSRESCHANGE_TICK
        #endregion //EventHandlers

        //********************** private
        #region VariableDeclarations
        private const char _BULLET_CHAR = '•';
        private SettingsManager _settingsManager;
        private TorvaNix.Fade _fade;
        private int _ticksAfterResChange;
        private Pen _penBorder = new Pen(Properties.Settings.Default.BorderColor,
            Properties.Settings.Default.BorderThickness);
        /// <summary>
        /// This starts at 1 rather than 0. If a MouseLeave comes before any MouseEnter, the first
        /// tick makes it 2, so no fade-out starts from that path.
        /// </summary>
        private uint _inactiveTimeElapsed = 1;
        #endregion //VariableDeclarations

        #region PropertyAccessors

        /// <summary>
        /// Gets reference to our listebox
        /// </summary>
        public ListBox ListBox
        {
            get
            {
                return listTasks;
            }
        }//LISTBOX


        /// <summary>
        /// Gets reference to our text box
        /// </summary>
        public TextBox TextBox
        {
            get
            {
                return txtInput;
            }
        }//TEXTBOX


        /// <summary>
        /// Gets reference to our border pen
        /// </summary>
        public Pen BorderPen
        {
            get
            {
                return _penBorder;
            }
        }//BORDERPEN

        /// <summary>
        /// Gets and sets value of fadeOutDelayer timer
        /// </summary>
        public int FadeOutDelay
        {
            get
            {
                return fadeOutDelayer.Interval;
            }
            set
            {
                // The Windows Forms Timer rejects an Interval below 1, so the setter throws for
                // zero or negative delays.
                fadeOutDelayer.Interval = value;
            }
        }//FADEOUTDELAY

        /// <summary>
        /// Gets and sets value of how much the window is faded out to.
        /// </summary>
        public double FadeOutTo
        {
            get
            {
                return _fade.FadeOutTo;
            }
            set
            {
                _fade.FadeOutTo = value;
            }
        }//FADEOUTTO

        /// <summary>
        /// Called when the user wants to load a txt we assume
        /// contains a task on each line.
        /// </summary>
        private void tsmiLoadItems_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Text Files|*.txt|All Files|*.*";
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    TextReader reader = null;
                    try
                    {
                        reader = new StreamReader(dialog.FileName);
                        //this is the loop that facillitates the adding
                        //of items from a txt, line by line
                        string currentLine;
                        while ((currentLine = reader.ReadLine()) != null)
                        {
                            // Blank or whitespace-only lines are skipped. Every other line goes
                            // through AddTask, so a line whose first word is "run" launches a file
                            // instead of being added.
                            if (!currentLine.Trim().Length.Equals(0))
                            {
                                // The bullet that Save Items To File wrote is stripped so AddTask does
                                // not add a second one. Each added line triggers a ReShape and a settings copy.
                                AddTask(currentLine.TrimStart(new char[] { _BULLET_CHAR }));
                            }
                        }

                    }
                    catch (Exception exc)
                    {
                        MessageBox.Show(exc.Message,
                        Application.ProductName,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Hand);
                    }
                    finally
                    {
                        if (reader != null)
                        {
                            reader.Dispose();
                        }
                    }
                }
            }
        }//PROPERTIES

        /// <summary>
        /// This popularly determines the size our Windows form exapands too, given a set of conditions.
        /// Namely, It will only grow to the longest string in the list, so long at the longest string
        /// in the list is less than or equal to the Minimum width, or greater than the minimum width
        /// but less than the maximum width.
        /// </summary>
        private int LongestStringWidth
        {
            get
            {
                int longestWidth =
                    Properties.Settings.Default.MinimumWidth;
                int currentStringLength;//stores the number of px of current string in iteration
                foreach (string item in listTasks.Items)
                {//If statement checks for a wider string
                    // The width is measured with TextRenderer in the list's font. The MinimumWidth
                    // floor means an empty list still has a usable width.
                    if ((currentStringLength = System.Windows.Forms.
                        TextRenderer.MeasureText(item, listTasks.Font).Width)
                            > longestWidth)
                    {
                        //We want the form to match excatley in width with our text
                        longestWidth = currentStringLength;
                    }
                }
                return longestWidth;
            }
        }//LONGEST STRING WIDTH
        #endregion //PropertyAccessors
    }
    #endregion //Main
}//NMSP
