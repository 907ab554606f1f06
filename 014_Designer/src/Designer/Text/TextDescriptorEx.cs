/*
 * Provides a small editor panel whose combo boxes, size box, colour button and vertical check box
 * all feed one TextParameters value. Setting Parameters loads the controls with events suppressed.
 * Any later user change goes through Changed, which reads every control back into that value and
 * raises TextParamsChangedEvent with a Clone of it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LibUtils;

namespace Designer.Text
{
	/// <summary>
	/// Receives the editor as sender and a clone of its current parameters.
	/// </summary>
	public delegate void TextParametersChangedHandler(object sender, TextParameters parameters);

	// The editor of a control's text parameters: family, size, style, alignment, colour and vertical text.
	public class TextDescriptorEx : UserControl
	{
		/// <summary>
		/// Replaced on each Parameters set and updated by Changed; outside code only ever gets
		/// Clone results of it.
		/// </summary>
		private TextParameters m_parameters = new TextParameters();
		private bool handleEvents;

		private ComboBox comboBoxFamily;
		private NumericUpDown numericUpDownSize;
		private ComboBox comboBoxStyle;
		private ComboBox comboBoxAlign;
		private Button buttonColor;
		private CheckBox checkBoxVertical;

		public event TextParametersChangedHandler TextParamsChangedEvent;

		public TextDescriptorEx()
		{
			InitializeComponent();
			// Filling the lists fires SelectedIndexChanged, which is ignored because handleEvents
			// is still false.
			comboBoxFamily.DataSource = Enum.GetNames(typeof(TextParameters.TextFontFamily));
			comboBoxStyle.DataSource = Enum.GetNames(typeof(TextParameters.TextStyle));
			comboBoxAlign.DataSource = Enum.GetNames(typeof(TextParameters.TextAlign));
			handleEvents = true;
		}

		public TextParameters Parameters
		{
			get { return m_parameters.Clone(); }
			set
			{
				// A null value loads default parameters.
				m_parameters = (value ?? new TextParameters()).Clone();
				handleEvents = false;
				comboBoxFamily.Text = m_parameters.FontFamilyName.ToString();
				// Clamped to the box's 4 to 999 range because Value throws outside it; a stored
				// size of 2 shows as 4 and becomes 4 at the next Changed.
				numericUpDownSize.Value = Math.Max(numericUpDownSize.Minimum, Math.Min(numericUpDownSize.Maximum, m_parameters.Size));
				comboBoxStyle.Text = m_parameters.Style.ToString();
				comboBoxAlign.Text = m_parameters.Align.ToString();
				buttonColor.BackColor = m_parameters.Color;
				checkBoxVertical.Checked = m_parameters.Vertical;
				handleEvents = true;
			}
		}

		private void Changed(object sender, EventArgs e)
		{
			if (!handleEvents)
				return;
			TextParameters.TextFontFamily family;
			TextParameters.TextStyle style;
			TextParameters.TextAlign align;
			// Text that does not parse leaves the old value; colour is not read here because
			// buttonColor_Click stores it directly.
			if (Enum.TryParse(comboBoxFamily.Text, out family)) m_parameters.FontFamilyName = family;
			if (Enum.TryParse(comboBoxStyle.Text, out style)) m_parameters.Style = style;
			if (Enum.TryParse(comboBoxAlign.Text, out align)) m_parameters.Align = align;
			m_parameters.Size = (int)numericUpDownSize.Value;
			m_parameters.Vertical = checkBoxVertical.Checked;
			TextParamsChangedEvent?.Invoke(this, m_parameters.Clone());
		}

		private void buttonColor_Click(object sender, EventArgs e)
		{
			Color color = m_parameters.Color;
			if (!CommonDialogs.SelectColor(this, ref color))
				return;
			m_parameters.Color = buttonColor.BackColor = color;
			Changed(sender, e);
		}

		/// <summary>
		/// Every value control is wired to the shared Changed handler, and the colour button to its
		/// own click handler.
		/// </summary>
		private void InitializeComponent()
		{
			comboBoxFamily = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(70, 8), Size = new Size(130, 21) };
			numericUpDownSize = new NumericUpDown { Location = new Point(210, 8), Size = new Size(60, 20), Minimum = 4, Maximum = 999, Value = 16 };
			comboBoxStyle = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(70, 38), Size = new Size(130, 21) };
			comboBoxAlign = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(70, 68), Size = new Size(130, 21) };
			buttonColor = new Button { Location = new Point(210, 38), Size = new Size(60, 23), Text = "Color", FlatStyle = FlatStyle.Flat };
			checkBoxVertical = new CheckBox { Location = new Point(70, 98), Size = new Size(130, 20), Text = "Vertical text" };
			SuspendLayout();
			Controls.Add(new Label { Location = new Point(6, 11), AutoSize = true, Text = "Font" });
			Controls.Add(new Label { Location = new Point(6, 41), AutoSize = true, Text = "Style" });
			Controls.Add(new Label { Location = new Point(6, 71), AutoSize = true, Text = "Align" });
			Controls.AddRange(new Control[] { comboBoxFamily, numericUpDownSize, comboBoxStyle, comboBoxAlign, buttonColor, checkBoxVertical });
			comboBoxFamily.SelectedIndexChanged += Changed;
			comboBoxStyle.SelectedIndexChanged += Changed;
			comboBoxAlign.SelectedIndexChanged += Changed;
			numericUpDownSize.ValueChanged += Changed;
			checkBoxVertical.CheckedChanged += Changed;
			buttonColor.Click += buttonColor_Click;
			Name = "TextDescriptorEx";
			Size = new Size(288, 146);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
