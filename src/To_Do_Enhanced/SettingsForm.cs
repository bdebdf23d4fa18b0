namespace To_Do_Enhanced
{
    #region Usings
    using System.Windows.Forms;
    #endregion //Usings
    #region Main
    /// <summary>
    /// The Settings dialog: a property grid over the SettingsManager, so that each change goes
    /// through the manager's setter and applies to the main window at once.
    /// </summary>
    public partial class SettingsForm : Form
    {
        #region Constructor
        /// <summary>
        /// Shows the given SettingsManager in the grid
        /// </summary>
        /// <param name="settingsManager">The MainForm's SettingsManager</param>
        public SettingsForm(SettingsManager settingsManager)
        {
            InitializeComponent();
            pgSettings.SelectedObject = settingsManager;
        }//CONSTRUCTOR
        #endregion //Constructor
    }
    #endregion //Main
}//NMSP
