/*
 * A WinForms card that shows one device's identity fields, four status buttons (CPU, memory,
 * storage, error) and an online indicator. The constructor borrows the main form's connection,
 * builds the designer controls and then fills the labels through UpdateCardData. UpdateCardView
 * turns an alert string into a button image and stores the same string in that button's Tag. The
 * counter methods read those Tags back as 1 or 0, so the Tags are the card's status state.
 * Clicking a status button opens a modal FormGraphs for the serial shown on the card.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlClient;
using FlatUI;

namespace Watcher
{
    public partial class CardDevice : UserControl
    {
        /// <summary>
        /// Refers to the connection object held by the main form; the card only copies the
        /// reference and never opens, closes or disposes it here.
        /// </summary>
        private SqlConnection m_sqlConnection = null;

        // To hold a pointer to the main form
        private FormMain m_main = null;

        #region Initialization

        /// <summary>
        /// Initialize default values
        /// </summary>
        public CardDevice(LibCommon.ReportDeviceInfo displayInfo, FormMain mainForm)
        {
            // Remember main form instance
            m_main = mainForm;
            // Get database connection, it is already created by main form
            m_sqlConnection = m_main.m_connection;

            // Initialize UI components, this needs to be before updating of UI components
            InitializeComponent();

            // Update card data during card initialization
            UpdateCardData(displayInfo);
        }
        #endregion

        #region Update Values For Card

        /// <summary>
        /// Update values on the card
        /// </summary>
        public void UpdateCardData(LibCommon.ReportDeviceInfo displayInfo)
        {
            // Batches the five label changes so the auto-sized labels lay out once;
            // ResumeLayout(false) does not force an immediate layout pass.
            SuspendLayout();

            LabelScreenName.Text = (displayInfo.screen_name);
            LabelAPKVersion.Text = (displayInfo.apk_version);
            LabelRevision.Text = (displayInfo.revision);
            LabelSerialNumber.Text = (displayInfo.serial);
            LabelIPAddress.Text = (displayInfo.ipaddress);
            
            ResumeLayout(false);
        }


        /// <summary>
        /// Any value other than "LINEON", including null or "LINEOFF", gives yellow icons and a red
        /// indicator. Unlike the LINEON and LINEOFF cases of UpdateCardView, this changes images
        /// only and leaves the Tags and Enabled flags alone, so the counter methods keep reporting
        /// the previous state.
        /// </summary>
        public void SetOnlineStatus(string status)
        {
            if (status == "LINEON")
            {
                buttonCPU.Image = Properties.Resources.cpuG;
                buttonMEM.Image = Properties.Resources.memG;
                buttonHDD.Image = Properties.Resources.sdcardG;
                buttonERR.Image = Properties.Resources.errG;
                pictureBoxOnLine.Image = Properties.Resources.onlineG32;
            }
            else
            {
                buttonCPU.Image = Properties.Resources.cpuY;
                buttonMEM.Image = Properties.Resources.memY;
                buttonHDD.Image = Properties.Resources.sdcardY;
                buttonERR.Image = Properties.Resources.errY;
                pictureBoxOnLine.Image = Properties.Resources.onlineR32;
            }
        }

        /// <summary>
        /// Get Serial value on the card
        /// </summary>
        public string GetSerial()
        {
            // Returns whatever UpdateCardData last put in the label; the click handlers use the
            // same text as the key for their graph data.
            return LabelSerialNumber.Text;
        }
        #endregion

        #region Update Status for Card
        /// <summary>
        /// Updates the UI colors based on sensor status
        /// </summary>
        public void UpdateCardView(string alert_type)
        {
            SuspendLayout();

            // Each case sets an image and the matching Tag together, so the counters below agree
            // with what is drawn. A string that matches no case, including null, changes nothing.
            // Example: "CPU_Alert" shows the red CPU icon and sets the Tag, so cpuAlert() returns
            // 1 while cpuWarning() and cpuG() return 0.
            switch (alert_type)
            {
                case "MEM_Warning":
                    buttonMEM.Image = Properties.Resources.memY;
                    buttonMEM.Tag = "MEM_Warning";
                    break;
                case "MEM_Alert":
                    buttonMEM.Image = Properties.Resources.memR;
                    buttonMEM.Tag = "MEM_Alert";
                    break;
                case "MEM_OK":
                    buttonMEM.Image = Properties.Resources.memG;
                    buttonMEM.Tag = "MEM_OK";
                    break;
                case "CPU_Warning":
                    buttonCPU.Image = Properties.Resources.cpuY;
                    buttonCPU.Tag = "CPU_Warning";
                    break;
                case "CPU_Alert":
                    buttonCPU.Image = Properties.Resources.cpuR;
                    buttonCPU.Tag = "CPU_Alert";
                    break;
                case "CPU_OK":
                    buttonCPU.Image = Properties.Resources.cpuG;
                    buttonCPU.Tag = "CPU_OK";
                    break;
                case "HDD_Warning":
                    buttonHDD.Image = Properties.Resources.sdcardY;
                    buttonHDD.Tag = "HDD_Warning";
                    break;
                case "HDD_Alert":
                    buttonHDD.Image = Properties.Resources.sdcardR;
                    buttonHDD.Tag = "HDD_Alert";
                    break;
                case "HDD_OK":
                    buttonHDD.Image = Properties.Resources.sdcardG;
                    buttonHDD.Tag = "HDD_OK";
                    break;

                // The error button's middle level is named "ERR_Error", not "ERR_Warning", and
                // errWarning() checks for this exact name.
                case "ERR_Error":
                    buttonERR.Image = Properties.Resources.errY;
                    buttonERR.Tag = "ERR_Error";
                    break;
                case "ERR_Alert":
                    buttonERR.Image = Properties.Resources.errR;
                    buttonERR.Tag = "ERR_Alert";
                    break;
                // The trailing space is part of the value: the designer's initial Tag, this case
                // and errG() all include it. A caller that sends "ERR_OK" without the space
                // matches no case.
                case "ERR_OK ":
                    buttonERR.Image = Properties.Resources.errG;
                    buttonERR.Tag = "ERR_OK ";
                    break;

                // Coming online re-enables the buttons and resets all four sensors to OK, which
                // discards any warning or alert set before.
                case "LINEON":
                    buttonCPU.Enabled = buttonMEM.Enabled = buttonHDD.Enabled = buttonERR.Enabled = true;
                    pictureBoxOnLine.Image = Properties.Resources.onlineG32;
                    pictureBoxOnLine.Tag = "LINEON";

                    buttonCPU.Image = Properties.Resources.cpuG;
                    buttonCPU.Tag = "CPU_OK";

                    buttonMEM.Image = Properties.Resources.memG;
                    buttonMEM.Tag = "MEM_OK";

                    buttonHDD.Image = Properties.Resources.sdcardG;
                    buttonHDD.Tag = "HDD_OK";
                    buttonERR.Image = Properties.Resources.errG;
                    buttonERR.Tag = "ERR_OK ";
                    break;

                // Going offline disables the buttons, so no graph can be opened. It also puts
                // every sensor at its middle level, so an offline card adds 1 to each of
                // cpuWarning, memWarning, hdWarning and errWarning.
                case "LINEOFF":
                    buttonCPU.Enabled = buttonMEM.Enabled = buttonHDD.Enabled = buttonERR.Enabled = false;
                    pictureBoxOnLine.Image = Properties.Resources.onlineR32;
                    pictureBoxOnLine.Tag = "LINEOFF";

                    buttonCPU.Image = Properties.Resources.cpuY;
                    buttonCPU.Tag = "CPU_Warning";

                    buttonMEM.Image = Properties.Resources.memY;
                    buttonMEM.Tag = "MEM_Warning";

                    buttonHDD.Image = Properties.Resources.sdcardY;
                    buttonHDD.Tag = "HDD_Warning";
                    buttonERR.Image = Properties.Resources.errY;
                    buttonERR.Tag = "ERR_Error";
                    break;

            }
            ResumeLayout(false);
        }

        /// <summary>
        /// Each counter returns 1 only when the Tag equals its exact string, and 0 otherwise, so
        /// callers can add them up across cards. Calling Equals on Tag needs a non-null Tag; the
        /// designer gives every button a string Tag.
        /// </summary>
        public int cpuWarning() { return buttonCPU.Tag.Equals("CPU_Warning") ? 1 : 0; }
        public int cpuAlert() { return buttonCPU.Tag.Equals("CPU_Alert") ? 1 : 0; }
        public int cpuG() { return buttonCPU.Tag.Equals("CPU_OK") ? 1 : 0; }

        public int memWarning() { return buttonMEM.Tag.Equals("MEM_Warning") ? 1 : 0; }
        public int memAlert() { return buttonMEM.Tag.Equals("MEM_Alert") ? 1 : 0; }
        public int memG() { return buttonMEM.Tag.Equals("MEM_OK") ? 1 : 0; }

        public int errWarning() { return buttonERR.Tag.Equals("ERR_Error") ? 1 : 0; }
        public int errAlert() { return buttonERR.Tag.Equals("ERR_Alert") ? 1 : 0; }
        public int errG() { return buttonERR.Tag.Equals("ERR_OK ") ? 1 : 0; }

        public int hdWarning() { return buttonHDD.Tag.Equals("HDD_Warning") ? 1 : 0; }
        public int hdAlert() { return buttonHDD.Tag.Equals("HDD_Alert") ? 1 : 0; }
        public int hdG() { return buttonHDD.Tag.Equals("HDD_OK") ? 1 : 0; }

        /// <summary>
        /// The indicator Tag starts as "LINEON" from the designer and changes only through the
        /// LINEON and LINEOFF cases of UpdateCardView.
        /// </summary>
        public int offline() { return pictureBoxOnLine.Tag.Equals("LINEOFF") ? 1 : 0; }
        public int online() { return pictureBoxOnLine.Tag.Equals("LINEON") ? 1 : 0; }

        #endregion

        #region UI events 
        /// <summary>
        /// Opens the graph dialog for this card's serial. The using block disposes the dialog after
        /// ShowDialog returns, because WinForms does not dispose a modal form when it closes.
        /// </summary>
        private void buttonCPU_Click(object sender, EventArgs e)
        {
            using (FormGraphs graphCPU = new FormGraphs(m_main))
            {
                graphCPU.UpdateCPUData(LabelSerialNumber.Text);
                graphCPU.ShowDialog();
            }
        }

        private void buttonMEM_Click(object sender, EventArgs e)
        {
            using (FormGraphs graphCPU = new FormGraphs(m_main))
            {
                graphCPU.UpdateMEMData(LabelSerialNumber.Text);
                graphCPU.ShowDialog();
            }
        }

        private void buttonHDD_Click(object sender, EventArgs e)
        {
            using (FormGraphs graphCPU = new FormGraphs(m_main))
            {
                graphCPU.UpdateHDData(LabelSerialNumber.Text);
                graphCPU.ShowDialog();
            }
        }

        /// <summary>
        /// Same pattern for error data. The designer connects this handler to buttonERR, even
        /// though the name says picture.
        /// </summary>
        private void pictureErr_Click(object sender, EventArgs e)
        {
            using (FormGraphs graphCPU = new FormGraphs(m_main))
            {
                graphCPU.UpdateERRData(LabelSerialNumber.Text);
                graphCPU.ShowDialog();
            }
        }

        #endregion





    }
}
