/*
 * A MessageBox replacement built in code. The private constructor lays out an optional system
 * icon, a word-wrapped label and a right-aligned row of buttons, then sizes the window around
 * them. Run moves the call onto the owner's UI thread, shows the box modally, optionally closes it
 * with a timer, and returns the pressed button's DialogResult. The public Show overloads all go
 * through Run without auto close.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using LibCommon;

namespace LibUtils
{
    /// <summary>
    /// The suite's message box: a small dialog in the suite's colours, shown modal like MessageBox and
    /// returning the DialogResult of the button pressed.
    /// </summary>
    public class ThemedMessageBox : Form
    {
        /// <summary>
        /// Text wider than this wraps onto more lines instead of widening the box.
        /// </summary>
        private const int MaxTextWidth = 420;
        private const int Gap = 12;

        private readonly Label m_labelText;
        private Timer m_closeTimer;

        /// <summary>The message shown.</summary>
        public string Message { get { return m_labelText.Text; } }

        private ThemedMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            Text = caption ?? "";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Theme.CustomiseForm(this);

            int left = Gap;
            // Without an icon the text starts at the left margin; with one it moves right by 32 +
            // 12, to 56.
            Icon sysIcon = IconFor(icon);
            if (sysIcon != null)
            {
                PictureBox picture = new PictureBox
                {
                    Image = sysIcon.ToBitmap(),
                    Size = new Size(32, 32),
                    Location = new Point(Gap, Gap),
                    BackColor = Color.Transparent
                };
                Controls.Add(picture);
                left += 32 + Gap;
            }

            // A height of 0 with WordBreak lets the measured height grow with the wrapped lines.
            // Text measured 300 wide gives a label 304 wide, placed at 56 when there is an icon,
            // so its right edge is at 360.
            Size textSize = TextRenderer.MeasureText(text ?? "", Font, new Size(MaxTextWidth, 0), TextFormatFlags.WordBreak);
            m_labelText = new Label
            {
                Text = text ?? "",
                AutoSize = false,
                Size = new Size(textSize.Width + 4, Math.Max(textSize.Height, 32)),
                Location = new Point(left, Gap),
                BackColor = Color.Transparent
            };
            Controls.Add(m_labelText);

            FlowLayoutPanel buttonPanel = new FlowLayoutPanel
            {
                FlowDirection = FlowDirection.RightToLeft,
                AutoSize = true,
                BackColor = Color.Transparent
            };
            DialogResult[] results = ResultsFor(buttons);
            Button first = null;
            // right to left: add the last button first so they read in MessageBox order
            for (int i = results.Length - 1; i >= 0; i--)
            {
                Button button = new Button
                {
                    Text = results[i].ToString(),
                    DialogResult = results[i],
                    UseVisualStyleBackColor = true,
                    Size = new Size(80, 26)
                };
                buttonPanel.Controls.Add(button);
                if (i == 0)
                {
                    first = button;
                }
                // Cancel always becomes the cancel button; No becomes it only if nothing is set
                // yet. Because the loop runs from the last button, YesNoCancel keeps Cancel and
                // YesNo gets No. A single button is both accept and cancel, so Escape gives OK.
                // AbortRetryIgnore gets no cancel button.
                if (results[i] == DialogResult.Cancel || (results[i] == DialogResult.No && CancelButton == null) || results.Length == 1)
                {
                    CancelButton = button;
                }
            }
            // Enter presses the first button in MessageBox order: OK, Yes, Abort or Retry.
            AcceptButton = first;
            Controls.Add(buttonPanel);

            buttonPanel.Size = buttonPanel.PreferredSize;
            // The window is as wide as the wider of two widths: label plus margin, or buttons plus
            // both margins. A label ending at 360 gives 372 unless the buttons need more.
            int width = Math.Max(m_labelText.Right + Gap, buttonPanel.Width + 2 * Gap);
            buttonPanel.Location = new Point(width - Gap - buttonPanel.Width, m_labelText.Bottom + Gap);
            ClientSize = new Size(width, buttonPanel.Bottom + Gap);
            ActiveControl = first;
        }

        /// <summary>
        /// MessageBoxIcon.Error and Stop share Hand's value, Warning shares Exclamation's, and
        /// Information shares Asterisk's, so these four cases cover every icon; None gives no
        /// picture.
        /// </summary>
        private static Icon IconFor(MessageBoxIcon icon)
        {
            switch (icon)
            {
                case MessageBoxIcon.Hand: return SystemIcons.Hand;
                case MessageBoxIcon.Question: return SystemIcons.Question;
                case MessageBoxIcon.Exclamation: return SystemIcons.Exclamation;
                case MessageBoxIcon.Asterisk: return SystemIcons.Asterisk;
                default: return null;
            }
        }

        /// <summary>
        /// The buttons in MessageBox order; OK, and any value not listed, give a single OK.
        /// </summary>
        private static DialogResult[] ResultsFor(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel: return new[] { DialogResult.OK, DialogResult.Cancel };
                case MessageBoxButtons.AbortRetryIgnore: return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                case MessageBoxButtons.YesNoCancel: return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                case MessageBoxButtons.YesNo: return new[] { DialogResult.Yes, DialogResult.No };
                case MessageBoxButtons.RetryCancel: return new[] { DialogResult.Retry, DialogResult.Cancel };
                default: return new[] { DialogResult.OK };
            }
        }

        /// <summary>Shows the box modal to owner (on owner's thread); closes it by itself after autoCloseMs when that is above 0.</summary>
        internal static DialogResult Run(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, int autoCloseMs)
        {
            Control ownerControl = owner as Control;
            // When called from another thread with a live owner, the whole call is re-run on the
            // owner's thread by Invoke, which blocks until the box has closed and passes its
            // result back.
            if (ownerControl != null && ownerControl.IsHandleCreated && ownerControl.InvokeRequired)
            {
                return (DialogResult)ownerControl.Invoke(new Func<DialogResult>(() => Run(owner, text, caption, buttons, icon, autoCloseMs)));
            }
            using (ThemedMessageBox box = new ThemedMessageBox(text, caption, buttons, icon))
            {
                if (owner == null)
                {
                    // CenterParent has no parent to centre on when there is no owner, so the box
                    // centres on the screen.
                    box.StartPosition = FormStartPosition.CenterScreen;
                }
                if (autoCloseMs > 0)
                {
                    // The countdown starts on Shown, so the delay counts from when the box is
                    // visible. Tick stops the timer first, so Close runs once, and ShowDialog then
                    // returns what it gives for a box closed without a button.
                    box.m_closeTimer = new Timer { Interval = autoCloseMs };
                    box.m_closeTimer.Tick += (s, e) => { box.m_closeTimer.Stop(); box.Close(); };
                    box.Shown += (s, e) => box.m_closeTimer.Start();
                }
                DialogResult result = owner != null ? box.ShowDialog(owner) : box.ShowDialog();
                box.m_closeTimer?.Dispose();
                return result;
            }
        }

        /// <summary>
        /// These overloads mirror MessageBox.Show and never auto close; those without an owner
        /// centre on the screen.
        /// </summary>
        public static DialogResult Show(string text)
        {
            return Run(null, text, "", MessageBoxButtons.OK, MessageBoxIcon.None, 0);
        }

        public static DialogResult Show(IWin32Window owner, string text)
        {
            return Run(owner, text, "", MessageBoxButtons.OK, MessageBoxIcon.None, 0);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return Run(null, text, caption, buttons, MessageBoxIcon.None, 0);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Run(null, text, caption, buttons, icon, 0);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons)
        {
            return Run(owner, text, caption, buttons, MessageBoxIcon.None, 0);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Run(owner, text, caption, buttons, icon, 0);
        }
    }
}
