namespace To_Do_Enhanced
{
    #region Usings
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.IO.Compression;
    using System.Windows.Forms;
    #endregion //Usings

    public partial class MainForm
    {
        #region Methods
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();//necessary for form to close
                _penBorder.Dispose();//necessary to dispose custom pen
                _fade.Dispose();//close the fade class
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
            System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
            System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
            System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
            System.Windows.Forms.ToolStripSeparator toolStripSeparator6;

            System.ComponentModel.ComponentResourceManager resources = 
                new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            
            this.txtInput = new System.Windows.Forms.TextBox();
            this.cmsMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsiClear = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsiHide = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsiIndexFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSave = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLoadItems = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsiSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiProductDoc = new System.Windows.Forms.ToolStripMenuItem();
            this.csmiExit = new System.Windows.Forms.ToolStripMenuItem();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.cmsNotify = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsiShow = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.cmsiExit = new System.Windows.Forms.ToolStripMenuItem();
            this.fadeOutDelayer = new System.Windows.Forms.Timer(this.components);
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.listTasks = new To_Do_Enhanced.ListBoxWithoutScrolls();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.cmsMain.SuspendLayout();
            this.cmsNotify.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(182, 6);
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new System.Drawing.Size(182, 6);
            // 
            // toolStripSeparator5
            // 
            toolStripSeparator5.Name = "toolStripSeparator5";
            toolStripSeparator5.Size = new System.Drawing.Size(182, 6);
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new System.Drawing.Size(182, 6);
            // 
            // toolStripSeparator6
            // 
            toolStripSeparator6.Name = "toolStripSeparator6";
            toolStripSeparator6.Size = new System.Drawing.Size(182, 6);
            // 
            // txtInput
            // 
            this.txtInput.AcceptsReturn = true;
            this.txtInput.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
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
            toolStripSeparator1,
            this.cmsiHide,
            toolStripSeparator3,
            this.cmsiIndexFiles,
            this.tsmiSave,
            this.tsmiLoadItems,
            toolStripSeparator5,
            this.cmsiSettings,
            toolStripSeparator2,
            this.tsmiProductDoc,
            toolStripSeparator6,
            this.csmiExit});
            this.cmsMain.Name = "cmsMain";
            this.cmsMain.Size = new System.Drawing.Size(186, 232);
            // 
            // cmsiClear
            // 
            this.cmsiClear.Image = global::To_Do_Enhanced.Properties.Resources.Delete;
            this.cmsiClear.Name = "cmsiClear";
            this.cmsiClear.Size = new System.Drawing.Size(185, 22);
            this.cmsiClear.Text = "&Clear List";
            this.cmsiClear.Click += new System.EventHandler(this.tsmiClear_Click);
            // 
            // cmsiHide
            // 
            this.cmsiHide.Image = global::To_Do_Enhanced.Properties.Resources.Minimize;
            this.cmsiHide.Name = "cmsiHide";
            this.cmsiHide.Size = new System.Drawing.Size(185, 22);
            this.cmsiHide.Text = "&Hide";
            this.cmsiHide.Click += new System.EventHandler(this.tsmiHide_Click);
            // 
            // cmsiIndexFiles
            // 
            this.cmsiIndexFiles.Image = global::To_Do_Enhanced.Properties.Resources.FileCabinet;
            this.cmsiIndexFiles.Name = "cmsiIndexFiles";
            this.cmsiIndexFiles.Size = new System.Drawing.Size(185, 22);
            this.cmsiIndexFiles.Text = "&Index Files";
            this.cmsiIndexFiles.Click += new System.EventHandler(this.tsmiIndexFiles_Click);
            // 
            // tsmiSave
            // 
            this.tsmiSave.Image = global::To_Do_Enhanced.Properties.Resources.Save;
            this.tsmiSave.Name = "tsmiSave";
            this.tsmiSave.Size = new System.Drawing.Size(185, 22);
            this.tsmiSave.Text = "Save Items To &File...";
            this.tsmiSave.Click += new System.EventHandler(this.tsmiSave_Click);
            // 
            // tsmiLoadItems
            // 
            this.tsmiLoadItems.Name = "tsmiLoadItems";
            this.tsmiLoadItems.Size = new System.Drawing.Size(185, 22);
            this.tsmiLoadItems.Text = "&Load Items From List";
            this.tsmiLoadItems.Click += new System.EventHandler(this.tsmiLoadItems_Click);
            // 
            // cmsiSettings
            // 
            this.cmsiSettings.Image = global::To_Do_Enhanced.Properties.Resources.Settings;
            this.cmsiSettings.Name = "cmsiSettings";
            this.cmsiSettings.Size = new System.Drawing.Size(185, 22);
            this.cmsiSettings.Text = "&Settings";
            this.cmsiSettings.Click += new System.EventHandler(this.tsmiSettings_Click);
            // 
            // tsmiProductDoc
            // 
            this.tsmiProductDoc.Image = global::To_Do_Enhanced.Properties.Resources.PDF;
            this.tsmiProductDoc.Name = "tsmiProductDoc";
            this.tsmiProductDoc.Size = new System.Drawing.Size(185, 22);
            this.tsmiProductDoc.Text = "View &Documentation";
            this.tsmiProductDoc.Click += new System.EventHandler(this.tsmiProductDoc_Click);
            // 
            // csmiExit
            // 
            this.csmiExit.Name = "csmiExit";
            this.csmiExit.Size = new System.Drawing.Size(185, 22);
            this.csmiExit.Text = "&Exit";
            this.csmiExit.Click += new System.EventHandler(this.tsmiExit_Click);
            // 
            // notifyIcon
            // 
            this.notifyIcon.ContextMenuStrip = this.cmsNotify;
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = "Microsoft® Visual Studio® 2010";
            this.notifyIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseClick);
            // 
            // cmsNotify
            // 
            this.cmsNotify.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmsiShow,
            this.toolStripSeparator4,
            this.cmsiExit});
            this.cmsNotify.Name = "cmsNotify";
            this.cmsNotify.ShowImageMargin = false;
            this.cmsNotify.Size = new System.Drawing.Size(79, 54);
            // 
            // cmsiShow
            // 
            this.cmsiShow.Name = "cmsiShow";
            this.cmsiShow.Size = new System.Drawing.Size(78, 22);
            this.cmsiShow.Text = "&Show";
            this.cmsiShow.Click += new System.EventHandler(this.cmsShow_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(75, 6);
            // 
            // cmsiExit
            // 
            this.cmsiExit.Name = "cmsiExit";
            this.cmsiExit.Size = new System.Drawing.Size(78, 22);
            this.cmsiExit.Text = "&Exit";
            this.cmsiExit.Click += new System.EventHandler(this.tsmiExit_Click);
            // 
            // fadeOutDelayer
            // 
            this.fadeOutDelayer.Interval = 1000;
            this.fadeOutDelayer.Tick += new System.EventHandler(this.tmrFadeDelay_Tick);
            // 
            // timer
            // 
            this.timer.Interval = 1000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // listTasks
            // 
            this.listTasks.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.listTasks.BackColor = System.Drawing.Color.Salmon;
            this.listTasks.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listTasks.ContextMenuStrip = this.cmsMain;
            this.listTasks.Location = new System.Drawing.Point(12, 164);
            this.listTasks.Name = "listTasks";
            this.listTasks.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listTasks.Size = new System.Drawing.Size(108, 26);
            this.listTasks.TabIndex = 0;
            this.listTasks.Visible = false;
            this.listTasks.DoubleClick += new System.EventHandler(this.listTasks_DoubleClick);
            this.listTasks.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listTasks_KeyDown);
            this.listTasks.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listTasks_MouseDoubleClick);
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
        #endregion //Methods

        #region ControlDeclarations
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox txtInput;
        private System.Windows.Forms.ContextMenuStrip cmsMain;
        private System.Windows.Forms.ToolStripMenuItem cmsiClear;
        private System.Windows.Forms.ToolStripMenuItem cmsiHide;
        private System.Windows.Forms.ToolStripMenuItem csmiExit;
        private System.Windows.Forms.ToolStripMenuItem cmsiSettings;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.ContextMenuStrip cmsNotify;
        private System.Windows.Forms.ToolStripMenuItem cmsiShow;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem cmsiExit;
        private System.Windows.Forms.Timer fadeOutDelayer;
        private System.Windows.Forms.ToolStripMenuItem cmsiIndexFiles;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.ToolStripMenuItem tsmiSave;
        private ListBoxWithoutScrolls listTasks;
        private System.Windows.Forms.ToolStripMenuItem tsmiLoadItems;
        private System.Windows.Forms.ToolStripMenuItem tsmiProductDoc;
        #endregion //ControlDeclarations
    }
}
