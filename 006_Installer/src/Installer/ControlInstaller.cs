/*
 * Lets the user pick an Android APK and deploy it to screens chosen in a DataGridView owned by the
 * host. The APK can come from local disk, a drag and drop, or an HTTP download, and AAPT badging
 * reads its package name and versions. The Install, Upgrade and Uninstall buttons each run
 * checkConditions before opening a FormRunner dialog named after the action. checkConditions
 * gathers targets through GetScreens, pings them, and checks the APK file and the script path held
 * in application settings. The RunDefinedProcess overloads start a tool or adb.exe with redirected
 * output and forward each line through m_uiSync. They block on the shared outputWaitHandle until a
 * keyword line arrives or ActionTimeoutSecs passes, while CurrentProcess holds the running tool so
 * StopProcess can end it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Resources;
using System.ServiceProcess;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using LibCommon;
using LibComms;
using Logging;
using Installer.Apk;
using LibUtils;
using System.Security;
using LibBandwidth;

namespace Installer
{
    /// <summary>
    /// Implements ControllerEventHandler; the explicit OnKeyDown belongs to that interface and
    /// ignores every key.
    /// </summary>
    public class ControlInstaller : UserControl, ControllerEventHandler
    {
        /// <summary>
        /// Custom command code sent by ShutdownAdb. Windows service custom commands must lie in the
        /// 128–255 range, so 128 is the lowest value accepted.
        /// </summary>
        private enum SimpleServiceCustomCommands { KillProcess = 128 };

        /// <summary>
        /// Process started by the latest RunDefinedProcess call. StopProcess kills, disposes and
        /// clears it, so after StopProcess it is null until the next run.
        /// </summary>
        private Process CurrentProcess { get; set; }

        /// <summary>
        /// Set by the output handlers when a line contains a completion keyword; each
        /// RunDefinedProcess blocks on it up to the timeout. As an AutoResetEvent, one WaitOne
        /// consumes one Set.
        /// </summary>
        private AutoResetEvent outputWaitHandle = new AutoResetEvent(false);

        private AutoResetEvent errorWaitHandle = new AutoResetEvent(false);

        /// <summary>
        /// Carries status text and colours to the UI. It is built in the constructor around this
        /// control and used for every status message here.
        /// </summary>
        public UISyncInstaller m_uiSync;

        /// <summary>
        /// Targets of the current action, refreshed by checkConditions through GetScreens.
        /// </summary>
        private List<DisplayDescriptor> m_screens;
        /// <summary>
        /// Screen grid owned by the host. Tags of its rows are cast to DisplayDescriptor, so they
        /// are expected to hold that type.
        /// </summary>
        private DataGridView DataGridViewScreens;

        /// <summary>
        /// Runs AAPT badging to read the package name, version code and version name from an APK
        /// file.
        /// </summary>
        AAPT m_aapt;
        AndroidController m_androidController;

        RemoteCommandService m_remoteCommandService;
        ScreenConfigurationService m_screenConfigurationService;
        MessagingService m_messagingService;

        /// <summary>
        /// APK to deploy: the chosen local file or, for HTTP, the download target. checkConditions
        /// derives it again before each action.
        /// </summary>
        public string InstallPath { get; set; }
        String m_executablePath;

        /// <summary>
        /// Client of the download in progress, kept so WebClientCancel can abort it while the
        /// progress popup is open.
        /// </summary>
        WebClient m_webClient;
        /// <summary>
        /// Progress dialog of the current download; the WebClient event handlers update and close
        /// it.
        /// </summary>
        PopupWindow m_popupWindow;

        /// <summary>
        /// Last chosen local file or entered URL, reused as the initial name in the open-file
        /// dialog.
        /// </summary>
        String m_fileName;

        public string DevicePath;
        public string LocalPath;
        /// <summary>
        /// When set, GetScreens targets only this address and ignores the grid selection.
        /// </summary>
        private IPAddress m_aditionalIpAddress;

        #region Windows Form designer generated code
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Required method for Designer support - do not modify the contents of this method with the source code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlInstaller));
            groupBox2 = new System.Windows.Forms.GroupBox();
            textBoxApkCurrent = new System.Windows.Forms.TextBox();
            label12 = new System.Windows.Forms.Label();
            textBoxName = new System.Windows.Forms.TextBox();
            label9 = new System.Windows.Forms.Label();
            label10 = new System.Windows.Forms.Label();
            comboBoxRevision = new System.Windows.Forms.ComboBox();
            groupBox1 = new System.Windows.Forms.GroupBox();
            textBoxApkNew = new System.Windows.Forms.TextBox();
            textBoxPackageName = new System.Windows.Forms.TextBox();
            label3 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            textBoxRevCode = new System.Windows.Forms.TextBox();
            label5 = new System.Windows.Forms.Label();
            buttonBrowseApk = new System.Windows.Forms.Button();
            imageList = new System.Windows.Forms.ImageList(components);
            richTextBoxOutStream = new System.Windows.Forms.RichTextBox();
            buttonUpgrade = new System.Windows.Forms.Button();
            buttonUninstall = new System.Windows.Forms.Button();
            buttonInstall = new System.Windows.Forms.Button();
            toolTip = new System.Windows.Forms.ToolTip(components);
            buttonSettings = new System.Windows.Forms.Button();
            m_graphControl = new LibBandwidth.GraphControl();
            textBoxLoadPath = new System.Windows.Forms.TextBox();
            label4 = new System.Windows.Forms.Label();
            numericUpDownTimeoutSecs = new System.Windows.Forms.NumericUpDown();
            comboBoxAPKPath = new System.Windows.Forms.ComboBox();
            groupBox2.SuspendLayout();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeoutSecs)).BeginInit();
            SuspendLayout();
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(textBoxApkCurrent);
            groupBox2.Controls.Add(label12);
            groupBox2.Controls.Add(textBoxName);
            groupBox2.Controls.Add(label9);
            groupBox2.Controls.Add(label10);
            groupBox2.Controls.Add(comboBoxRevision);
            groupBox2.Location = new System.Drawing.Point(112, 36);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(296, 104);
            groupBox2.TabIndex = 172;
            groupBox2.TabStop = false;
            groupBox2.Text = "Screen Descriptor";
            // 
            // textBoxApkCurrent
            // 
            textBoxApkCurrent.BackColor = System.Drawing.Color.Ivory;
            textBoxApkCurrent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBoxApkCurrent.ForeColor = System.Drawing.SystemColors.WindowText;
            textBoxApkCurrent.Location = new System.Drawing.Point(130, 21);
            textBoxApkCurrent.MaxLength = 255;
            textBoxApkCurrent.Name = "textBoxApkCurrent";
            textBoxApkCurrent.ReadOnly = true;
            textBoxApkCurrent.Size = new System.Drawing.Size(132, 20);
            textBoxApkCurrent.TabIndex = 161;
            textBoxApkCurrent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            toolTip.SetToolTip(textBoxApkCurrent, "APK Version running in the selected screen.");
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.ForeColor = System.Drawing.Color.MidnightBlue;
            label12.Location = new System.Drawing.Point(29, 79);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(72, 13);
            label12.TabIndex = 154;
            label12.Text = "Display Name";
            // 
            // textBoxName
            // 
            textBoxName.BackColor = System.Drawing.Color.Ivory;
            textBoxName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBoxName.ForeColor = System.Drawing.SystemColors.WindowText;
            textBoxName.Location = new System.Drawing.Point(130, 75);
            textBoxName.MaxLength = 17;
            textBoxName.Name = "textBoxName";
            textBoxName.ReadOnly = true;
            textBoxName.Size = new System.Drawing.Size(132, 20);
            textBoxName.TabIndex = 155;
            textBoxName.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            toolTip.SetToolTip(textBoxName, "Name of the package running in the selected screen.");
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.ForeColor = System.Drawing.Color.MidnightBlue;
            label9.Location = new System.Drawing.Point(29, 25);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(68, 13);
            label9.TabIndex = 160;
            label9.Text = "APK Number";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.ForeColor = System.Drawing.Color.MidnightBlue;
            label10.Location = new System.Drawing.Point(29, 52);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(48, 13);
            label10.TabIndex = 158;
            label10.Text = "Revision";
            // 
            // comboBoxRevision
            // 
            comboBoxRevision.BackColor = System.Drawing.Color.Ivory;
            comboBoxRevision.Enabled = false;
            comboBoxRevision.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            comboBoxRevision.ForeColor = System.Drawing.SystemColors.WindowText;
            comboBoxRevision.FormattingEnabled = true;
            comboBoxRevision.Items.AddRange(new object[] { "0Droid", "1Droid", "2Droid", "3Droid", "4Droid", "5Droid" });
            comboBoxRevision.Location = new System.Drawing.Point(130, 48);
            comboBoxRevision.Name = "comboBoxRevision";
            comboBoxRevision.Size = new System.Drawing.Size(132, 21);
            comboBoxRevision.TabIndex = 157;
            toolTip.SetToolTip(comboBoxRevision, "OneDroid revision running in the selected screen.");
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(textBoxApkNew);
            groupBox1.Controls.Add(textBoxPackageName);
            groupBox1.Controls.Add(label3);
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(textBoxRevCode);
            groupBox1.Controls.Add(label5);
            groupBox1.Location = new System.Drawing.Point(424, 36);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(296, 104);
            groupBox1.TabIndex = 171;
            groupBox1.TabStop = false;
            groupBox1.Text = "NEW APK Descriptor";
            // 
            // textBoxApkNew
            // 
            textBoxApkNew.BackColor = System.Drawing.Color.MintCream;
            textBoxApkNew.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBoxApkNew.Location = new System.Drawing.Point(138, 21);
            textBoxApkNew.Name = "textBoxApkNew";
            textBoxApkNew.ReadOnly = true;
            textBoxApkNew.Size = new System.Drawing.Size(132, 20);
            textBoxApkNew.TabIndex = 127;
            textBoxApkNew.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            toolTip.SetToolTip(textBoxApkNew, "Version of the APK selected.");
            // 
            // textBoxPackageName
            // 
            textBoxPackageName.BackColor = System.Drawing.Color.MintCream;
            textBoxPackageName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBoxPackageName.Location = new System.Drawing.Point(138, 75);
            textBoxPackageName.Name = "textBoxPackageName";
            textBoxPackageName.ReadOnly = true;
            textBoxPackageName.Size = new System.Drawing.Size(132, 20);
            textBoxPackageName.TabIndex = 125;
            textBoxPackageName.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.ForeColor = System.Drawing.Color.MidnightBlue;
            label3.Location = new System.Drawing.Point(31, 52);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(30, 13);
            label3.TabIndex = 123;
            label3.Text = "Date";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.ForeColor = System.Drawing.Color.MidnightBlue;
            label2.Location = new System.Drawing.Point(31, 79);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(81, 13);
            label2.TabIndex = 122;
            label2.Text = "Package Name";
            // 
            // textBoxRevCode
            // 
            textBoxRevCode.BackColor = System.Drawing.Color.MintCream;
            textBoxRevCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBoxRevCode.Location = new System.Drawing.Point(138, 48);
            textBoxRevCode.Name = "textBoxRevCode";
            textBoxRevCode.ReadOnly = true;
            textBoxRevCode.Size = new System.Drawing.Size(132, 20);
            textBoxRevCode.TabIndex = 126;
            textBoxRevCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            toolTip.SetToolTip(textBoxRevCode, "Date when the selected APK was released as YYYYMMDD");
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.ForeColor = System.Drawing.Color.MidnightBlue;
            label5.Location = new System.Drawing.Point(31, 25);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(68, 13);
            label5.TabIndex = 124;
            label5.Text = "APK Number";
            // 
            // buttonBrowseApk
            // 
            buttonBrowseApk.AllowDrop = true;
            buttonBrowseApk.BackColor = System.Drawing.Color.Azure;
            buttonBrowseApk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            buttonBrowseApk.FlatAppearance.BorderColor = System.Drawing.SystemColors.GrayText;
            buttonBrowseApk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            buttonBrowseApk.ForeColor = System.Drawing.SystemColors.WindowText;
            buttonBrowseApk.ImageKey = "20-Addt.png";
            buttonBrowseApk.ImageList = imageList;
            buttonBrowseApk.Location = new System.Drawing.Point(0, 0);
            buttonBrowseApk.Name = "buttonBrowseApk";
            buttonBrowseApk.Size = new System.Drawing.Size(104, 28);
            buttonBrowseApk.TabIndex = 169;
            buttonBrowseApk.Text = "Load  APK";
            buttonBrowseApk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            toolTip.SetToolTip(buttonBrowseApk, "Select and load an apk for the next step.");
            buttonBrowseApk.UseVisualStyleBackColor = false;
            buttonBrowseApk.Click += new System.EventHandler(buttonBrowseApk_Click);
            // 
            // imageList
            // 
            imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            imageList.TransparentColor = System.Drawing.Color.Transparent;
            imageList.Images.SetKeyName(0, "20-AddDisplay.png");
            imageList.Images.SetKeyName(1, "20-RemoveDisplay.png");
            imageList.Images.SetKeyName(2, "20-Upgradem.png");
            imageList.Images.SetKeyName(3, "20-UploadToScreen.png");
            imageList.Images.SetKeyName(4, "20-Upload.png");
            imageList.Images.SetKeyName(5, "20-Uninstallj.png");
            imageList.Images.SetKeyName(6, "20-Addt.png");
            imageList.Images.SetKeyName(7, "20-recycle-04.png");
            imageList.Images.SetKeyName(8, "20-Streamline-75-128.png");
            imageList.Images.SetKeyName(9, "ApkUpload.png");
            // 
            // richTextBoxOutStream
            // 
            richTextBoxOutStream.BackColor = System.Drawing.Color.Ivory;
            richTextBoxOutStream.BorderStyle = System.Windows.Forms.BorderStyle.None;
            richTextBoxOutStream.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            richTextBoxOutStream.ForeColor = System.Drawing.SystemColors.WindowText;
            richTextBoxOutStream.HideSelection = false;
            richTextBoxOutStream.Location = new System.Drawing.Point(0, 206);
            richTextBoxOutStream.Name = "richTextBoxOutStream";
            richTextBoxOutStream.Size = new System.Drawing.Size(720, 189);
            richTextBoxOutStream.TabIndex = 170;
            richTextBoxOutStream.Text = "";
            // 
            // buttonUpgrade
            // 
            buttonUpgrade.BackColor = System.Drawing.Color.Azure;
            buttonUpgrade.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            buttonUpgrade.FlatAppearance.BorderColor = System.Drawing.SystemColors.GrayText;
            buttonUpgrade.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            buttonUpgrade.ImageKey = "20-Upgradem.png";
            buttonUpgrade.ImageList = imageList;
            buttonUpgrade.Location = new System.Drawing.Point(0, 112);
            buttonUpgrade.Name = "buttonUpgrade";
            buttonUpgrade.Size = new System.Drawing.Size(104, 28);
            buttonUpgrade.TabIndex = 175;
            buttonUpgrade.Text = "Upgrade";
            buttonUpgrade.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            toolTip.SetToolTip(buttonUpgrade, "Upgrade to the selected apk the selected display(s).");
            buttonUpgrade.UseVisualStyleBackColor = false;
            buttonUpgrade.Click += new System.EventHandler(upgradeToolStripMenuItem_Click);
            // 
            // buttonUninstall
            // 
            buttonUninstall.BackColor = System.Drawing.Color.Azure;
            buttonUninstall.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            buttonUninstall.FlatAppearance.BorderColor = System.Drawing.SystemColors.GrayText;
            buttonUninstall.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            buttonUninstall.ImageKey = "20-recycle-04.png";
            buttonUninstall.ImageList = imageList;
            buttonUninstall.Location = new System.Drawing.Point(0, 74);
            buttonUninstall.Name = "buttonUninstall";
            buttonUninstall.Size = new System.Drawing.Size(104, 28);
            buttonUninstall.TabIndex = 174;
            buttonUninstall.Text = "Uninstall";
            buttonUninstall.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            toolTip.SetToolTip(buttonUninstall, "Uninstall OneDroid apk from the selected display(s).");
            buttonUninstall.UseVisualStyleBackColor = false;
            buttonUninstall.Click += new System.EventHandler(uninstallToolStripMenuItem_Click);
            // 
            // buttonInstall
            // 
            buttonInstall.BackColor = System.Drawing.Color.Azure;
            buttonInstall.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            buttonInstall.FlatAppearance.BorderColor = System.Drawing.SystemColors.GrayText;
            buttonInstall.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            buttonInstall.ImageKey = "ApkUpload.png";
            buttonInstall.ImageList = imageList;
            buttonInstall.Location = new System.Drawing.Point(0, 37);
            buttonInstall.Name = "buttonInstall";
            buttonInstall.Size = new System.Drawing.Size(104, 28);
            buttonInstall.TabIndex = 173;
            buttonInstall.Text = "Install";
            buttonInstall.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            toolTip.SetToolTip(buttonInstall, "Install the selected apk into the selected display(s).");
            buttonInstall.UseVisualStyleBackColor = false;
            buttonInstall.Click += new System.EventHandler(installToolStripMenuItem_Click);
            // 
            // buttonSettings
            // 
            buttonSettings.FlatAppearance.BorderSize = 0;
            buttonSettings.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ControlLightLight;
            buttonSettings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gainsboro;
            buttonSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            buttonSettings.ImageKey = "20-Streamline-75-128.png";
            buttonSettings.ImageList = imageList;
            buttonSettings.Location = new System.Drawing.Point(695, 3);
            buttonSettings.Name = "buttonSettings";
            buttonSettings.Size = new System.Drawing.Size(25, 23);
            buttonSettings.TabIndex = 179;
            toolTip.SetToolTip(buttonSettings, "Change the settings of the Installer Plugin.");
            buttonSettings.UseVisualStyleBackColor = true;
            buttonSettings.Click += new System.EventHandler(buttonSettings_Click);
            // 
            // m_graphControl
            // 
            m_graphControl.DotColor = System.Drawing.SystemColors.ActiveBorder;
            m_graphControl.DotSize = 1;
            m_graphControl.IntervalMs = 100;
            m_graphControl.Location = new System.Drawing.Point(10, 144);
            m_graphControl.MaxKb = 100;
            m_graphControl.MPlotType = LibBandwidth.GraphControl.PlotType.Lines;
            m_graphControl.Name = "m_graphControl";
            m_graphControl.PointSpacing = 2F;
            m_graphControl.Size = new System.Drawing.Size(700, 66);
            m_graphControl.TabIndex = 181;
            // 
            // textBoxLoadPath
            // 
            textBoxLoadPath.BackColor = System.Drawing.Color.Ivory;
            textBoxLoadPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBoxLoadPath.ForeColor = System.Drawing.SystemColors.WindowText;
            textBoxLoadPath.Location = new System.Drawing.Point(112, 4);
            textBoxLoadPath.MaxLength = 255;
            textBoxLoadPath.Name = "textBoxLoadPath";
            textBoxLoadPath.ReadOnly = true;
            textBoxLoadPath.Size = new System.Drawing.Size(370, 20);
            textBoxLoadPath.TabIndex = 183;
            toolTip.SetToolTip(textBoxLoadPath, "APK Version running in the selected screen.");
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.ForeColor = System.Drawing.Color.MidnightBlue;
            label4.Location = new System.Drawing.Point(574, 8);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(59, 13);
            label4.TabIndex = 124;
            label4.Text = "Timeout [s]";
            // 
            // numericUpDownTimeoutSecs
            // 
            numericUpDownTimeoutSecs.BackColor = System.Drawing.Color.Ivory;
            numericUpDownTimeoutSecs.BorderStyle = System.Windows.Forms.BorderStyle.None;
            numericUpDownTimeoutSecs.Location = new System.Drawing.Point(638, 6);
            numericUpDownTimeoutSecs.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            numericUpDownTimeoutSecs.Minimum = new decimal(new int[] { 20, 0, 0, 0 });
            numericUpDownTimeoutSecs.Name = "numericUpDownTimeoutSecs";
            numericUpDownTimeoutSecs.Size = new System.Drawing.Size(49, 16);
            numericUpDownTimeoutSecs.TabIndex = 177;
            numericUpDownTimeoutSecs.Value = new decimal(new int[] { 124, 0, 0, 0 });
            numericUpDownTimeoutSecs.ValueChanged += new System.EventHandler(numericUpDownTimeoutSecs_ValueChanged);
            // 
            // comboBoxAPKPath
            // 
            comboBoxAPKPath.BackColor = System.Drawing.SystemColors.Info;
            comboBoxAPKPath.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            comboBoxAPKPath.FormattingEnabled = true;
            comboBoxAPKPath.Items.AddRange(new object[] { "Local", "HTTP" });
            comboBoxAPKPath.Location = new System.Drawing.Point(506, 4);
            comboBoxAPKPath.Name = "comboBoxAPKPath";
            comboBoxAPKPath.Size = new System.Drawing.Size(62, 21);
            comboBoxAPKPath.TabIndex = 182;
            comboBoxAPKPath.Text = "Local";
            comboBoxAPKPath.SelectedIndexChanged += new System.EventHandler(comboBoxAPKPath_SelectedIndexChanged);
            // 
            // ControlInstaller
            // 
            AllowDrop = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(textBoxLoadPath);
            Controls.Add(comboBoxAPKPath);
            Controls.Add(buttonSettings);
            Controls.Add(numericUpDownTimeoutSecs);
            Controls.Add(buttonUpgrade);
            Controls.Add(buttonUninstall);
            Controls.Add(buttonInstall);
            Controls.Add(groupBox2);
            Controls.Add(groupBox1);
            Controls.Add(label4);
            Controls.Add(buttonBrowseApk);
            Controls.Add(richTextBoxOutStream);
            Controls.Add(m_graphControl);
            Name = "ControlInstaller";
            Size = new System.Drawing.Size(740, 416);
            Load += new System.EventHandler(ControlInstaller_Load);
            DragDrop += new System.Windows.Forms.DragEventHandler(ControlInstaller_DragDrop);
            DragEnter += new System.Windows.Forms.DragEventHandler(ControlInstaller_DragEnter);
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeoutSecs)).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }
        #endregion

        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox textBoxApkCurrent;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox comboBoxRevision;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox textBoxApkNew;
        private System.Windows.Forms.TextBox textBoxPackageName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxRevCode;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.Button buttonBrowseApk;
        public System.Windows.Forms.RichTextBox richTextBoxOutStream;
        public System.Windows.Forms.Button buttonInstall;
        public System.Windows.Forms.Button buttonUninstall;
        public System.Windows.Forms.Button buttonUpgrade;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Label label4;
        private NumericUpDown numericUpDownTimeoutSecs;
        private Button buttonSettings;
        private GraphControl m_graphControl;
        private TextBox textBoxLoadPath;
        private ComboBox comboBoxAPKPath;

        /// <summary>
        /// Keeps the shared grid and services, takes the AndroidController singleton, and creates
        /// the AAPT helper and the UI sync wrapper. It then starts the bandwidth graph with a 1
        /// second interval, overriding the 100 ms set by the designer.
        /// </summary>
        public ControlInstaller(DataGridView DataGridViewScreens, RemoteCommandService remoteCommandService, ScreenConfigurationService screenConfigurationService, MessagingService messagingService)
        {
            InitializeComponent();
            this.DataGridViewScreens = DataGridViewScreens;

            m_remoteCommandService = remoteCommandService;
            m_screenConfigurationService = screenConfigurationService;
            m_messagingService = messagingService;

            m_androidController = AndroidController.Instance;
            m_aapt = new AAPT();
            m_uiSync = new UISyncInstaller(this);

            m_screens = new List<DisplayDescriptor>();

            m_graphControl.IntervalMs = 1000;
            m_graphControl.MaxKb = 100;
            m_graphControl.BackColor = CONST.FormBackground;
            m_graphControl.PointSpacing = 2;
            m_graphControl.Start();
        }

        /// <summary>
        /// Runs when the control is first loaded. It fills the current-screen fields from the first
        /// selected row and appends the application base directory to this process's PATH. It then
        /// restores the saved timeout and stops adb through the service.
        /// </summary>
        private void ControlInstaller_Load(object sender, EventArgs e)
        {
            comboBoxAPKPath.Text = "Local";
            setUIEnabled(true);

            Cursor.Current = Cursors.Default;

            DataGridViewRow datagRow = null;

            // Only the first selected row is shown even when several are selected; actions still
            // target all of them through GetScreens.
            if (DataGridViewScreens.SelectedRows.Count > 0)
            {
                // Get the selected rows from list and take the first one.
                datagRow = DataGridViewScreens.SelectedRows[0];
            }

            if (datagRow != null)
            {
                DisplayDescriptor t_descriptor = (DisplayDescriptor)datagRow.Tag;
                // Without display settings the revision cannot be derived, so all three fields
                // keep their previous text.
                if (t_descriptor.MDisplaySettings != null)
                {
                    textBoxApkCurrent.Text = t_descriptor.ApkVersion;
                    comboBoxRevision.Text = OneDroid.DroidVersion(t_descriptor.MDisplaySettings.Revision);
                    textBoxName.Text = t_descriptor.Name;
                }
            }
            else 
            {
                textBoxApkCurrent.Text = "";
                comboBoxRevision.Text = "";
            }

            m_executablePath = Directory.GetParent(Assembly.GetExecutingAssembly().Location).FullName;

            // Appending the base directory lets a bare tool name such as adb.exe be resolved from
            // it. The change applies only to this process and the children it starts, and every
            // load appends the directory again.
            string path = Environment.GetEnvironmentVariable("PATH");
            string temp = AppDomain.CurrentDomain.BaseDirectory;
            path = path + Path.PathSeparator + temp;
            Environment.SetEnvironmentVariable("PATH", path);

            Cursor.Current = Cursors.Default;

            // Setting Value raises ValueChanged when the number differs, which writes it back to
            // settings. A stored value outside 20–1000 makes NumericUpDown throw.
            numericUpDownTimeoutSecs.Value = Properties.Settings.Default.ActionTimeoutSecs;

            // Start Shutdown task (ADB.EXE kill) on UI loading
            ShutdownAdb();
        }

        /// <summary>
        /// Receives the newly selected row and may be called from another thread. BeginInvoke
        /// queues the update on the UI thread and returns without waiting.
        /// </summary>
        public void OnSelectionChanged(DataGridViewRow row)
        {
            BeginInvoke(new MethodInvoker(
                delegate ()
                {
                    Cursor.Current = Cursors.Default;
                    // Unlike Load, version and name are set even without display settings; only
                    // the revision needs them. A null row clears version and revision but leaves
                    // the name.
                    if (row != null)
                    {
                        DisplayDescriptor t_descriptor = (DisplayDescriptor)row.Tag;
                        textBoxApkCurrent.Text = t_descriptor.ApkVersion;
                        if (t_descriptor.MDisplaySettings != null) { comboBoxRevision.Text = OneDroid.DroidVersion(t_descriptor.MDisplaySettings.Revision); }
                        textBoxName.Text = t_descriptor.Name;
                    }
                    else
                    {
                        textBoxApkCurrent.Text = "";
                        comboBoxRevision.Text = "";
                    }
                }
            ));
        }

        void ControllerEventHandler.OnKeyDown(KeyEventArgs e)
        {
        }

        /// <summary>
        /// Teardown hook: stops the adb server directly and then through the service, saving
        /// settings around it, and always returns true.
        /// </summary>
        public bool HandleControlEnd()
        {
            Installer.Apk.Adb.KillServer();
            Properties.Settings.Default.Save();
            ShutdownAdb();
            Properties.Settings.Default.Save();
            return true;
        }

        /// <summary>
        /// Sends the KillProcess custom command to the local service named 1DroidServices. Any
        /// failure, such as the service not being installed or not running, is logged as a warning
        /// and swallowed, so callers continue either way.
        /// </summary>
        public void ShutdownAdb()
        {
            try
            {
                new ServiceControllerPermission(ServiceControllerPermissionAccess.Control, Environment.MachineName, "1DroidServices").Assert();
                ServiceController serviceController = new ServiceController("1DroidServices", Environment.MachineName);
                serviceController.ExecuteCommand((int)SimpleServiceCustomCommands.KillProcess);
            }
            catch (System.Exception)
            {
                Logger.Instance.LogError("WARNING - Faieled to shutdown \"adb.exe\". Most probably 1DroidServices aren't running. This may imped the proper behaviour of other 1Droid components!");
            }
        }

        /// <summary>
        /// Loads the APK chosen by the source combo. HTTP downloads the URL in the path box to the
        /// LocalSaveFile setting and waits in a modal progress popup. Local asks for a file with a
        /// dialog. Either way badging fills the new-APK fields and stores the package name in
        /// settings.
        /// </summary>
        private void buttonBrowseApk_Click(object sender, EventArgs e)
        {
            if (comboBoxAPKPath.Text == "HTTP")
            {
                m_fileName = textBoxLoadPath.Text;
                // Nothing is downloaded unless PathIsUrl accepts the text.
                if (String.IsNullOrEmpty(m_fileName) || !LibUtils.Utils.PathIsUrl(m_fileName))
                {
                    ThemedMessageBox.Show(this, "Invalid URL schema. Please try again!", "Invalid URL", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                Cursor.Current = Cursors.WaitCursor;

                // m_webClient points at this client only so cancellation can reach it while the
                // popup is shown; the using block disposes it afterwards.
                using (WebClient webClient = new WebClient())
                {
                    try
                    {
                        m_webClient = webClient;
                        Uri uri = new Uri(m_fileName);

                        // Credentials come from the user name and password saved in settings.
                        m_webClient.Credentials = new NetworkCredential(Properties.Settings.Default.UserName, Properties.Settings.Default.UserPassword);
                        m_webClient.DownloadProgressChanged += WebClient_DownloadProgressChanged;
                        m_webClient.DownloadFileCompleted += WebClient_DownloadFileCompleted;
                        m_uiSync.InstallerUpdateStatus("Start download of: " + m_fileName, Color.Black);


                        // The download runs asynchronously. The progress and completion handlers,
                        // attached just above, drive the popup opened next.
                        m_webClient.DownloadFileAsync(uri, Properties.Settings.Default.LocalSaveFile);

                        // ShowDialog blocks until the popup is closed, which the completion
                        // handler does, so the file check below runs after the download has ended.
                        using (PopupWindow popupWindow = m_popupWindow = new PopupWindow(this))
                        {
                            m_popupWindow.ShowDialog();
                        }

                        // Only an existing file at LocalSaveFile is parsed; when there is none,
                        // every field keeps its previous value.
                        if (File.Exists(Properties.Settings.Default.LocalSaveFile))
                        {
                            Cursor.Current = Cursors.WaitCursor;
                            AAPT.Badging t_badging = m_aapt.DumpBadging(new FileInfo(Properties.Settings.Default.LocalSaveFile));
                            // Missing both name and version name is taken to mean the file is not
                            // an APK, and the new-APK fields keep their old values.
                            if (t_badging.Package.Name == null && t_badging.Package.VersionName == null)
                            {
                                m_uiSync.InstallerUpdateStatus("ERROR - Downloaded file is not a valid APK or not an APK at all!", Color.Red);
                                return;
                            }
                            textBoxPackageName.Text = t_badging.Package.Name;
                            Properties.Settings.Default.PackageName = t_badging.Package.Name;
                            textBoxRevCode.Text = t_badging.Package.VersionCode;
                            textBoxApkNew.Text = t_badging.Package.VersionName;

                            // HTTP installs deploy the downloaded copy. The URL is saved so that
                            // selecting HTTP again restores it.
                            InstallPath = Properties.Settings.Default.LocalSaveFile;

                            Properties.Settings.Default.ApkUrl = textBoxLoadPath.Text;
                            Properties.Settings.Default.Save();

                            Cursor.Current = Cursors.Default;
                        }
                    }

                    catch (System.Exception ex)
                    {
                        Cursor.Current = Cursors.Default;
                        m_uiSync.InstallerUpdateStatus("File Handling failed ex: " + ex.Message, Color.Red);
                        return;
                    }
                }
            }
            else if (comboBoxAPKPath.Text == "Local")
            {
                // Get file on LOCAL DISK
                using (OpenFileDialog openFileDialog = new OpenFileDialog())
                {
                    openFileDialog.DefaultExt = "apk";
                    openFileDialog.CheckFileExists = true;
                    openFileDialog.Filter = "Android apk (apk)|*.apk;";
                    openFileDialog.AutoUpgradeEnabled = true;
                    openFileDialog.FileName = m_fileName;

                    // Cancel leaves every field and setting unchanged.
                    if (DialogResult.OK != openFileDialog.ShowDialog(this)) { return; }

                    m_fileName = openFileDialog.FileName;

                    textBoxLoadPath.Text = m_fileName;

                    InstallPath = m_fileName;
                }

                Cursor.Current = Cursors.WaitCursor;
                try
                {
                    // Badging runs after the dialog has closed. A failure is reported, but the
                    // path box and InstallPath keep the new file.
                    AAPT.Badging t_badging = m_aapt.DumpBadging(new FileInfo(m_fileName));
                    textBoxPackageName.Text = t_badging.Package.Name;
                    Properties.Settings.Default.PackageName = t_badging.Package.Name;
                    textBoxRevCode.Text = t_badging.Package.VersionCode;
                    textBoxApkNew.Text = t_badging.Package.VersionName;

                    // Saved so that choosing Local again restores this path.
                    Properties.Settings.Default.LastLocalFile = textBoxLoadPath.Text;
                    Properties.Settings.Default.Save();
                }
                catch (Exception ex)
                {
                    m_uiSync.InstallerUpdateStatus("AAPT.Badging - failed ex: " + ex.Message, Color.Red);
                }
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Forwards each progress percentage of the download to the popup.
        /// </summary>
        void WebClient_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            m_popupWindow.UpdateProgress(e.ProgressPercentage);
        }

        /// <summary>
        /// Closing the popup releases the ShowDialog wait in buttonBrowseApk_Click. A cancel or
        /// error is then reported, while a successful download writes nothing here.
        /// </summary>
        void WebClient_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            m_popupWindow.Close();

            if (e.Cancelled)
            {
                m_uiSync.InstallerUpdateStatus("The download was aborted by user!", Color.Red);
            }
            else if (e.Error != null)
            {
                m_uiSync.InstallerUpdateStatus("Downloading " + m_fileName + " failed. Error: " + e.Error?.ToString(), Color.Red);
            }
        }

        /// <summary>
        /// Asks the current download to stop, which the completion handler then reports as aborted.
        /// It does nothing while no client has been set.
        /// </summary>
        public void WebClientCancel()
        {
            m_webClient?.CancelAsync();
        }

        /// <summary>
        /// Stops the adb server and appends any text it returned, in red, to the output box; errors
        /// while appending are swallowed.
        /// </summary>
        private void linkLabelResetAdb_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string ret = Installer.Apk.Adb.KillServer();
            if (!String.IsNullOrEmpty(ret))
            {
                richTextBoxOutStream.Invoke(new Action(() =>
                {
                    try
                    {
                        richTextBoxOutStream.Select(richTextBoxOutStream.TextLength, 0);
                        richTextBoxOutStream.SelectionColor = Color.Red;
                        richTextBoxOutStream.AppendText(ret);
                        richTextBoxOutStream.AppendText(Environment.NewLine);

                    }
                    catch (Exception)
                    {
                    }
                }));

            }
        }

        private void cutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            richTextBoxOutStream.Cut();
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Copies the selection as RTF so the colours of status lines are kept.
            Clipboard.Clear();
            Clipboard.SetData(DataFormats.Rtf, richTextBoxOutStream.SelectedRtf);
        }

        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Pastes only when the clipboard holds RTF; plain text is ignored.
            if (Clipboard.ContainsText(TextDataFormat.Rtf))
            {
                richTextBoxOutStream.SelectedRtf = Clipboard.GetData(DataFormats.Rtf).ToString();
            }
        }

        /// <summary>
        /// Gate run by each action button before FormRunner opens; on a failed check it writes a
        /// red status line and returns false. It clears the output, collects screens and pings
        /// them. Except for ConfigUpload it then checks the APK, unless uninstalling, and the
        /// action's script.
        /// </summary>
        public bool checkConditions(string action)
        {
            richTextBoxOutStream.Clear();
            m_screens = GetScreens();
            // For HTTP the path set by the download step is kept, with null turned into an empty
            // string. For Local the path box text is used, which also covers a file dropped on the
            // control.
            InstallPath = comboBoxAPKPath.Text == "HTTP" ? (InstallPath ?? "") : textBoxLoadPath.Text;

            if (m_screens.Count <= 0)
            {
                m_uiSync.InstallerUpdateStatus("No 1Droid Screens selected for " + action + ". Select an IP first", Color.Red);
                return false;
            }

            bool blnPass = true;
            Cursor.Current = Cursors.WaitCursor;
            // Every screen is pinged, so all unreachable addresses are listed before the check
            // fails.
            foreach (DisplayDescriptor dispDesc in m_screens)
            {
                if (!LibUtils.VerifyIt.PingHost(dispDesc.Address.ToString()))
                {
                    m_uiSync.InstallerUpdateStatus(dispDesc.Address.ToString() + " is not reachable! Please remove from the list.", Color.Red);
                    blnPass = false;
                }
            }
            Cursor.Current = Cursors.Default;

            if (!blnPass) { return false; }

            // PASS ONLY post command
            if (action == "ConfigUpload") { return true; }

            if (action != "Uninstall")
            {
                // Uninstall needs no APK. Install, Upgrade and any other action name need a path
                // that exists on disk.
                if (InstallPath.Length <= 0)
                {
                    m_uiSync.InstallerUpdateStatus("Np APK file selected. Select a file first.", Color.Red);
                    return false;
                }
                else if (!File.Exists(InstallPath))
                {
                    m_uiSync.InstallerUpdateStatus("APK file doesn't exist. Select a valid file first", Color.Red);
                    return false;
                }
            }

            // Each action checks its own script path from settings; other action names pass these
            // three checks.
            if (action == "Uninstall" && !File.Exists(Properties.Settings.Default.ScriptUninstallPath))
            {
                m_uiSync.InstallerUpdateStatus("Uninstall Script path is not valid. Please update your settings.", Color.Red);
                return false;
            }

            if (action == "Upgrade" && !File.Exists(Properties.Settings.Default.ScriptUpgradePath))
            {
                m_uiSync.InstallerUpdateStatus("Upgrade Script path is not valid. Please update your settings.", Color.Red);
                return false;
            }

            if (action == "Install" && !File.Exists(Properties.Settings.Default.ScriptInstallPath))
            {
                m_uiSync.InstallerUpdateStatus("Install Script path is not valid. Please update your settings.", Color.Red);
                return false;
            }

            // Verify if we need to CONFIRM
            StringBuilder t_strMessage = new StringBuilder();

            // When the shown APK version is empty or Unknown there is nothing to compare against,
            // so the action proceeds.
            if (action == "Install" || action == "Upgrade")
            {
                if (textBoxApkCurrent.Text.Length <= 0 || textBoxApkCurrent.Text == "Unknown")
                {
                    return true;
                }

                int t_REQMajVer = getMajorVersion(textBoxApkNew.Text);
                foreach (DisplayDescriptor t_dd in m_screens)
                {
                }

                // A non-empty message blocks the action and is shown in dark red.
                if (t_strMessage.ToString().Length > 0)
                {
                    m_uiSync.InstallerUpdateStatus(t_strMessage.ToString(), Color.DarkRed);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns the integer before the first dot, or 0 when there is no dot or that part is not
        /// a number. For example, "3.12.1" gives 3, "7" gives 0 and "x.1" gives 0.
        /// </summary>
        private int getMajorVersion(String ApkVers)
        {
            string[] t_res = ApkVers.Split('.');
            int res = 0;
            if (t_res.Length > 1) { System.Int32.TryParse(t_res[0], out res); }
            return res;
        }

        /// <summary>
        /// Each action button validates first and only then opens FormRunner modally. The same
        /// action string selects the checks in checkConditions.
        /// </summary>
        private void upgradeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!checkConditions("Upgrade")) { return; }
            FormRunner frm = new FormRunner(this, "Upgrade");
            frm.ShowDialog();
        }

        private void uninstallToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!checkConditions("Uninstall")) { return; }
            FormRunner frm = new FormRunner(this, "Uninstall");
            frm.ShowDialog();
        }

        private void installToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!checkConditions("Install")) { return; }
            FormRunner frm = new FormRunner(this, "Install");
            frm.ShowDialog();
        }

        /// <summary>
        /// Asks for an IP address and builds a list item tagged with a descriptor named Unknown; it
        /// returns early when the dialog yields no address.
        /// </summary>
        private void toolStripMenuItemAddScreen_Click(object sender, EventArgs e)
        {
            FormIpAddress formAddIP = new FormIpAddress();
            formAddIP.ShowDialog();
            IPAddress ipAddress = formAddIP.GetIpAddress();
            if (ipAddress == null) { return; }
            ListViewItem item = new ListViewItem(ipAddress.ToString(), 0);
            DisplayDescriptor t_descriptor = new DisplayDescriptor(ipAddress, "Unknown");
            {
                item.Tag = t_descriptor;
            }
        }

        /// <summary>
        /// Runs the named tool from the application folder with a hidden window, showing stdout in
        /// black and stderr in red. It waits until a keyword line (done, rror, unable, FAILED, or
        /// Reboot on stdout) sets outputWaitHandle or ActionTimeoutSecs pass. It then waits up to
        /// that time again for exit before StopProcess. With 124 s the caller can be blocked about
        /// 248 s.
        /// </summary>
        public void RunDefinedProcess(string ipAddress, string arguments, string fileName)
        {
            Cursor.Current = Cursors.WaitCursor;

            string directory = Path.GetDirectoryName(Application.ExecutablePath);
            string path = Path.Combine(directory, fileName);

            // CurrentProcess is set before start so StopProcess can reach the process while this
            // method waits.
            using (Process process = CurrentProcess = new Process())
            {
                try
                {
                    CurrentProcess.StartInfo.FileName = path;
                    CurrentProcess.StartInfo.WorkingDirectory = directory;
                    CurrentProcess.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    CurrentProcess.StartInfo.CreateNoWindow = true;
                    CurrentProcess.StartInfo.UseShellExecute = false;
                    CurrentProcess.StartInfo.Arguments = arguments;
                    CurrentProcess.StartInfo.RedirectStandardOutput = true;
                    CurrentProcess.StartInfo.RedirectStandardError = true;

                    string keywordOut = "";

                    CurrentProcess.OutputDataReceived += (sender, e) =>
                    {
                        if (e.Data != null)
                        {
                            m_uiSync.InstallerUpdateStatus(e.Data, Color.Black);
                            keywordOut = e.Data;

                            // "rror" matches both Error and error.
                            if (e.Data.Contains("done") || e.Data.Contains("rror") || e.Data.Contains("unable") || e.Data.Contains("FAILED") || e.Data.Contains("Reboot"))
                            {
                                outputWaitHandle.Set();
                            }
                        }
                    };

                    CurrentProcess.ErrorDataReceived += (sender, e) =>
                    {
                        if (e.Data != null)
                        {
                            m_uiSync.InstallerUpdateStatus(e.Data, Color.Red);

                            if (e.Data.Contains("done") || e.Data.Contains("rror") || e.Data.Contains("unable") || e.Data.Contains("FAILED")) { outputWaitHandle.Set(); }
                        }
                    };

                    // A start failure, such as a missing file, is reported with the address and
                    // ends the run.
                    try{ CurrentProcess.Start(); }
                    catch (Exception ex)
                    {
                        m_uiSync.InstallerUpdateStatus("\n Exception processing " + ipAddress + ".\nEx: " + ex.ToString(), Color.Red);
                        CurrentProcess.Close();
                        return;
                    }

                    CurrentProcess.BeginOutputReadLine();
                    CurrentProcess.BeginErrorReadLine();

                    // The keyword wait lets the run move on early. With 124 s, a "done" line after
                    // 5 s goes straight to the exit wait.
                    outputWaitHandle.WaitOne(Properties.Settings.Default.ActionTimeoutSecs * 1000); // Wait for received data containing one of the key words
                    CurrentProcess.WaitForExit(Properties.Settings.Default.ActionTimeoutSecs * 1000);

                    // Kills the tool if it is still running and clears CurrentProcess before the
                    // final status line.
                    StopProcess();

                    Cursor.Current = Cursors.Default;
                    m_uiSync.InstallerUpdateStatus("\n*Finished processing for " + ipAddress + ".\n", Color.Blue); 
                }
                finally { }
            }
        }

        /// <summary>
        /// Runs adb.exe by bare name with the given arguments. It returns once a line contains
        /// connect, rror or unable, or after ActionTimeoutSecs, without waiting for the process to
        /// exit. Close at the end releases the handle but does not stop adb.
        /// </summary>
        public void RunDefinedProcess(string ipAddress, string arguments)
        {
            Cursor.Current = Cursors.WaitCursor;

            string directory = Path.GetDirectoryName(Application.ExecutablePath);

            using (Process process = CurrentProcess = new Process())
            {
                try
                {
                    CurrentProcess.StartInfo.FileName = "adb.exe";
                    // Clears any signal left from an earlier run so a stale Set cannot end this
                    // wait at once.
                    outputWaitHandle.Reset();
                    CurrentProcess.StartInfo.WorkingDirectory = directory;
                    CurrentProcess.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    CurrentProcess.StartInfo.CreateNoWindow = true;
                    CurrentProcess.StartInfo.UseShellExecute = false;
                    CurrentProcess.StartInfo.Arguments = arguments;
                    CurrentProcess.StartInfo.RedirectStandardOutput = true;
                    CurrentProcess.StartInfo.RedirectStandardError = true;
                    
                    CurrentProcess.OutputDataReceived += (sender, e) =>
                    {
                        if (e.Data != null)
                        {
                            Color t_col = Color.Black;
                            // Lines containing unable are shown in red even on stdout.
                            if (e.Data.Contains("unable")) { t_col = Color.Red; }
                            m_uiSync.InstallerUpdateStatus(e.Data, t_col);
                            if (e.Data.Contains("connect") || e.Data.Contains("rror") || e.Data.Contains("unable")) { outputWaitHandle.Set(); }
                        }
                    };

                    CurrentProcess.ErrorDataReceived += (sender, e) =>
                    {
                        if (e.Data != null)
                        {
                            m_uiSync.InstallerUpdateStatus(e.Data, Color.Red);
                            // A keyword on stderr also closes the process right after signalling
                            // the wait.
                            if (e.Data.Contains("connect") || e.Data.Contains("rror") || e.Data.Contains("unable"))
                            {
                                outputWaitHandle.Set();
                                CurrentProcess.Close();
                            }
                        }
                    };

                    try { CurrentProcess.Start(); }
                    catch (Exception ex)
                    {
                        m_uiSync.InstallerUpdateStatus("\n Exception processing " + ipAddress + ".\nEx: " + ex.ToString(), Color.Red);
                        CurrentProcess.Close();
                        return;
                    }

                    CurrentProcess.BeginOutputReadLine();
                    CurrentProcess.BeginErrorReadLine();

                    // No exit wait follows, so a keyword match and a timeout both lead straight to
                    // the closing lines.
                    outputWaitHandle.WaitOne(Properties.Settings.Default.ActionTimeoutSecs * 1000); // Wait for received data containing one of the key words

                    m_uiSync.InstallerUpdateStatus("\n -- Finished processing for " + ipAddress + ". -- ", Color.Green);
                    m_uiSync.InstallerUpdateStatus("===============================================", Color.Black);

                    CurrentProcess.Close();
                }
                finally { }
            }
        }

        /// <summary>
        /// Copies a stream to the output box one character at a time on a new thread, marshalling
        /// each append to the UI thread with Invoke. It returns at once, and the thread ends when
        /// Read returns 0 at end of stream.
        /// </summary>
        private void Redirect(StreamReader input)
        {
            new Thread(new ParameterizedThreadStart(delegate
            {
                char[] buffer = new char[1];

                while (input.Read(buffer, 0, 1) > 0)
                {
                    richTextBoxOutStream.Invoke(new Action(() =>
                    {
                        try { richTextBoxOutStream.AppendText(new string(buffer)); }
                        catch (Exception) { }
                    }));

                }
            })).Start();
        }


        /// <summary>
        /// Disabling the control also disables every child control.
        /// </summary>
        public void setUIEnabled(bool enabled)
        {
            this.Enabled = enabled;
        }

        /// <summary>
        /// Builds a fresh list on each call. When the additional address is set, the list holds
        /// only that address, named NewDisplay. Otherwise it holds the descriptors of all selected
        /// rows, skipping null tags. No selection gives an empty list, which checkConditions
        /// rejects.
        /// </summary>
        public List<DisplayDescriptor> GetScreens()
        {
            List<DisplayDescriptor> screens = new List<DisplayDescriptor>();

            if (m_aditionalIpAddress != null)
            {
                screens.Add(new DisplayDescriptor(m_aditionalIpAddress, "NewDisplay"));
                return screens;
            }

            foreach (DataGridViewRow listItem in DataGridViewScreens.SelectedRows)
            {
                DisplayDescriptor displayDescriptor = (DisplayDescriptor)listItem.Tag;
                if (displayDescriptor != null)
                {
                    screens.Add(displayDescriptor);
                }
            }

            return screens;
        }

        /// <summary>
        /// Accepts only file drops, shown as a copy.
        /// </summary>
        private void ControlInstaller_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Takes the first dropped file, shows its path and fills the new-APK fields from badging.
        /// Unlike the Load button, it saves nothing to settings and does not set InstallPath; in
        /// Local mode checkConditions reads the path box instead. Errors are only logged.
        /// </summary>
        private void ControlInstaller_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                Array items = (Array)e.Data.GetData(DataFormats.FileDrop);
                if (items != null)
                {
                    string file = items.GetValue(0).ToString();
                    textBoxLoadPath.Text = file;
                    AAPT.Badging t_badging = m_aapt.DumpBadging(new FileInfo(file));
                    textBoxPackageName.Text = t_badging.Package.Name;
                    textBoxRevCode.Text = t_badging.Package.VersionCode;
                    textBoxApkNew.Text = t_badging.Package.VersionName;
                    return;
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.LogError("Error in DragDrop function: " + ex.Message);
            }
        }

        /// <summary>
        /// Kills the process if it is still running, ignoring errors such as an exit between the
        /// check and Kill. It then releases the process and clears CurrentProcess, so a second call
        /// does nothing.
        /// </summary>
        public void StopProcess()
        {
            if (CurrentProcess != null)
            {
                try
                {
                    if (!CurrentProcess.HasExited) { CurrentProcess.Kill(); }
                }
                catch (Exception){ }
                CurrentProcess.Close();
                CurrentProcess.Dispose();
                CurrentProcess = null;
            }
        }

        /// <summary>
        /// Stored in settings at once and written to disk by the next Save call.
        /// </summary>
        private void numericUpDownTimeoutSecs_ValueChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.ActionTimeoutSecs = (int)numericUpDownTimeoutSecs.Value;
        }

        /// <summary>
        /// Opens the options dialog modally and disposes it when it closes.
        /// </summary>
        private void buttonSettings_Click(object sender, EventArgs e)
        {
            using (FormInstallerOptions form = new FormInstallerOptions(this))
            {
                form.ShowDialog();
            }
        }

        /// <summary>
        /// True only when the path names an existing file; directories, URLs and null give false.
        /// </summary>
        private bool PathIsLocalFile(string pszPath)
        {
            return File.Exists(pszPath);
        }

        /// <summary>
        /// Switching the source restores the last value used for it: the saved local file path or
        /// the saved URL.
        /// </summary>
        private void comboBoxAPKPath_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxAPKPath.Text == "Local") { textBoxLoadPath.Text = Properties.Settings.Default.LastLocalFile; }
            else { textBoxLoadPath.Text = Properties.Settings.Default.ApkUrl; }
        }
    }
}
