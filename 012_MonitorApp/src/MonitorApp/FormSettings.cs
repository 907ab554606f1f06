/*
 * Fills the adapter list with every IPv4 address of every network adapter, preselects defaultIP
 * when it is listed or else the first entry, and shows the stored web port; the caller reads
 * AdapterIP, WebPort and WebPortChanged.
 */
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;
using LibCommon;
using MonitorApp.Properties;

namespace MonitorApp
{
    /// <summary>MonitorApp's settings: the network adapter (this PC's IPv4 address) the screens are on, and the web server's port.</summary>
    public partial class FormSettings : Form
    {
        public FormSettings(IPAddress defaultIP)
        {
            InitializeComponent();
            Theme.CustomiseForm(this);

            foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
            {
                foreach (UnicastIPAddressInformation unicast in adapter.GetIPProperties().UnicastAddresses)
                {
                    if (unicast.Address.AddressFamily == AddressFamily.InterNetwork)
                    {
                        comboBoxAdapter.Items.Add(unicast.Address.ToString());
                    }
                }
            }
            int index = defaultIP == null ? -1 : comboBoxAdapter.Items.IndexOf(defaultIP.ToString());
            // With an empty list the index stays -1 and nothing is selected.
            comboBoxAdapter.SelectedIndex = index < 0 && comboBoxAdapter.Items.Count > 0 ? 0 : index;
            numericUpDownPort.Value = Settings.Default.WebPort == 0 ? 9393 : Settings.Default.WebPort;
        }

        public IPAddress AdapterIP
        {
            get
            {
                IPAddress ip;
                // Parses the combo's text, so an unparsable entry gives null.
                return IPAddress.TryParse(comboBoxAdapter.Text, out ip) ? ip : null;
            }
        }

        public int WebPort
        {
            get { return (int)numericUpDownPort.Value; }
        }

        public bool WebPortChanged
        {
            // Compares with the stored value: a stored 0, shown as 9393, counts as changed.
            get { return WebPort != Settings.Default.WebPort; }
        }
    }
}
