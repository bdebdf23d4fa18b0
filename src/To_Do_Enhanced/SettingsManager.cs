/*
 * Exposes the application's stored user settings as categorized, described properties that a
 * property editor can list, and pushes each change onto the main form. Every value lives in the
 * shared Properties.Settings.Default store, and each setter writes that store and usually also
 * updates a control, pen or window flag on the form before triggering a redraw, layout pass or
 * ReShape. Several setters clamp their input, so the stored value may differ from the value
 * assigned. The constructor hides the form and then replays most stored values through these same
 * setters, so their side effects run once at startup; MinimumWidth, DesktopPadding, ControlSpacing
 * and MaximumWidth are not replayed and only act when set later.
 */
using System.Collections.Generic;
using System.Linq;

namespace To_Do_Enhanced
{
    /// <summary>
    /// Holds no settings of its own: every property reads and writes the static settings singleton,
    /// so two instances would see and change the same values.
    /// </summary>
    public class SettingsManager
    {
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="frmMain">The MainForm to apply settings to</param>
        public SettingsManager(MainForm frmMain)
        {
            // The form reference must be stored before ApplyPropertySettings runs, because the
            // first setter it calls (AlwaysOnTop) already dereferences _frmMain; a null form makes
            // that call throw a NullReferenceException.
            _frmMain = frmMain;
            // Opacity is set to zero before the setters recolor, resize and reshape the form;
            // nothing in this class sets it back.
            _frmMain.Opacity = 0.0; //hide form while it perform initial applications of properties
            ApplyPropertySettings();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Applies the selected properties to the control
        /// </summary>
        public void ApplyPropertySettings()
        {
            #region Behavior

            // Each stored value is assigned back through its own property so the setter applies it
            // to the form, writing the same value, or its clamped form, back to the store.
            this.AlwaysOnTop = Properties.Settings.Default.TopMost;
            this.BackColor = Properties.Settings.Default.BackColor;
            this.RolloverColor = Properties.Settings.Default.RollOverColor;
            this.BorderColor = Properties.Settings.Default.BorderColor;
            this.NoItemsMessage = Properties.Settings.Default.NoTextMsg;
            // Goes through the clamping setter, so a stored value of 1.5 would reach the form as 1
            // and also be rewritten to the store as 1.
            this.FadeOutTo = Properties.Settings.Default.FadeOutTo;

            //Textual
            this.InsertBullets = Properties.Settings.Default.InsertBullets;
            // InsertBullets and CapFirstLetter setters only write the store; nothing on the form
            // changes here.
            this.CapFirstLetter = Properties.Settings.Default.CapFirstLetter;

            //Appearance
            this.FontColor = Properties.Settings.Default.FontColor;

            #endregion

            #region Layout

            //Layout
            this.BorderThickness = Properties.Settings.Default.BorderThickness;
            // The stored ushort is cast to the enum by position: 0 TopLeft, 1 TopRight, 2
            // BottomLeft, 3 BottomRight, so the default 3 docks bottom right. The setter then
            // writes it back and calls ReShape.
            this.CornerIndex = (CornerIndex)Properties.Settings.Default.FormCornerIndex;
            // Both font setters call ReShape, as do CornerIndex, so ReShape runs several times
            // during construction.
            this.TextBoxFont = Properties.Settings.Default.TxtBoxFont;
            this.ListBoxFont = Properties.Settings.Default.ListBoxFont;
            // Assigned last in this sequence; the delay goes to the form's FadeOutDelay without
            // any range check.
            this.AutoFadeDelay = Properties.Settings.Default.AutoFadeDelay;
            #endregion
        }
        #endregion

        #region Properties

        #region Layout Category

        /// <summary>
        /// Gets and Sets the minimum width of the main window
        /// </summary>
        [System.ComponentModel.Category("Layout")]
        [System.ComponentModel.DisplayName("Minimum Width")]
        [System.ComponentModel.Description("The minimum width of the main window")]
        [System.ComponentModel.DefaultValue(100)]
        public int MinimumWidth
        {
            get
            {
                return Properties.Settings.Default.MinimumWidth;
            }
            set
            {
                // Values below 10 are raised to 10, so assigning 3 stores 10 while 100 stores 100;
                // there is no upper bound.
                if (value < 10)
                {
                    Properties.Settings.Default.MinimumWidth = 10;
                }
                else
                {
                    Properties.Settings.Default.MinimumWidth = value;
                }
                // ReShape runs after the store changes, including when the value was clamped.
                _frmMain.ReShape();
            }
        }

        /// <summary>
        /// Gets and Sets the delay before automatically fading out
        /// </summary>
        [System.ComponentModel.DefaultValue(1000)]
        [System.ComponentModel.DisplayName("Auto-Fade Delay")]
        [System.ComponentModel.Description("The value that indicates a delay before automatically fading out (in milliseconds)")]
        [System.ComponentModel.Category("Behavior")]
        public int AutoFadeDelay
        {
            get
            {
                return Properties.Settings.Default.AutoFadeDelay;
            }
            set
            {
                // The form receives the value before it is stored, unchecked, so zero or negative
                // delays pass through unchanged.
                this._frmMain.FadeOutDelay = value;
                Properties.Settings.Default.AutoFadeDelay = value;
            }
        }

        /// <summary>
        /// Gets and Sets the value indication whether or not the main form is considered in the topmost layer
        /// </summary>
        [System.ComponentModel.Category("Behavior")]
        [System.ComponentModel.Description("The value that indicates whether or not the main form will be on top of others")]
        [System.ComponentModel.DisplayName("Always On Top")]
        [System.ComponentModel.DefaultValue(false)]
        public bool AlwaysOnTop
        {
            get
            {
                return Properties.Settings.Default.TopMost;
            }
            set
            {
                // Applied to the window immediately as well as stored, unlike getters, which read
                // only the store.
                _frmMain.TopMost = value;
                Properties.Settings.Default.TopMost = value;
            }
        }

        #endregion

        #region Appearance Category

        /// <summary>
        /// Gets and sets the background color of the main form and its controls
        /// </summary>
        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "37, 94, 223")]
        [System.ComponentModel.Description("The back color of the forms controls")]
        [System.ComponentModel.DisplayName("Back Color")]
        public System.Drawing.Color BackColor
        {
            get
            {
                return Properties.Settings.Default.BackColor;
            }
            set
            {
                // Only the list box and text box are recolored; the form's own back color is not
                // set here.
                _frmMain.ListBox.BackColor = value;
                _frmMain.TextBox.BackColor = value;
                Properties.Settings.Default.BackColor = value;
            }
        }

        /// <summary>
        /// Gets and sets the Roll-Over color of the main form and its controls
        /// </summary>
        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "85, 159, 254")]
        [System.ComponentModel.Description("The mouse Roll-Over color of the forms controls")]
        [System.ComponentModel.DisplayName("Roll-Over Color")]
        public System.Drawing.Color RolloverColor
        {
            get
            {
                return Properties.Settings.Default.RollOverColor;
            }
            set
            {
                // Only stored; no control is updated or redrawn when this changes.
                Properties.Settings.Default.RollOverColor = value;
            }
        }

        /// <summary>
        /// Gets or sets the border color of the form and its controls
        /// </summary>
        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "White")]
        [System.ComponentModel.Description("The border color of the forms controls")]
        [System.ComponentModel.DisplayName("Border Color")]
        public System.Drawing.Color BorderColor
        {
            get
            {
                return Properties.Settings.Default.BorderColor;
            }
            set
            {
                // The chained assignment stores the color first and then gives the same color to
                // the form's border pen; Invalidate follows so the border is repainted with it.
                _frmMain.BorderPen.Color = Properties.Settings.Default.BorderColor = value;
                _frmMain.Invalidate();
            }
        }

        #endregion

        #region Behavior Category

        /// <summary>
        /// Gets and sets the 'empty field text'. Leave empty to auto hide the ListBox
        /// </summary>
        [System.ComponentModel.DisplayName("No Items Message")]
        [System.ComponentModel.Description("The text to display when there is no items in the ListBox. Leave empty to auto-hide the ListBox")]
        [System.ComponentModel.Category("Behavior")]
        public string NoItemsMessage
        {
            get
            {
                return Properties.Settings.Default.NoTextMsg;
            }
            set
            {
                // Any string, including empty or null, is stored as given.
                Properties.Settings.Default.NoTextMsg = value;
            }
        }

        /// <summary>
        /// Gets and sets the percentage at which the app will fade out to
        /// </summary>
        [System.ComponentModel.DefaultValue(0.6)]
        [System.ComponentModel.Category("Behavior")]
        [System.ComponentModel.Description("The percentage at which the form will fade out to when inactive")]
        [System.ComponentModel.DisplayName("Fade Out To")]
        public double FadeOutTo
        {
            get
            {
                return Properties.Settings.Default.FadeOutTo;
            }
            set
            {
                // Keeps the value inside 0 to 1: 1.4 becomes 1, -0.2 becomes 0 and 0.6 passes
                // through, and in each branch the form and the store receive the same number.
                if (value > 1.0)
                {
                    this._frmMain.FadeOutTo = 1;
                    Properties.Settings.Default.FadeOutTo = 1;
                }
                else if (value < 0.0)
                {
                    this._frmMain.FadeOutTo = 0;
                    Properties.Settings.Default.FadeOutTo = 0;
                }
                else
                {
                    this._frmMain.FadeOutTo = value;
                    Properties.Settings.Default.FadeOutTo = value;
                }
            }
        }

        #endregion

        #region Textual Category

        /// <summary>
        /// Gets and sets the value that indicates whether or not bullets are inserted
        /// </summary>
        [System.ComponentModel.Category("Textual")]
        [System.ComponentModel.Description("Setting as true will insert bullets in front of each ListBox submission")]
        [System.ComponentModel.DisplayName("Insert Bullets")]
        [System.ComponentModel.DefaultValue(true)]
        public bool InsertBullets
        {
            get
            {
                return Properties.Settings.Default.InsertBullets;
            }
            set
            {
                // Only stored; no control is refreshed by this setter.
                Properties.Settings.Default.InsertBullets = value;
            }
        }

        /// <summary>
        /// Gets and sets the value that indictaes whether or not to capitalize the first letter
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        [System.ComponentModel.Category("Textual")]
        [System.ComponentModel.Description("Setting as true will cap the fisrt letter of each ListBox item")]
        [System.ComponentModel.DisplayName("Capitalize First Letter")]
        public bool CapFirstLetter
        {
            get
            {
                return Properties.Settings.Default.CapFirstLetter;
            }
            set
            {
                // Only stored; existing list items are not changed by this setter.
                Properties.Settings.Default.CapFirstLetter = value;
            }
        }

        #endregion

        #region Appearance Category

        /// <summary>
        /// Gets and sets the font color of the control
        /// </summary>
        [System.ComponentModel.Description("The color of the font")]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "White")]
        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.DisplayName("Font Color")]
        public System.Drawing.Color FontColor
        {
            get
            {
                return Properties.Settings.Default.FontColor;
            }
            set
            {
                // Sets the foreground of both input and list controls to one color before storing
                // it.
                _frmMain.ListBox.ForeColor = value;
                _frmMain.TextBox.ForeColor = value;
                Properties.Settings.Default.FontColor = value;
            }
        }

		#endregion

        #region Layout Category

        /// <summary>
        /// Gets and sets the thickness of the border
        /// </summary>
        [System.ComponentModel.Description("The thickness of the control borders")]
        [System.ComponentModel.DefaultValue(2)]
        [System.ComponentModel.Category("Layout")]
        [System.ComponentModel.DisplayName("Border Thickness")]
        public int BorderThickness
        {
            get
            {
                return Properties.Settings.Default.BorderThickness;
            }
            set
            {
                // Clamps the width to 0 through 20: -3 gives 0, 25 gives 20, 4 stays 4, and the
                // pen width and the stored thickness always match.
                if (value < 0)
                {
                    _frmMain.BorderPen.Width = 0;
                    Properties.Settings.Default.BorderThickness = 0;
                }
                else if (value > 20)
                {
                    _frmMain.BorderPen.Width = 20;
                    Properties.Settings.Default.BorderThickness = 20;
                }
                else
                {
                    _frmMain.BorderPen.Width = value;
                    Properties.Settings.Default.BorderThickness = value;
                }
                // Uses PerformLayout rather than ReShape, so only a layout pass is requested after
                // a thickness change.
                _frmMain.PerformLayout();
            }
        }

        /// <summary>
        /// Gets & Sets the current corner index
        /// </summary>
        [System.ComponentModel.Category("Layout")]
        [System.ComponentModel.Description("The corner where the window will be docked")]
        [System.ComponentModel.DisplayName("Corner Dock")]
        [System.ComponentModel.DefaultValue(CornerIndex.BottomRight)]
        public CornerIndex CornerIndex
        {
            get
            {
                return (CornerIndex)Properties.Settings.Default.FormCornerIndex;
            }
            set
            {
                // The enum is stored by its numeric position, for example BottomRight as 3, which
                // the getter and ApplyPropertySettings cast back the same way.
                Properties.Settings.Default.FormCornerIndex = (ushort)value;
                _frmMain.ReShape();
            }
        }

        /// <summary>
        /// Gets and sets the TextBox button font
        /// </summary>
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Font), "Microsoft Sans Serif, 14.25pt")]
        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.Description("The font of the TextBox control")]
        [System.ComponentModel.DisplayName("Input Box Font")]
        public System.Drawing.Font TextBoxFont
        {
            get
            {
                return Properties.Settings.Default.TxtBoxFont;
            }
            set
            {
                // The font is applied to the control before ReShape runs, so the reshape sees the
                // new font.
                _frmMain.TextBox.Font = value;
                Properties.Settings.Default.TxtBoxFont = value;
                _frmMain.ReShape();
            }
        }

        /// <summary>
        /// Gets and sets the list box control font
        /// </summary>
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Font), "Microsoft Sans Serif, 9.75pt")]
        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.Description("The font of the ListBox control")]
        [System.ComponentModel.DisplayName("List Box Font")]
        public System.Drawing.Font ListBoxFont
        {
            get
            {
                return Properties.Settings.Default.ListBoxFont;
            }
            set
            {
                // As with the text box font, the control gets the font first, then the store, then
                // ReShape.
                _frmMain.ListBox.Font = value;
                Properties.Settings.Default.ListBoxFont = value;
                _frmMain.ReShape();
            }
        }

        /// <summary>
        /// Gets and sets the distance between the main window and the edges of the screen
        /// </summary>
        [System.ComponentModel.Category("Layout")]
        [System.ComponentModel.DefaultValue(12)]
        [System.ComponentModel.Description("The distance the main window sits away from the edges of the screen in pixels")]
        [System.ComponentModel.DisplayName("Desktop Padding")]
        public int DesktopPadding
        {
            get
            {
                return Properties.Settings.Default.DesktopPadding;
            }
            set
            {
                // Negative padding is raised to 0; there is no upper bound, and ReShape runs
                // afterwards even when clamped.
                if (value < 0)
                {
                    Properties.Settings.Default.DesktopPadding = 0;
                }
                else
                {
                    Properties.Settings.Default.DesktopPadding = value;
                }

                _frmMain.ReShape();
            }
        }

        /// <summary>
        /// Gets and sets the space between the main forms controls
        /// </summary>
        [System.ComponentModel.Category("Layout")]
        [System.ComponentModel.DisplayName("Control Spacing")]
        [System.ComponentModel.DefaultValue(6)]
        [System.ComponentModel.Description("The distance between each control in pixels")]
        public int ControlSpacing
        {
            get
            {
                return Properties.Settings.Default.ControlSpacing;
            }
            set
            {
                // Negative spacing is raised to 0 with no upper bound; ReShape follows so the new
                // spacing takes effect.
                if (value < 0)
                {
                    Properties.Settings.Default.ControlSpacing = 0;
                }
                else
                {
                    Properties.Settings.Default.ControlSpacing = value;
                }

                _frmMain.ReShape();
            }
        }

        /// <summary>
        /// Gets and sets the maximum width of the form
        /// </summary>
        [System.ComponentModel.DefaultValue(500)]
        [System.ComponentModel.DisplayName("Maximum Width")]
        [System.ComponentModel.Category("Layout")]
        [System.ComponentModel.Description("The maximum width (in pixes) of the app. This includes the padding of the controls")]
        public int MaximumWidth
        {
            get
            {
                return Properties.Settings.Default.MaxWidth;
            }
            set
            {
                // Clamps to 50 through 1000: 20 stores 50, 1200 stores 1000 and 500 is kept; the
                // stored key is MaxWidth even though the property is MaximumWidth.
                if (value < 50)
                {
                    Properties.Settings.Default.MaxWidth = 50;
                }
                else if (value > 1000)
                {
                    Properties.Settings.Default.MaxWidth = 1000;
                }
                else
                {
                    Properties.Settings.Default.MaxWidth = value;
                }

                _frmMain.ReShape();
            }
        }
        #endregion

        #endregion

        #region Variables

        /// <summary>
        /// Set once in the constructor; every setter that touches controls, the border pen or
        /// ReShape goes through this reference.
        /// </summary>
        private MainForm _frmMain;

        #endregion
    }
}
