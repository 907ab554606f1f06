/*
 * Builds the clickable summary tiles of the Home page. The base class lays out an icon, a title,
 * and one count label with a caption under it for each state column. It sends a click on any part
 * of the tile to FormMain.buttonStatus_Click. Five subclasses choose the title, icon, captions and
 * colours: four use the shared Good, Warning and Alert columns, and ON LINE uses two. Callers push
 * counts through UpdateCardView, and ShowCounts writes them in column order.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Watcher
{
    /// <summary>
    /// A summary tile of the Home page: one kind of state of all the user's devices, counted.
    /// Clicking it shows the device cards (the Status page).
    /// </summary>
    public class CardStatus : UserControl
    {
        /// <summary>
        /// Kept only to forward clicks to the main form.
        /// </summary>
        private readonly FormMain m_main;
        /// <summary>
        /// One count label per caption, in caption order.
        /// </summary>
        private readonly Label[] m_counts;

        protected CardStatus(FormMain mainForm, string title, Image icon, string[] captions, Color[] colors)
        {
            m_main = mainForm;
            Size = new Size(250, 170);
            Margin = new Padding(12);
            BackColor = Color.FromArgb(60, 70, 73);
            Cursor = Cursors.Hand;

            var picture = new PictureBox { Image = icon, Location = new Point(12, 12), Size = new Size(46, 46), SizeMode = PictureBoxSizeMode.Zoom };
            var labelTitle = new Label
            {
                Text = title,
                Location = new Point(66, 18),
                AutoSize = true,
                ForeColor = Color.White,
                Font = new Font("Segoe UI", 14F, FontStyle.Bold),
            };
            Controls.Add(picture);
            Controls.Add(labelTitle);

            // colors must have at least as many entries as captions, or the loop below throws
            // IndexOutOfRangeException.
            m_counts = new Label[captions.Length];
            // Example: (250 - 24) / 3 is 75 in integer division, so three columns start at x = 12,
            // 87 and 162. Two columns are 113 wide each.
            int width = (Width - 24) / captions.Length;
            for (int i = 0; i < captions.Length; i++)
            {
                m_counts[i] = new Label
                {
                    Name = "labelCount" + i,
                    Text = "0",
                    Location = new Point(12 + i * width, 70),
                    Size = new Size(width, 50),
                    TextAlign = ContentAlignment.MiddleCenter,
                    ForeColor = colors[i],
                    Font = new Font("Segoe UI", 24F, FontStyle.Bold),
                };
                var caption = new Label
                {
                    Text = captions[i],
                    Location = new Point(12 + i * width, 122),
                    Size = new Size(width, 24),
                    TextAlign = ContentAlignment.MiddleCenter,
                    ForeColor = Color.Gainsboro,
                    Font = new Font("Segoe UI", 9F),
                };
                Controls.Add(m_counts[i]);
                Controls.Add(caption);
            }

            // Clicks on child controls do not reach the UserControl's own Click, so each child
            // gets the handler too. Only controls added before this loop are covered.
            foreach (Control control in Controls)
                control.Click += CardStatus_Click;
            Click += CardStatus_Click;
        }

        protected void ShowCounts(params int[] counts)
        {
            // counts must hold at least as many values as there are columns: extra values are
            // ignored, and too few throw.
            for (int i = 0; i < m_counts.Length; i++)
                m_counts[i].Text = counts[i].ToString();
        }

        private void CardStatus_Click(object sender, EventArgs e)
        {
            // Passes the tile itself as the sender.
            m_main.buttonStatus_Click(this, e);
        }

        /// <summary>
        /// These static arrays are initialized before any instance is built, so the subclass
        /// constructors can pass them to the base constructor. Every tile shares them, so changing
        /// an element would affect all tiles.
        /// </summary>
        protected static readonly string[] StateCaptions = { "Good", "Warning", "Alert" };
        protected static readonly Color[] StateColors = { Color.SpringGreen, Color.Gold, Color.Tomato };
    }

    public class CardStatusCPU : CardStatus
    {
        public CardStatusCPU(FormMain mainForm)
            : base(mainForm, "CPU", Properties.Resources.cpuG, StateCaptions, StateColors) { }

        /// <summary>
        /// The argument order (good, warning, alert) matches the column order of StateCaptions. The
        /// same holds for the RAM, HD and ERR tiles.
        /// </summary>
        public void UpdateCardView(int good, int warning, int alert) { ShowCounts(good, warning, alert); }
    }

    public class CardStatusRAM : CardStatus
    {
        public CardStatusRAM(FormMain mainForm)
            : base(mainForm, "MEMORY", Properties.Resources.memG, StateCaptions, StateColors) { }

        public void UpdateCardView(int good, int warning, int alert) { ShowCounts(good, warning, alert); }
    }

    public class CardStatusHD : CardStatus
    {
        public CardStatusHD(FormMain mainForm)
            : base(mainForm, "STORAGE", Properties.Resources.sdcardG, StateCaptions, StateColors) { }

        public void UpdateCardView(int good, int warning, int alert) { ShowCounts(good, warning, alert); }
    }

    public class CardStatusERR : CardStatus
    {
        public CardStatusERR(FormMain mainForm)
            : base(mainForm, "ERRORS", Properties.Resources.errG, StateCaptions, StateColors) { }

        public void UpdateCardView(int good, int warning, int alert) { ShowCounts(good, warning, alert); }
    }

    public class CardStatusOffLine : CardStatus
    {
        public CardStatusOffLine(FormMain mainForm)
            : base(mainForm, "ON LINE", Properties.Resources.onlineG32, new[] { "Online", "Offline" },
                new[] { Color.SpringGreen, Color.Tomato }) { }

        /// <summary>
        /// Two values for the tile's two columns, Online then Offline.
        /// </summary>
        public void UpdateCardView(int online, int offline) { ShowCounts(online, offline); }
    }
}
