/*
 * Runs the main controller window. It keeps one grid row per display, and every row's Tag holds
 * that display's DisplayDescriptor. Communication callbacks update the rows by IP address through
 * the setter methods below, which lock m_sync. Below the grid the form hosts at most one panel at
 * a time (scheduler, installer, monitor, config, bulletin-board server or designer) and resizes
 * itself around it. It handles opening, importing and validated uploading of design files. The
 * constructor must run first; Load then starts communications and restores saved screens. On close
 * the hosted panel may veto, after which settings and screens are persisted and temporary files
 * deleted.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using FileDialogExtenders;
using LibUtils;
using LibAudio;
using LibComms;
using LibPackaging;
using LibCommon;
using Logging;

using Monitor;
using Scheduler;
using BBCaster;
using Config;

using LibAWS;
using LibYeti;
using Installer;


namespace Controller.UI
{
    public partial class MainUI : Form
    {
        #region == Properties ==
        /// <summary>
        /// Parsed design description for the file in textBoxInputFile. It is set whenever that text
        /// changes to an existing path, and the validation callback reads its size and revision.
        /// </summary>
        private DisplayInfo m_dsp;
        /// <summary>
        /// The four panel buttons that SelectButton enables and disables. The designer and
        /// bulletin-board buttons are not in this list, so selecting either of them leaves all four
        /// enabled.
        /// </summary>
        private List<Button> m_buttons;

        /// <summary>
        /// Guards reads and writes of the grid rows. C# lock is reentrant on the same thread, so
        /// the setters can call GetRowByIpAddress, which locks again, while already holding it.
        /// </summary>
        private readonly object m_sync = new object();
        public static MainUI MainWin;
        /// <summary>
        /// Created on this form and handed to Comms.StartAllComms and to the config, bulletin-board
        /// and designer panels.
        /// </summary>
        private IUISync MainUiSync;
        /// <summary>
        /// Recent design paths, newest first. AddRecentFiles replaces it with the collection from
        /// settings, and FormClosing writes it back.
        /// </summary>
        private StringCollection m_recentFiles;
        /// <summary>
        /// The panel currently hosted under the grid, or null when none is. Every use casts it to
        /// ControllerEventHandler, so any control stored here must implement that interface.
        /// </summary>
        private UserControl m_currentControl;
        /// <summary>
        /// Form size captured after InitializeComponent and SetTheme. The constructor uses it as
        /// the initial MaximumSize.
        /// </summary>
        private Size m_defaultSize;

        /// <summary>
        /// Each panel button builds a fresh instance of its control on every click. These fields
        /// keep the latest one; m_controlDesigner is also compared against m_currentControl in
        /// contextDesignButton_Opening.
        /// </summary>
        private Designer.UserControls.ControlDesigner m_controlDesigner;
        private Installer.ControlInstaller m_controlInstaller;
        private Monitor.ControlMonitor m_controlMonitor;
        private Scheduler.ControlScheduler m_controlScheduler;
        private Config.ControlConfig m_controlConfig;
        private BBCaster.ControlBBServer m_controlBBServer;

        /// <summary>
        /// Path of the design most recently opened, imported or picked from a grid row. Several
        /// handlers set it together with textBoxInputFile.
        /// </summary>
        private string m_currentDesignFile = null;
        private PopupWindow m_popupWindow;

        public string WebPath;
        /// <summary>
        /// File name reported by the web browser dialog. It names the downloaded package when it is
        /// moved into the chosen folder.
        /// </summary>
        private string m_webFilename;

        private bool m_isNew;

        private System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainUI));
        #endregion
        #region == Controller Entry Point ==
        /// <summary>
        /// Order matters here: InitializeComponent must run before anything touches the controls,
        /// and the size is captured only after theming so the captured value reflects the final
        /// layout.
        /// </summary>
        public MainUI()
        {
            InitializeComponent();
            m_recentFiles = new StringCollection();            
            // CheckPoint is a hidden label at (6, 244). Its location is the anchor at which every
            // hosted panel is placed, and it is the offset added to the panel size when the form
            // is resized.
            CONST.CheckPoint = CheckPoint;
            MainUiSync = new UISyncMain(this);
            SetTheme();
            m_defaultSize = Size;
            this.MaximumSize = m_defaultSize;
            m_buttons = new List<Button>()
            {
                buttonScheduler,
                buttonInstaller,
                buttonMonitor,
                buttonConfig,
            };
            KeyPreview = true;
            // Restores saved column widths. Load calls this again after communications start.
            SetGriWidths();
        }

        /// <summary>
        /// Applies the shared theme to the form and replaces the designer's alternating-row style,
        /// so the selected alternate rows use the shared form background colour.
        /// </summary>
        private void SetTheme()
        {
            LibCommon.Theme.CustomiseForm(this);
            DataGridViewCellStyle ds = new DataGridViewCellStyle()
            {
                ForeColor = Color.Black,
                SelectionBackColor = LibCommon.CONST.FormBackground,
            };
            DataGridViewDisplays.AlternatingRowsDefaultCellStyle = ds;
        }

        /// <summary>
        /// Starts all communication services with the UI sync object first. It then reveals the
        /// panel buttons, loads saved screens and the recent-files menu, selects the first row and
        /// copies the saved audio settings into CONST.
        /// </summary>
        private void MainUI_Load(object sender, EventArgs e)
        {
            Comms.StartAllComms(MainUiSync);
            SetGriWidths();
            // The encryption flag lives in Interop, so it is copied from the user setting before
            // any traffic is sent.
            Interop.UseEncryption = Properties.Settings.Default.UseEncription;
            buttonMonitor.Visible = true;
            buttonConfig.Visible = true;
            buttonBBServer.Visible = true;
            buttonInstaller.Visible = true;
            buttonDesigner.Visible = true;
            buttonUploadDesign.Visible = true;
            buttonScheduler.Visible = false;
            buttonScheduler.Visible = true;
            // Saved screens are shown as unavailable until the devices report in again.
            DisplaySavedScreens();
            AddRecentFiles();

            // Selecting row 0 gives the context commands and SelectedDisplays a default target
            // when the list is not empty.
            if(DataGridViewDisplays.Rows.Count > 0)
            {
                DataGridViewDisplays.Rows[0].Selected = true;
            }
                
            // Audio settings are copied into the shared CONST values, where other code reads them
            // instead of reading settings directly.
            CONST.AudioIpAddressOut = Properties.Settings.Default.AudioIpAddressOut;
            CONST.AudioPortOut = Properties.Settings.Default.AudioPort;
            CONST.SelectedCodec = Properties.Settings.Default.SelectedCodec;
            CONST.SelectedInputDevice = Properties.Settings.Default.SelectedInputDevice;
            
        }

        /// <summary>
        /// Sends the same one-byte multicast that buttonRefresh_Click sends, once the window is
        /// visible. Replies arrive later through the availability and status setters.
        /// </summary>
        private void MainUI_Shown(object sender, EventArgs e)
        {
            Comms.CommsMessagingService.SendMulticast(new byte[] { 4 }, 1);
        }

        /// <summary>
        /// Adds one row per descriptor from ScreenStore, forcing Availability to false before the
        /// row is built.
        /// </summary>
        private void DisplaySavedScreens()
        {
            foreach(DisplayDescriptor descriptor in ScreenStore.LoadScreens())
            {
                descriptor.Availability = false;
                AddNewDisplay(descriptor);
            }
        }

        private void buttonExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Public so that code outside this form can enable the upload button once a design file is
        /// ready.
        /// </summary>
        public void EnableUpload()
        {
            buttonUploadDesign.Enabled = true;
        }
        
        #endregion

        #region == Clossing ==
        /// <summary>
        /// A hosted panel can veto closing by returning false from HandleControlEnd; the event is
        /// then cancelled and nothing is saved. Otherwise the handler stops comms, saves widths,
        /// size and recent files, deletes temporary files, and finally saves the displayed screens.
        /// </summary>
        private void MainUI_FormClosing(object sender, FormClosingEventArgs e)
        {
            if ((m_currentControl != null) && (!((ControllerEventHandler)m_currentControl).HandleControlEnd()))
            {
                e.Cancel = true;
                return;
            }

            Logger.Instance.LogInfo("1Droid Controller MainWindow closing down.!");
            Comms.StopAllComms();
            string gridWidths = string.Empty;
            
            // Joins the column widths with '|'. For example, widths 60, 80, 60, 44, 60 and 250
            // become "60|80|60|44|60|250", which SetGriWidths splits back apart on the next start.
            for (int index1 = 0; index1 < DataGridViewDisplays.Columns.Count; ++index1)
            {
                gridWidths = gridWidths + DataGridViewDisplays.Columns[index1].Width.ToString();
                if(index1 < DataGridViewDisplays.Columns.Count - 1)
                {
                    gridWidths += "|";
                }
            }
            
            Properties.Settings.Default.MainSize = Size;
            Properties.Settings.Default.GridWidths = gridWidths;
            Properties.Settings.Default.RecentFiles = m_recentFiles;
            Properties.Settings.Default.Save();
            

            DirectoryInfo directory = new DirectoryInfo(Environment.CurrentDirectory);
            // On Windows a three-character extension pattern such as "*.zip" also matches longer
            // extensions such as ".zipx", so the Where keeps only files whose extension is exactly
            // ".zip".
            foreach (FileInfo file in directory.GetFiles("*.zip").Where(p => p.Extension == ".zip").ToArray())
            {
                try
                {
                    // Attributes are reset to Normal first so that read-only files can also be
                    // deleted. Any failure is swallowed so that one locked file does not stop
                    // shutdown.
                    file.Attributes = FileAttributes.Normal;
                    System.IO.File.Delete(file.FullName);
                }
                catch { }
            }

            // Deletes only image files whose names start with an underscore, and skips the loop
            // entirely when the images directory does not exist.
            DirectoryInfo directoryImages = new DirectoryInfo(Interop.DirectoryForImages());
            foreach (FileInfo file in directoryImages.Exists ? directoryImages.GetFiles("_*") : new FileInfo[0])
            {
                try
                {
                    file.Attributes = FileAttributes.Normal;
                    System.IO.File.Delete(file.FullName);
                }
                catch { }
            }

            // Saves every row, including rows added by hand or found by discovery during this
            // session.
            ScreenStore.SaveDisplayedScreens(AllDisplays());
        }
        #endregion

        #region ==  Displays ==

        private void DataGridViewDisplays_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The re-posted call carries a null sender, which marks it as the deferred pass; the
            // early return stops the first pass from doing the work itself.
            if (sender != null) { BeginInvoke((MethodInvoker)(() => DataGridViewDisplays_CellClick(null, e))); return; } // after the grid has selected the row (Mono selects it after CellClick)
            // Tells the hosted panel which row is now first in the selection, so it can show that
            // display's details.
            if(m_currentControl != null && DataGridViewDisplays.SelectedRows.Count > 0) 
            { 
                ((ControllerEventHandler)m_currentControl).OnSelectionChanged(DataGridViewDisplays.SelectedRows[0]);
            }
            
            lock (m_sync)
            {
                if (DataGridViewDisplays.SelectedRows.Count != 1)
                {
                    return;
                }

                DisplayDescriptor descriptor = (DisplayDescriptor) DataGridViewDisplays.SelectedRows[0].Tag;
                if (descriptor == null || string.IsNullOrEmpty(descriptor.DesignFileName))
                {
                    return;
                }

                // A row click loads that display's design path only when no panel is hosted.
                // Setting the text box also triggers textBoxInputFile_TextChanged, which reparses
                // m_dsp.
                if(m_currentControl == null)
                {
                    m_currentDesignFile = descriptor.DesignFileName;
                    textBoxInputFile.Text = m_currentDesignFile;
                }

            }
        }

        private void DataGridViewDisplays_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Returns the string form of each selected row's address, in the grid's SelectedRows
        /// order. The result is empty when nothing is selected.
        /// </summary>
        public List<string> SelectedAddresses()
        {
            List<string> addresses = new List<string>();
            lock (m_sync)
            {
                foreach (DataGridViewRow row in  DataGridViewDisplays.SelectedRows)
                {
                    // Every row is created with a DisplayDescriptor Tag by the add paths in this
                    // file, which is what this cast depends on.
                    addresses.Add(((DisplayDescriptor)row.Tag).Address.ToString());
                }
            }
            return addresses;
        }

        public List<System.Net.IPAddress> SelectedIPAddresses()
        {
            List<System.Net.IPAddress> addresses = new List<System.Net.IPAddress>();
            lock (m_sync)
            {
                foreach (DataGridViewRow row in DataGridViewDisplays.SelectedRows)
                {
                    addresses.Add(((DisplayDescriptor)row.Tag).Address);
                }
            }
            return addresses;
        }

        /// <summary>
        /// Snapshot of every row's address as text. The scheduler receives this list when it opens.
        /// </summary>
        public List<string> AllAddresses()
        {
            List<string> addresses = new List<string>();
            lock (m_sync)
            {
                foreach (DataGridViewRow row in  DataGridViewDisplays.Rows)
                {
                    addresses.Add(((DisplayDescriptor)row.Tag).Address.ToString());
                }
            }
            return addresses;
        }

        public List<DisplayDescriptor> SelectedDisplays()
        {
            List<DisplayDescriptor> descriptors = new List<DisplayDescriptor>();
            lock (m_sync)
            {
                foreach (DataGridViewRow row in DataGridViewDisplays.SelectedRows)
                {
                    descriptors.Add((DisplayDescriptor)row.Tag);
                }
            }
            return descriptors;
        }

        /// <summary>
        /// Snapshot of every row's descriptor. FormClosing passes it to ScreenStore for saving.
        /// </summary>
        public List<DisplayDescriptor> AllDisplays()
        {
            List<DisplayDescriptor> descriptors = new List<DisplayDescriptor>();
            lock (m_sync)
            {
                foreach (DataGridViewRow row in DataGridViewDisplays.Rows)
                {
                    descriptors.Add((DisplayDescriptor)row.Tag);
                }
            }
            return descriptors;
        }

        /// <summary>
        /// Builds a new descriptor from the address and name, stores it as the row Tag and fills
        /// every cell from it. The IP text box in the context menu calls this after its duplicate
        /// check.
        /// </summary>
        public void AddNewDisplay(System.Net.IPAddress ipAddress, string name)
        {

           
            int rowIndex = DataGridViewDisplays.Rows.Add();
            DataGridViewRow row = DataGridViewDisplays.Rows[rowIndex];
            DisplayDescriptor newDisplay = new DisplayDescriptor(ipAddress, name);
            row.Tag = newDisplay;
            row.Cells["DisplayName"].Value = newDisplay.Name;
            row.Cells["IPAddress"].Value = newDisplay.Address.ToString();
            row.Cells["Availability"].Value = newDisplay.Availability ? Properties.Resources.screen_state_ok : Properties.Resources.screen_state_warning;
            row.Cells["Uploading"].Value = newDisplay.Availability ? Properties.Resources.upload : Properties.Resources.upload_iddle;
            row.Cells["MessageFromDisplay"].Value = newDisplay.MessageFromDisplay;
            row.Cells["StatusFromDisplay"].Value = newDisplay.StatusFromDisplay;
        }

        /// <summary>
        /// Stores the given descriptor object itself as the Tag, so later changes made through the
        /// setters are made to the same object. The Availability cell starts on the warning image.
        /// </summary>
        public void AddNewDisplay(DisplayDescriptor descriptor)
        {
            int index = DataGridViewDisplays.Rows.Add();
            DataGridViewRow row = DataGridViewDisplays.Rows[index];
            row.Tag = descriptor;
            row.Cells["DisplayName"].Value = descriptor.Name;
            row.Cells["IPAddress"].Value = descriptor.Address.ToString();
            row.Cells["Availability"].Value = descriptor.Availability ? Properties.Resources.screen_state_warning : Properties.Resources.screen_state_warning;
            row.Cells["Uploading"].Value = descriptor.Uploading ? Properties.Resources.upload : Properties.Resources.upload_iddle;
            row.Cells["MessageFromDisplay"].Value = descriptor.MessageFromDisplay;
            row.Cells["StatusFromDisplay"].Value = descriptor.StatusFromDisplay;
        }

        /// <summary>
        /// Upserts by address text. If a matching row exists, its Tag is replaced with the new
        /// descriptor and every cell is rewritten; otherwise a new row is appended.
        /// </summary>
        public void UpdateDisplay(DisplayDescriptor descriptor)
        {
            lock (m_sync)
            {
                DataGridViewRow row = GetRowByIpAddress(descriptor.Address.ToString());
                if (row != null)
                {
                    row.Tag = descriptor;
                    row.Cells["DisplayName"].Value = descriptor.Name;
                    row.Cells["IPAddress"].Value = descriptor.Address.ToString();
                    row.Cells["Availability"].Value = descriptor.Availability ? Properties.Resources.screen_state_ok : Properties.Resources.screen_state_warning;
                    row.Cells["Uploading"].Value = descriptor.Uploading ? Properties.Resources.upload : Properties.Resources.upload_iddle;
                    row.Cells["MessageFromDisplay"].Value = descriptor.MessageFromDisplay;
                    row.Cells["StatusFromDisplay"].Value = descriptor.StatusFromDisplay;

                    // When the updated row is selected, the hosted panel is told again, so it
                    // shows the fresh descriptor rather than the replaced one.
                    if (row.Selected && m_currentControl != null)
                    {
                        ((ControllerEventHandler)m_currentControl).OnSelectionChanged(row);
                    }
                }
                else
                {
                    int index = DataGridViewDisplays.Rows.Add();
                    DataGridViewRow dataRow = DataGridViewDisplays.Rows[index];
                    dataRow.Tag = descriptor;
                    dataRow.Cells["DisplayName"].Value = descriptor.Name;
                    dataRow.Cells["IPAddress"].Value = descriptor.Address.ToString();
                    dataRow.Cells["Availability"].Value = descriptor.Availability ? Properties.Resources.screen_state_ok : Properties.Resources.screen_state_warning;
                    dataRow.Cells["Uploading"].Value = descriptor.Uploading ? Properties.Resources.upload : Properties.Resources.upload_iddle;
                    dataRow.Cells["MessageFromDisplay"].Value = descriptor.MessageFromDisplay;
                    dataRow.Cells["StatusFromDisplay"].Value = descriptor.StatusFromDisplay;
                }
            }
        }


        /// <summary>
        /// Removes the first row whose address cell matches. An unknown address does nothing.
        /// </summary>
        public void RemoveRow(string ipAddress)
        {
            lock (m_sync)
            {
                DataGridViewRow row = GetRowByIpAddress(ipAddress);
                if (row != null)
                {
                    DataGridViewDisplays.Rows.Remove(row);
                }
            }
        }

        public DataGridViewRow GetRowByIpAddress(string ipaddress)
        {
            lock (m_sync)
            {
                foreach (DataGridViewRow row in DataGridViewDisplays.Rows)
                {
                    if (row.Cells["IPAddress"] != null && row.Cells["IPAddress"].Value.ToString() == ipaddress)
                    {
                        return row;
                    }
                }
            }
            return null;
        }


        /// <summary>
        /// Updates an existing row's availability image and flag, and stamps LastUpdated only when
        /// the display is available. An address with no row gets a new "No-Name" row showing the OK
        /// image, so the grid gains any device that reports in.
        /// </summary>
        public void SetAvailability(IPAddress ipAddress, bool available)
        {
            lock (m_sync)
            {
                DataGridViewRow row = GetRowByIpAddress(ipAddress.ToString());
                if (row != null)
                {
                    DisplayDescriptor descriptor = (DisplayDescriptor)row.Tag;
                    if (available)
                    {
                        row.Cells["Availability"].Value = Properties.Resources.screen_state_ok;
                        descriptor.LastUpdated = DateTime.Now;
                        descriptor.Availability = true;
                    }
                    else
                    {
                        row.Cells["Availability"].Value = Properties.Resources.screen_state_warning;
                        descriptor.Availability = false;
                    }

                }
                else
                {
                    int index = DataGridViewDisplays.Rows.Add();
                    DataGridViewRow dataRow = DataGridViewDisplays.Rows[index];
                    DisplayDescriptor descriptor = new DisplayDescriptor(ipAddress, "No-Name");
                    dataRow.Tag = descriptor;
                    dataRow.Cells["Uploading"].Value = descriptor.Uploading ? Properties.Resources.upload : Properties.Resources.upload_iddle;
                    dataRow.Cells["DisplayName"].Value = descriptor.Name;
                    dataRow.Cells["IPAddress"].Value = descriptor.Address.ToString();
                    dataRow.Cells["Availability"].Value = Properties.Resources.screen_state_ok;
                }
            }
        }

        /// <summary>
        /// Switches the Uploading image and flag for the matching row. An address with no row is
        /// ignored.
        /// </summary>
        public void SetUploading(string ipAddress, bool isUploading)
        {
            lock (m_sync)
            {
                DataGridViewRow row = GetRowByIpAddress(ipAddress);
                if (row != null)
                {
                    DisplayDescriptor descriptor = (DisplayDescriptor)row.Tag;
                    if(isUploading)
                    {
                        row.Cells["Uploading"].Value = Properties.Resources.upload;
                        descriptor.Uploading = true;
                    }
                    else
                    {
                        row.Cells["Uploading"].Value = Properties.Resources.upload_iddle;
                        descriptor.Uploading = false;
                    }
                    
                }
                

            }

        }

        /// <summary>
        /// Stores the app version, device id and both volume levels on the descriptor only; no cell
        /// shows them, so the grid display does not change.
        /// </summary>
        public void SetApkGlobalVolBackVol(string ipAddress, string apkVers, string androidId, byte globalVolume, byte backgroundVolume)
        {
            lock (m_sync)
            {
                DataGridViewRow row = GetRowByIpAddress(ipAddress);
                if (row != null)
                {
                    DisplayDescriptor descriptor = (DisplayDescriptor)row.Tag;
                    descriptor.ApkVersion = apkVers;
                    descriptor.AndroidId = androidId;
                    descriptor.GlobalVolume = globalVolume;
                    descriptor.BackgroundVolume = backgroundVolume;
                }
            }
        }

        /// <summary>
        /// Same effect as SetApkGlobalVolBackVol, with the values taken from a BasicSettings
        /// object.
        /// </summary>
        public void SetBasicSettings(string ipAddress, BasicSettings settings)
        {
            lock (m_sync)
            {
                DataGridViewRow row = GetRowByIpAddress(ipAddress);
                if (row != null)
                {
                    DisplayDescriptor descriptor = (DisplayDescriptor)row.Tag;
                    descriptor.ApkVersion = settings.ApkVers;
                    descriptor.AndroidId = settings.AndroidId;
                    descriptor.GlobalVolume = settings.GlobalVolume;
                    descriptor.BackgroundVolume = settings.BackgroundVolume;
                }
            }
        }

        /// <summary>
        /// Besides storing the settings, it makes the reported alias the row's display name in both
        /// the descriptor and the Name cell, so a renamed device shows its new name at once.
        /// </summary>
        public void SetDisplaySettings(string ipAddress, DisplaySettings settings)
        {
            lock (m_sync)
            {
                DataGridViewRow row = GetRowByIpAddress(ipAddress);
                if (row != null)
                {
                    DisplayDescriptor descriptor = (DisplayDescriptor)row.Tag;
                    descriptor.MDisplaySettings = settings;
                    descriptor.Name = settings.Alias;
                    row.Cells["DisplayName"].Value = settings.Alias;
                    if (row.Selected && m_currentControl != null)
                    {
                        ((ControllerEventHandler)m_currentControl).OnSelectionChanged(row);
                    }
                }
            }
        }

        /// <summary>
        /// Stores the events-channel settings on the descriptor and refreshes the hosted panel when
        /// this row is selected. The setters that follow use the same pattern for their own
        /// settings types.
        /// </summary>
        public void SetEventsChannelSettings(string ipAddress, EventsChannelSettings settings)
        {
            lock (m_sync)
            {
                DataGridViewRow row = GetRowByIpAddress(ipAddress);
                if (row != null)
                {
                    DisplayDescriptor descriptor = (DisplayDescriptor)row.Tag;
                    descriptor.MEventsChannelSettings = settings;
                    if (row.Selected && m_currentControl != null)
                    {
                        ((ControllerEventHandler)m_currentControl).OnSelectionChanged(row);
                    }
                }
            }
        }

        public void SetWebLoggingSettings(string ipAddress, WebLoggingSettings settings)
        {
            lock (m_sync)
            {
                DataGridViewRow row = GetRowByIpAddress(ipAddress);
                if (row != null)
                {
                    DisplayDescriptor descriptor = (DisplayDescriptor)row.Tag;
                    descriptor.MWebLoggingSettings = settings;
                    if (row.Selected && m_currentControl != null)
                    {
                        ((ControllerEventHandler)m_currentControl).OnSelectionChanged(row);
                    }
                }
            }
        }

        /// <summary>
        /// Stores the reported Wi-Fi configuration. The selected-row check limits panel refreshes
        /// to the display the user is looking at.
        /// </summary>
        public void SetWiFiSettings(string ipAddress, ConfigWiFi configWiFi)
        {
            lock (m_sync)
            {
                DataGridViewRow row = GetRowByIpAddress(ipAddress);
                if (row != null)
                {
                    DisplayDescriptor descriptor = (DisplayDescriptor)row.Tag;
                    descriptor.MConfigWiFi = configWiFi;
                    if (row.Selected && m_currentControl != null)
                    {
                        ((ControllerEventHandler)m_currentControl).OnSelectionChanged(row);
                    }
                }
            }

        }

        /// <summary>
        /// Stores the private web settings on the matching descriptor. An address with no row is
        /// ignored.
        /// </summary>
        public void SetPrivateWebSettings(string ipAddress, WebPrivateSettings settings)
        {
            lock (m_sync)
            {
                DataGridViewRow row = GetRowByIpAddress(ipAddress);
                if (row != null)
                {
                    DisplayDescriptor descriptor = (DisplayDescriptor)row.Tag;
                    descriptor.MWebPrivateSettings = settings;
                    if (row.Selected && m_currentControl != null)
                    {
                        ((ControllerEventHandler)m_currentControl).OnSelectionChanged(row);
                    }
                }
            }
        }
        /// <summary>
        /// Writes the same MAWSCalendarSettings property as SetAWSCalendarSettings, so whichever of
        /// the two callbacks runs last decides the stored value.
        /// </summary>
        public void SetCloudFileSettings(string ipAddress, AWSCalendarSettings settings)
        {
            lock (m_sync)
            {
                DataGridViewRow row = GetRowByIpAddress(ipAddress);
                if (row != null)
                {
                    DisplayDescriptor descriptor = (DisplayDescriptor)row.Tag;
                    descriptor.MAWSCalendarSettings = settings;
                    if (row.Selected && m_currentControl != null)
                    {
                        ((ControllerEventHandler)m_currentControl).OnSelectionChanged(row);
                    }
                }
            }
        }

        public void SetAWSCalendarSettings(string ipAddress, AWSCalendarSettings settings)
        {
            lock (m_sync)
            {
                DataGridViewRow row = GetRowByIpAddress(ipAddress);
                if (row != null)
                {
                    DisplayDescriptor descriptor = (DisplayDescriptor)row.Tag;
                    descriptor.MAWSCalendarSettings = settings;
                    if (row.Selected && m_currentControl != null)
                    {
                        ((ControllerEventHandler)m_currentControl).OnSelectionChanged(row);
                    }
                }
            }
        }

        public void SetShareFolderSettings(string ipAddress, ShareFolderSettings settings)
        {
            lock (m_sync)
            {
                DataGridViewRow row = GetRowByIpAddress(ipAddress);
                if (row != null)
                {
                    DisplayDescriptor descriptor = (DisplayDescriptor)row.Tag;
                    descriptor.MShareFolderSettings = settings;
                    if (row.Selected && m_currentControl != null)
                    {
                        ((ControllerEventHandler)m_currentControl).OnSelectionChanged(row);
                    }
                }
            }
        }

        /// <summary>
        /// Internal like SetAWSFileSettings, so only code in this assembly can call it. It stores
        /// the folder settings and refreshes a selected row's panel.
        /// </summary>
        internal void SetAWSFolderSettings(string ipAddress, AWSFolderSettings settings)
        {
            lock (m_sync)
            {
                DataGridViewRow row = GetRowByIpAddress(ipAddress);
                if (row != null)
                {
                    DisplayDescriptor descriptor = (DisplayDescriptor)row.Tag;
                    descriptor.MAWSFolderSettings = settings;
                    if (row.Selected && m_currentControl != null)
                    {
                        ((ControllerEventHandler)m_currentControl).OnSelectionChanged(row);
                    }
                }
            }
        }

        internal void SetAWSFileSettings(string ipAddress, AWSFileSettings settings)
        {
            lock (m_sync)
            {
                DataGridViewRow row = GetRowByIpAddress(ipAddress);
                if (row != null)
                {
                    DisplayDescriptor descriptor = (DisplayDescriptor)row.Tag;
                    descriptor.MAWSFileSettings = settings;
                    if (row.Selected && m_currentControl != null)
                    {
                        ((ControllerEventHandler)m_currentControl).OnSelectionChanged(row);
                    }
                }
            }
        }

        /// <summary>
        /// Stores the HTTP reporting settings. The SQS variant below writes a separate property, so
        /// both can be held at once.
        /// </summary>
        public void MainReportingSettingsHTTP(string ipAddress, ReportingSettingsHTTP settings)
        {
            lock (m_sync)
            {
                DataGridViewRow row = GetRowByIpAddress(ipAddress);
                if (row != null)
                {
                    DisplayDescriptor descriptor = (DisplayDescriptor)row.Tag;
                    descriptor.MHTTPReportingSettings = settings;
                    if (row.Selected && m_currentControl != null)
                    {
                        ((ControllerEventHandler)m_currentControl).OnSelectionChanged(row);
                    }
                }
            }
        }
        public void MainReportingSettingsSQS(string ipAddress, ReportingSettingsSQS settings)
        {
            lock (m_sync)
            {
                DataGridViewRow row = GetRowByIpAddress(ipAddress);
                if (row != null)
                {
                    DisplayDescriptor descriptor = (DisplayDescriptor)row.Tag;
                    descriptor.MSQSReportingSettings = settings;
                    if (row.Selected && m_currentControl != null)
                    {
                        ((ControllerEventHandler)m_currentControl).OnSelectionChanged(row);
                    }
                }
            }
        }

        /// <summary>
        /// A null or empty status is ignored, so a blank report cannot wipe the cell. Clearing goes
        /// through CleanAllStatus instead.
        /// </summary>
        public void SetStatusFromDisplay(string ipAddress, string status)
        {
            lock (m_sync)
            {
                DataGridViewRow row = GetRowByIpAddress(ipAddress);
                if (row != null)
                {
                    if (!string.IsNullOrEmpty(status))
                    {
                        row.Cells["StatusFromDisplay"].Value = status;
                    }
                }
            }
        }

        /// <summary>
        /// For each row whose descriptor is in the given set, as decided by Contains and the
        /// descriptor's equality, it writes the status and sets the descriptor's Availability from
        /// the argument. The Availability cell always gets the OK image. The upload flow passes
        /// false while verifying, which makes those rows count as unavailable to the context
        /// commands.
        /// </summary>
        public void SetInfoFromDisplay(IEnumerable<DisplayDescriptor> displays, string status, bool available)
        {
            lock (m_sync)
            {
                foreach(DataGridViewRow row in DataGridViewDisplays.Rows)
                {
                    DisplayDescriptor descriptor = (DisplayDescriptor)row.Tag;
                    if (displays.Contains(descriptor))
                    {
                        row.Cells["StatusFromDisplay"].Value = status;
                        row.Cells["Availability"].Value = Properties.Resources.screen_state_ok;
                        descriptor.StatusFromDisplay = status;
                        descriptor.Availability = available;

                    }
                }
                return;
            }
        }

        /// <summary>
        /// Writes the Message column for one row. Null or empty text is ignored, as in
        /// SetStatusFromDisplay.
        /// </summary>
        public void SetMessageFromDisplay(string ipAddress, string status)
        {
            lock (m_sync)
            {
                DataGridViewRow row = GetRowByIpAddress(ipAddress);
                if (row != null)
                {
                    if (!string.IsNullOrEmpty(status))
                    {
                        row.Cells["MessageFromDisplay"].Value = status;
                    }
                }
            }
        }

        /// <summary>
        /// Bulletin-board status is shown in the same Message column as other display messages.
        /// </summary>
        public void UpdateBBStatus(string ipAddress, string status)
        {
            SetMessageFromDisplay(ipAddress, status);
        }

        /// <summary>
        /// Blanks every row's Message cell and clears each descriptor's StatusFromDisplay text.
        /// </summary>
        public void CleanAllMessages()
        {
            lock (m_sync)
            {
                foreach (DataGridViewRow row in DataGridViewDisplays.Rows)
                {
                    DisplayDescriptor descriptor = (DisplayDescriptor)row.Tag;
                    descriptor.StatusFromDisplay = "";
                    row.Cells["MessageFromDisplay"].Value = "";
                }
            }
        }

        /// <summary>
        /// Each context command calls this first, so only the row it targets shows the new status
        /// text afterwards.
        /// </summary>
        public void CleanAllStatus()
        {
            lock (m_sync)
            {
                foreach (DataGridViewRow row in DataGridViewDisplays.Rows)
                {
                    DisplayDescriptor descriptor = (DisplayDescriptor)row.Tag;
                    descriptor.StatusFromDisplay = "";
                    row.Cells["StatusFromDisplay"].Value = "";
                }
            }
        }

        /// <summary>
        /// Marks every row unavailable, in both the image and the descriptor flag, whatever its
        /// LastUpdated time.
        /// </summary>
        public void CleanAllAvailable(TimeSpan ValidityPeriod)
        {
            lock (m_sync)
            {
                foreach (DataGridViewRow row in DataGridViewDisplays.Rows)
                {
                    DisplayDescriptor descriptor = (DisplayDescriptor)row.Tag;
                    row.Cells["Availability"].Value = Properties.Resources.screen_state_warning;
                    descriptor.Availability = false;
                }
            }
        }


        /// <summary>
        /// A Windows Forms timer ticks on the UI thread, so its handler can remove grid rows
        /// directly.
        /// </summary>
        private static System.Windows.Forms.Timer m_Timer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Starts a refresh with a null sender, so no confirmation box appears, then arms a
        /// one-shot, one-second timer. Displays that answer the refresh within that second keep
        /// their rows; all others are removed.
        /// </summary>
        private void buttonCleanUp_Click(object sender, EventArgs e)
        {
            buttonRefresh_Click(null,null);
            EventHandler cleanUp = null;
            m_Timer.Tick += cleanUp = delegate (object o, EventArgs ea)
            {
                // The handler unsubscribes itself and stops the shared timer, so repeated clicks
                // do not stack multiple removals on later ticks.
                m_Timer.Tick -= cleanUp;
                m_Timer.Stop();
                // The rows are copied into a list first, because removing rows while enumerating
                // the live collection would disturb the enumeration.
                foreach(DataGridViewRow row in DataGridViewDisplays.Rows.Cast<DataGridViewRow>().ToList())
                {
                    if (!((DisplayDescriptor)row.Tag).Availability)
                    {
                        DataGridViewDisplays.Rows.Remove(row);
                    }
                }
                return;
            };
            m_Timer.Interval = 1000; // 1 second
            m_Timer.Start();
        }

        #endregion

        #region == Sorting ==
        /// <summary>
        /// Only the Name column (0) and the IPAddress column (1) respond to header clicks; the sort
        /// itself goes through DataGridViewDisplays_SortCompare.
        /// </summary>
        private void DataGridViewDisplays_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            #region == Column Select ==


            if (e.ColumnIndex != 0 && e.ColumnIndex != 1)
            {
                return;
            }
            #endregion

            #region == Check for current Direction ==
            DataGridViewColumn newColumn = DataGridViewDisplays.Columns[e.ColumnIndex];
            DataGridViewColumn oldColumn = DataGridViewDisplays.SortedColumn;
            ListSortDirection direction = ListSortDirection.Ascending;
            // When the same column is clicked again, the direction follows the grid's current
            // SortOrder: Ascending stays Ascending, and anything else gives Descending. Switching
            // to another column always starts Ascending.
            if (oldColumn != null)
            {
                if (oldColumn == newColumn)
                {
                    if (DataGridViewDisplays.SortOrder == SortOrder.Ascending)
                    {
                        direction = ListSortDirection.Ascending;
                    }
                    else
                    {
                        direction = ListSortDirection.Descending;
                    }
                }
                else
                {
                    direction = ListSortDirection.Ascending;
                    // Clears the arrow on the previously sorted column, so only one header shows a
                    // sort glyph.
                    oldColumn.HeaderCell.SortGlyphDirection = SortOrder.None;
                }
            }
            #endregion

            #region == Sorting ==
            DataGridViewDisplays.Sort(newColumn, direction);
            newColumn.HeaderCell.SortGlyphDirection = direction == ListSortDirection.Ascending ? SortOrder.Ascending : SortOrder.Descending; 
            #endregion

            #region == Setting ==
            // Saves the column index and "asc" or "desc" immediately, the same format sortGrid
            // reads back.
            Controller.Properties.Settings.Default.Column = e.ColumnIndex;
            Controller.Properties.Settings.Default.Direction = direction == ListSortDirection.Ascending ? "asc" : "desc";
            Controller.Properties.Settings.Default.Save();
            #endregion
        }

        /// <summary>
        /// Reapplies the saved sort. The saved Column value is used directly as a column index, and
        /// any Direction text other than "asc" means descending.
        /// </summary>
        private void sortGrid()
        {
            ListSortDirection newDirection = Controller.Properties.Settings.Default.Direction == "asc" ? ListSortDirection.Ascending : ListSortDirection.Descending;
            int newColumnIndex = Controller.Properties.Settings.Default.Column;
            DataGridViewColumn newColumn = DataGridViewDisplays.Columns[newColumnIndex];

            DataGridViewDisplays.Sort(newColumn, newDirection);

        }

        /// <summary>
        /// After data binding, puts the first column into programmatic sort mode.
        /// </summary>
        private void DataGridViewDisplays_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewColumn column in DataGridViewDisplays.Columns)
            {
                if (column.Index == 0 || column.Index == 0)
                {
                    column.SortMode = DataGridViewColumnSortMode.Programmatic;
                }
            }
        }

        /// <summary>
        /// Custom comparison for the two sortable columns. Setting Handled stops the grid from
        /// applying its default comparison to those cells.
        /// </summary>
        private void DataGridViewDisplays_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            try
            {
                if (e.Column.Index == 0)
                {
                    string newstring = e.CellValue1.ToString();
                    string oldstring = e.CellValue2.ToString();
                    // Names are compared with string.CompareTo, which is culture-sensitive, not
                    // ordinal.
                    e.SortResult = newstring.CompareTo(oldstring);
                    e.Handled = true;

                }
                else if(e.Column.Index == 1)
                {
                    e.Handled = true;
                    string[] t1 = e.CellValue1.ToString().Split('.');
                    string[] t2 = e.CellValue2.ToString().Split('.');

                    // An address with more dot-separated parts sorts after one with fewer, before
                    // any numbers are compared.
                    if (t1.Length > t2.Length)
                    {
                        e.SortResult = 1;
                        return;
                    }

                    if (t1.Length < t2.Length)
                    {
                        e.SortResult = -1;
                        return;
                    }

                    for (int i = 0; i < t1.Length; i++)
                    {
                        // Convert.ToByte throws on a part that is not numeric or is above 255,
                        // such as the single unsplit part of an IPv6 address. The catch below then
                        // treats the pair as equal.
                        byte b1 = Convert.ToByte(t1[i]);
                        byte b2 = Convert.ToByte(t2[i]);

                        if (b1 > b2)
                        {
                            e.SortResult = 1;
                            return;
                        }
                        
                        if (b1 < b2)
                        {
                            e.SortResult = -1;
                            return;
                        }
                    }
                    e.SortResult = 0;
                }
            }
            catch (Exception)
            {
                // Any failure, including a null cell value, reports the two rows as equal rather
                // than breaking the sort.
                e.SortResult = 0;
            }
        }

        /// <summary>
        /// Splits the saved "w1|w2|..." string and applies each width to the column at the same
        /// index. An empty setting leaves the designer widths unchanged; a non-numeric entry, or
        /// more entries than there are columns, throws.
        /// </summary>
        private void SetGriWidths()
        {
            if(Controller.Properties.Settings.Default.GridWidths.Length > 0)
            {
                string[] widths = Controller.Properties.Settings.Default.GridWidths.Split('|');
                for(int i = 0; i < widths.Length; i++)
                {
                    int w = int.Parse(widths[i]);
                    DataGridViewDisplays.Columns[i].Width = int.Parse(widths[i]);
                }
            }
        }
        #endregion

        #region  == Menu System==


        /// <summary>
        /// Re-enables all four panel buttons in m_buttons.
        /// </summary>
        private void EnableButtons()
        {
            foreach(Button b in m_buttons)
            {
                b.Enabled = true;
            }
        }

        /// <summary>
        /// Hides the current panel and disables only the chosen button, so it cannot be clicked
        /// again while its panel is shown. A button outside m_buttons leaves all four enabled.
        /// </summary>
        private void SelectButton(Button oneButton)
        {
            if(m_currentControl != null)
            {
                m_currentControl.Hide();
            }

            foreach(Button b in m_buttons)
            {
                if (b == oneButton)
                {
                    b.Enabled = false;
                }
                else
                {
                    b.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Returns the first disabled button in m_buttons, which is the button whose panel is
        /// active, or null when none is disabled.
        /// </summary>
        private Button GetDisabledButton()
        {
            foreach (Button b in m_buttons)
            {
                if(!b.Enabled)
                {
                    return b;
                }
            }
            return null;
        }

        /// <summary>
        /// The designer button only opens its context menu at the cursor.
        /// contextDesignButton_Opening rebuilds the items each time the menu opens.
        /// </summary>
        private void buttonDesigner_Click(object sender, EventArgs e)
        {
            contextDesignButton.Show(buttonDesigner, buttonDesigner.PointToClient(Cursor.Position));
        }

        /// <summary>
        /// Shared panel-switch sequence: ask the current panel to finish, which may veto, lift the
        /// size limits, remove the old panel, create a new one, size the form around it and lock
        /// the size.
        /// </summary>
        private void buttonScheduler_Click(object sender, EventArgs e)
        {
            if(m_currentControl != null)
            { 
                if (!((ControllerEventHandler)m_currentControl).HandleControlEnd()) return;
            }

            Cursor.Current = Cursors.WaitCursor;
            // Setting both limits to (0, 0) removes them, so the Size assignment below is not
            // clamped by the previous panel's bounds.
            MaximumSize = MinimumSize = new Size(0, 0);
            if (m_currentControl != null)
            {
                Controls.Remove(m_currentControl);
            }
            SelectButton(buttonScheduler);
            // The scheduler receives a snapshot of the addresses taken at open time; rows added
            // later are not passed to it.
            m_controlScheduler = new ControlScheduler(AllAddresses());
            // The form size is the panel size plus the CheckPoint offset. For example, a 600x400
            // panel with CheckPoint at (6, 244) and height 13 gives a form of 606x657.
            Size = new Size(m_controlScheduler.Width + CheckPoint.Location.X, m_controlScheduler.Height + CheckPoint.Location.Y + CheckPoint.Height);
            m_controlScheduler.Location = new System.Drawing.Point(CheckPoint.Location.X, CheckPoint.Location.Y);
            Controls.Add(m_controlScheduler);
            m_currentControl = m_controlScheduler;
            // Pins the form to exactly this size while the scheduler is hosted.
            MaximumSize = MinimumSize = Size;
        }

        private void buttonInstaller_Click(object sender, EventArgs e)
        {
            if(m_currentControl != null)
            { 
                if (!((ControllerEventHandler)m_currentControl).HandleControlEnd()) return;
            }

            Cursor.Current = Cursors.WaitCursor;
            MaximumSize = MinimumSize = new Size(0, 0);
            if (m_currentControl != null)
            {
                Controls.Remove(m_currentControl);
            }
            SelectButton(buttonInstaller);
            // The installer receives the live grid itself rather than a snapshot, along with the
            // remote-command, configuration and messaging services.
            m_controlInstaller = new ControlInstaller(DataGridViewDisplays, Comms.CommsRemoteCommandService, Comms.CommsScreenConfigurationService, Comms.CommsMessagingService);
            Size = new Size(m_controlInstaller.Width + CheckPoint.Location.X, m_controlInstaller.Height + CheckPoint.Location.Y + CheckPoint.Height);
            m_controlInstaller.Location = new System.Drawing.Point(CheckPoint.Location.X, CheckPoint.Location.Y);
            Controls.Add(m_controlInstaller);
            m_currentControl = m_controlInstaller;
            MaximumSize = MinimumSize = Size;

        }

        private void buttonMonitor_Click(object sender, EventArgs e)
        {
            if(m_currentControl != null)
            { 
                if (!((ControllerEventHandler)m_currentControl).HandleControlEnd()) return;
            }

            Cursor.Current = Cursors.WaitCursor;
            MaximumSize = MinimumSize = new Size(0, 0);
            if (m_currentControl != null)
            {
                Controls.Remove(m_currentControl);
            }
            SelectButton(buttonMonitor);
            // Unlike the fixed-size panels, the monitor is anchored on all four sides and only
            // MinimumSize is set. MaximumSize stays at (0, 0), so the form can grow and the panel
            // stretches with it.
            m_controlMonitor = new ControlMonitor();
            Size = new Size(m_controlMonitor.Width + CheckPoint.Location.X, m_controlMonitor.Height + CheckPoint.Location.Y + CheckPoint.Height);
            m_controlMonitor.Location = new System.Drawing.Point(CheckPoint.Location.X, CheckPoint.Location.Y);
            Controls.Add(m_controlMonitor);
            m_controlMonitor.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;           
            m_currentControl = m_controlMonitor;
            MinimumSize = Size;
        }

        private void buttonSettings_Click(object sender, EventArgs e)
        {
            if(m_currentControl != null)
            { 
                if (!((ControllerEventHandler)m_currentControl).HandleControlEnd()) return;
            }

            Cursor.Current = Cursors.WaitCursor;
            MaximumSize = MinimumSize = new Size(0, 0);
            if (m_currentControl != null)
            {
                Controls.Remove(m_currentControl);
            }
            SelectButton(buttonConfig);
            // The config panel receives the live grid, three communication services and the UI
            // sync object, and the form is then locked to its size.
            m_controlConfig = new ControlConfig(DataGridViewDisplays, Comms.CommsScreenConfigurationService, Comms.CommsRemoteCommandService, Comms.CommsCommandService, MainUiSync);
            Size = new Size(m_controlConfig.Width + CheckPoint.Location.X, m_controlConfig.Height + CheckPoint.Location.Y + CheckPoint.Height);
            m_controlConfig.Location = new System.Drawing.Point(CheckPoint.Location.X, CheckPoint.Location.Y);
            Controls.Add(m_controlConfig);
            m_currentControl = m_controlConfig;
            MaximumSize = MinimumSize= Size;
        }

        private void buttonBBServer_Click(object sender, EventArgs e)
        {
            if(m_currentControl != null)
            { 
                if (!((ControllerEventHandler)m_currentControl).HandleControlEnd()) return;
            }

            Cursor.Current = Cursors.WaitCursor;
            MaximumSize = MinimumSize = new Size(0, 0);
            if (m_currentControl != null)
            {
                Controls.Remove(m_currentControl);
            }
            SelectButton(buttonBBServer);
            
            // The bulletin-board panel is resizable like the monitor: only the minimum size is
            // fixed, and the anchor lets it stretch.
            m_controlBBServer = new ControlBBServer(DataGridViewDisplays,Comms.CommsBBCommsService, MainUiSync);
            Size = new Size(m_controlBBServer.Width + CheckPoint.Location.X, m_controlBBServer.Height + CheckPoint.Location.Y + CheckPoint.Height);
            m_controlBBServer.Location = new System.Drawing.Point(CheckPoint.Location.X, CheckPoint.Location.Y);
            Controls.Add(m_controlBBServer);
            m_currentControl = m_controlBBServer;
            MinimumSize = Size;
            m_controlBBServer.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        }
        #endregion

        #region == Toolbar Menu System==
        /// <summary>
        /// Resets every row to unavailable with blank status and message, asks discovery to refresh
        /// each address, then sends one multicast. Availability returns through SetAvailability as
        /// devices answer.
        /// </summary>
        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            foreach (DataGridViewRow row in DataGridViewDisplays.Rows)
            {
                DisplayDescriptor descriptor = (DisplayDescriptor)row.Tag;
                row.Cells["Availability"].Value = Properties.Resources.screen_state_warning;
                row.Cells["StatusFromDisplay"].Value = "";
                row.Cells["MessageFromDisplay"].Value = "";
                descriptor.Availability = false;
                Comms.CommsScreenDiscoveryService.RefreshScreen(descriptor.Address);
            }
            Comms.CommsMessagingService.SendMulticast(new byte[] { 4 }, 1);
          
            // A null sender means this was an internal call, as from the clean-up button, so no
            // confirmation box is shown.
            if (sender != null)
            {
                AutoClosingMessageBox.Show(this, "Refresh state was successfully to all displays.", "Successful state refresh.", 1500);
            }
            Logger.Instance.LogDebug("State refresh was  succesefully broadcast to all screens.");
        }


        /// <summary>
        /// Context commands act on the first selected row only. A row whose descriptor is marked
        /// unavailable gets "NOT Available!" and nothing is sent.
        /// </summary>
        private void toolStripMenuItemRestartApp_Click(object sender, EventArgs e)
        {
            CleanAllStatus();
            if (DataGridViewDisplays.SelectedRows.Count <= 0)
            {
                return;
            }

            DataGridViewRow row = DataGridViewDisplays.SelectedRows[0];
            if (row == null)
            {
                return;
            }

            DisplayDescriptor descriptor = (DisplayDescriptor)row.Tag;
            if (descriptor == null || !descriptor.Availability)
            {
                row.Cells["StatusFromDisplay"].Value = "NOT Available!";
                return;
            }

            Comms.CommsRemoteCommandService.ScreenRestart(descriptor);
            row.Cells["StatusFromDisplay"].Value = "Restart APK sent!";
        }

        /// <summary>
        /// Same guards as the restart command; sends a reboot request for the first selected
        /// display.
        /// </summary>
        private void toolStripMenuItemReboot_Click(object sender, EventArgs e)
        {
            CleanAllStatus();
            if (DataGridViewDisplays.SelectedRows.Count <= 0)
            {
                return;
            }

            DataGridViewRow row = DataGridViewDisplays.SelectedRows[0];
            if (row == null)
            {
                return;
            }

            DisplayDescriptor descriptor = (DisplayDescriptor)row.Tag;
            if (descriptor == null || !descriptor.Availability)
            {
                row.Cells["StatusFromDisplay"].Value = "NOT Available!";
                return;
            }

            Comms.CommsRemoteCommandService.ScreenReboot(descriptor);
            row.Cells["StatusFromDisplay"].Value = "Reboot screen sent!";
        }

        /// <summary>
        /// Same guards as the restart command; sends a reset request for the first selected
        /// display.
        /// </summary>
        private void toolStripMenuItemReset_Click(object sender, EventArgs e)
        {
            CleanAllStatus();
            if (DataGridViewDisplays.SelectedRows.Count <= 0)
            {
                return;
            }

            DataGridViewRow row = DataGridViewDisplays.SelectedRows[0];
            if (row == null)
            {
                return;
            }

            DisplayDescriptor descriptor = (DisplayDescriptor)row.Tag;
            if (descriptor == null || !descriptor.Availability)
            {
                row.Cells["StatusFromDisplay"].Value = "NOT Available!";
                return;
            }

            Comms.CommsRemoteCommandService.ScreenReset(descriptor);
            row.Cells["StatusFromDisplay"].Value = "Reset Design sent!";
        }

        /// <summary>
        /// Asks where to save a zip named after the display's address, then requests the "config"
        /// file from the device. Errors come back through a callback, and BeginInvoke shows the
        /// error dialog on the form's UI thread.
        /// </summary>
        private void retrievDesignToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CleanAllStatus();
            if (DataGridViewDisplays.SelectedRows.Count <= 0)
            {
                return;
            }

            DataGridViewRow row = DataGridViewDisplays.SelectedRows[0];
            if (row == null)
            {
                return;
            }

            DisplayDescriptor descriptor = (DisplayDescriptor)row.Tag;
            if (descriptor == null || !descriptor.Availability)
            {
                row.Cells["StatusFromDisplay"].Value = "NOT Available!";
                return;
            }

            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.DefaultExt = "zip";
                dialog.InitialDirectory =  System.IO.Path.Combine("C:\\","Temp","DALROVO");
                dialog.Filter = "Zip Files (zip)|*.zip";
                dialog.AutoUpgradeEnabled = true;
                string displayName = descriptor.Address.ToString();
                dialog.FileName = String.Format("1droid-{0}.zip", displayName );

                if (DialogResult.OK == dialog.ShowDialog(this))
                {
                    Logger.Instance.LogInfo("1droid Controller file retrieval to: " + dialog.FileName);
                    Comms.CommsDownloadService.RetrieveFile("config", dialog.FileName, descriptor, errors =>
                    {
                        BeginInvoke((MethodInvoker)(() =>
                        {
                            new ErrorDialog(Text, errors).ShowDialog(this);
                        }
                    ));
                    }
                        );
                }
            }
        }

        /// <summary>
        /// Same flow as design retrieval, but saves a .log file and requests the "log" file type.
        /// </summary>
        private void retrieveLogsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CleanAllStatus();
            if (DataGridViewDisplays.SelectedRows.Count <= 0)
            {
                return;
            }

            DataGridViewRow row = DataGridViewDisplays.SelectedRows[0];
            if (row == null)
            {
                return;
            }

            DisplayDescriptor descriptor = (DisplayDescriptor)row.Tag;
            if (descriptor == null || !descriptor.Availability)
            {
                row.Cells["StatusFromDisplay"].Value = "NOT Available!";
                return;
            }

            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.DefaultExt = "log";
                dialog.InitialDirectory =  System.IO.Path.Combine("C:\\","Temp","LOGS");
                dialog.Filter = "Log Files (log)|*.log";
                dialog.AutoUpgradeEnabled = true;
                string displayName = descriptor.Address.ToString();
                dialog.FileName = String.Format("1droid-{0}.log", displayName);

                if (DialogResult.OK == dialog.ShowDialog(this))
                {
                    Logger.Instance.LogInfo("1droid Controller file retrieval to: " + dialog.FileName);
                    Comms.CommsDownloadService.RetrieveFile("log", dialog.FileName, descriptor, errors =>
                    {
                        BeginInvoke((MethodInvoker)(() =>
                        {
                            new ErrorDialog(Text, errors).ShowDialog(this);
                        }
                    ));
                    }
                        );
                }
            }
        }


        /// <summary>
        /// Same availability guards as the other commands, then opens the brightness dialog modally
        /// for the first selected display.
        /// </summary>
        private void toolStripMenuBrightness_Click(object sender, EventArgs e)
        {
            CleanAllStatus();
            if (DataGridViewDisplays.SelectedRows.Count <= 0)
            {
                return;
            }

            DataGridViewRow row = DataGridViewDisplays.SelectedRows[0];
            if (row == null)
            {
                return;
            }

            DisplayDescriptor descriptor = (DisplayDescriptor)row.Tag;

            if (descriptor == null || !descriptor.Availability)
            {
                row.Cells["StatusFromDisplay"].Value = "NOT Available!";
                return;
            }
            row.Cells["StatusFromDisplay"].Value = "Display Brightness!";
            using (BrightnessSettings bs = new BrightnessSettings(descriptor, Comms.CommsScreenConfigurationService))
            {
                bs.ShowDialog(this);
            }

        }
        #endregion

        #region == Designer ==

        /// <summary>
        /// Any text that names an existing file resets the pink error background and reparses
        /// m_dsp. A path that does not exist leaves the previous m_dsp and the background
        /// unchanged.
        /// </summary>
        private void textBoxInputFile_TextChanged(object sender, EventArgs e)
        {
            if (System.IO.File.Exists(textBoxInputFile.Text))
            {
                textBoxInputFile.BackColor = System.Drawing.Color.Ivory;
                m_dsp = ProcUtil.GetDspFromXML(textBoxInputFile.Text);
            }
        }

        /// <summary>
        /// Upload pipeline: check the file, narrow the selection to displays that are not already
        /// uploading, verify the design locally, then ask each device for its validation settings.
        /// The final decision happens in readConfigValidationSettingsCompletedCallback.
        /// </summary>
        private void buttonUpload_Click(object sender, EventArgs e)
        {
            // The hosted panel is asked to finish, but the upload goes ahead whatever it returns.
            if(m_currentControl != null)
            { 
                ((ControllerEventHandler)m_currentControl).HandleControlEnd(); 
            }

            if (string.IsNullOrEmpty(textBoxInputFile.Text) || !System.IO.File.Exists(textBoxInputFile.Text))
            {
                // The pink background marks a missing file; textBoxInputFile_TextChanged clears it
                // once the path exists.
                textBoxInputFile.BackColor = Color.LightPink;
                return;
            }

            var displays = SelectedDisplays();
            if(displays.Count() <= 0)
            {
               BeginInvoke((MethodInvoker)(() =>
               {
                    new ErrorDialog(Text, new List<string>() { "No screens selected for Design upload!" }).ShowDialog(this);
               }
               ));
               return;
            }

            // Displays already uploading are skipped. For example, selecting three displays of
            // which one is uploading sends the design to the other two.
            List<DisplayDescriptor> descriptiors2 = new List<DisplayDescriptor>();
            foreach (DisplayDescriptor descriptor in displays)
            {
                if (!descriptor.Uploading)
                {
                    descriptiors2.Add(descriptor);
                }
            }

            if (descriptiors2.Count() == 0)
            {
                BeginInvoke((MethodInvoker)(() =>
                {
                    new ErrorDialog(Text, new List<string>() { "No displays Available (Idle) for Design upload!" }).ShowDialog(this);
                }
                ));
                return;
            }

            displays = descriptiors2;
            Logger.Instance.LogInfo("Controller uploading file:" + textBoxInputFile.Text);
            if (string.IsNullOrWhiteSpace(textBoxInputFile.Text))
            {
                BeginInvoke((MethodInvoker)(() =>
                {
                    new ErrorDialog(Text, new List<string>() { "No  file specified for upload!" }).ShowDialog(this);
                }
                  ));
                return;
            }

            // The available flag is set to false while verifying, so the context commands refuse
            // these rows until the next SetInfoFromDisplay call.
            SetInfoFromDisplay(displays, "Verifying design...", false);
            ContentDownloadService service = Comms.CommsDownloadService;
            // Verification runs synchronously on the UI thread. Any errors restore the rows and
            // stop the upload before any device is contacted.
            List<string> errors = service.VerifyDesign(textBoxInputFile.Text);
            if (errors.Count > 0)
            {
                SetInfoFromDisplay(displays, "", true);
                BeginInvoke((MethodInvoker)(() =>
                {
                    new ErrorDialog(Text, errors).ShowDialog(this);
                }
                  ));
                return;
            }

            List<System.Net.IPAddress> addresses = new List<IPAddress>();
            foreach (DisplayDescriptor descriptor in displays)
            {
                addresses.Add(descriptor.Address);
            }

            // Rows are marked available again here, because the next step waits on device replies
            // that can take time.
            SetInfoFromDisplay(displays, "Validating... this may take more than a minute.", true);
            // The reply is a dictionary keyed by address. BeginInvoke moves the callback onto the
            // UI thread, since it shows dialogs and updates rows.
            Comms.CommsScreenConfigurationService.ReadConfigValidationSettings(addresses, e0 =>
                BeginInvoke((MethodInvoker)(() =>
                {
                    readConfigValidationSettingsCompletedCallback(e0, displays);
                }
                  ))
              );
        }

        /// <summary>
        /// Compares each device's reply with m_dsp, the parsed current design. A missing reply
        /// blocks the upload. A size or orientation mismatch only warns and lets the user confirm.
        /// A revision the device cannot support blocks the upload.
        /// </summary>
        private void readConfigValidationSettingsCompletedCallback(Dictionary<IPAddress, LibComms.DownloadConfigValidationSettings> settings, IEnumerable<DisplayDescriptor> displays)
        {
            Logger.Instance.LogDebug("------------- Start Validation --------------");

            bool foundValidRevision = true;

            bool flipped = m_dsp.Flipped;
            int currentDesignHeight = m_dsp.getHeightInt();
            int currentDesignWidth = m_dsp.getWidthInt();

            bool respondOK = true;
            List<string> errors = new List<string>();

            bool withinLimits = true;
            List<string> messages = new List<string>();

            foreach (LibComms.DownloadConfigValidationSettings validationSettings in settings.Values)
            {

                // A non-responding device is recorded and skips its remaining checks. Any such
                // device stops the whole upload below.
                if (!validationSettings.Responded)
                {
                    respondOK = false;
                    errors.Add(validationSettings.IPAddress.ToString() + " did not respond please try again or remove device from upgrade");
                    continue;
                }

                // A size mismatch is checked for swapped dimensions first. For example, a
                // 1080x1920 design on a 1920x1080 screen reports current Landscape and new
                // Portrait.
                if (currentDesignHeight != validationSettings.Height || currentDesignWidth != validationSettings.Width)
                {
                    if (currentDesignHeight == validationSettings.Width && currentDesignWidth == validationSettings.Height)
                    {
                        withinLimits = false;
                        string oldOrientation = "Portrait";
                        if (validationSettings.Width > validationSettings.Height)
                        {
                            oldOrientation = "Landscape";
                        }
                        string newOrientation = "Portrait";
                        if (currentDesignWidth > currentDesignHeight)
                        {
                            newOrientation = "Landscape";
                        }
                        messages.Add(validationSettings.IPAddress.ToString() + " has different orientation, current: " + oldOrientation + ", new: " + newOrientation);
                    }
                    else if (validationSettings.Width != currentDesignWidth || validationSettings.Height != LibCommon.CONST.STRETCH_HEIGHT_SCREEN || currentDesignHeight != LibCommon.CONST.STRETCH_HEIGHT_CONFIG)
                    {
                        // Any other size difference is accepted only when the widths match and
                        // both heights equal the stretch constants in LibCommon.CONST; every other
                        // mismatch is reported as a different resolution.
                        withinLimits = false;
                        messages.Add(validationSettings.IPAddress.ToString() + " has different resolution, current: " + validationSettings.Width.ToString() + "x" + validationSettings.Height.ToString() + ", new: " + currentDesignWidth.ToString() + "x" + currentDesignHeight.ToString());
                    }
                }

                // A device whose revision is below the design's RevisionByte cannot run it;
                // foundValidRevision is cleared, which blocks the upload later.
                if (validationSettings.Revision < m_dsp.RevisionByte)
                {
                    withinLimits = false;
                    foundValidRevision = false;
                    messages.Add(validationSettings.IPAddress.ToString() + " doesnt support this revision, current: '" + validationSettings.RevisionString() + "', new: '" + m_dsp.DroidVersion() + "' Please Upgrade your display software!");
                    continue;
                }

                // Checks the design file against the revision the device reported. Any returned
                // errors are listed under that device's address.
                List<string> revisionErrors = ProcUtil.ValidateRevisions(textBoxInputFile.Text, (int)validationSettings.Revision);
                if (revisionErrors.Count > 0)
                {
                    withinLimits = false;
                    foundValidRevision = false;
                    messages.Add(validationSettings.IPAddress.ToString() + " failed revision validation check:");
                    messages.AddRange(revisionErrors);
                    continue;
                }
            }

            // Non-responding devices are checked first, so the upload stops here even if other
            // devices passed.
            if (!respondOK)
            {
                using (ErrorDialog d = new ErrorDialog("Devices didn't respond", errors))
                {
                    d.ShowDialog();
                }
                SetInfoFromDisplay(displays, "", true);
                return;
            }

            // The non-short-circuit & gives the same result as && here. This branch handles size
            // or orientation mismatches only, and the user can press OK to upload anyway.
            if (!withinLimits & foundValidRevision)
            {
                Logger.Instance.LogError("Warning cannot write config as not all displays are the same");
                using (ErrorDialogDetailed d = new ErrorDialogDetailed("Warning", messages))
                {
                    if (d.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        Comms.CommsDownloadService.DownloadContent(textBoxInputFile.Text, displays, downloadErrors =>
                             BeginInvoke((MethodInvoker)(() =>
                             {
                                 new ErrorDialog(Text, downloadErrors).ShowDialog(this);
                             }
                   )));
                    }
                }
            }
            else
            {
                // A revision failure always blocks the upload. The dialog is created with false,
                // and the rows are cleared back to available.
                if (!foundValidRevision)
                {
                    Logger.Instance.LogError("Warning cannot write config as design is not supported!");
                    using (ErrorDialogDetailed d = new ErrorDialogDetailed("Unsupported Design", messages, false))
                    {
                        d.ShowDialog();
                    }
                    SetInfoFromDisplay(displays, "", true);
                    return;
                }
                // Every device passed, so the design is sent to all remaining displays, and any
                // download errors are shown on the UI thread.
                Comms.CommsDownloadService.DownloadContent(textBoxInputFile.Text, displays, downloadErrors =>
                    BeginInvoke((MethodInvoker)(() =>
                    {
                        new ErrorDialog(Text, downloadErrors).ShowDialog(this);
                    }
                      ))
               );
            }
        }

        /// <summary>
        /// If the dialog is cancelled while the text box already holds an existing file, nothing
        /// changes. Otherwise an existing file enables upload and points the watcher at that single
        /// file's folder and name.
        /// </summary>
        private void toolStripDesignMenuLoad_Click(object sender, EventArgs e)
        {
            using (OneDroidFileDialog fileDlgExtender = new OneDroidFileDialog())
            {
                fileDlgExtender.FileDlgInitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyPictures);
                OpenFileDialog ofd = new OpenFileDialog
                {
                    Multiselect = false,
                    InitialDirectory = CONST.FolderDesigns,
                    AddExtension = true,
                    AutoUpgradeEnabled = true,
                    CheckFileExists = true,
                    Filter = CONST.DroidFileFilter,
                    DereferenceLinks = true
                };
                if (Extensions.ShowDialog(ofd, fileDlgExtender, this) == DialogResult.OK)
                {
                    textBoxInputFile.Text = ofd.FileName;
                }
                else if((textBoxInputFile.Text.Length > 0 && System.IO.File.Exists(textBoxInputFile.Text)))
                    return;

                if (textBoxInputFile.Text.Length > 0 && System.IO.File.Exists(textBoxInputFile.Text))
                {
                    EnableUpload();
                    fileSystemWatcher.Path = System.IO.Path.GetDirectoryName(textBoxInputFile.Text);
                    fileSystemWatcher.Filter = System.IO.Path.GetFileName(textBoxInputFile.Text);
                    fileSystemWatcher.EnableRaisingEvents = true;
                }
            }
        }

        /// <summary>
        /// Asks for a canvas size and revision, then opens the designer on an empty file name and
        /// clears the text box, because a new design has no path yet.
        /// </summary>
        private void toolStripDesignMenuNew_Click(object sender, EventArgs e)
        {
            FormNewSelect dlg = new FormNewSelect();
            if (DialogResult.OK == dlg.ShowDialog())
            {
                Size canvasSize = dlg.NewCanvasSize;
                int revision = dlg.DroidRevision;

                DisplayInfo info = new DisplayInfo(canvasSize, revision);

                SizeTheDesignerControl(info, "");
                textBoxInputFile.Text = "";
            }
        }

        /// <summary>
        /// A cancelled dialog returns before anything changes. An existing file is pushed to the
        /// recent list, and the designer opens only when OneDroid.SizeFromString accepts the
        /// design's width and height.
        /// </summary>
        private void toolStripDesignMenuOpen_Click(object sender, EventArgs e)
        {
            Size size = new Size();
            DisplayInfo currentDesignInfo;

            using (OneDroidFileDialog fileDlgExtender = new OneDroidFileDialog())
            {
                fileDlgExtender.FileDlgInitialDirectory = Interop.DirectoryForDesigns();
                OpenFileDialog ofd = new OpenFileDialog
                {
                    Multiselect = false,
                    InitialDirectory = CONST.FolderDesigns,
                    AddExtension = true,
                    AutoUpgradeEnabled = true,
                    CheckFileExists = true,
                    Filter = CONST.DroidFileFilter,
                    DereferenceLinks = true
                };
                if (Extensions.ShowDialog(ofd, fileDlgExtender, this) == DialogResult.OK)
                {
                    m_currentDesignFile = ofd.FileName;
                    textBoxInputFile.Text = m_currentDesignFile;
                }
                else
                    return;

                if (m_currentDesignFile.Length > 0 && File.Exists(m_currentDesignFile))
                {
                    UpdateRecentFilesMenu(textBoxInputFile.Text);

                    // A design that cannot be parsed falls back to a default DisplayInfo, so
                    // SizeFromString decides whether it can open.
                    currentDesignInfo = ProcUtil.GetDspFromXML(m_currentDesignFile) ?? new DisplayInfo();
                    // Multi-page is inferred when "odp" appears anywhere in the path, including
                    // folder names.
                    currentDesignInfo.IsMultiPage = m_currentDesignFile.Contains("odp");

                    if (OneDroid.SizeFromString(currentDesignInfo.Width, currentDesignInfo.Height, ref size))
                    {
                        SizeTheDesignerControl(currentDesignInfo, m_currentDesignFile);
                    }
                }
            }
        }
        /// <summary>
        /// Swaps in a new designer panel using the same steps as the other panel buttons. If the
        /// file fails to load, the old panel has already been removed, so the form is left with no
        /// hosted panel and m_currentControl is null.
        /// </summary>
        private void SizeTheDesignerControl(DisplayInfo m_currentDesignInfo, string fileName)
        {
            Cursor.Current = Cursors.WaitCursor;
            Size size = new Size();
            OneDroid.SizeFromString(m_currentDesignInfo.Width, m_currentDesignInfo.Height, ref size);
            if (m_currentControl != null && !((ControllerEventHandler)m_currentControl).HandleControlEnd()) return;
            MaximumSize = MinimumSize = new Size(0, 0);
            if (m_currentControl != null)
            {
                Controls.Remove(m_currentControl);
            }
            SelectButton(buttonDesigner);
            m_controlDesigner = new Designer.UserControls.ControlDesigner(MainUiSync, m_currentDesignInfo, fileName);
            if (!m_controlDesigner.FileLoadedOk)
            {
                ThemedMessageBox.Show(this, "Errors loading file: " + fileName + ". \n For more information please check the log file.\nPlease select a valid file and try again!", "Error", MessageBoxButtons.OK);
                m_currentControl = null;
                return;
            }
            // The designer reports its own required size, and the form is then sized around it
            // from the CheckPoint offset.
            m_controlDesigner.Size = m_controlDesigner.RequiredSize;
            Size = new Size(m_controlDesigner.Width + CheckPoint.Location.X, m_controlDesigner.Height + CheckPoint.Location.Y + CheckPoint.Height);
            Controls.Add(m_controlDesigner);
            m_controlDesigner.Location = new System.Drawing.Point(CheckPoint.Location.X, CheckPoint.Location.Y);
            m_currentControl = m_controlDesigner;
            MaximumSize = MinimumSize = Size;
            // Moves the form to the screen's top-left corner so the large designer layout stays on
            // screen.
            Location = new Point(0, 0);
        }
        /// <summary>
        /// Called with a saved file's path. A null, empty or missing path is ignored; otherwise the
        /// text box is updated and the path moves to the top of the recent list.
        /// </summary>
        public void UpdateFileName(string fileName)
        {
            lock (m_sync)
            {
                if (!string.IsNullOrEmpty(fileName) && File.Exists(fileName))
                {
                    textBoxInputFile.Text = fileName;
                    textBoxInputFile.BackColor = Color.Ivory;
                    UpdateRecentFilesMenu(fileName);
                }
            }
        }

        /// <summary>
        /// Takes the single selected row's design path under the lock, then releases it before
        /// opening the designer, because SizeTheDesignerControl can show dialogs.
        /// </summary>
        public void LoadSelectedDesign()
        {
            lock (m_sync)
            {
                if (DataGridViewDisplays.SelectedRows.Count != 1)
                {
                    return;
                }

                DisplayDescriptor descriptor = (DisplayDescriptor)DataGridViewDisplays.SelectedRows[0].Tag;
                if (descriptor == null || string.IsNullOrEmpty(descriptor.DesignFileName))
                {
                    return;
                }

                m_currentDesignFile = descriptor.DesignFileName;
                textBoxInputFile.Text = descriptor.DesignFileName;
            }

            UpdateRecentFilesMenu(textBoxInputFile.Text);
            var currentDesignInfo = ProcUtil.GetDspFromXML(m_currentDesignFile) ?? new DisplayInfo();
            currentDesignInfo.IsMultiPage = m_currentDesignFile.Contains("odp");

            Size size = new Size();
            if (OneDroid.SizeFromString(currentDesignInfo.Width, currentDesignInfo.Height, ref size))
            {
                SizeTheDesignerControl(currentDesignInfo, m_currentDesignFile);
            }
        }

        /// <summary>
        /// Same selection rules as LoadSelectedDesign, but it only sets the current path and text
        /// box, without opening the designer.
        /// </summary>
        internal void SelectDesign()
        {
            lock (m_sync)
            {
                if (DataGridViewDisplays.SelectedRows.Count != 1)
                {
                    return;
                }

                DisplayDescriptor descriptor = (DisplayDescriptor)DataGridViewDisplays.SelectedRows[0].Tag;
                if (descriptor == null || string.IsNullOrEmpty(descriptor.DesignFileName))
                {
                    return;
                }

                m_currentDesignFile = descriptor.DesignFileName;
                textBoxInputFile.Text = descriptor.DesignFileName;
            }
        }

        /// <summary>
        /// Local import: pick a zip, pick a target folder, unpack it, then open the unpacked
        /// design. Cancelling either dialog stops without changes.
        /// </summary>
        private void toolStripMenuImportLocal_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog
            {
                InitialDirectory = Interop.DirectoryForImports(),
                CheckFileExists = true,
                Filter = CONST.ZipFileFilter
            };

            fileDialog.DereferenceLinks = true;

            FileInfo packageFile;

            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                String fileName1 = fileDialog.FileName;
                packageFile = new FileInfo(fileDialog.FileName);
            }
            else
                return;

            DirectoryInfo df;

            using (FolderBrowserDialog folderDialog = new FolderBrowserDialog
            {
                Description = "Select a folder to unpack the package.",
                ShowNewFolderButton = true,
                SelectedPath = Interop.DirectoryForImports(),
            })
            {
                if (DialogResult.OK == folderDialog.ShowDialog(this))
                {
                    df = new DirectoryInfo(folderDialog.SelectedPath);
                }
                else
                    return;
            }
            string path;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // PackageHandler.Unpack returns the path of the unpacked design. Packaging
                // failures show their error list, and any other exception shows its message.
                path = PackageHandler.Unpack(packageFile, df);
            }
            catch (PackagingException pe)
            {
                Cursor.Current = Cursors.Default;
                using (ErrorDialog dialog = new ErrorDialog("Import Packaged Design", pe.Errors))
                {
                    dialog.ShowDialog(this);
                }
                return;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                ThemedMessageBox.Show(this, string.Format("Unable to import packaged Design.\n{0}.", ex.Message), "Import Packaged Design", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Size size = new Size();
            DisplayInfo currentDesignInfo;

            m_currentDesignFile = path;

            if (m_currentDesignFile.Length > 0 && File.Exists(m_currentDesignFile))
            {
                textBoxInputFile.Text = m_currentDesignFile;

                currentDesignInfo = ProcUtil.GetDspFromXML(m_currentDesignFile) ?? new DisplayInfo();
                currentDesignInfo.IsMultiPage = m_currentDesignFile.Contains("odp");

                if (OneDroid.SizeFromString(currentDesignInfo.Width, currentDesignInfo.Height, ref size))
                {
                    SizeTheDesignerControl(currentDesignInfo, m_currentDesignFile);
                }
                // The cursor is reset inside this block only, so a path that does not exist leaves
                // the wait cursor for Windows Forms to reset.
                Cursor.Current = Cursors.Default;
            }


        }

        /// <summary>
        /// Web import needs the three cloud values from InitialiseYetiConfig. If any is empty, the
        /// user is sent to Config instead of seeing the browser.
        /// </summary>
        private void toolStripMenuImportHttp_Click(object sender, EventArgs e)
        {
            LibCommon.Interop.InitialiseYetiConfig();
            if(string.IsNullOrEmpty(LibCommon.Interop.YetiKey1) || string.IsNullOrEmpty(LibCommon.Interop.YetiKey2) || string.IsNullOrEmpty(LibCommon.Interop.YetiRootURL))
            {
                ThemedMessageBox.Show(this, "Please use \"Config\" to configure Cloud Services first. Then try again.",
                    "Web Access not configured!?", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            Cursor.Current = Cursors.WaitCursor;

            FormBrowserManager dialogBrowserManager = new FormBrowserManager("");

            if (DialogResult.OK == dialogBrowserManager.ShowDialog())
            {
                Cursor.Current = Cursors.Default;

                string webFilePath = dialogBrowserManager.TemporaryFilePath;
                m_webFilename = dialogBrowserManager.WebFileName;

                FileInfo checkFile = new FileInfo(webFilePath);
                if (checkFile.Exists && checkFile.Length > 0)
                {
                    DirectoryInfo df;

                    using (FolderBrowserDialog folderDialog = new FolderBrowserDialog
                    {
                        Description = "Select a folder to unpack " + m_webFilename,
                        ShowNewFolderButton = true,
                        SelectedPath = Interop.DirectoryForImports(),
                    })
                    {
                        if (DialogResult.OK == folderDialog.ShowDialog(this))
                        {
                            df = new DirectoryInfo(folderDialog.SelectedPath);
                        }
                        else
                            return;
                    }
                    string path;
                    try
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        // The downloaded temporary file is moved into the chosen folder under its
                        // web name before unpacking. An existing file there is deleted only after
                        // the user agrees to overwrite it.
                        string filePath = Path.Combine(df.FullName, m_webFilename);
                        if (File.Exists(filePath))
                        {
                            if (DialogResult.No == ThemedMessageBox.Show(this, String.Format("File \"{0}\" already exists.\n Do you want to override?", m_webFilename),
                                "Override existing file?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                            {
                                return;
                            }

                            try
                            {
                                System.IO.File.Delete(filePath);
                            }
                            catch (Exception ex3)
                            {
                                ThemedMessageBox.Show(this, "Failed to replace old file:\n " + ex3.Message, "Failed to delete",
                                    MessageBoxButtons.OK, MessageBoxIcon.Question);
                                return;
                            }
                        }
                        // File.Move is inside the try, so a failed move is reported through the
                        // generic import error box.
                        System.IO.File.Move(webFilePath, filePath);
                        path = PackageHandler.Unpack(new FileInfo(filePath), df);
                    }
                    catch (PackagingException pe)
                    {
                        Cursor.Current = Cursors.Default;
                        using (ErrorDialog dialog = new ErrorDialog("Import Packaged Design", pe.Errors))
                        {
                            dialog.ShowDialog(this);
                        }
                        return;
                    }
                    catch (Exception ex)
                    {
                        Cursor.Current = Cursors.Default;
                        ThemedMessageBox.Show(this, string.Format("Unable to import packaged Design.\n{0}.", ex.Message), "Import Packaged Design",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    Size size = new Size();
                    DisplayInfo currentDesignInfo;

                    m_currentDesignFile = path;

                    if (m_currentDesignFile.Length > 0 && File.Exists(m_currentDesignFile))
                    {
                        textBoxInputFile.Text = m_currentDesignFile;

                        currentDesignInfo = ProcUtil.GetDspFromXML(m_currentDesignFile) ?? new DisplayInfo();
                        currentDesignInfo.IsMultiPage = m_currentDesignFile.Contains("odp");

                        if (OneDroid.SizeFromString(currentDesignInfo.Width, currentDesignInfo.Height, ref size))
                        {
                            SizeTheDesignerControl(currentDesignInfo, m_currentDesignFile);
                        }
                        Cursor.Current = Cursors.Default;
                    }
                }
            }
        }

        /// <summary>
        /// Same flow as web import, but the package comes from the cloud file browser, and its
        /// local file name is used for the moved copy.
        /// </summary>
        private void toolStripMenuImportAWS_Click(object sender, EventArgs e)
        {
            LibCommon.Interop.InitialiseAWSConfig();
            Cursor.Current = Cursors.WaitCursor;
            FormAWSBrowser dialogBrowserManager = new FormAWSBrowser(FormAWSBrowser.SelectAction.designArchiveSelectToImport);

            if (DialogResult.OK == dialogBrowserManager.ShowDialog())
            {
                Cursor.Current = Cursors.Default;

                string webFilePath = dialogBrowserManager.DownloadedFilePath;

                FileInfo checkFile = new FileInfo(webFilePath);
                if (checkFile.Exists && checkFile.Length > 0)
                {
                    DirectoryInfo df;

                    using (FolderBrowserDialog folderDialog = new FolderBrowserDialog
                    {
                        Description = "Select a folder to unpack " + checkFile.Name,
                        ShowNewFolderButton = true,
                        SelectedPath = Interop.DirectoryForImports(),
                    })
                    {
                        if (DialogResult.OK == folderDialog.ShowDialog(this))
                        {
                            df = new DirectoryInfo(folderDialog.SelectedPath);
                        }
                        else
                            return;
                    }
                    string path;
                    try
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        string filePath = Path.Combine(df.FullName, checkFile.Name);
                        if (File.Exists(filePath))
                        {
                            if (DialogResult.No == ThemedMessageBox.Show(this, String.Format("File \"{0}\" already exists.\n Do you want to override?", checkFile.Name),
                                "Override existing file?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                            {
                                return;
                            }

                            try
                            {
                                System.IO.File.Delete(filePath);
                            }
                            catch (Exception ex3)
                            {
                                ThemedMessageBox.Show(this, "Failed to replace old file:\n " + ex3.Message, "Failed to delete",
                                    MessageBoxButtons.OK, MessageBoxIcon.Question);
                                return;
                            }
                        }
                        System.IO.File.Move(webFilePath, filePath);
                        path = PackageHandler.Unpack(new FileInfo(filePath), df);
                    }
                    catch (PackagingException pe)
                    {
                        Cursor.Current = Cursors.Default;
                        using (ErrorDialog dialog = new ErrorDialog("Import Packaged Design", pe.Errors))
                        {
                            dialog.ShowDialog(this);
                        }
                        return;
                    }
                    catch (Exception ex)
                    {
                        Cursor.Current = Cursors.Default;
                        ThemedMessageBox.Show(this, string.Format("Unable to import packaged Design.\n{0}.", ex.Message), "Import Packaged Design",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    Size size = new Size();
                    DisplayInfo currentDesignInfo;

                    m_currentDesignFile = path;

                    if (m_currentDesignFile.Length > 0 && File.Exists(m_currentDesignFile))
                    {
                        textBoxInputFile.Text = m_currentDesignFile;

                        currentDesignInfo = ProcUtil.GetDspFromXML(m_currentDesignFile) ?? new DisplayInfo();
                        currentDesignInfo.IsMultiPage = m_currentDesignFile.Contains("odp");

                        if (OneDroid.SizeFromString(currentDesignInfo.Width, currentDesignInfo.Height, ref size))
                        {
                            SizeTheDesignerControl(currentDesignInfo, m_currentDesignFile);
                        }
                        Cursor.Current = Cursors.Default;
                    }
                }
            }
            return;
        }

        /// <summary>
        /// Rebuilds the Recent submenu from settings. The settings collection itself becomes
        /// m_recentFiles, and a "Clear List" item is added only when at least one file is listed.
        /// </summary>
        private void AddRecentFiles()
        {
            openRecentMenuItem.DropDownItems.Clear();

            if (Properties.Settings.Default.RecentFiles != null &&
                Properties.Settings.Default.RecentFiles.Count > 0)
            {
                m_recentFiles = Properties.Settings.Default.RecentFiles;
                foreach (string fileName in m_recentFiles)
                {
                    ToolStripMenuItem mi = new ToolStripMenuItem(fileName, Properties.Resources.design1);
                    mi.Tag = fileName;
                    mi.Click += new EventHandler(openRecentFileClick);
                    openRecentMenuItem.DropDownItems.Add(mi);
                }
            }

            if (openRecentMenuItem.DropDownItems.Count > 0)
            {
                ToolStripMenuItem mi = new ToolStripMenuItem("Clear List", Properties.Resources._14_deleteRed);
                mi.Click += new EventHandler(cleanRecentFileClick);
                openRecentMenuItem.DropDownItems.Add(mi);
            }

            return;
        }

        /// <summary>
        /// Moves the path to the front and trims the list. For example, with a maximum of 5 and
        /// list [a, b, c, d, e], adding c gives [c, a, b, d, e], and adding f gives [f, a, b, c,
        /// d].
        /// </summary>
        private void UpdateRecentFilesMenu(string filename)
        {
            Properties.Settings.Default.LastDesignFile = filename;
            if (m_recentFiles.Contains(filename))
                m_recentFiles.Remove(filename);

            m_recentFiles.Insert(0, filename);

            // Only one entry is dropped per call, so a list longer than the maximum shrinks by one
            // each time.
            if (m_recentFiles.Count > Properties.Settings.Default.MaxRecentFiles)
                m_recentFiles.Remove(m_recentFiles[m_recentFiles.Count - 1]);

            // update menu
            openRecentMenuItem.DropDownItems.Clear();
            foreach (string currentFilename in m_recentFiles)
            {
                ToolStripMenuItem mi = new ToolStripMenuItem(currentFilename, Properties.Resources.design1);
                mi.Tag = currentFilename;
                mi.Click += new EventHandler(openRecentFileClick);
                openRecentMenuItem.DropDownItems.Add(mi);
            }
            ToolStripMenuItem mi2 = new ToolStripMenuItem("Clear List", Properties.Resources._14_deleteRed);
            mi2.Click += new EventHandler(cleanRecentFileClick);
            openRecentMenuItem.DropDownItems.Add(mi2);

        }

        /// <summary>
        /// Empties both the list and the submenu. contextDesignButton_Opening then leaves Recent
        /// out of the menu until a file is opened again.
        /// </summary>
        private void cleanRecentFileClick(Object sender, EventArgs eventArgs)
        {
            m_recentFiles.Clear();
            openRecentMenuItem.DropDownItems.Clear();

        }

        /// <summary>
        /// Uses the menu item's text, which holds the full path. The text box always shows the
        /// path, but the designer opens only when the file still exists.
        /// </summary>
        private void openRecentFileClick(Object sender, EventArgs eventArgs)
        {

            m_isNew = false;

            string file = ((ToolStripMenuItem)sender).Text;

            Size size = new Size();
            DisplayInfo currentDesignInfo;

            m_currentDesignFile = file;

            textBoxInputFile.Text = m_currentDesignFile;

            if (m_currentDesignFile.Length > 0 && File.Exists(m_currentDesignFile))

            {

                currentDesignInfo = ProcUtil.GetDspFromXML(m_currentDesignFile) ?? new DisplayInfo();
                currentDesignInfo.IsMultiPage = m_currentDesignFile.Contains("odp");


                if (OneDroid.SizeFromString(currentDesignInfo.Width, currentDesignInfo.Height, ref size))

                    SizeTheDesignerControl(currentDesignInfo, m_currentDesignFile);

            }
            return;
        }
        /// <summary>
        /// Opens the path in the LastDesignFile setting without checking that it exists.
        /// contextDesignButton_Opening only offers this item when the file exists.
        /// </summary>
        private void openLastFileClick(Object sender, EventArgs eventArgs)
        {

            m_isNew = false;

            string file = Properties.Settings.Default.LastDesignFile;

            Size size = new Size();
            DisplayInfo currentDesignInfo;

            m_currentDesignFile = file;

            textBoxInputFile.Text = m_currentDesignFile;

            currentDesignInfo = ProcUtil.GetDspFromXML(m_currentDesignFile) ?? new DisplayInfo();
            currentDesignInfo.IsMultiPage = m_currentDesignFile.Contains("odp");


            if (OneDroid.SizeFromString(currentDesignInfo.Width, currentDesignInfo.Height, ref size))

                SizeTheDesignerControl(currentDesignInfo, m_currentDesignFile);

            return;
        }

        /// <summary>
        /// Rebuilds the menu every time it opens. Recent appears only when the list is not empty.
        /// Previous appears only when the designer is not the hosted panel and the last file
        /// exists. At startup both panel fields are null and compare equal, so Previous stays
        /// hidden until some panel has been opened.
        /// </summary>
        private void contextDesignButton_Opening(object sender, CancelEventArgs e)
        {
            contextDesignButton.Items.Clear();
            contextDesignButton.Items.AddRange(new ToolStripItem[] { toolStripDesignMenuNew, toolStripDesignMenuOpen, toolStripMenuImport });
            if (m_recentFiles.Count > 0)
            {
                contextDesignButton.Items.Add(openRecentMenuItem);
            }
            if (m_currentControl != m_controlDesigner && File.Exists(Properties.Settings.Default.LastDesignFile))
            {
                ToolStripItem item = new ToolStripMenuItem()
                {
                    Image = Properties.Resources._16_back,
                    Name = "toolStripDesignMenuNew",
                    Size = new Size(152, 22),
                    Text = "Previous"
                };
                item.Click += new EventHandler(openLastFileClick);
                contextDesignButton.Items.Add(item);
            }
        }


        #endregion

        #region == Context Menu Help==

        /// <summary>
        /// Shows the help menu at the cursor position over the help button.
        /// </summary>
        private void buttonHelp_Click(object sender, EventArgs e)
        {
            contextMenuHelp.Show(buttonHelp, buttonHelp.PointToClient(Cursor.Position));
        }

        /// <summary>
        /// The help path setting is resolved against the executable's folder. A failure to start it
        /// is shown to the user and logged, without rethrowing.
        /// </summary>
        private void helpIndexToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var exePath = Directory.GetParent(Assembly.GetExecutingAssembly().Location).FullName;
            try
            {
                ProcUtil.StartProc(Path.Combine(exePath, Controller.Properties.Settings.Default.HelpPath));
            }
            catch (Exception ex3)
            {
                LibUtils.ThemedMessageBox.Show(this, "Failed to load help: " + ex3.Message, "Error loading file",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Logger.Instance.LogCritical("Failed to load help: " + ex3.ToString());

            }
        }

        /// <summary>
        /// Opens the manual the same way, from the ManualPath setting resolved against the
        /// executable's folder.
        /// </summary>
        private void userGuideToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var exePath = Directory.GetParent(Assembly.GetExecutingAssembly().Location).FullName;
            try
            {
                ProcUtil.StartProc(Path.Combine(exePath, Controller.Properties.Settings.Default.ManualPath));
            }
            catch (Exception ex3)
            {
                LibUtils.ThemedMessageBox.Show(this, "Failed to load Manual: " + ex3.Message, "Error loading file",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Logger.Instance.LogCritical("Failed to load manual: " + ex3.ToString());
            }
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (AboutBox dialog = new AboutBox(Properties.Resources.Robi_Small))
            {
                dialog.ShowDialog(this);
            }
        }

        #endregion

        #region == Shortcuts ==

        /// <summary>
        /// KeyPreview lets the form see keys first. Only Ctrl+Delete and Ctrl+F are forwarded to
        /// the hosted panel, and the event is not marked handled, so the focused control still
        /// receives it.
        /// </summary>
        private void MainUI_KeyDown(object sender, KeyEventArgs e)
        {
            if (m_currentControl == null)
                return;

            if (e.KeyCode == Keys.Delete && e.Control)
            {
                ((ControllerEventHandler)m_currentControl).OnKeyDown(e);
                return;
            }
            if (e.Control && e.KeyCode == Keys.F)
            {
                ((ControllerEventHandler)m_currentControl).OnKeyDown(e);
                return;
            }
        }
        #endregion

        /// <summary>
        /// Opens the audio settings dialog modally and disposes it afterwards.
        /// </summary>
        private void buttonSetAudio_Click(object sender, EventArgs e)
        {
            using (AudioSettings settings = new AudioSettings())
            {                
                settings.ShowDialog();
            }
        }

        /// <summary>
        /// On a right click over a data row, the retrieve items are shown only when that row's
        /// display is available. The commands themselves then act on the first selected row, which
        /// is not necessarily the row under the cursor.
        /// </summary>
        private void DataGridViewDisplays_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
            {
                return;
            }
            var hittest = DataGridViewDisplays.HitTest(e.X, e.Y);
            int row = hittest.RowIndex;
            // A header or empty-area click gives a negative row index, so no menu is shown.
            if (row < 0)
            {
                return;
            }
            var descriptor = (DisplayDescriptor)DataGridViewDisplays.Rows[row].Tag;
            if (descriptor == null)
            {
                return;
            }
            if (!descriptor.Availability)
            {
                toolStripMenuRetrieveLogs.Visible = false;
                toolStripMenuRetrieveDesign.Visible = false;
                toolStripSeparator1.Visible = false;
            }
            else
            {
                toolStripMenuRetrieveLogs.Visible = true;
                toolStripMenuRetrieveDesign.Visible = true;
                toolStripSeparator1.Visible = true;
            }
            toolStripMenuReset.Visible = true;
            toolStripMenuRestart.Visible = true;
            toolStripMenuReboot.Visible = true;
            contextMenuCommands.Show(DataGridViewDisplays, DataGridViewDisplays.PointToClient(Cursor.Position));
        }

        /// <summary>
        /// Each hard command opens a modal HardRunner with this form and a command name. The stop
        /// and reboot items differ only in that name.
        /// </summary>
        private void hardStartDroidToolStripMenuItem_Click(object sender, EventArgs e)
        {
            HardRunner hr = new HardRunner(this, "HardStart");
            hr.ShowDialog();
        }

        private void hardStopDroidToolStripMenuItem_Click(object sender, EventArgs e)
        {
            HardRunner hr = new HardRunner(this, "HardStop");
            hr.ShowDialog();
        }

        private void hardRebootDroidToolStripMenuItem_Click(object sender, EventArgs e)
        {
            HardRunner hr = new HardRunner(this, "HardReboot");
            hr.ShowDialog();
        }

        /// <summary>
        /// Matches on IPAddress.Equals rather than text, so the same address entered in any
        /// parseable form counts as a duplicate.
        /// </summary>
        private bool DisolayExists(IPAddress ipAddress)
        {
            foreach(var dataRow in DataGridViewDisplays.Rows)
            { 
               if(((DisplayDescriptor)((DataGridViewRow)dataRow).Tag).Address.Equals(ipAddress))
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Enter in the add-device box validates and adds the address. IPAddress.TryParse also
        /// accepts short forms; for example, "10.1" parses as 10.0.0.1. An unparsable or duplicate
        /// address turns the text red and keeps the menu open.
        /// </summary>
        private void toolStripTextBoxIP_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (toolStripTextBoxIP.Focused && e.KeyChar == '\r')
            {
                if(string.IsNullOrEmpty(toolStripTextBoxIP.Text))
                {
                    return;
                }
                System.Net.IPAddress ipa;
                if (!System.Net.IPAddress.TryParse(toolStripTextBoxIP.Text, out ipa))
                {
                    toolStripTextBoxIP.ForeColor = Color.Red;
                    return;
                }
                if(DisolayExists(ipa))
                {
                    toolStripTextBoxIP.ForeColor = Color.Red;
                    return;
                }
                // Manually added displays get the placeholder name "User.Added" until a
                // display-settings reply renames them.
                AddNewDisplay(ipa, "User.Added");
                toolStripTextBoxIP.ForeColor = Color.Black;
                contextMenuCommands.Close();
            }
        }

        /// <summary>
        /// Clears the box and its red colour each time the context menu opens.
        /// </summary>
        private void contextMenuCommands_Opening(object sender, CancelEventArgs e)
        {
            toolStripTextBoxIP.Text = "";
            toolStripTextBoxIP.ForeColor = Color.Black;
        }

        /// <summary>
        /// Any edit clears the red error colour, so the user can retype.
        /// </summary>
        private void toolStripTextBoxIP_TextChanged(object sender, EventArgs e)
        {
            toolStripTextBoxIP.ForeColor = Color.Black;
        }

        /// <summary>
        /// Opens the Wi-Fi setup dialog modally, passing this form to it.
        /// </summary>
        private void buttonWifi_Click(object sender, EventArgs e)
        {           
            FormWiFiSetup wifi = new FormWiFiSetup(this);
            wifi.ShowDialog();
            
        }
    }
}
