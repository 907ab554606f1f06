/*
 * Edits, for the screens selected in a parent grid, one content source out of five: a private web
 * server, a network share, an AWS calendar file, an AWS design file or an AWS folder. On load, the
 * settings objects of the first available selected screen fill the tabs, and application settings
 * fill any group that is switched off. The tab whose checkbox is ticked switches its own page on
 * and the other pages off. Write saves that single group to the application settings and sends it
 * to every available selected screen. The result is reported only after one callback per screen
 * has arrived on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LibAWS;
using LibCommon;
using LibComms;
using LibUtils;
using LibYeti.DataDefs;
using Config.Properties;
using System.Net;

namespace Config
{
    /// <summary>
    /// A dialog that stays busy while writes are outstanding: controls are disabled from the moment
    /// writes are sent until the last completion callback re-enables them.
    /// </summary>
    public class FormAPISettings : Form
    {
        /// <summary>
        /// Static lock object, so all open instances of this dialog share it;
        /// writeCompletedCallback holds it while it updates the counters and the failure list.
        /// </summary>
        private static readonly object m_obj = new object();
        /// <summary>
        /// The screens this dialog works on; only rows whose DisplayDescriptor reports Availability
        /// are included. It is filled on load and rebuilt from the current grid selection on every
        /// Write, so its Count is the number of callbacks a write waits for.
        /// </summary>
        private readonly List<DisplayDescriptor> m_displayDescriptorList = null;
        private ControlConfig m_parent;
        /// <summary>
        /// Sends one settings group to one screen address and reports success through a callback;
        /// that callback may run off the UI thread, so every use here goes through BeginInvoke.
        /// </summary>
        private readonly ScreenConfigurationService screenConfigurationService;

        /// <summary>
        /// References to the first available screen's settings objects, set on load. A successful
        /// write copies these same references back onto every screen that succeeded, so those
        /// screens end up sharing the instances.
        /// </summary>
        public WebPrivateSettings MWebPrivateDesignSettings;
        public ShareFolderSettings MShareFolderSettings;
        public AWSCalendarSettings MAWSCalendarSettings;
        public AWSFolderSettings MAWSFolderSettings;
        public AWSFileSettings MAWSFileSettings;

        /// <summary>
        /// Addresses, as strings, of the screens whose write reported failure during the current
        /// Write; it is recreated on each click.
        /// </summary>
        private List<string> failedScreens;
        /// <summary>
        /// Number of write callbacks received so far in the current Write; when it equals
        /// m_displayDescriptorList.Count, the summary is shown.
        /// </summary>
        private int m_totalProcessed;
        /// <summary>
        /// Read by OnClosing to decide whether to cancel a close; it is cleared each time so that
        /// the next close request is not blocked.
        /// </summary>
        private bool m_preventClose;
        /// <summary>
        /// Gate for handleCheckChanged. It is false from construction until the load handler has
        /// reset the checkboxes, and enableTabPage toggles it around its own Checked changes so
        /// that those do not cascade.
        /// </summary>
        private bool m_handleEvent;
        private CloudFileInfo m_cloudFileInfo = null;
        private CloudFolderInfo m_cloudFolderInfo = null;
        private readonly DataGridView MDataGridViewDisplays = null;

        private IContainer components;
        private Button buttonWrite;
        private ImageList imageList;
        private Button buttonClose;
        private ImageList imageRevisions;
        private TabControl tabControlDesignServerSettings;
        private TabPage tabPagePrivateServer;
        private Label label1;
        private TabPage tabPageAWSCalendar;
        private TextBox textBoxAWSCalendarFileName;
        private Button buttonPriverServerFile;
        private Button buttonBrowseCloudFile;
        private NumericUpDown numericPrivatePort;
        private Label label2;
        private NumericUpDown numericUpdatePrivateMins;
        private CheckBox checkBoxPrivateDesign;
        private Label label3;
        private Label label7;
        private TextBox textBoxPrivateFileName;
        private TextBox textBoxPrivateURL;
        private CheckBox checkBoxAWSCalendar;
        private NumericUpDown numericUpdateAWSCloudFileMins;
        private Label label8;
        private Label label9;
        private Panel panelPortNumber;
        private CheckBox checkBoxSpecifyPortNumber;
        private Panel panel1;
        private TabPage tabPageFolderShare;
        private TextBox textBoxSharePassword;
        private TextBox textBoxSharedServerNameIP;
        private Label label27;
        private Label label25;
        private TextBox textBoxNameOfShare;
        private TextBox textBoxShareUser;
        private Label label23;
        private Label label24;
        private Button buttonShow;
        private ComboBox comboBoxShareTransitionType;
        private Label label18;
        private Label label19;
        private NumericUpDown numericShareImageTime;
        private NumericUpDown numericUpShareTransitionTime;
        private Label label20;
        private CheckBox checkBoxShareFolderOn;
        private NumericUpDown numericUpdateShareMins;
        private Label label21;
        private Label label22;
        private ToolTip toolTip;
        private Panel panelShareImage;
        private TabPage tabPageAWSFolder;
        private TabPage tabPageAWSDesign;
        private NumericUpDown numericUpdateAWSFileMins;
        private Label label26;
        private Label label28;
        private CheckBox checkBoxAWSFileOn;
        private Button buttonAWSFileBrowse;
        private TextBox textBoxAWSFileBrowse;
        private Panel panelAWSFolderImage;
        private ComboBox comboBoxAWSFolderTransitionType;
        private Label label32;
        private Label label33;
        private NumericUpDown numericCloudAWSTransitionTime;
        private Label label34;
        private NumericUpDown numericAWSFolderImageTime;
        private Button buttonAWSFolderBrowse;
        private TextBox textBoxAWSFolderBrowse;
        private NumericUpDown numericUpdateAWSFolderMins;
        private Label label38;
        private Label label39;
        private CheckBox checkBoxAWSFolderOn;
        private Label label4;
        private TextBox textBoxMediaFolder;

        /// <summary>
        /// The grid is kept rather than a list of rows, so both load and Write read whatever rows
        /// are selected at that moment.
        /// </summary>
        public FormAPISettings(ControlConfig parent, DataGridView dataGridViewDisplays, ScreenConfigurationService screenConfigurationService)
        {
            MDataGridViewDisplays = dataGridViewDisplays;
            m_displayDescriptorList = new List<DisplayDescriptor>();
            this.screenConfigurationService = screenConfigurationService;
            m_parent = parent;
            InitializeComponent();
            // set theme details
            foreach (TabPage tabPage in tabControlDesignServerSettings.TabPages)
            {
                // Each tab page is themed separately, which reaches the controls placed on it.
                Theme.CustomiseForm(tabPage);
            }

        }

        /// <summary>
        /// Runs on the form's Load event, which InitializeComponent wires up. The loop takes the
        /// five settings objects from the first available selected screen, so a mixed selection
        /// shows only that screen's values.
        /// </summary>
        private void ScreenInfo_Load(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in MDataGridViewDisplays.SelectedRows)
            {
                DisplayDescriptor dd = (DisplayDescriptor)row.Tag;
                if (dd.Availability)
                {
                    m_displayDescriptorList.Add(dd);
                }
            }
            // With no available screen, the five settings fields stay null, every null-guarded
            // block below is skipped, and Write is disabled.
            if (m_displayDescriptorList.Count > 0)
            {
                MWebPrivateDesignSettings = m_displayDescriptorList[0].MWebPrivateSettings;
                MAWSCalendarSettings = m_displayDescriptorList[0].MAWSCalendarSettings;
                MShareFolderSettings = m_displayDescriptorList[0].MShareFolderSettings;

                MAWSFolderSettings = m_displayDescriptorList[0].MAWSFolderSettings;
                MAWSFileSettings = m_displayDescriptorList[0].MAWSFileSettings;
            }
            else
            {
                tabControlDesignServerSettings.SelectedTab = tabPagePrivateServer;
                buttonWrite.Enabled = false;
                showError("No Available displays to configure!");
            }

            // m_handleEvent is still false here, so these unchecks do not run handleCheckChanged.
            // The private-server box is not reset, so it keeps its state from InitializeComponent.
            checkBoxAWSCalendar.Checked = false;
            checkBoxShareFolderOn.Checked = false;
            checkBoxAWSFileOn.Checked = false;
            checkBoxAWSFolderOn.Checked = false;
            // From here on, ticking an enabled group's checkbox runs handleCheckChanged, which
            // switches that page on and the others off. The groups are loaded in this order:
            // folder, file, private, calendar, share. Example: with both the folder and the share
            // enabled, ticking the share box unchecks the folder box and selects the share tab, so
            // only the last enabled group stays ticked and selected.
            m_handleEvent = true;
            tabControlDesignServerSettings.SelectedTab = tabPagePrivateServer;

            //AWS Folder
            if (MAWSFolderSettings != null)
            {
                if (MAWSFolderSettings.Enabled)
                {
                    checkBoxAWSFolderOn.Checked = MAWSFolderSettings.Enabled;
                    textBoxAWSFolderBrowse.Text = MAWSFolderSettings.FolderKey;
                    // NumericUpDown throws if Value is outside its Minimum..Maximum range, which
                    // is 0..10000 for these update boxes, so a stored value out of that range
                    // stops the load.
                    numericUpdateAWSFolderMins.Value = MAWSFolderSettings.UpdateMins;
                    if (MAWSFolderSettings.Enabled)
                    {
                        tabControlDesignServerSettings.SelectedTab = tabPageAWSFolder;
                    }
                }
                else
                {
                    numericUpdateAWSFolderMins.Value = Settings.Default.FolderSettingsUpdateMins;
                    textBoxAWSFolderBrowse.Text = Settings.Default.FolderSettingsFolderKey;
                    // For a group that is switched off, the saved application settings prefill the
                    // tab, and the stored S3 credentials are pushed into Interop's shared static
                    // fields. Each later switched-off AWS group overwrites them.
                    Interop.S3AccessKey = Settings.Default.FolderSettingsAccessKey;
                    Interop.S3SecretKey = Settings.Default.FolderSettingsSecretKey;
                    Interop.S3Region = Settings.Default.FolderSettingsRegion;
                }
            }

            //AWS File
            if (MAWSFileSettings != null)
            {
                if (MAWSFileSettings.Enabled)
                {
                    checkBoxAWSFileOn.Checked = MAWSFileSettings.Enabled;
                    textBoxAWSFileBrowse.Text = MAWSFileSettings.FileKey;
                    numericUpdateAWSFileMins.Value = MAWSFileSettings.UpdateMins;
                    if (MAWSFileSettings.Enabled)
                    {
                        tabControlDesignServerSettings.SelectedTab = tabPageAWSDesign;
                    }
                }
                else
                {
                    numericUpdateAWSFileMins.Value = Settings.Default.MAWSFileSettingsUpdateMins;
                    textBoxAWSFileBrowse.Text = Settings.Default.MAWSFileSettingsFileKey;
                    Interop.S3AccessKey = Settings.Default.MAWSFileSettingsAccessKey;
                    Interop.S3SecretKey = Settings.Default.MAWSFileSettingsSecretKey;
                    Interop.S3Region = Settings.Default.MAWSFileSettingsRegion;
                }
            }

            // private server
            if (MWebPrivateDesignSettings != null)
            {
                if (MWebPrivateDesignSettings.Enabled)
                {
                    checkBoxPrivateDesign.Checked = MWebPrivateDesignSettings.Enabled;
                    textBoxPrivateURL.Text = MWebPrivateDesignSettings.URL;
                    textBoxPrivateFileName.Text = MWebPrivateDesignSettings.FileName;
                    numericUpdatePrivateMins.Value = MWebPrivateDesignSettings.UpdateMins;
                    numericPrivatePort.Value = MWebPrivateDesignSettings.Port;
                    checkBoxSpecifyPortNumber.Checked = MWebPrivateDesignSettings.SpecifyPortNumber;
                    // The port panel is shown only when the stored setting asks for a port; the
                    // CheckedChanged handler on that checkbox would also show it.
                    if (checkBoxSpecifyPortNumber.Checked)
                    {
                        panelPortNumber.Visible = true;
                    }
                    if (MWebPrivateDesignSettings.Enabled)
                    {
                        tabControlDesignServerSettings.SelectedTab = tabPagePrivateServer;
                    }
                }
                else
                {
                    numericUpdatePrivateMins.Value = Settings.Default.MWebPrivateDesignSettingsUpdateMins;
                    checkBoxSpecifyPortNumber.Checked = Settings.Default.MWebPrivateDesignSettingsSpecifyPortNumber;
                    textBoxPrivateFileName.Text = Settings.Default.MWebPrivateDesignSettingsFileName;
                    numericPrivatePort.Value = Settings.Default.MWebPrivateDesignSettingsPort;
                    textBoxPrivateURL.Text = Settings.Default.MWebPrivateDesignSettingsURL;
                }
            }

            // AWS Calendar
            if (MAWSCalendarSettings != null)
            {
                if (MAWSCalendarSettings.Enabled)
                {
                    checkBoxAWSCalendar.Checked = MAWSCalendarSettings.Enabled;
                    textBoxAWSCalendarFileName.Text = MAWSCalendarSettings.FileKey;
                    numericUpdateAWSCloudFileMins.Value = MAWSCalendarSettings.UpdateMins;
                    if (MAWSCalendarSettings.Enabled)
                    {
                        tabControlDesignServerSettings.SelectedTab = tabPageAWSCalendar;
                    }
                }
                else
                {
                    numericUpdateAWSCloudFileMins.Value = Settings.Default.MAWSCalendarSettingsUpdateMins;
                    textBoxAWSCalendarFileName.Text = Settings.Default.MAWSCalendarSettingsFileKey;
                    Interop.S3AccessKey = Settings.Default.MAWSCalendarSettingsAccessKey;
                    Interop.S3SecretKey = Settings.Default.MAWSCalendarSettingsSecretKey;
                    Interop.S3Region = Settings.Default.MAWSCalendarSettingsRegion;
                }
            }
            // Share values include the image play time, transition time and type, which sit in a
            // panel that starts hidden; they are still loaded and later written.
            if (MShareFolderSettings != null)
            {
                if (MShareFolderSettings.Enabled)
                {
                    checkBoxShareFolderOn.Checked = MShareFolderSettings.Enabled;
                    textBoxSharedServerNameIP.Text = MShareFolderSettings.ServerNameIp;
                    textBoxNameOfShare.Text = MShareFolderSettings.ShareName;
                    textBoxMediaFolder.Text = MShareFolderSettings.MediaFolderName;
                    textBoxShareUser.Text = MShareFolderSettings.UserName;
                    textBoxSharePassword.Text = MShareFolderSettings.UserPassword;
                    numericUpdateShareMins.Value = MShareFolderSettings.UpdateMins;
                    numericShareImageTime.Value = MShareFolderSettings.ImagePlayTime;
                    numericUpShareTransitionTime.Value = MShareFolderSettings.ImageTransitionTime;
                    comboBoxShareTransitionType.Text = MShareFolderSettings.ImageTransitionType;
                    if (MShareFolderSettings.Enabled)
                    {
                        tabControlDesignServerSettings.SelectedTab = tabPageFolderShare;
                    }
                }
                else
                {
                    numericUpdateShareMins.Value = Settings.Default.MShareFolderSettingsUpdateMins;
                    textBoxNameOfShare.Text = Settings.Default.MShareFolderSettingsShareName;
                    textBoxMediaFolder.Text = Settings.Default.MShareFolderSettingsMediaFolderName;
                    textBoxShareUser.Text = Settings.Default.MShareFolderSettingsUserName;
                    textBoxSharePassword.Text = Settings.Default.MShareFolderSettingsUserPassword;
                    textBoxSharedServerNameIP.Text = Settings.Default.MShareFolderSettingsServerNameIp;
                    numericShareImageTime.Value = Settings.Default.MShareFolderSettingsImagePlayTime;
                    numericUpShareTransitionTime.Value = Settings.Default.MShareFolderSettingsImageTransitionTime;
                    comboBoxShareTransitionType.Text = Settings.Default.MShareFolderSettingsImageTransitionType;
                }
            }
        }
        /// <summary>
        /// base.OnClosing runs first and may set Cancel, but the assignment after it replaces that
        /// value with the flag.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            // The flag is consumed: it is reset right after being read, so at most one close
            // request is blocked per setting.
            e.Cancel = m_preventClose;
            m_preventClose = false;
        }
        /// <summary>
        /// Writes only the group whose tab is selected and whose checkbox is ticked; if neither
        /// condition matches, the click does nothing. A group that fails validation returns before
        /// any settings are saved or any controls are disabled.
        /// </summary>
        private void buttonWriteOnClick(object sender, EventArgs eventArgs)
        {
            m_totalProcessed = 0;
            failedScreens = new List<string>();
            // A fresh WebPrivateSettings replaces the loaded one on every click;
            // writeCompletedCallback copies this object to each screen whatever group was written.
            MWebPrivateDesignSettings = new WebPrivateSettings();
            // The list is rebuilt from the current grid selection, so it can differ from the one
            // used at load time.
            m_displayDescriptorList.Clear();
            foreach (DataGridViewRow row in MDataGridViewDisplays.SelectedRows)
            {
                DisplayDescriptor dd = (DisplayDescriptor)row.Tag;
                if (dd.Availability)
                {
                    m_displayDescriptorList.Add(dd);
                }
            }
            if (m_displayDescriptorList.Count <= 0)
            {
                ThemedMessageBox.Show(m_parent, "No available screens to apply settings.", "Error-no screens!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (tabControlDesignServerSettings.SelectedTab == tabPageAWSCalendar && checkBoxAWSCalendar.Checked)
            {
                // An empty key returns silently with no message. The key boxes are read-only, so
                // they get a value only from the stored settings or the browse button.
                if (string.IsNullOrEmpty(textBoxAWSCalendarFileName.Text))
                {
                    return;
                }
                MAWSCalendarSettings.Enabled = checkBoxAWSCalendar.Checked;
                MAWSCalendarSettings.UpdateMins = (int)numericUpdateAWSCloudFileMins.Value;
                MAWSCalendarSettings.FileKey = textBoxAWSCalendarFileName.Text;

                // InitialiseAWSConfig is called before the S3 fields are read, so the credentials
                // copied into the settings object and the saved settings come from Interop after
                // that call.
                Interop.InitialiseAWSConfig();
                MAWSCalendarSettings.AccessKey = Interop.S3AccessKey;
                MAWSCalendarSettings.SecretKey = Interop.S3SecretKey;
                MAWSCalendarSettings.Region = Interop.S3Region;
                Settings.Default.MAWSCalendarSettingsUpdateMins = (int)numericUpdateAWSCloudFileMins.Value;
                Settings.Default.MAWSCalendarSettingsFileKey = textBoxAWSCalendarFileName.Text;
                Settings.Default.MAWSCalendarSettingsAccessKey = Interop.S3AccessKey;
                Settings.Default.MAWSCalendarSettingsSecretKey = Interop.S3SecretKey;
                Settings.Default.MAWSCalendarSettingsRegion = Interop.S3Region;
                // Settings are saved before any screen is contacted, so the values persist even if
                // every write then fails.
                Settings.Default.Save();
                // Disabling the UI before the loop stops a second Write from starting while
                // callbacks are still pending.
                setUIEnabled(false);
                foreach (DisplayDescriptor dsc in m_displayDescriptorList)
                {
                    // The foreach variable is scoped to each iteration (C# 5 and later), so each
                    // callback captures its own dsc and reports that screen's Address.
                    screenConfigurationService.WriteAWSCalendarSettings(dsc.Address, MAWSCalendarSettings, (success) =>
                    {
                        // BeginInvoke queues writeCompletedCallback on the UI thread, where it may
                        // touch controls; it does not block the service's calling thread.
                        BeginInvoke(new MethodInvoker(() =>
                        {
                            writeCompletedCallback(success, dsc.Address);
                        }));
                    });
                }
            }
            else if (tabControlDesignServerSettings.SelectedTab == tabPageAWSFolder && checkBoxAWSFolderOn.Checked)
            {
                if (string.IsNullOrEmpty(textBoxAWSFolderBrowse.Text))
                {
                    return;
                }
                MAWSFolderSettings.Enabled = checkBoxAWSFolderOn.Checked;
                MAWSFolderSettings.UpdateMins = (int)numericUpdateAWSFolderMins.Value;
                MAWSFolderSettings.FolderKey = textBoxAWSFolderBrowse.Text;

                Interop.InitialiseAWSConfig();
                MAWSFolderSettings.AccessKey = Interop.S3AccessKey;
                MAWSFolderSettings.SecretKey = Interop.S3SecretKey;
                MAWSFolderSettings.Region = Interop.S3Region;
                Settings.Default.FolderSettingsUpdateMins = (int)numericUpdateAWSFolderMins.Value;
                Settings.Default.FolderSettingsFolderKey = textBoxAWSFolderBrowse.Text;
                Settings.Default.FolderSettingsAccessKey = Interop.S3AccessKey;
                Settings.Default.FolderSettingsSecretKey = Interop.S3SecretKey;
                Settings.Default.FolderSettingsRegion = Interop.S3Region;
                Settings.Default.Save();
                setUIEnabled(false);
                foreach (DisplayDescriptor dsc in m_displayDescriptorList)
                {
                    screenConfigurationService.WriteAWSFolderSettings(dsc.Address, MAWSFolderSettings, (success) =>
                    {
                        BeginInvoke(new MethodInvoker(() =>
                        {
                            writeCompletedCallback(success, dsc.Address);
                        }));
                    });
                }
            }
            else if (tabControlDesignServerSettings.SelectedTab == tabPageAWSDesign && checkBoxAWSFileOn.Checked)
            {
                if (string.IsNullOrEmpty(textBoxAWSFileBrowse.Text))
                {
                    return;
                }
                MAWSFileSettings.Enabled = checkBoxAWSFileOn.Checked;
                MAWSFileSettings.UpdateMins = (int)numericUpdateAWSFileMins.Value;
                MAWSFileSettings.FileKey = textBoxAWSFileBrowse.Text;

                Interop.InitialiseAWSConfig();
                MAWSFileSettings.AccessKey = Interop.S3AccessKey;
                MAWSFileSettings.SecretKey = Interop.S3SecretKey;
                MAWSFileSettings.Region = Interop.S3Region;
                Settings.Default.MAWSFileSettingsUpdateMins = (int)numericUpdateAWSFileMins.Value;
                Settings.Default.MAWSFileSettingsFileKey = textBoxAWSFileBrowse.Text;
                Settings.Default.MAWSFileSettingsAccessKey = Interop.S3AccessKey;
                Settings.Default.MAWSFileSettingsSecretKey = Interop.S3SecretKey;
                Settings.Default.MAWSFileSettingsRegion = Interop.S3Region;
                Settings.Default.Save();
                setUIEnabled(false);
                foreach (DisplayDescriptor dsc in m_displayDescriptorList)
                {
                    screenConfigurationService.WriteAWSFileSettings(dsc.Address, MAWSFileSettings, (success) =>
                    {
                        BeginInvoke(new MethodInvoker(() =>
                        {
                            writeCompletedCallback(success, dsc.Address);
                        }));
                    });
                }
            }
            else if (tabControlDesignServerSettings.SelectedTab == tabPagePrivateServer && checkBoxPrivateDesign.Checked)
            {
                // Validation shows its own error dialog, so the early return needs no further
                // message.
                if (!IsOkPrivateSeverToUse())
                {
                    return;
                }
                // The settings object is filled from the controls before the check below; the
                // check re-runs the same validation, which passed just above.
                MWebPrivateDesignSettings.Enabled = checkBoxPrivateDesign.Checked;
                MWebPrivateDesignSettings.UpdateMins = (int)numericUpdatePrivateMins.Value;
                MWebPrivateDesignSettings.SpecifyPortNumber = checkBoxSpecifyPortNumber.Checked;
                MWebPrivateDesignSettings.FileName = textBoxPrivateFileName.Text;
                MWebPrivateDesignSettings.Port = (int)numericPrivatePort.Value;
                MWebPrivateDesignSettings.URL = textBoxPrivateURL.Text;
                if (IsOkPrivateSeverToUse())
                {
                    Settings.Default.MWebPrivateDesignSettingsUpdateMins = (int)numericUpdatePrivateMins.Value;
                    Settings.Default.MWebPrivateDesignSettingsSpecifyPortNumber = checkBoxSpecifyPortNumber.Checked;
                    Settings.Default.MWebPrivateDesignSettingsFileName = textBoxPrivateFileName.Text;
                    Settings.Default.MWebPrivateDesignSettingsPort = (int)numericPrivatePort.Value;
                    Settings.Default.MWebPrivateDesignSettingsURL = textBoxPrivateURL.Text;
                    Settings.Default.Save();
                    setUIEnabled(false);
                    foreach (DisplayDescriptor dsc in m_displayDescriptorList)
                    {
                        screenConfigurationService.WriteWebLocalSettings(dsc.Address, MWebPrivateDesignSettings, (success) =>
                        {
                            BeginInvoke(new MethodInvoker(() =>
                            {
                                writeCompletedCallback(success, dsc.Address);
                            }));
                        });
                    }
                }
            }
            else if (tabControlDesignServerSettings.SelectedTab == tabPageFolderShare && checkBoxShareFolderOn.Checked)
            {
                // All five share text fields must be non-empty before anything is saved or sent.
                if (!IsOkShareFolderToUse())
                {
                    return;
                }
                MShareFolderSettings.Enabled = checkBoxShareFolderOn.Checked; // shared folder settings
                MShareFolderSettings.UpdateMins = (int)numericUpdateShareMins.Value;
                MShareFolderSettings.ShareName = textBoxNameOfShare.Text;
                MShareFolderSettings.MediaFolderName = textBoxMediaFolder.Text;
                MShareFolderSettings.UserName = textBoxShareUser.Text;
                MShareFolderSettings.UserPassword = textBoxSharePassword.Text;
                MShareFolderSettings.ServerNameIp = textBoxSharedServerNameIP.Text;
                // The image play time, transition time and type come from the hidden image panel,
                // so they carry whatever values were loaded or left at their initial values.
                MShareFolderSettings.ImagePlayTime = (int)numericShareImageTime.Value;
                MShareFolderSettings.ImageTransitionTime = (int)numericUpShareTransitionTime.Value;
                MShareFolderSettings.ImageTransitionType = comboBoxShareTransitionType.Text;
                Settings.Default.MShareFolderSettingsUpdateMins = (int)numericUpdateShareMins.Value;
                Settings.Default.MShareFolderSettingsShareName = textBoxNameOfShare.Text;
                Settings.Default.MShareFolderSettingsMediaFolderName = textBoxMediaFolder.Text;
                Settings.Default.MShareFolderSettingsUserName = textBoxShareUser.Text;
                Settings.Default.MShareFolderSettingsUserPassword = textBoxSharePassword.Text;
                Settings.Default.MShareFolderSettingsServerNameIp = textBoxSharedServerNameIP.Text;
                Settings.Default.MShareFolderSettingsImagePlayTime = (int)numericShareImageTime.Value;
                Settings.Default.MShareFolderSettingsImageTransitionTime = (int)numericUpShareTransitionTime.Value;
                Settings.Default.MShareFolderSettingsImageTransitionType = comboBoxShareTransitionType.Text;
                Settings.Default.Save();
                setUIEnabled(false);
                foreach (DisplayDescriptor dsc in m_displayDescriptorList)
                {
                    screenConfigurationService.WriteShareFolderSettings(dsc.Address, MShareFolderSettings, (success) =>
                    {
                        BeginInvoke(new MethodInvoker(() =>
                        {
                            writeCompletedCallback(success, dsc.Address);
                        }));
                    });
                }
            }
        }

        /// <summary>
        /// Runs once per screen on the UI thread. It counts the callback, records failures, and
        /// shows a summary after the callback whose count reaches the number of screens.
        /// </summary>
        private void writeCompletedCallback(bool success, IPAddress ipAddress)
        {
            // The lock is on the static object shared by all instances of this dialog.
            lock (m_obj)
            {
                m_totalProcessed++;
                // The lookup uses the same IPAddress instance that the lambda captured from
                // dsc.Address, so the reference match in getDescriptorByIp finds it.
                DisplayDescriptor dd = getDescriptorByIp(ipAddress);
                if (!success)
                {
                    failedScreens.Add(ipAddress.ToString());
                }
                else if (dd != null)
                {
                    // On success, all five settings references, not only the group just written,
                    // are assigned to the screen's descriptor.
                    dd.MWebPrivateSettings = MWebPrivateDesignSettings;
                    dd.MAWSCalendarSettings = MAWSCalendarSettings;
                    dd.MShareFolderSettings = MShareFolderSettings;
                    dd.MAWSFileSettings = MAWSFileSettings;
                    dd.MAWSFolderSettings = MAWSFolderSettings;
                }
                // Example: with three screens and one failure, the third callback makes the count
                // 3 of 3, re-enables the controls, and shows the error listing the one failed
                // address; DialogResult stays unset, so the form stays open.
                if (m_totalProcessed == m_displayDescriptorList.Count)
                {
                    setUIEnabled(true);
                    if (failedScreens.Count == 0)
                    {
                        ThemedMessageBox.Show(m_parent, "Write completed...\n\n settings applied to selected screens successefully.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Setting DialogResult closes the form when it is shown modally, and the
                        // caller then sees OK.
                        DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        showError("Write coompleted with errors!\n\nFailed: " + string.Join(",", failedScreens));
                    }
                }
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            m_preventClose = false;
        }

        private void showError(string error)
        {
            ThemedMessageBox.Show(m_parent, error, Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        /// <summary>
        /// Only direct children of each tab page and the two buttons are changed. Re-enabling turns
        /// on every page's controls, including those that enableTabPage had disabled.
        /// </summary>
        private void setUIEnabled(bool enabled)
        {
            foreach (TabPage tabPage in tabControlDesignServerSettings.TabPages)
            {
                foreach (Control c in tabPage.Controls)
                {
                    c.Enabled = enabled;
                }
            }
            buttonWrite.Enabled = buttonClose.Enabled = enabled;
        }

        /// <summary>
        /// Linear search that returns the first match, or null; == on IPAddress compares
        /// references, not address values.
        /// </summary>
        private DisplayDescriptor getDescriptorByIp(IPAddress address)
        {
            foreach (DisplayDescriptor dd in m_displayDescriptorList)
            {
                if (dd.Address == address)
                {
                    return dd;
                }
            }
            return null;
        }

        private void checkBoxspecifyPortNumber_CheckedChanged(object sender, EventArgs e)
        {
            panelPortNumber.Visible = checkBoxSpecifyPortNumber.Checked;
        }

        /// <summary>
        /// '\0' turns masking off and '*' turns it on; a mask character other than '*' is treated
        /// as "off" and the next click sets it to '*'.
        /// </summary>
        private void buttonShow_Click(object sender, EventArgs e)
        {
            if (textBoxSharePassword.PasswordChar == '*')
            {
                textBoxSharePassword.PasswordChar = '\0';
            }
            else
            {
                textBoxSharePassword.PasswordChar = '*';
            }
        }

        /// <summary>
        /// Shared CheckedChanged handler for the five enable checkboxes. It ignores the sender's
        /// new state: the sender's page is always switched on and every other page switched off.
        /// </summary>
        private void handleCheckChanged(object sender, EventArgs e)
        {
            // just enable one  and disable the rest-make the other disabled and uncheck all of the checkboxes 
            if (!m_handleEvent)
            {
                return;
            }
            // The match works because each enable checkbox sits directly on its tab page, so its
            // Parent is the TabPage itself.
            Control checkBox = (Control)sender;
            foreach (TabPage tabPage in tabControlDesignServerSettings.TabPages)
            {
                if (checkBox.Parent == tabPage)
                {
                    enableTabPage(tabPage, true);
                }
                else
                {
                    enableTabPage(tabPage, false);
                }
            }
        }

        /// <summary>
        /// Every CheckBox placed directly on the page gets Checked set to enable, which includes
        /// the port-number box on the private page; every other direct child gets Enabled set to
        /// enable.
        /// </summary>
        private void enableTabPage(Control tabPage, bool enable)
        {
            m_handleEvent = false;// stop an re-entrency problem
            foreach (Control c in tabPage.Controls)
            {
                CheckBox cb = c as CheckBox;
                if (cb != null)
                {
                    // The gate is set to enable around the Checked assignment, so turning a page
                    // on can raise the handler again, while turning other pages off stays silent.
                    m_handleEvent = enable;// stop an re-entrency problem
                    // Checkboxes stay enabled even on pages that are switched off, so the user can
                    // still tick another group to switch to it.
                    cb.Enabled = true;
                    cb.Checked = enable;
                    m_handleEvent = false;// stop an re-entrency problem
                }
                else
                {
                    c.Enabled = enable;
                }
            }
            m_handleEvent = true;// stop an re-entrency problem
        }

        /// <summary>
        /// The dialog result is not checked, so a key left in SelectedAWSFileKey is used even if
        /// the browser was closed without confirming.
        /// </summary>
        private void buttonCalendarFile_Click(object sender, EventArgs e)
        {
            string fileType = ".dcal";
            FormAWSBrowser fBrowser = new FormAWSBrowser(FormAWSBrowser.SelectAction.calendarSelectToSetup);
            fBrowser.ShowDialog();
            // The extension test is a substring match anywhere in the key; a key containing
            // ".dcal" in the middle also passes.
            if (!string.IsNullOrEmpty(fBrowser.SelectedAWSFileKey))
            {
                // check if file is calendar
                if (fBrowser.SelectedAWSFileKey.Contains(fileType) == false)
                {
                    ThemedMessageBox.Show(this,"Please select a calendar file \"*" + fileType + "\", and try again!", "Wrong file type selected!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // The key goes both into the live settings object and into the read-only box that
                // Write validates.
                MAWSCalendarSettings.FileKey = fBrowser.SelectedAWSFileKey;
                textBoxAWSCalendarFileName.Text = fBrowser.SelectedAWSFileKey;
            }
        }

        private void buttonAWSFolderBrowse_Click(object sender, EventArgs e)
        {
            FormAWSBrowser fBrowser = new FormAWSBrowser(FormAWSBrowser.SelectAction.folderSelectAsSource);
            // Here the key is used only when the browser returns OK and the folder key is
            // non-empty.
            if (DialogResult.OK == fBrowser.ShowDialog() && !string.IsNullOrEmpty(fBrowser.SelectedAWSFolderKey))
            {
                MAWSFolderSettings.FolderKey = fBrowser.SelectedAWSFolderKey;
                textBoxAWSFolderBrowse.Text = fBrowser.SelectedAWSFolderKey;
            }
        }

        private void buttonAWSDesignBrowse_Click(object sender, EventArgs e)
        {
            // Opens the browser in the same mode as the calendar picker, but with no extension
            // check.
            FormAWSBrowser fBrowser = new FormAWSBrowser(FormAWSBrowser.SelectAction.calendarSelectToSetup);
            fBrowser.ShowDialog();
            if (!string.IsNullOrEmpty(fBrowser.SelectedAWSFileKey))
            {
                MAWSFileSettings.FileKey = fBrowser.SelectedAWSFileKey;
                textBoxAWSFileBrowse.Text = fBrowser.SelectedAWSFileKey;
            }
        }

        private void buttonPrivateServerFile_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog {
                Multiselect = false,
                InitialDirectory = Interop.DirectoryForExports(), AutoUpgradeEnabled = true, CheckFileExists = true,
                Filter = CONST.ZipFileFilter,
                DereferenceLinks = true
            })
            {
                if (DialogResult.OK == openFileDialog.ShowDialog())
                {
                    // Only the file name is kept; the directory part chosen in the dialog is
                    // discarded.
                    textBoxPrivateFileName.Text = System.IO.Path.GetFileName(openFileDialog.FileName);
                }
            }
        }

        /// <summary>
        /// Collects every problem into one message rather than stopping at the first, and shows it
        /// once.
        /// </summary>
        private bool IsOkPrivateSeverToUse()
        {
            string error = "";
            if (string.IsNullOrEmpty(textBoxPrivateURL.Text))
            {
                error += "URL is invalid. \n";
            }
            if (string.IsNullOrEmpty(textBoxPrivateFileName.Text))
            {
                error += "No File selected.\n";
            }
            // The port is checked only when a port is to be specified. The box allows 0..10000, so
            // the accepted range is 1000..10000.
            if (checkBoxSpecifyPortNumber.Checked && numericPrivatePort.Value < 1000)
            {
                error += "Port Number should be higher than 1000\n";
            }
            if (textBoxPrivateURL.Text.Contains("http://") == false)
            {
                error += "Base URL is invalid.\n";
            }
            if (error.Length > 0)
            {
                showError(error + "\nPlease fix and try again.");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Each field only has to be non-empty; no format is checked, so any non-empty server text
        /// is accepted.
        /// </summary>
        private bool IsOkShareFolderToUse()
        {
            string error = "";
            if (string.IsNullOrEmpty(textBoxSharedServerNameIP.Text))
            {
                error += "Server Name/IP is invalid.\n";
            }
            if (string.IsNullOrEmpty(textBoxNameOfShare.Text))
            {
                error += "Share Name is invalid. \n";
            }
            if (string.IsNullOrEmpty(textBoxMediaFolder.Text))
            {
                error += "Media Folder Name is invalid. \n";
            }
            if (string.IsNullOrEmpty(textBoxShareUser.Text))
            {
                error += "User Name is invalid. \n";
            }
            if (string.IsNullOrEmpty(textBoxSharePassword.Text))
            {
                error += "User Password is invalid. \n";
            }
            if (error.Length > 0)
            {
                showError(error + "\nPlease fix and try again.");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Disposes the container that owns the image lists and the tooltip, then lets the base
        /// form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the five tab pages and their controls and sets their ranges and initial values.
        /// It wires Load to ScreenInfo_Load, Write to buttonWriteOnClick, and the five enable
        /// checkboxes to handleCheckChanged. The Close button has DialogResult Cancel, so it closes
        /// a modal form without any handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAPISettings));
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.buttonWrite = new System.Windows.Forms.Button();
            this.imageRevisions = new System.Windows.Forms.ImageList(this.components);
            this.buttonClose = new System.Windows.Forms.Button();
            this.tabControlDesignServerSettings = new System.Windows.Forms.TabControl();
            this.tabPagePrivateServer = new System.Windows.Forms.TabPage();
            this.panelPortNumber = new System.Windows.Forms.Panel();
            this.numericPrivatePort = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.checkBoxSpecifyPortNumber = new System.Windows.Forms.CheckBox();
            this.numericUpdatePrivateMins = new System.Windows.Forms.NumericUpDown();
            this.checkBoxPrivateDesign = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxPrivateFileName = new System.Windows.Forms.TextBox();
            this.textBoxPrivateURL = new System.Windows.Forms.TextBox();
            this.buttonPriverServerFile = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPageFolderShare = new System.Windows.Forms.TabPage();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxMediaFolder = new System.Windows.Forms.TextBox();
            this.panelShareImage = new System.Windows.Forms.Panel();
            this.comboBoxShareTransitionType = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.numericUpShareTransitionTime = new System.Windows.Forms.NumericUpDown();
            this.numericShareImageTime = new System.Windows.Forms.NumericUpDown();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.numericUpdateShareMins = new System.Windows.Forms.NumericUpDown();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.checkBoxShareFolderOn = new System.Windows.Forms.CheckBox();
            this.textBoxSharePassword = new System.Windows.Forms.TextBox();
            this.textBoxSharedServerNameIP = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.textBoxNameOfShare = new System.Windows.Forms.TextBox();
            this.textBoxShareUser = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.buttonShow = new System.Windows.Forms.Button();
            this.tabPageAWSCalendar = new System.Windows.Forms.TabPage();
            this.numericUpdateAWSCloudFileMins = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.checkBoxAWSCalendar = new System.Windows.Forms.CheckBox();
            this.buttonBrowseCloudFile = new System.Windows.Forms.Button();
            this.textBoxAWSCalendarFileName = new System.Windows.Forms.TextBox();
            this.tabPageAWSDesign = new System.Windows.Forms.TabPage();
            this.numericUpdateAWSFileMins = new System.Windows.Forms.NumericUpDown();
            this.label26 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.checkBoxAWSFileOn = new System.Windows.Forms.CheckBox();
            this.buttonAWSFileBrowse = new System.Windows.Forms.Button();
            this.textBoxAWSFileBrowse = new System.Windows.Forms.TextBox();
            this.tabPageAWSFolder = new System.Windows.Forms.TabPage();
            this.panelAWSFolderImage = new System.Windows.Forms.Panel();
            this.comboBoxAWSFolderTransitionType = new System.Windows.Forms.ComboBox();
            this.label32 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.numericCloudAWSTransitionTime = new System.Windows.Forms.NumericUpDown();
            this.label34 = new System.Windows.Forms.Label();
            this.numericAWSFolderImageTime = new System.Windows.Forms.NumericUpDown();
            this.buttonAWSFolderBrowse = new System.Windows.Forms.Button();
            this.textBoxAWSFolderBrowse = new System.Windows.Forms.TextBox();
            this.numericUpdateAWSFolderMins = new System.Windows.Forms.NumericUpDown();
            this.label38 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.checkBoxAWSFolderOn = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tabControlDesignServerSettings.SuspendLayout();
            this.tabPagePrivateServer.SuspendLayout();
            this.panelPortNumber.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericPrivatePort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpdatePrivateMins)).BeginInit();
            this.tabPageFolderShare.SuspendLayout();
            this.panelShareImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpShareTransitionTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericShareImageTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpdateShareMins)).BeginInit();
            this.tabPageAWSCalendar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpdateAWSCloudFileMins)).BeginInit();
            this.tabPageAWSDesign.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpdateAWSFileMins)).BeginInit();
            this.tabPageAWSFolder.SuspendLayout();
            this.panelAWSFolderImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericCloudAWSTransitionTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericAWSFolderImageTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpdateAWSFolderMins)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "16x16.png");
            this.imageList.Images.SetKeyName(1, "16Cancel.png");
            this.imageList.Images.SetKeyName(2, "16OKDark.png");
            this.imageList.Images.SetKeyName(3, "aws16.png");
            this.imageList.Images.SetKeyName(4, "yeti16.png");
            this.imageList.Images.SetKeyName(5, "share16.png");
            this.imageList.Images.SetKeyName(6, "cloud16.png");
            this.imageList.Images.SetKeyName(7, "private16.png");
            // 
            // buttonWrite
            // 
            this.buttonWrite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonWrite.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.buttonWrite.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonWrite.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.buttonWrite.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonWrite.ImageKey = "16OKDark.png";
            this.buttonWrite.ImageList = this.imageList;
            this.buttonWrite.Location = new System.Drawing.Point(174, 8);
            this.buttonWrite.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.buttonWrite.Name = "buttonWrite";
            this.buttonWrite.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.buttonWrite.Size = new System.Drawing.Size(94, 25);
            this.buttonWrite.TabIndex = 99;
            this.buttonWrite.Text = "  Write";
            this.buttonWrite.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonWrite.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonWrite.UseVisualStyleBackColor = false;
            this.buttonWrite.Click += new System.EventHandler(this.buttonWriteOnClick);
            // 
            // imageRevisions
            // 
            this.imageRevisions.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageRevisions.ImageStream")));
            this.imageRevisions.TransparentColor = System.Drawing.Color.Transparent;
            this.imageRevisions.Images.SetKeyName(0, "1DLOGO25off.png");
            this.imageRevisions.Images.SetKeyName(1, "1DLOGO25on.png");
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonClose.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.buttonClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonClose.ImageKey = "16Cancel.png";
            this.buttonClose.ImageList = this.imageList;
            this.buttonClose.Location = new System.Drawing.Point(325, 8);
            this.buttonClose.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.buttonClose.Size = new System.Drawing.Size(94, 25);
            this.buttonClose.TabIndex = 110;
            this.buttonClose.Text = " Close";
            this.buttonClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonClose.UseVisualStyleBackColor = false;
            // 
            // tabControlDesignServerSettings
            // 
            this.tabControlDesignServerSettings.Controls.Add(this.tabPagePrivateServer);
            this.tabControlDesignServerSettings.Controls.Add(this.tabPageFolderShare);
            this.tabControlDesignServerSettings.Controls.Add(this.tabPageAWSCalendar);
            this.tabControlDesignServerSettings.Controls.Add(this.tabPageAWSDesign);
            this.tabControlDesignServerSettings.Controls.Add(this.tabPageAWSFolder);
            this.tabControlDesignServerSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControlDesignServerSettings.HotTrack = true;
            this.tabControlDesignServerSettings.ImageList = this.imageList;
            this.tabControlDesignServerSettings.Location = new System.Drawing.Point(1, 1);
            this.tabControlDesignServerSettings.Name = "tabControlDesignServerSettings";
            this.tabControlDesignServerSettings.SelectedIndex = 0;
            this.tabControlDesignServerSettings.Size = new System.Drawing.Size(577, 185);
            this.tabControlDesignServerSettings.TabIndex = 113;
            // 
            // tabPagePrivateServer
            // 
            this.tabPagePrivateServer.BackColor = System.Drawing.SystemColors.Control;
            this.tabPagePrivateServer.Controls.Add(this.panelPortNumber);
            this.tabPagePrivateServer.Controls.Add(this.checkBoxSpecifyPortNumber);
            this.tabPagePrivateServer.Controls.Add(this.numericUpdatePrivateMins);
            this.tabPagePrivateServer.Controls.Add(this.checkBoxPrivateDesign);
            this.tabPagePrivateServer.Controls.Add(this.label3);
            this.tabPagePrivateServer.Controls.Add(this.label7);
            this.tabPagePrivateServer.Controls.Add(this.textBoxPrivateFileName);
            this.tabPagePrivateServer.Controls.Add(this.textBoxPrivateURL);
            this.tabPagePrivateServer.Controls.Add(this.buttonPriverServerFile);
            this.tabPagePrivateServer.Controls.Add(this.label1);
            this.tabPagePrivateServer.ImageKey = "private16.png";
            this.tabPagePrivateServer.Location = new System.Drawing.Point(4, 23);
            this.tabPagePrivateServer.Name = "tabPagePrivateServer";
            this.tabPagePrivateServer.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePrivateServer.Size = new System.Drawing.Size(569, 158);
            this.tabPagePrivateServer.TabIndex = 0;
            this.tabPagePrivateServer.Text = "Design.Private";
            // 
            // panelPortNumber
            // 
            this.panelPortNumber.Controls.Add(this.numericPrivatePort);
            this.panelPortNumber.Controls.Add(this.label2);
            this.panelPortNumber.Location = new System.Drawing.Point(358, 104);
            this.panelPortNumber.Name = "panelPortNumber";
            this.panelPortNumber.Size = new System.Drawing.Size(169, 25);
            this.panelPortNumber.TabIndex = 216;
            this.panelPortNumber.Visible = false;
            // 
            // numericPrivatePort
            // 
            this.numericPrivatePort.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.numericPrivatePort.Location = new System.Drawing.Point(106, 5);
            this.numericPrivatePort.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericPrivatePort.Name = "numericPrivatePort";
            this.numericPrivatePort.Size = new System.Drawing.Size(60, 16);
            this.numericPrivatePort.TabIndex = 214;
            this.numericPrivatePort.Value = new decimal(new int[] {
            9292,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label2.Location = new System.Drawing.Point(17, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 13);
            this.label2.TabIndex = 213;
            this.label2.Text = "Port Number";
            // 
            // checkBoxSpecifyPortNumber
            // 
            this.checkBoxSpecifyPortNumber.AutoSize = true;
            this.checkBoxSpecifyPortNumber.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxSpecifyPortNumber.ForeColor = System.Drawing.SystemColors.WindowText;
            this.checkBoxSpecifyPortNumber.Location = new System.Drawing.Point(358, 66);
            this.checkBoxSpecifyPortNumber.Name = "checkBoxSpecifyPortNumber";
            this.checkBoxSpecifyPortNumber.Size = new System.Drawing.Size(120, 17);
            this.checkBoxSpecifyPortNumber.TabIndex = 215;
            this.checkBoxSpecifyPortNumber.Text = "Specify Port Number";
            this.checkBoxSpecifyPortNumber.UseVisualStyleBackColor = true;
            this.checkBoxSpecifyPortNumber.CheckedChanged += new System.EventHandler(this.checkBoxspecifyPortNumber_CheckedChanged);
            // 
            // numericUpdatePrivateMins
            // 
            this.numericUpdatePrivateMins.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.numericUpdatePrivateMins.Location = new System.Drawing.Point(474, 15);
            this.numericUpdatePrivateMins.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpdatePrivateMins.Name = "numericUpdatePrivateMins";
            this.numericUpdatePrivateMins.Size = new System.Drawing.Size(53, 16);
            this.numericUpdatePrivateMins.TabIndex = 212;
            this.numericUpdatePrivateMins.Value = new decimal(new int[] {
            12,
            0,
            0,
            0});
            // 
            // checkBoxPrivateDesign
            // 
            this.checkBoxPrivateDesign.AutoSize = true;
            this.checkBoxPrivateDesign.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxPrivateDesign.ForeColor = System.Drawing.Color.Blue;
            this.checkBoxPrivateDesign.Location = new System.Drawing.Point(27, 15);
            this.checkBoxPrivateDesign.Name = "checkBoxPrivateDesign";
            this.checkBoxPrivateDesign.Size = new System.Drawing.Size(116, 17);
            this.checkBoxPrivateDesign.TabIndex = 211;
            this.checkBoxPrivateDesign.Text = "Private Web Server";
            this.checkBoxPrivateDesign.UseVisualStyleBackColor = true;
            this.checkBoxPrivateDesign.CheckedChanged += new System.EventHandler(this.handleCheckChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label3.Location = new System.Drawing.Point(417, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 13);
            this.label3.TabIndex = 208;
            this.label3.Text = "0 - never";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label7.Location = new System.Drawing.Point(355, 17);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(56, 13);
            this.label7.TabIndex = 209;
            this.label7.Text = "Update[m]";
            // 
            // textBoxPrivateFileName
            // 
            this.textBoxPrivateFileName.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxPrivateFileName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxPrivateFileName.Location = new System.Drawing.Point(161, 111);
            this.textBoxPrivateFileName.Name = "textBoxPrivateFileName";
            this.textBoxPrivateFileName.Size = new System.Drawing.Size(172, 20);
            this.textBoxPrivateFileName.TabIndex = 206;
            this.textBoxPrivateFileName.Text = "CasaDeLaTaraFrumoasa.zip";
            // 
            // textBoxPrivateURL
            // 
            this.textBoxPrivateURL.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxPrivateURL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxPrivateURL.Location = new System.Drawing.Point(161, 63);
            this.textBoxPrivateURL.Name = "textBoxPrivateURL";
            this.textBoxPrivateURL.Size = new System.Drawing.Size(172, 20);
            this.textBoxPrivateURL.TabIndex = 205;
            this.textBoxPrivateURL.Tag = "";
            this.textBoxPrivateURL.Text = "http://192.168.1.108/Designs";
            // 
            // buttonPriverServerFile
            // 
            this.buttonPriverServerFile.BackColor = System.Drawing.Color.Azure;
            this.buttonPriverServerFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonPriverServerFile.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.buttonPriverServerFile.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ControlDark;
            this.buttonPriverServerFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPriverServerFile.ForeColor = System.Drawing.SystemColors.WindowText;
            this.buttonPriverServerFile.ImageKey = "16x16.png";
            this.buttonPriverServerFile.ImageList = this.imageList;
            this.buttonPriverServerFile.Location = new System.Drawing.Point(67, 109);
            this.buttonPriverServerFile.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.buttonPriverServerFile.Name = "buttonPriverServerFile";
            this.buttonPriverServerFile.Size = new System.Drawing.Size(73, 25);
            this.buttonPriverServerFile.TabIndex = 204;
            this.buttonPriverServerFile.Text = "  File";
            this.buttonPriverServerFile.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonPriverServerFile.UseVisualStyleBackColor = false;
            this.buttonPriverServerFile.Click += new System.EventHandler(this.buttonPrivateServerFile_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(67, 67);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 13);
            this.label1.TabIndex = 196;
            this.label1.Text = "Base URL";
            // 
            // tabPageFolderShare
            // 
            this.tabPageFolderShare.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageFolderShare.Controls.Add(this.label4);
            this.tabPageFolderShare.Controls.Add(this.textBoxMediaFolder);
            this.tabPageFolderShare.Controls.Add(this.panelShareImage);
            this.tabPageFolderShare.Controls.Add(this.numericUpdateShareMins);
            this.tabPageFolderShare.Controls.Add(this.label21);
            this.tabPageFolderShare.Controls.Add(this.label22);
            this.tabPageFolderShare.Controls.Add(this.checkBoxShareFolderOn);
            this.tabPageFolderShare.Controls.Add(this.textBoxSharePassword);
            this.tabPageFolderShare.Controls.Add(this.textBoxSharedServerNameIP);
            this.tabPageFolderShare.Controls.Add(this.label27);
            this.tabPageFolderShare.Controls.Add(this.label25);
            this.tabPageFolderShare.Controls.Add(this.textBoxNameOfShare);
            this.tabPageFolderShare.Controls.Add(this.textBoxShareUser);
            this.tabPageFolderShare.Controls.Add(this.label23);
            this.tabPageFolderShare.Controls.Add(this.label24);
            this.tabPageFolderShare.Controls.Add(this.buttonShow);
            this.tabPageFolderShare.ImageIndex = 5;
            this.tabPageFolderShare.Location = new System.Drawing.Point(4, 23);
            this.tabPageFolderShare.Name = "tabPageFolderShare";
            this.tabPageFolderShare.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFolderShare.Size = new System.Drawing.Size(569, 158);
            this.tabPageFolderShare.TabIndex = 3;
            this.tabPageFolderShare.Text = "Network.Share";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label4.Location = new System.Drawing.Point(333, 72);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 13);
            this.label4.TabIndex = 222;
            this.label4.Text = "Media Folder";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxMediaFolder
            // 
            this.textBoxMediaFolder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxMediaFolder.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.textBoxMediaFolder.Location = new System.Drawing.Point(417, 68);
            this.textBoxMediaFolder.Name = "textBoxMediaFolder";
            this.textBoxMediaFolder.Size = new System.Drawing.Size(120, 20);
            this.textBoxMediaFolder.TabIndex = 223;
            this.textBoxMediaFolder.Text = "Spain";
            // 
            // panelShareImage
            // 
            this.panelShareImage.Controls.Add(this.comboBoxShareTransitionType);
            this.panelShareImage.Controls.Add(this.label20);
            this.panelShareImage.Controls.Add(this.numericUpShareTransitionTime);
            this.panelShareImage.Controls.Add(this.numericShareImageTime);
            this.panelShareImage.Controls.Add(this.label18);
            this.panelShareImage.Controls.Add(this.label19);
            this.panelShareImage.Location = new System.Drawing.Point(67, 117);
            this.panelShareImage.Name = "panelShareImage";
            this.panelShareImage.Size = new System.Drawing.Size(496, 26);
            this.panelShareImage.TabIndex = 116;
            this.panelShareImage.Visible = false;
            // 
            // comboBoxShareTransitionType
            // 
            this.comboBoxShareTransitionType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBoxShareTransitionType.FormattingEnabled = true;
            this.comboBoxShareTransitionType.Items.AddRange(new object[] {
            "fade-out-in",
            "zoom-out-in",
            "squash-top",
            "move-out-in",
            "all-transitions"});
            this.comboBoxShareTransitionType.Location = new System.Drawing.Point(350, 2);
            this.comboBoxShareTransitionType.Name = "comboBoxShareTransitionType";
            this.comboBoxShareTransitionType.Size = new System.Drawing.Size(120, 21);
            this.comboBoxShareTransitionType.TabIndex = 214;
            this.comboBoxShareTransitionType.Text = "fade-out-in";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label20.Location = new System.Drawing.Point(3, 6);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(79, 13);
            this.label20.TabIndex = 217;
            this.label20.Text = "Image Cycle [s]";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numericUpShareTransitionTime
            // 
            this.numericUpShareTransitionTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.numericUpShareTransitionTime.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.numericUpShareTransitionTime.Location = new System.Drawing.Point(220, 4);
            this.numericUpShareTransitionTime.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.numericUpShareTransitionTime.Name = "numericUpShareTransitionTime";
            this.numericUpShareTransitionTime.Size = new System.Drawing.Size(46, 16);
            this.numericUpShareTransitionTime.TabIndex = 215;
            this.numericUpShareTransitionTime.Value = new decimal(new int[] {
            400,
            0,
            0,
            0});
            // 
            // numericShareImageTime
            // 
            this.numericShareImageTime.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.numericShareImageTime.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericShareImageTime.Location = new System.Drawing.Point(84, 4);
            this.numericShareImageTime.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericShareImageTime.Name = "numericShareImageTime";
            this.numericShareImageTime.Size = new System.Drawing.Size(43, 16);
            this.numericShareImageTime.TabIndex = 218;
            this.numericShareImageTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericShareImageTime.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label18
            // 
            this.label18.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label18.Location = new System.Drawing.Point(167, 6);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(52, 13);
            this.label18.TabIndex = 216;
            this.label18.Text = "Time [ms]";
            // 
            // label19
            // 
            this.label19.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label19.AutoSize = true;
            this.label19.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label19.Location = new System.Drawing.Point(289, 6);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(53, 13);
            this.label19.TabIndex = 213;
            this.label19.Text = "Transition";
            // 
            // numericUpdateShareMins
            // 
            this.numericUpdateShareMins.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.numericUpdateShareMins.Location = new System.Drawing.Point(471, 15);
            this.numericUpdateShareMins.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpdateShareMins.Name = "numericUpdateShareMins";
            this.numericUpdateShareMins.Size = new System.Drawing.Size(66, 16);
            this.numericUpdateShareMins.TabIndex = 221;
            this.numericUpdateShareMins.Value = new decimal(new int[] {
            12,
            0,
            0,
            0});
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label21.Location = new System.Drawing.Point(416, 17);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(49, 13);
            this.label21.TabIndex = 219;
            this.label21.Text = "0 - never";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label22.Location = new System.Drawing.Point(354, 17);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(56, 13);
            this.label22.TabIndex = 220;
            this.label22.Text = "Update[m]";
            // 
            // checkBoxShareFolderOn
            // 
            this.checkBoxShareFolderOn.AutoSize = true;
            this.checkBoxShareFolderOn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxShareFolderOn.ForeColor = System.Drawing.Color.Blue;
            this.checkBoxShareFolderOn.Location = new System.Drawing.Point(27, 15);
            this.checkBoxShareFolderOn.Name = "checkBoxShareFolderOn";
            this.checkBoxShareFolderOn.Size = new System.Drawing.Size(94, 17);
            this.checkBoxShareFolderOn.TabIndex = 212;
            this.checkBoxShareFolderOn.Text = "Network Share";
            this.checkBoxShareFolderOn.UseVisualStyleBackColor = true;
            this.checkBoxShareFolderOn.CheckedChanged += new System.EventHandler(this.handleCheckChanged);
            // 
            // textBoxSharePassword
            // 
            this.textBoxSharePassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxSharePassword.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.textBoxSharePassword.Location = new System.Drawing.Point(151, 90);
            this.textBoxSharePassword.Name = "textBoxSharePassword";
            this.textBoxSharePassword.PasswordChar = '*';
            this.textBoxSharePassword.Size = new System.Drawing.Size(120, 20);
            this.textBoxSharePassword.TabIndex = 162;
            this.textBoxSharePassword.Text = "<password>";
            // 
            // textBoxSharedServerNameIP
            // 
            this.textBoxSharedServerNameIP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxSharedServerNameIP.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.textBoxSharedServerNameIP.Location = new System.Drawing.Point(151, 38);
            this.textBoxSharedServerNameIP.Name = "textBoxSharedServerNameIP";
            this.textBoxSharedServerNameIP.Size = new System.Drawing.Size(120, 20);
            this.textBoxSharedServerNameIP.TabIndex = 154;
            this.textBoxSharedServerNameIP.Text = "256.256.256.256";
            this.toolTip.SetToolTip(this.textBoxSharedServerNameIP, "Server name or server IP");
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label27.Location = new System.Drawing.Point(67, 68);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(60, 13);
            this.label27.TabIndex = 155;
            this.label27.Text = "User Name";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label25.Location = new System.Drawing.Point(67, 94);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(44, 13);
            this.label25.TabIndex = 158;
            this.label25.Text = "Passwd";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxNameOfShare
            // 
            this.textBoxNameOfShare.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxNameOfShare.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.textBoxNameOfShare.Location = new System.Drawing.Point(417, 38);
            this.textBoxNameOfShare.Name = "textBoxNameOfShare";
            this.textBoxNameOfShare.Size = new System.Drawing.Size(120, 20);
            this.textBoxNameOfShare.TabIndex = 188;
            this.textBoxNameOfShare.Text = "FamilyHolidays";
            // 
            // textBoxShareUser
            // 
            this.textBoxShareUser.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxShareUser.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.textBoxShareUser.Location = new System.Drawing.Point(151, 64);
            this.textBoxShareUser.Name = "textBoxShareUser";
            this.textBoxShareUser.Size = new System.Drawing.Size(120, 20);
            this.textBoxShareUser.TabIndex = 161;
            this.textBoxShareUser.Text = "mediauser";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label23.Location = new System.Drawing.Point(331, 40);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(66, 13);
            this.label23.TabIndex = 187;
            this.label23.Text = "Share Name";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label24.Location = new System.Drawing.Point(67, 42);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(41, 13);
            this.label24.TabIndex = 153;
            this.label24.Text = "Server ";
            // 
            // buttonShow
            // 
            this.buttonShow.FlatAppearance.BorderSize = 0;
            this.buttonShow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonShow.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.buttonShow.Location = new System.Drawing.Point(108, 89);
            this.buttonShow.Name = "buttonShow";
            this.buttonShow.Size = new System.Drawing.Size(20, 20);
            this.buttonShow.TabIndex = 186;
            this.buttonShow.Text = "*";
            this.buttonShow.UseVisualStyleBackColor = true;
            this.buttonShow.Click += new System.EventHandler(this.buttonShow_Click);
            // 
            // tabPageAWSCalendar
            // 
            this.tabPageAWSCalendar.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageAWSCalendar.Controls.Add(this.numericUpdateAWSCloudFileMins);
            this.tabPageAWSCalendar.Controls.Add(this.label8);
            this.tabPageAWSCalendar.Controls.Add(this.label9);
            this.tabPageAWSCalendar.Controls.Add(this.checkBoxAWSCalendar);
            this.tabPageAWSCalendar.Controls.Add(this.buttonBrowseCloudFile);
            this.tabPageAWSCalendar.Controls.Add(this.textBoxAWSCalendarFileName);
            this.tabPageAWSCalendar.ImageKey = "aws16.png";
            this.tabPageAWSCalendar.Location = new System.Drawing.Point(4, 23);
            this.tabPageAWSCalendar.Name = "tabPageAWSCalendar";
            this.tabPageAWSCalendar.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAWSCalendar.Size = new System.Drawing.Size(569, 158);
            this.tabPageAWSCalendar.TabIndex = 1;
            this.tabPageAWSCalendar.Text = "AWS.Calendar";
            // 
            // numericUpdateAWSCloudFileMins
            // 
            this.numericUpdateAWSCloudFileMins.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.numericUpdateAWSCloudFileMins.Location = new System.Drawing.Point(471, 17);
            this.numericUpdateAWSCloudFileMins.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpdateAWSCloudFileMins.Name = "numericUpdateAWSCloudFileMins";
            this.numericUpdateAWSCloudFileMins.Size = new System.Drawing.Size(53, 16);
            this.numericUpdateAWSCloudFileMins.TabIndex = 215;
            this.numericUpdateAWSCloudFileMins.Value = new decimal(new int[] {
            12,
            0,
            0,
            0});
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label8.Location = new System.Drawing.Point(416, 19);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(49, 13);
            this.label8.TabIndex = 213;
            this.label8.Text = "0 - never";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label9.Location = new System.Drawing.Point(354, 19);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(56, 13);
            this.label9.TabIndex = 214;
            this.label9.Text = "Update[m]";
            // 
            // checkBoxAWSCalendar
            // 
            this.checkBoxAWSCalendar.AutoSize = true;
            this.checkBoxAWSCalendar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxAWSCalendar.ForeColor = System.Drawing.Color.Blue;
            this.checkBoxAWSCalendar.Location = new System.Drawing.Point(27, 15);
            this.checkBoxAWSCalendar.Name = "checkBoxAWSCalendar";
            this.checkBoxAWSCalendar.Size = new System.Drawing.Size(93, 17);
            this.checkBoxAWSCalendar.TabIndex = 212;
            this.checkBoxAWSCalendar.Text = "AWS Calendar";
            this.checkBoxAWSCalendar.UseVisualStyleBackColor = true;
            this.checkBoxAWSCalendar.CheckedChanged += new System.EventHandler(this.handleCheckChanged);
            // 
            // buttonBrowseCloudFile
            // 
            this.buttonBrowseCloudFile.BackColor = System.Drawing.Color.Azure;
            this.buttonBrowseCloudFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonBrowseCloudFile.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.buttonBrowseCloudFile.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ControlDark;
            this.buttonBrowseCloudFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonBrowseCloudFile.ForeColor = System.Drawing.SystemColors.WindowText;
            this.buttonBrowseCloudFile.ImageKey = "16x16.png";
            this.buttonBrowseCloudFile.ImageList = this.imageList;
            this.buttonBrowseCloudFile.Location = new System.Drawing.Point(67, 76);
            this.buttonBrowseCloudFile.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.buttonBrowseCloudFile.Name = "buttonBrowseCloudFile";
            this.buttonBrowseCloudFile.Size = new System.Drawing.Size(73, 25);
            this.buttonBrowseCloudFile.TabIndex = 203;
            this.buttonBrowseCloudFile.Text = "  File";
            this.buttonBrowseCloudFile.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonBrowseCloudFile.UseVisualStyleBackColor = false;
            this.buttonBrowseCloudFile.Click += new System.EventHandler(this.buttonCalendarFile_Click);
            // 
            // textBoxAWSCalendarFileName
            // 
            this.textBoxAWSCalendarFileName.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxAWSCalendarFileName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxAWSCalendarFileName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxAWSCalendarFileName.Location = new System.Drawing.Point(162, 78);
            this.textBoxAWSCalendarFileName.Multiline = true;
            this.textBoxAWSCalendarFileName.Name = "textBoxAWSCalendarFileName";
            this.textBoxAWSCalendarFileName.ReadOnly = true;
            this.textBoxAWSCalendarFileName.Size = new System.Drawing.Size(362, 20);
            this.textBoxAWSCalendarFileName.TabIndex = 202;
            // 
            // tabPageAWSDesign
            // 
            this.tabPageAWSDesign.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageAWSDesign.Controls.Add(this.numericUpdateAWSFileMins);
            this.tabPageAWSDesign.Controls.Add(this.label26);
            this.tabPageAWSDesign.Controls.Add(this.label28);
            this.tabPageAWSDesign.Controls.Add(this.checkBoxAWSFileOn);
            this.tabPageAWSDesign.Controls.Add(this.buttonAWSFileBrowse);
            this.tabPageAWSDesign.Controls.Add(this.textBoxAWSFileBrowse);
            this.tabPageAWSDesign.ImageKey = "aws16.png";
            this.tabPageAWSDesign.Location = new System.Drawing.Point(4, 23);
            this.tabPageAWSDesign.Name = "tabPageAWSDesign";
            this.tabPageAWSDesign.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAWSDesign.Size = new System.Drawing.Size(569, 158);
            this.tabPageAWSDesign.TabIndex = 5;
            this.tabPageAWSDesign.Text = "AWS.Design";
            // 
            // numericUpdateAWSFileMins
            // 
            this.numericUpdateAWSFileMins.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.numericUpdateAWSFileMins.Location = new System.Drawing.Point(471, 17);
            this.numericUpdateAWSFileMins.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpdateAWSFileMins.Name = "numericUpdateAWSFileMins";
            this.numericUpdateAWSFileMins.Size = new System.Drawing.Size(53, 16);
            this.numericUpdateAWSFileMins.TabIndex = 227;
            this.numericUpdateAWSFileMins.Value = new decimal(new int[] {
            12,
            0,
            0,
            0});
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label26.Location = new System.Drawing.Point(416, 19);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(49, 13);
            this.label26.TabIndex = 225;
            this.label26.Text = "0 - never";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label28.Location = new System.Drawing.Point(354, 19);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(56, 13);
            this.label28.TabIndex = 226;
            this.label28.Text = "Update[m]";
            // 
            // checkBoxAWSFileOn
            // 
            this.checkBoxAWSFileOn.AutoSize = true;
            this.checkBoxAWSFileOn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxAWSFileOn.ForeColor = System.Drawing.Color.Blue;
            this.checkBoxAWSFileOn.Location = new System.Drawing.Point(27, 15);
            this.checkBoxAWSFileOn.Name = "checkBoxAWSFileOn";
            this.checkBoxAWSFileOn.Size = new System.Drawing.Size(84, 17);
            this.checkBoxAWSFileOn.TabIndex = 224;
            this.checkBoxAWSFileOn.Text = "AWS Design";
            this.checkBoxAWSFileOn.UseVisualStyleBackColor = true;
            this.checkBoxAWSFileOn.CheckedChanged += new System.EventHandler(this.handleCheckChanged);
            // 
            // buttonAWSFileBrowse
            // 
            this.buttonAWSFileBrowse.BackColor = System.Drawing.Color.Azure;
            this.buttonAWSFileBrowse.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonAWSFileBrowse.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.buttonAWSFileBrowse.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ControlDark;
            this.buttonAWSFileBrowse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonAWSFileBrowse.ForeColor = System.Drawing.SystemColors.WindowText;
            this.buttonAWSFileBrowse.ImageKey = "16x16.png";
            this.buttonAWSFileBrowse.ImageList = this.imageList;
            this.buttonAWSFileBrowse.Location = new System.Drawing.Point(67, 76);
            this.buttonAWSFileBrowse.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.buttonAWSFileBrowse.Name = "buttonAWSFileBrowse";
            this.buttonAWSFileBrowse.Size = new System.Drawing.Size(73, 25);
            this.buttonAWSFileBrowse.TabIndex = 223;
            this.buttonAWSFileBrowse.Text = "  File";
            this.buttonAWSFileBrowse.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonAWSFileBrowse.UseVisualStyleBackColor = false;
            this.buttonAWSFileBrowse.Click += new System.EventHandler(this.buttonAWSDesignBrowse_Click);
            // 
            // textBoxAWSFileBrowse
            // 
            this.textBoxAWSFileBrowse.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxAWSFileBrowse.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxAWSFileBrowse.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxAWSFileBrowse.Location = new System.Drawing.Point(162, 78);
            this.textBoxAWSFileBrowse.Multiline = true;
            this.textBoxAWSFileBrowse.Name = "textBoxAWSFileBrowse";
            this.textBoxAWSFileBrowse.ReadOnly = true;
            this.textBoxAWSFileBrowse.Size = new System.Drawing.Size(361, 20);
            this.textBoxAWSFileBrowse.TabIndex = 222;
            // 
            // tabPageAWSFolder
            // 
            this.tabPageAWSFolder.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageAWSFolder.Controls.Add(this.panelAWSFolderImage);
            this.tabPageAWSFolder.Controls.Add(this.buttonAWSFolderBrowse);
            this.tabPageAWSFolder.Controls.Add(this.textBoxAWSFolderBrowse);
            this.tabPageAWSFolder.Controls.Add(this.numericUpdateAWSFolderMins);
            this.tabPageAWSFolder.Controls.Add(this.label38);
            this.tabPageAWSFolder.Controls.Add(this.label39);
            this.tabPageAWSFolder.Controls.Add(this.checkBoxAWSFolderOn);
            this.tabPageAWSFolder.ImageIndex = 3;
            this.tabPageAWSFolder.Location = new System.Drawing.Point(4, 23);
            this.tabPageAWSFolder.Name = "tabPageAWSFolder";
            this.tabPageAWSFolder.Size = new System.Drawing.Size(569, 158);
            this.tabPageAWSFolder.TabIndex = 4;
            this.tabPageAWSFolder.Text = "AWS.Folder";
            // 
            // panelAWSFolderImage
            // 
            this.panelAWSFolderImage.Controls.Add(this.comboBoxAWSFolderTransitionType);
            this.panelAWSFolderImage.Controls.Add(this.label32);
            this.panelAWSFolderImage.Controls.Add(this.label33);
            this.panelAWSFolderImage.Controls.Add(this.numericCloudAWSTransitionTime);
            this.panelAWSFolderImage.Controls.Add(this.label34);
            this.panelAWSFolderImage.Controls.Add(this.numericAWSFolderImageTime);
            this.panelAWSFolderImage.Location = new System.Drawing.Point(67, 117);
            this.panelAWSFolderImage.Name = "panelAWSFolderImage";
            this.panelAWSFolderImage.Size = new System.Drawing.Size(496, 28);
            this.panelAWSFolderImage.TabIndex = 227;
            this.panelAWSFolderImage.Visible = false;
            // 
            // comboBoxAWSFolderTransitionType
            // 
            this.comboBoxAWSFolderTransitionType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBoxAWSFolderTransitionType.FormattingEnabled = true;
            this.comboBoxAWSFolderTransitionType.Items.AddRange(new object[] {
            "fade-out-in",
            "zoom-out-in",
            "squash-top",
            "move-out-in",
            "all-transitions"});
            this.comboBoxAWSFolderTransitionType.Location = new System.Drawing.Point(354, 3);
            this.comboBoxAWSFolderTransitionType.Name = "comboBoxAWSFolderTransitionType";
            this.comboBoxAWSFolderTransitionType.Size = new System.Drawing.Size(103, 21);
            this.comboBoxAWSFolderTransitionType.TabIndex = 148;
            this.comboBoxAWSFolderTransitionType.Text = "fade-out-in";
            // 
            // label32
            // 
            this.label32.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label32.AutoSize = true;
            this.label32.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label32.Location = new System.Drawing.Point(161, 7);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(52, 13);
            this.label32.TabIndex = 150;
            this.label32.Text = "Time [ms]";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label33.Location = new System.Drawing.Point(3, 7);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(79, 13);
            this.label33.TabIndex = 155;
            this.label33.Text = "Image Cycle [s]";
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numericCloudAWSTransitionTime
            // 
            this.numericCloudAWSTransitionTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.numericCloudAWSTransitionTime.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.numericCloudAWSTransitionTime.Location = new System.Drawing.Point(220, 7);
            this.numericCloudAWSTransitionTime.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.numericCloudAWSTransitionTime.Name = "numericCloudAWSTransitionTime";
            this.numericCloudAWSTransitionTime.Size = new System.Drawing.Size(46, 16);
            this.numericCloudAWSTransitionTime.TabIndex = 149;
            this.numericCloudAWSTransitionTime.Value = new decimal(new int[] {
            400,
            0,
            0,
            0});
            // 
            // label34
            // 
            this.label34.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label34.AutoSize = true;
            this.label34.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label34.Location = new System.Drawing.Point(292, 7);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(53, 13);
            this.label34.TabIndex = 146;
            this.label34.Text = "Transition";
            // 
            // numericAWSFolderImageTime
            // 
            this.numericAWSFolderImageTime.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.numericAWSFolderImageTime.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericAWSFolderImageTime.Location = new System.Drawing.Point(93, 6);
            this.numericAWSFolderImageTime.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericAWSFolderImageTime.Name = "numericAWSFolderImageTime";
            this.numericAWSFolderImageTime.Size = new System.Drawing.Size(43, 16);
            this.numericAWSFolderImageTime.TabIndex = 156;
            this.numericAWSFolderImageTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericAWSFolderImageTime.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // buttonAWSFolderBrowse
            // 
            this.buttonAWSFolderBrowse.BackColor = System.Drawing.Color.Azure;
            this.buttonAWSFolderBrowse.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonAWSFolderBrowse.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.buttonAWSFolderBrowse.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ControlDark;
            this.buttonAWSFolderBrowse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonAWSFolderBrowse.ForeColor = System.Drawing.SystemColors.WindowText;
            this.buttonAWSFolderBrowse.ImageKey = "16x16.png";
            this.buttonAWSFolderBrowse.ImageList = this.imageList;
            this.buttonAWSFolderBrowse.Location = new System.Drawing.Point(67, 76);
            this.buttonAWSFolderBrowse.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.buttonAWSFolderBrowse.Name = "buttonAWSFolderBrowse";
            this.buttonAWSFolderBrowse.Size = new System.Drawing.Size(73, 25);
            this.buttonAWSFolderBrowse.TabIndex = 239;
            this.buttonAWSFolderBrowse.Text = "  Folder";
            this.buttonAWSFolderBrowse.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonAWSFolderBrowse.UseVisualStyleBackColor = false;
            this.buttonAWSFolderBrowse.Click += new System.EventHandler(this.buttonAWSFolderBrowse_Click);
            // 
            // textBoxAWSFolderBrowse
            // 
            this.textBoxAWSFolderBrowse.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxAWSFolderBrowse.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxAWSFolderBrowse.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxAWSFolderBrowse.Location = new System.Drawing.Point(162, 78);
            this.textBoxAWSFolderBrowse.Multiline = true;
            this.textBoxAWSFolderBrowse.Name = "textBoxAWSFolderBrowse";
            this.textBoxAWSFolderBrowse.ReadOnly = true;
            this.textBoxAWSFolderBrowse.Size = new System.Drawing.Size(359, 20);
            this.textBoxAWSFolderBrowse.TabIndex = 238;
            // 
            // numericUpdateAWSFolderMins
            // 
            this.numericUpdateAWSFolderMins.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.numericUpdateAWSFolderMins.Location = new System.Drawing.Point(471, 17);
            this.numericUpdateAWSFolderMins.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpdateAWSFolderMins.Name = "numericUpdateAWSFolderMins";
            this.numericUpdateAWSFolderMins.Size = new System.Drawing.Size(53, 16);
            this.numericUpdateAWSFolderMins.TabIndex = 231;
            this.numericUpdateAWSFolderMins.Value = new decimal(new int[] {
            12,
            0,
            0,
            0});
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label38.Location = new System.Drawing.Point(416, 19);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(49, 13);
            this.label38.TabIndex = 229;
            this.label38.Text = "0 - never";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label39.Location = new System.Drawing.Point(354, 19);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(56, 13);
            this.label39.TabIndex = 230;
            this.label39.Text = "Update[m]";
            // 
            // checkBoxAWSFolderOn
            // 
            this.checkBoxAWSFolderOn.AutoSize = true;
            this.checkBoxAWSFolderOn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxAWSFolderOn.ForeColor = System.Drawing.Color.Blue;
            this.checkBoxAWSFolderOn.Location = new System.Drawing.Point(27, 15);
            this.checkBoxAWSFolderOn.Name = "checkBoxAWSFolderOn";
            this.checkBoxAWSFolderOn.Size = new System.Drawing.Size(80, 17);
            this.checkBoxAWSFolderOn.TabIndex = 228;
            this.checkBoxAWSFolderOn.Text = "AWS Folder";
            this.checkBoxAWSFolderOn.UseVisualStyleBackColor = true;
            this.checkBoxAWSFolderOn.CheckedChanged += new System.EventHandler(this.handleCheckChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.buttonClose);
            this.panel1.Controls.Add(this.buttonWrite);
            this.panel1.Location = new System.Drawing.Point(-8, 183);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(594, 50);
            this.panel1.TabIndex = 114;
            // 
            // FormAPISettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(581, 227);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tabControlDesignServerSettings);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(468, 266);
            this.Name = "FormAPISettings";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Web and API Settings";
            this.Load += new System.EventHandler(this.ScreenInfo_Load);
            this.tabControlDesignServerSettings.ResumeLayout(false);
            this.tabPagePrivateServer.ResumeLayout(false);
            this.tabPagePrivateServer.PerformLayout();
            this.panelPortNumber.ResumeLayout(false);
            this.panelPortNumber.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericPrivatePort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpdatePrivateMins)).EndInit();
            this.tabPageFolderShare.ResumeLayout(false);
            this.tabPageFolderShare.PerformLayout();
            this.panelShareImage.ResumeLayout(false);
            this.panelShareImage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpShareTransitionTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericShareImageTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpdateShareMins)).EndInit();
            this.tabPageAWSCalendar.ResumeLayout(false);
            this.tabPageAWSCalendar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpdateAWSCloudFileMins)).EndInit();
            this.tabPageAWSDesign.ResumeLayout(false);
            this.tabPageAWSDesign.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpdateAWSFileMins)).EndInit();
            this.tabPageAWSFolder.ResumeLayout(false);
            this.tabPageAWSFolder.PerformLayout();
            this.panelAWSFolderImage.ResumeLayout(false);
            this.panelAWSFolderImage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericCloudAWSTransitionTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericAWSFolderImageTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpdateAWSFolderMins)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
