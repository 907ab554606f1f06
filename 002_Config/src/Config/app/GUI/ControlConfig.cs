/*
 * Builds the panel for one display: it copies the DisplayDescriptor of the selected grid row into
 * read-only fields and volume sliders, sends volume and name changes through
 * ScreenConfigurationService, and opens dialogs for the events, web, logging and reporting
 * settings. Selection arrives through Load and ControllerEventHandler.OnSelectionChanged, which
 * both set m_currentDescriptor; most handlers read it, and UpdateConfigGui needs it non-null.
 * Write results come back as callbacks that are marshalled to the UI thread and handled by
 * writeCompletedCallback, which uses m_valueChanged and m_currentValue to update the descriptor. A
 * second path streams microphone audio: the Connect/Disconnect button tells each available
 * selected display to turn audio input on or off, then NAudio captures, the configured codec
 * encodes and a UdpClient sends, while a meter shows the input level. The adapter combo box
 * chooses which local IP address Comms stores, and offers a restart to apply it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.IO;
using Config.Properties;
using LibCommon;
using LibComms;
using Logging;
using LibUtils;
using LibAudio;
using NAudio.Wave;
using NAudio.Mixer;

namespace Config
{
	public partial class ControlConfig : UserControl, ControllerEventHandler
	{
		/// <summary>
		/// Records which slider was released last, so writeCompletedCallback knows whether
		/// m_currentValue belongs in GlobalVolume or BackgroundVolume.
		/// </summary>
		private enum EValueChanged { globalVolume, backgroundVolume };

		/// <summary>
		/// Stays false until the constructor finishes, so the selection LoadAdapters makes does not
		/// store an address or offer a restart.
		/// </summary>
		private bool HandleEvents = false;

		/// <summary>
		/// Grid whose row Tags hold DisplayDescriptor objects; Load and the audio button read its
		/// selected rows.
		/// </summary>
		private DataGridView MDataGridViewDisplays;
		private ScreenConfigurationService MScreenConfigurationServices;
		private RemoteCommandService MRemoteCommandService;
        private CommandService MScreenCommandService;

		private IUISync MainUiSync;

		/// <summary>
		/// Descriptor of the display being shown; null until a row is selected, which every send
		/// handler checks first.
		/// </summary>
		private DisplayDescriptor m_currentDescriptor = null;

		/// <summary>
		/// Kept index-aligned with comboBoxAdapter.Items: entry i is the address behind combo row
		/// i, and IPAddress.Any is always the last entry.
		/// </summary>
		private List<IPAddress> _ipAddresses = new List<IPAddress> ();

		/// <summary>
		/// Candidate codecs; SelectedCodec picks one by matching its display string against
		/// CONST.SelectedCodec.
		/// </summary>
		private List<INetworkChatCodec> Codecs;
		/// <summary>
		/// Set by MouseDown and Scroll on either volume slider; a write is sent on MouseUp only if
		/// both are set.
		/// </summary>
		private bool trackbarMouseDown;
		private bool trackbarScrolling;
		/// <summary>
		/// Slider value captured at MouseDown, then replaced by the new value once a write is sent;
		/// it is restored into the slider when nothing is sent.
		/// </summary>
		private int m_currentValue = 0;

		private EValueChanged m_valueChanged;

		private WaveIn m_waveIn;
		private UdpClient udpSender;
		private IWavePlayer waveOut;
		private BufferedWaveProvider waveProvider;
		private INetworkChatCodec selectedCodec;
        /// <summary>
        /// Set true at the end of Connect and cleared first in Disconnect; StartAudioComms and
        /// Disconnect both test it, so each runs its setup or teardown once.
        /// </summary>
        private volatile bool AudioConnected = false;

		/// <summary>
		/// Sum of absolute sample magnitudes for one capture buffer, used for the level meter.
		/// </summary>
		private float m_total = 0.0f;

        public ControlConfig(DataGridView DataGridViewDisplays, ScreenConfigurationService screenConfigurationService, RemoteCommandService remoteCommandService, CommandService commandService, IUISync mainUiSync)
		{
			this.MainUiSync = mainUiSync;

			MScreenConfigurationServices = screenConfigurationService;
			MRemoteCommandService = remoteCommandService;

			MScreenCommandService = commandService;
            MDataGridViewDisplays = DataGridViewDisplays;

            // The services are stored before InitializeComponent, and the controls must exist
            // before the settings, adapters and theme below touch them.
            InitializeComponent();
			radioButtonUsePortScan.Checked = Settings.Default.UseBroadcastPortScan; // the saved choice takes effect again

			// LoadAdapters sets SelectedIndex to 0, which raises SelectedIndexChanged;
			// HandleEvents is still false here, so that handler returns at once.
			LoadAdapters ();

			Theme.CustomiseForm(this);
			Theme.CustomiseForm(this.textBoxDesignInfo);

			this.Codecs = new List<INetworkChatCodec>(){
				new AcmALawChatCodec(),
				new G722ChatCodec(),
				new Gsm610ChatCodec(),
				new MicrosoftAdpcmChatCodec(),
				new AcmMuLawChatCodec(),
				new NarrowBandSpeexCodec(),
				new WideBandSpeexCodec(),
				new UltraWideBandSpeexCodec(),
				new UncompressedPcmChatCodec()
			};

			// Enabled last, so from now on adapter changes made by the user are acted on.
			this.HandleEvents = true;
		}

		/// <summary>
		/// Rebuilds the adapter list from interfaces that are up, one combo row per usable unicast
		/// address, labelled "description - address"; both lists are cleared first so the indexes
		/// stay aligned.
		/// </summary>
		private void LoadAdapters()
		{
			_ipAddresses.Clear ();
			comboBoxAdapter.Items.Clear ();

			foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces ())
			{
				if (ni.OperationalStatus != OperationalStatus.Up)
				{
					continue;
				}
				foreach (UnicastIPAddressInformation ip in ni.GetIPProperties().UnicastAddresses)
				{
					// Skip null addres:
					if (ip == null)
					{
						continue;
					}
					// And non 4 byte IPs - hack.
					if (ip.Address.IsIPv6LinkLocal || ip.Address.IsIPv6Multicast || ip.Address.ToString().Length <= 5)
					{
						continue;
					}
					// Skip loopback:
					if (IPAddress.Loopback.Equals (ip.Address))
					{
						continue;
					}
					//Add it:
					_ipAddresses.Add (ip.Address);
					// Added right after the address so the combo row and the _ipAddresses entry
					// share one index.
					comboBoxAdapter.Items.Add (ni.Description + " - " + ip.Address.ToString());
					Console.WriteLine (" " + ip.Address.ToString ());
				}
			}
			// Add IP Any option at the end:
			_ipAddresses.Add (IPAddress.Any);
			// The fixed last row, paired with the IPAddress.Any added just before.
			comboBoxAdapter.Items.Add ("Any IP Address");
			comboBoxAdapter.SelectedIndex = 0;
		}

		/// <summary>
		/// Fills the panel from the row selected when the control loads; with no selected row every
		/// field keeps its designer default.
		/// </summary>
		private void ControlConfig_Load(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.Default;
			//Perform quick update on discovered screens:
			if (MDataGridViewDisplays.SelectedRows.Count > 0 && MDataGridViewDisplays.SelectedRows[0] != null)
			{
				m_currentDescriptor = (DisplayDescriptor)MDataGridViewDisplays.SelectedRows[0].Tag;
				// Sliders have Maximum 100, so larger stored levels are clamped: a
				// BackgroundVolume of 150 shows as 100.
				soundControlHBackground.Value = m_currentDescriptor.BackgroundVolume <= 100 ? m_currentDescriptor.BackgroundVolume : 100;
				soundControlHGlobal.Value = m_currentDescriptor.GlobalVolume <= 100 ? m_currentDescriptor.GlobalVolume : 100;
				textBoxApk.Text = m_currentDescriptor.ApkVersion;
				textBoxAndroidId.Text = m_currentDescriptor.AndroidId.ToUpper();
				textBoxIPAddress.Text = m_currentDescriptor.Address.ToString();
				textBoxDisplayName.Text = m_currentDescriptor.Name;
				Bitmap bm = null;
				if (m_currentDescriptor.MDisplaySettings != null)
				{
					// When the display reported its settings, these values replace the address and
					// name taken from the descriptor above.
					textBoxIPAddress.Text = m_currentDescriptor.MDisplaySettings.Address.ToString();
					textBoxSubnet.Text = m_currentDescriptor.MDisplaySettings.Subnet.ToString();
					textBoxScreenSize.Text = m_currentDescriptor.MDisplaySettings.ScreenSize;
					textBoxDns.Text = m_currentDescriptor.MDisplaySettings.Dns.ToString();
					textBoxDisplayName.Text = m_currentDescriptor.MDisplaySettings.Alias;
					textBoxVersion.Text = OneDroid.DroidVersion (m_currentDescriptor.MDisplaySettings.Revision);
					textBoxDesignInfo.Text = "";
					// The preview and summary come from the design file only when a path is set
					// and the file exists; otherwise the default image below is shown.
					if (!string.IsNullOrEmpty(m_currentDescriptor.DesignFileName) && File.Exists(m_currentDescriptor.DesignFileName))
					{
						DisplayInfo dinfo = new DisplayInfo();
						bm = ProcUtil.ImportFromXML(m_currentDescriptor.DesignFileName, ref dinfo);
						textBoxDesignInfo.Text = dinfo.ToShortString();
					}
					// UpdateConfigGui runs here only when display settings exist.
					UpdateConfigGui ();
				}
				else 
				{
					textBoxSubnet.Text = "";
					textBoxScreenSize.Text = "";
					textBoxDns.Text = "";
					textBoxVersion.Text = OneDroid.DroidVersion (0);
				}
				if (bm != null)
				{
					pictureBoxDesign.Image = bm;
				}
                else
				{
					pictureBoxDesign.Image = Resources._100ControllerB;
				}
			}
		}

        /// <summary>
        /// Saves the port-scan choice into the application settings; it returns true in every case.
        /// </summary>
        public bool HandleControlEnd()
        {
			// Save Settings
			Settings.Default.UseBroadcastPortScan = radioButtonUsePortScan.Checked;
			Settings.Default.Save ();
            return true;
        }

		/// <summary>
		/// Control is actually being selected
		/// </summary>
		void ControllerEventHandler.OnSelectionChanged(DataGridViewRow row)
		{
			//Beginned is used in case called from another thread.
			BeginInvoke((MethodInvoker)delegate
				{
					// Runs through BeginInvoke so the controls are updated on the UI thread even
					// when the selection is reported from another thread. It repeats the Load
					// mapping, then calls UpdateConfigGui for any non-null row.
					Cursor.Current = Cursors.Default;
					if (row != null)
					{
						m_currentDescriptor = (DisplayDescriptor)row.Tag;
						soundControlHBackground.Value = m_currentDescriptor.BackgroundVolume <= 100 ? m_currentDescriptor.BackgroundVolume : 100;
						soundControlHGlobal.Value = m_currentDescriptor.GlobalVolume <= 100 ? m_currentDescriptor.GlobalVolume : 100;
						textBoxApk.Text = m_currentDescriptor.ApkVersion;
						textBoxAndroidId.Text = m_currentDescriptor.AndroidId.ToUpper();
						textBoxIPAddress.Text = m_currentDescriptor.Address.ToString();
						textBoxDisplayName.Text = m_currentDescriptor.Name;
						Bitmap bm = null;
						if (m_currentDescriptor.MDisplaySettings != null)
						{
							textBoxIPAddress.Text = m_currentDescriptor.MDisplaySettings.Address.ToString();
							textBoxSubnet.Text = m_currentDescriptor.MDisplaySettings.Subnet.ToString();
							textBoxScreenSize.Text = m_currentDescriptor.MDisplaySettings.ScreenSize;
							textBoxDns.Text = m_currentDescriptor.MDisplaySettings.Dns.ToString();
							textBoxDisplayName.Text = m_currentDescriptor.MDisplaySettings.Alias;
							textBoxVersion.Text = OneDroid.DroidVersion (m_currentDescriptor.MDisplaySettings.Revision);
							textBoxDesignInfo.Text = "";
							if (!string.IsNullOrEmpty(m_currentDescriptor.DesignFileName) && File.Exists(m_currentDescriptor.DesignFileName))
							{
								DisplayInfo dinfo = new DisplayInfo();
								bm = ProcUtil.ImportFromXML(m_currentDescriptor.DesignFileName, ref dinfo);
								textBoxDesignInfo.Text = dinfo.ToShortString();
							}
						}
						else
						{
							textBoxSubnet.Text = "";
							textBoxScreenSize.Text = "";
							textBoxDns.Text = "";
							textBoxVersion.Text = OneDroid.DroidVersion (0);
						}
						if (bm != null)
						{
							pictureBoxDesign.Image = bm;
						}
                        else
						{
							pictureBoxDesign.Image = Resources._100ControllerB;
						}
						UpdateConfigGui ();
					}
					else
					{	//Deselect	
						// With no row, the fields and sliders are blanked; m_currentDescriptor
						// keeps the last display.
						soundControlHBackground.Value = 0;
						soundControlHGlobal.Value = 0;
						textBoxApk.Text = "";
						textBoxIPAddress.Text = "";
						textBoxSubnet.Text = "";
						textBoxScreenSize.Text = "";
						textBoxDns.Text = "";
						textBoxDisplayName.Text = "";
						textBoxVersion.Text = "";
					}
				});
		}

		void ControllerEventHandler.OnKeyDown(KeyEventArgs e)
		{}

		/// <summary>
		/// Marks that the thumb actually moved, which MouseUp requires before it sends.
		/// </summary>
		private void trackbarCurrentPosition_Scroll(object sender, EventArgs e)
		{
			trackbarScrolling = true;
		}
		/// <summary>
		/// Shared by both volume sliders; it remembers the value before the drag so MouseUp can
		/// compare it or restore it.
		/// </summary>
		private void trackbarCurrentPosition_MouseDown(object sender, MouseEventArgs e)
		{
			trackbarMouseDown = true;
			m_currentValue = ((TrackBar)sender).Value;
		}

		/// <summary>
		/// Sends the global volume after a press and drag, but restores the old value if the
		/// display is unavailable or the value did not change.
		/// </summary>
		private void soundControlHGlobal_MouseUp(object sender, MouseEventArgs e)
		{
			m_valueChanged = EValueChanged.globalVolume;
			if (m_currentDescriptor == null)
			{
				InformBad ("No valid display to control!");
				return;
			}
			if (!m_currentDescriptor.Availability || m_currentValue == soundControlHGlobal.Value)
			{
				soundControlHGlobal.Value = m_currentValue;
				return;
			}
			m_currentValue = soundControlHGlobal.Value;
			if (trackbarMouseDown && trackbarScrolling)
			{
				MainUiSync.MainSetStatusFromDisplay (m_currentDescriptor.Address.ToString(), "Global sound to: " + soundControlHGlobal.Value + "%");
				// The second argument selects which level is written: 0 with the global slider
				// here, 1 with the background slider.
				MScreenConfigurationServices.WriteSoundLevel(m_currentDescriptor.Address, (byte)0, soundControlHGlobal.Value, 
					delegate(bool success)
					{
						// The service reports success through this delegate; BeginInvoke moves
						// handling onto the UI thread before controls and the descriptor are
						// touched.
						BeginInvoke((MethodInvoker)delegate()
							{
								writeCompletedCallback(success, soundControlHGlobal.Value + "%");
							});
					});
			}
		}

		/// <summary>
		/// Same flow as the global handler, for the background level.
		/// </summary>
		private void soundControlHBackground_MouseUp(object sender, MouseEventArgs e)
		{
			m_valueChanged = EValueChanged.backgroundVolume;
			if (m_currentDescriptor == null)
			{
				InformBad ("No valid display to control!");
				return;
			}
			if (!m_currentDescriptor.Availability || m_currentValue == soundControlHBackground.Value)
			{
				soundControlHBackground.Value = m_currentValue;
				return;
			}
			m_currentValue = soundControlHBackground.Value;
			if (trackbarMouseDown && trackbarScrolling)
			{
				MainUiSync.MainSetStatusFromDisplay (m_currentDescriptor.Address.ToString(), "Bkg sound to: " + soundControlHBackground.Value + "%");
				MScreenConfigurationServices.WriteSoundLevel(m_currentDescriptor.Address, (byte)1, soundControlHBackground.Value, 
					delegate(bool success)
					{
						BeginInvoke((MethodInvoker)delegate()
							{
								writeCompletedCallback(success, soundControlHBackground.Value + "%");
							});
					});
			}
			// Clearing both flags means the next background write needs a new press and drag.
			trackbarMouseDown = false;
			trackbarScrolling = false;
		}

		/// <summary>
		/// Writes the text box's name to the current display and reports the result through
		/// writeCompletedCallback.
		/// </summary>
		private void buttonSetName_Click(object sender, EventArgs e)
		{
			if (m_currentDescriptor == null)
			{
				InformBad ("No valid display to control!");
				return;
			}
			MainUiSync.MainSetStatusFromDisplay (m_currentDescriptor.Address.ToString(), "Set new name -> ");
			MScreenConfigurationServices.WriteDisplayName(m_currentDescriptor.Address, textBoxDisplayName.Text, 
				delegate(bool success)
				{
					BeginInvoke((MethodInvoker)delegate()
						{
							writeCompletedCallback(success, "Name changed - " + textBoxDisplayName.Text);
						});
				});
		}

		/// <summary>
		/// Posts Success or Failed for the current display's address; on success it stores
		/// m_currentValue into the descriptor field chosen by m_valueChanged. The cast to byte
		/// keeps slider values 0 to 100 unchanged.
		/// </summary>
		private void writeCompletedCallback(bool success, string status)
		{
			if (success)
			{
				MainUiSync.MainSetMessageFromDisplay (m_currentDescriptor.Address.ToString(), "Succes! ");
				if (m_valueChanged == EValueChanged.backgroundVolume)
				{
					m_currentDescriptor.BackgroundVolume = (byte)m_currentValue;
				}
				else
				if (m_valueChanged == EValueChanged.globalVolume)
				{
					m_currentDescriptor.GlobalVolume = (byte)m_currentValue;
				}
			}
			else
			{
				MainUiSync.MainSetMessageFromDisplay (m_currentDescriptor.Address.ToString(), "Failed! ");
			}
		}

		private void buttonRestartApp_Click(object sender, EventArgs e)
		{
			if (m_currentDescriptor == null)
			{
				InformBad ("No valid display to control!");
				return;
			}
			MRemoteCommandService.ScreenRestart(m_currentDescriptor);
		}

		private void buttonReboot_Click(object sender, EventArgs e)
		{
			if (m_currentDescriptor == null)
			{
				InformBad ("No valid display to control!");
				return;
			}
			MRemoteCommandService.ScreenReboot(m_currentDescriptor);
		}

		private void buttonReset_Click(object sender, EventArgs e)
		{
			if (m_currentDescriptor == null)
			{
				InformBad ("No valid display to control!");
				return;
			}
			MRemoteCommandService.ScreenReset(m_currentDescriptor);
		}

		/// <summary>
		/// Stores the address of the chosen adapter for Comms; choosing the "Any IP Address" row
		/// returns early, because IPAddress.Any prints as 0.0.0.0.
		/// </summary>
		private void comboBoxAdapter_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!this.HandleEvents)
			{
				return;
			}
			string ipAddressNew = "";
			// Valid because _ipAddresses is filled in the same order as the combo items.
			IPAddress ifIPaddress = _ipAddresses [comboBoxAdapter.SelectedIndex];
			if (ifIPaddress == null || ifIPaddress.ToString() == "0.0.0.0")
			{
				return;
			}
			ipAddressNew = ifIPaddress.ToString ();
			// Store changed ipaddress
			if (Comms.GetMyIPAddressString () == null || ipAddressNew != Comms.GetMyIPAddressString ())
			{
				// Stored only when it differs from the current value or none is set; the dialog
				// offers Yes, No and Cancel, and only Yes restarts the application.
				Comms.SetMyIPAddressString (ipAddressNew);
				// Recommend restart
				if (System.Windows.Forms.DialogResult.Yes == ThemedMessageBox.Show(this, "IP Address changed to: " + ipAddressNew.ToString() + "\nChanges will take effect on restart.\nWould you like to start now?", "IPAddress changed", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
				{
					System.Windows.Forms.Application.Restart ();
				}
			}
		}

		private void timerClean_Tick(object sender, EventArgs e)
		{
		}

		private void uxDhcpEnabled_CheckedChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Copies the radio choice into CONFIG.USE_PORT_DISCOVERY; it also fires in the constructor
		/// when the saved setting checks this button.
		/// </summary>
		private void radioButtonUsePortScan_CheckedChanged(object sender, EventArgs e)
		{
			CONFIG.USE_PORT_DISCOVERY = radioButtonUsePortScan.Checked;
		}

		/// <summary>
		/// Needs both a descriptor and its display settings; after the modal dialog closes, the
		/// border turns green if the events channel is enabled and silver if not.
		/// </summary>
		private void buttonChangeEventsChannel_Click(object sender, EventArgs e)
		{
			if (m_currentDescriptor == null || m_currentDescriptor.MDisplaySettings == null)
			{
				InformBad ("No valid display to control!");
				return;
			}
			FormEventsChannel frm = new FormEventsChannel (this, MDataGridViewDisplays, MScreenConfigurationServices);
			frm.ShowDialog ();
			if (m_currentDescriptor.MEventsChannelSettings != null && m_currentDescriptor.MEventsChannelSettings.Enabled)
			{
				buttonChangeEventsChannel.FlatAppearance.BorderColor = Color.Green;
			}
			else
			{
				buttonChangeEventsChannel.FlatAppearance.BorderColor = Color.Silver;
			}
		}

		/// <summary>
		/// After the dialog, UpdateConfigGui recolours every settings button from the descriptor.
		/// </summary>
		private void buttonWebConfig_Click(object sender, EventArgs e)
		{
			if (m_currentDescriptor == null || m_currentDescriptor.MDisplaySettings == null)
			{
				InformBad ("No valid display to control!");
				return;
			}
			FormAPISettings frm = new FormAPISettings (this, MDataGridViewDisplays, MScreenConfigurationServices);
			frm.ShowDialog ();
			UpdateConfigGui ();
		}

		/// <summary>
		/// Cloud settings do not depend on a selected display, so no descriptor check is made.
		/// </summary>
		private void buttonCloud_Click(object sender, EventArgs e)
		{
			using (LibYeti.FormCloudSettings frm = new LibYeti.FormCloudSettings ())
			{
				frm.ShowDialog ();
			}
		}

		private void buttonScan_Click (object sender, EventArgs e)
		{
			// Cursor.Position is in screen coordinates; PointToClient turns it into button
			// coordinates so the menu opens at the pointer.
			contextMenuDiscover.Show (this.buttonScan, this.buttonScan.PointToClient (Cursor.Position));
		}

		/// <summary>
		/// Turns port discovery on and stops the UDP scan before opening the discovery dialog on
		/// the OneDroid ping port.
		/// </summary>
		private void menuDiscoverOneDroid_Click (object sender, EventArgs e)
		{
			CONFIG.USE_PORT_DISCOVERY = true;
			Comms.CommsScreenDiscoveryService.StopUDPScan ();
			DiscoveryRunner frm = new DiscoveryRunner (this, Settings.Default.OneDroidPingPort, "Discover OneDroid devices in local network.");
			frm.ShowDialog ();
		}

		/// <summary>
		/// Opens the same dialog on the Android ping port and leaves the discovery settings as they
		/// are.
		/// </summary>
		private void menuDiscoverAndroid_Click (object sender, EventArgs e)
		{
			DiscoveryRunner frm = new DiscoveryRunner (this, Settings.Default.AndroidPingPort, "Discover All Android devices in local network.");
			frm.ShowDialog ();
		}

		/// <summary>
		/// Tints each settings button Honeydew when any of its settings groups is present and
		/// enabled, and clears it otherwise; m_currentDescriptor must not be null.
		/// </summary>
		private void UpdateConfigGui()
		{
			if (m_currentDescriptor.MEventsChannelSettings != null && m_currentDescriptor.MEventsChannelSettings.Enabled)
			{
				buttonChangeEventsChannel.BackColor = Color.Honeydew;
			}
			else
			{
				buttonChangeEventsChannel.BackColor = Color.Transparent;
			}
			// The web button covers five groups; any single enabled group tints it.
			if ((m_currentDescriptor.MWebPrivateSettings != null && m_currentDescriptor.MWebPrivateSettings.Enabled) ||
				(m_currentDescriptor.MAWSCalendarSettings != null && m_currentDescriptor.MAWSCalendarSettings.Enabled) ||
				(m_currentDescriptor.MAWSFileSettings != null && m_currentDescriptor.MAWSFileSettings.Enabled) ||
				(m_currentDescriptor.MShareFolderSettings != null && m_currentDescriptor.MShareFolderSettings.Enabled) ||
				(m_currentDescriptor.MAWSFolderSettings != null && m_currentDescriptor.MAWSFolderSettings.Enabled))
			{
				buttonWebConfig.BackColor = Color.Honeydew;
			}
			else
			{
				buttonWebConfig.BackColor = Color.Transparent;
			}
			if (m_currentDescriptor.MWebLoggingSettings != null && m_currentDescriptor.MWebLoggingSettings.Enabled)
			{
				buttonWebLogging.BackColor = Color.Honeydew;
			}
			else
			{
				buttonWebLogging.BackColor = Color.Transparent;
			}

			// Either HTTP or SQS reporting being enabled tints the reporting button.
			if ((m_currentDescriptor.MHTTPReportingSettings != null && m_currentDescriptor.MHTTPReportingSettings.Enabled) ||
				(m_currentDescriptor.MSQSReportingSettings != null && m_currentDescriptor.MSQSReportingSettings.Enabled))
			{
				buttonReporting.BackColor = Color.Honeydew;
			}
			else
			{
				buttonReporting.BackColor = Color.Transparent;
			}
		}

		/// <summary>
		/// Same pattern as the events button, but it tints only the web logging button after the
		/// dialog.
		/// </summary>
		private void buttonWebLogging_Click(object sender, EventArgs e)
		{
			if (m_currentDescriptor == null || m_currentDescriptor.MDisplaySettings == null)
			{
				InformBad ("No valid display to control!");
				return;
			}
			FormWebLogging frm = new FormWebLogging (this, MDataGridViewDisplays, MScreenConfigurationServices);
			frm.ShowDialog ();
			if (m_currentDescriptor.MWebLoggingSettings != null && m_currentDescriptor.MWebLoggingSettings.Enabled)
			{
				buttonWebLogging.BackColor = Color.Honeydew;
			}
			else
			{
				buttonWebLogging.BackColor = Color.Transparent;
			}
		}

		/// <summary>
		/// Recolours the reporting button with the same HTTP or SQS test that UpdateConfigGui uses.
		/// </summary>
		private void buttonReporting_Click(object sender, EventArgs e)
		{
			if (m_currentDescriptor == null || m_currentDescriptor.MDisplaySettings == null)
			{
				InformBad ("No valid display to control!");
				return;
			}
			FormReporting frm = new FormReporting (this, MDataGridViewDisplays, MScreenConfigurationServices);
			frm.ShowDialog ();
			if ((m_currentDescriptor.MHTTPReportingSettings != null && m_currentDescriptor.MHTTPReportingSettings.Enabled) ||
				(m_currentDescriptor.MSQSReportingSettings != null && m_currentDescriptor.MSQSReportingSettings.Enabled))
			{
				buttonReporting.BackColor = Color.Honeydew;
			}
			else
			{
				buttonReporting.BackColor = Color.Transparent;
			}
		}

		private void pictureBoxDesign_DoubleClick(object sender, EventArgs e)
		{
			MainUiSync.MainLoadSelectedDesign ();
		}

		private void pictureBoxDesign_Click(object sender, EventArgs e)
		{
			MainUiSync.MainSelectDesign ();
		}

		/// <summary>
		/// Name shown when the box was last clicked or last sent; Enter sends only when the text
		/// differs from it.
		/// </summary>
		private string PreviousScreenName = "";

		private void textBoxDisplayName_MouseDown(object sender, MouseEventArgs e)
		{
			PreviousScreenName = textBoxDisplayName.Text;
		}

		/// <summary>
		/// On Enter, a non-empty changed name is remembered and then written to the display; the
		/// remembered value is updated even if no display is selected.
		/// </summary>
		private void textBoxDisplayName_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				if (PreviousScreenName != textBoxDisplayName.Text && textBoxDisplayName.Text.Length > 0)
				{
					PreviousScreenName = textBoxDisplayName.Text;
					if (m_currentDescriptor == null)
					{
						InformBad ("No valid display to control!");
						return;
					}
					MainUiSync.MainSetStatusFromDisplay (m_currentDescriptor.Address.ToString(), "Set new name -> ");
					MScreenConfigurationServices.WriteDisplayName(m_currentDescriptor.Address, textBoxDisplayName.Text, 
						delegate(bool success)
						{
							BeginInvoke((MethodInvoker)delegate()
								{
									writeCompletedCallback(success, "Name changed - " + textBoxDisplayName.Text);
								});
						});
				}
			}
		}

		/// <summary>
		/// The three helpers show a message box that closes itself after 1500 ms.
		/// </summary>
		private void InformGood(string what)
		{
			AutoClosingMessageBox.Show(this, what, "INFO", 1500);
		}

		private void Inform(string what)
		{
			AutoClosingMessageBox.Show(this, what, "INFO", 1500, false);
		}

		private void InformBad(string what)
		{
			AutoClosingMessageBox.Show(this, what, "ERROR", 1500, true);
		}

		/// <summary>
		/// Toggles audio, using the button text as its state; only selected rows whose descriptor
		/// is available take part.
		/// </summary>
		private void buttonAudioComms_Click(object sender, EventArgs e)
        {
			List<DisplayDescriptor> lstDescriptor = new List<DisplayDescriptor>();
			foreach (DataGridViewRow item in MDataGridViewDisplays.SelectedRows)
			{
				DisplayDescriptor descriptor =((DisplayDescriptor)item.Tag);
				if (descriptor.Availability)
				{
					lstDescriptor.Add (descriptor);
				}
			}

			if (lstDescriptor.Count <= 0)
			{
				InformBad(" No available screens to work with!");
				return;
			}
			bool canActuallyStart = false;
			if (buttonAudioComms.Text == "Connect")
			{
				// Start Communication
				foreach (DisplayDescriptor descriptor in lstDescriptor)
				{
					if (descriptor.Availability)
					{
						InformGood ("Waiting . . . .");
						// The command names the fixed audio target as "address:port"; SendData's
						// return is treated as an error text, so an empty string means success.
						StringBuilder sb = new StringBuilder ("AUDIO-IN true ");
						sb.Append (CONST.AudioIpAddressOut).Append(":").Append(CONST.AudioPortOut);
						string message = MScreenCommandService.SendData(descriptor.Address, sb.ToString());
						if (message.Length > 0)
						{
							InformBad (" Failed turn audio ON: " + descriptor.Address.ToString () + " " + message);
						}
						else
						{
							canActuallyStart = true;
							InformGood (" Success turning ON: " + descriptor.Address.ToString ()  + " ");
						}
					}
				}
				// Send start if required
				if (canActuallyStart)
				{
					// Capture starts if at least one display accepted the command.
					StartAudioComms ();
				}
				return;
			}
			// When stopping, local capture is torn down after the displays are told, whatever they
			// answer.
			if (buttonAudioComms.Text == "Disconnect")
			{
				// Stop Communication
				canActuallyStart = false;
				foreach (DisplayDescriptor descriptor in lstDescriptor)
				{
					if (descriptor.Availability)
					{
						InformGood ("Waiting . . . .");
						StringBuilder sb = new StringBuilder ("AUDIO-IN false ");
						sb.Append (CONST.AudioIpAddressOut).Append(":").Append(CONST.AudioPortOut);
						string message = MScreenCommandService.SendData(descriptor.Address, sb.ToString());
						if (message.Length > 0)
						{
							InformBad (" Failed turn audio OFF: " + descriptor.Address.ToString () + " " + message);
						}
						else
						{
							canActuallyStart = true;
							InformGood (" Success turning OFF: " + descriptor.Address.ToString ()  + " ");
						}
					}
				}
				StopAudioComms ();
				return;
			}
		}
		//
		// Audio Comms
		//
		private void StartAudioComms ()
		{
			// The device and codec are looked up by the names held in CONST; if either is missing,
			// a message is shown and the button keeps "Connect".
			if (!this.AudioConnected)
			{
				IPEndPoint endPoint = new IPEndPoint(IPAddress.Parse(CONST.AudioIpAddressOut), CONST.AudioPortOut);
				int inputDeviceNumber = SelectedDevice();
				this.selectedCodec = SelectedCodec();
				if (this.selectedCodec == null || inputDeviceNumber < 0)
				{
					ThemedMessageBox.Show(this, "Codec and input device not valid. Please run Audio Settings.", "Invalid Audio Settings", MessageBoxButtons.OK, MessageBoxIcon.Question);
					return;
				}
				Connect(endPoint, inputDeviceNumber, this.selectedCodec);

				buttonAudioComms.Text = "Disconnect";
			}
		}

		private void StopAudioComms()
		{
			Disconnect ();
			buttonAudioComms.Text = "Connect";
			progressBarSoundLevel.Value = 0;
		}

		/// <summary>
		/// Starts capture from the input device in the codec's record format, 60 ms per buffer, and
		/// connects the UDP sender to the endpoint so Send needs no address. It also starts a
		/// WaveOut playing a BufferedWaveProvider in that same format.
		/// </summary>
		private void Connect(IPEndPoint endPoint, int inputDeviceNumber, INetworkChatCodec codec)
		{
			this.m_waveIn = new WaveIn();
			this.m_waveIn.BufferMilliseconds = 60;
			this.m_waveIn.DeviceNumber = inputDeviceNumber;
			this.m_waveIn.WaveFormat = codec.RecordFormat;
			this.m_waveIn.DataAvailable += waveIn_DataAvailable;
			this.m_waveIn.StartRecording();
			this.udpSender = new UdpClient();
			this.udpSender.Connect(endPoint);
			waveOut = new WaveOut();
			waveProvider = new BufferedWaveProvider(codec.RecordFormat);
			waveOut.Init(waveProvider);
			waveOut.Play();
			// Set only after every part has started, so Disconnect finds every object it releases.
			this.AudioConnected = true;
		}

		/// <summary>
		/// Teardown runs once while connected: the handler is removed first so no buffer arrives
		/// after the socket closes, then recording and playback stop and the objects are closed and
		/// disposed.
		/// </summary>
		private void Disconnect()
		{
			if (this.AudioConnected)
			{
				this.AudioConnected = false;
				this.m_waveIn.DataAvailable -= waveIn_DataAvailable;
				this.m_waveIn.StopRecording();
				waveOut.Stop ();
				this.udpSender.Close();
				this.m_waveIn.Dispose();
				waveOut.Dispose();
				this.selectedCodec.Dispose();
			}
		}

		/// <summary>
		/// Called for each captured buffer: it encodes and sends the bytes, then updates the level
		/// meter.
		/// </summary>
		private void waveIn_DataAvailable(object sender, WaveInEventArgs e)
		{
			// Reset per buffer, so the meter shows only the latest 60 ms.
			this.m_total = 0;

			byte[] encoded = this.selectedCodec.Encode(e.Buffer, 0, e.BytesRecorded);
			this.udpSender.Send(encoded, encoded.Length);

			// Reads the buffer as 16-bit little-endian samples: bytes 0x00,0x80 give -32768, which
			// scales to -1.0.
			for (int i = 0; i < e.BytesRecorded; i += 2)
			{
				short sample = (short)((e.Buffer[i + 1] << 8) |
					e.Buffer[i + 0]);
				float sample32 = sample / 32768f;
				this.m_total += Math.Abs(sample32);
			}
			// Invoke runs the meter update on the progress bar's UI thread.
			this.progressBarSoundLevel.Invoke
			((MethodInvoker)delegate ()
                {
					// Divides by bytes, not samples. For 960 bytes of samples at magnitude 0.1,
					// m_total is 48, 48000/960 gives 50, and 50*2/3 gives 33; at magnitude 0.5 the
					// result is 166, which is clamped to 100.
					int sound = (int)((m_total * 1000) / e.BytesRecorded);
                    sound = sound * 2/ 3;
					if (sound > 100)
					{
						sound = 100;
					}
					progressBarSoundLevel.Value = sound;
                });						
		}

		/// <summary>
		/// Opens the WaveIn mixer line of the capture device and sets the first Volume control
		/// found to the given percent.
		/// </summary>
		private void TrySetVolumeControl(int percent)
		{
			foreach (var ctrl in new MixerLine((IntPtr)m_waveIn.DeviceNumber, 0, NAudio.Mixer.MixerFlags.WaveIn).Controls)
			{
				if (ctrl.ControlType == NAudio.Mixer.MixerControlType.Volume)
				{
					((NAudio.Mixer.UnsignedMixerControl)ctrl).Percent = percent;
					break;
				}
			}
		}

		/// <summary>
		/// Returns the percent of the first Volume control on that line, or 0 when the line has
		/// none.
		/// </summary>
		private int TryGetVolumeControl()
		{
			foreach (var ctrl in new MixerLine((IntPtr)m_waveIn.DeviceNumber, 0, NAudio.Mixer.MixerFlags.WaveIn).Controls)
			{
				if (ctrl.ControlType == NAudio.Mixer.MixerControlType.Volume)
				{
					return (int)((NAudio.Mixer.UnsignedMixerControl)ctrl).Percent;
				}
			}
            return 0;
		}

		/// <summary>
		/// Applies the slider to the capture device; it does nothing before the first Connect has
		/// created m_waveIn.
		/// </summary>
		void trackBarSoundLevel_Scroll(object sender, EventArgs e)
		{
			if (this.m_waveIn == null)
			{
				return;
			}
			TrySetVolumeControl(this.trackBarSoundLevel.Value);
		}

		private void buttonSetVolume_Click(object sender, EventArgs e)
		{
			if (this.m_waveIn == null)
			{
				return;
			}
			TrySetVolumeControl(50);
		}

		/// <summary>
		/// Rebuilds each codec's display string as "Name (rate)": a BitsPerSecond of 15200 gives
		/// "15.2kbps", 64000 gives "64kbps" and -1 gives "VBR". Returns the first codec whose
		/// string equals CONST.SelectedCodec, or null.
		/// </summary>
		private INetworkChatCodec SelectedCodec()
		{
			foreach (INetworkChatCodec codec in this.Codecs)
			{
				string bitrate = codec.BitsPerSecond == -1 ? "VBR" : String.Format("{0:0.#}kbps", codec.BitsPerSecond / 1000.0);
				string display = String.Format("{0} ({1})", codec.Name, bitrate);
				if (display == CONST.SelectedCodec)
				{
					return codec;
				}
			}
			return null;
		}

		/// <summary>
		/// Returns the index of the first input device whose product name equals
		/// CONST.SelectedInputDevice, or -1 when none matches.
		/// </summary>
		private int SelectedDevice()
		{
			int deviceCount;
			try { deviceCount = WaveIn.DeviceCount; } catch (DllNotFoundException) { return -1; } // no winmm (not Windows): no input device
			for (int i = 0; i < deviceCount; i++)
			{
				if (WaveIn.GetCapabilities(i).ProductName == CONST.SelectedInputDevice)
				{
					return i;
				}
			}
			return -1;
		}
	}
}
