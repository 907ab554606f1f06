/*
 * Property panel for a TableControl. Besides the shared position, size and z-order fields, it
 * edits the text style, the borders and their colour, a background image, the column and row
 * counts, and the cell contents through dataGridViewCells. The grid is a copy of the table's
 * cells: FillCells rebuilds it from the table after every count change, and CellEndEdit writes
 * single edited cells back. Both the grid and the table are indexed as [column, row]. The
 * constructor loads the counts, repaints and resizes the table, fills the grid and only then
 * enables handleEvents.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Designer.Text;
using LibUtils;

namespace Designer.UserControls
{
    public partial class TableProps : UserControl, IProps
    {
        private readonly TableControl m_associatedControl;
        /// <summary>
        /// False during construction, so setting the counts and the border checkbox does not
        /// trigger a resize or refill.
        /// </summary>
        private bool handleEvents;

        public TableProps(TableControl control)
        {
            m_associatedControl = control;
            InitializeComponent();

            textBoxLocationX.Text = m_associatedControl.Location.X.ToString();
            textBoxLocationY.Text = m_associatedControl.Location.Y.ToString();
            textBoxLocationWidth.Text = m_associatedControl.Width.ToString();
            textBoxLocationHeight.Text = m_associatedControl.Height.ToString();
            comboBoxZIndex.Text = m_associatedControl.Zindex.ToString();

            m_associatedControl.LocationChanged += m_associatedControl_LocationChanged;
            m_associatedControl.SizeChanged += m_associatedControl_SizeChanged;

            textDescriptorEx.Parameters = m_associatedControl.MTextParameters;
            checkBoxShowBorders.Checked = m_associatedControl.MShowBorders;
            buttonBorderColor.BackColor = m_associatedControl.GridColor;
            // NumericUpDown.Value throws ArgumentOutOfRangeException if a stored count is outside
            // the box's range.
            numericUpDownColumns.Value = m_associatedControl.ColumnCount;
            numericUpDownRows.Value = m_associatedControl.RowCount;
            // RepaintTable and ResizeTable run before FillCells, which reads ColumnCount ×
            // RowCount cells from the table.
            m_associatedControl.RepaintTable();
            m_associatedControl.ResizeTable();
            FillCells();
            handleEvents = true;
        }

        public void Conclude()
        {
        }

        public Control GetSelectedControl()
        {
            return m_associatedControl;
        }

        private void m_associatedControl_SizeChanged(object sender, EventArgs e)
        {
            if (!handleEvents)
                return;
            textBoxLocationWidth.Text = m_associatedControl.Width.ToString();
            textBoxLocationHeight.Text = m_associatedControl.Height.ToString();
        }

        private void m_associatedControl_LocationChanged(object sender, EventArgs e)
        {
            if (!handleEvents)
                return;
            textBoxLocationX.Text = m_associatedControl.Location.X.ToString();
            textBoxLocationY.Text = m_associatedControl.Location.Y.ToString();
        }

        private void comboBoxZIndex_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Not gated by handleEvents; int.Parse throws FormatException if the combo text is not
            // a whole number.
            m_associatedControl.Zindex = int.Parse(comboBoxZIndex.Text);
        }

        private void textBoxLocationX_MouseLeave(object sender, EventArgs e)
        {
            int locX;
            // Applied on mouse leave; unparsable text leaves the control unmoved. At (40, 60),
            // entering 120 gives (120, 60).
            if (!int.TryParse(textBoxLocationX.Text, out locX))
                return;
            m_associatedControl.Location = new Point(locX, m_associatedControl.Location.Y);
        }

        private void textBoxLocationY_MouseLeave(object sender, EventArgs e)
        {
            int locY;
            if (!int.TryParse(textBoxLocationY.Text, out locY))
                return;
            m_associatedControl.Location = new Point(m_associatedControl.Location.X, locY);
        }

        private void textBoxLocationWidth_MouseLeave(object sender, EventArgs e)
        {
            int width;
            // Unparsable width or height text is ignored, as for the location boxes.
            if (!int.TryParse(textBoxLocationWidth.Text, out width))
                return;
            m_associatedControl.Width = width;
        }

        private void textBoxLocationHeight_MouseLeave(object sender, EventArgs e)
        {
            int height;
            if (!int.TryParse(textBoxLocationHeight.Text, out height))
                return;
            m_associatedControl.Height = height;
        }

        private void textDescriptorEx_TextParamsChangedEvent(object o, TextParameters tp)
        {
            // Not gated by handleEvents; the new parameters replace the old ones and the table is
            // redrawn.
            m_associatedControl.MTextParameters = tp;
            m_associatedControl.RepaintTable();
        }

        private void buttonBackground_Click(object sender, EventArgs e)
        {
            string backgroundFile = m_associatedControl.BackgroundFile;
            // The current path goes in by ref, and a false result means cancel, which leaves the
            // background as it is.
            if (!CommonDialogs.SelectImage(this, ref backgroundFile))
                return;
            // Both the path and the loaded image are stored; Invalidate then redraws the table
            // with the new background.
            m_associatedControl.BackgroundFile = backgroundFile;
            m_associatedControl.BackgroundImage = Image.FromFile(backgroundFile);
            m_associatedControl.Invalidate();
        }

        private void buttonBorderColor_Click(object sender, EventArgs e)
        {
            Color color = m_associatedControl.GridColor;
            // Cancelling leaves the grid colour unchanged.
            if (!CommonDialogs.SelectColor(this, ref color))
                return;
            // The same colour goes to the table grid and to the button's background, so the button
            // shows the colour in use.
            m_associatedControl.GridColor = buttonBorderColor.BackColor = color;
        }

        private void checkBoxShowBorders_CheckedChanged(object sender, EventArgs e)
        {
            if (!handleEvents)
                return;
            m_associatedControl.ShowBorders(checkBoxShowBorders.Checked);
        }

        private void numericUpDownColumns_ValueChanged(object sender, EventArgs e)
        {
            if (!handleEvents)
                return;
            // The table is resized and the grid rebuilt from it. Going from 3 to 4 columns with 2
            // rows copies 4 × 2 = 8 cells into the grid.
            m_associatedControl.ColumnCount = (int)numericUpDownColumns.Value;
            m_associatedControl.ResizeTable();
            FillCells();
        }

        private void numericUpDownRows_ValueChanged(object sender, EventArgs e)
        {
            if (!handleEvents)
                return;
            m_associatedControl.RowCount = (int)numericUpDownRows.Value;
            m_associatedControl.ResizeTable();
            FillCells();
        }

        private void dataGridViewCells_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // The edited cell's column and row index the table as [x, y], just as FillCells does,
            // so one value is copied across.
            m_associatedControl[e.ColumnIndex, e.RowIndex].Value = dataGridViewCells[e.ColumnIndex, e.RowIndex].Value;
        }

        // The table's cells, to edit here.
        private void FillCells()
        {
            // The grid is sized before the loop, so every [x, y] it writes exists. For example, 3
            // columns × 2 rows copies 6 values.
            dataGridViewCells.ColumnCount = m_associatedControl.ColumnCount;
            dataGridViewCells.RowCount = m_associatedControl.RowCount;
            for (int x = 0; x < m_associatedControl.ColumnCount; x++)
                for (int y = 0; y < m_associatedControl.RowCount; y++)
                    dataGridViewCells[x, y].Value = m_associatedControl[x, y].Value;
        }
    }
}
