/*
 * A table element for the design canvas, built on DataGridView. New tables start as a 4x4 grid
 * with a stretched background image and get their behaviours through a BehaviourController.
 * StreamToXml writes the table as a TableView XML node, and Resurect rebuilds it from that node
 * through the private constructor. Cell contents are stored as JSON of GridViewData (column, row,
 * text) tuples, with "*" marking an empty cell. The shared counter Limits.CURRENT_TABLE supplies
 * each table's name and is moved by Resurect, Increment/Decrement and the Remove and Clone menu
 * handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Designer.Properties;
using Designer.Text;
using Designer.XmlUtils;
using LibCommon;
using LibUtils;
using NodaTime;
using TextAlign = Designer.Text.TextParameters.TextAlign;

namespace Designer.UserControls
{
    public class TableControl : DataGridView, IStreamable
    {
        /// <summary>
        /// Set to Resources.bkg by the public constructor, but by the private constructor only when
        /// the saved background file is missing.
        /// </summary>
        public Image DefaultBackground;
        public TextParameters MTextParameters { get; set; }

        private BehaviourController m_behaviorController;
        public TableProps ControlProperties;

        private string ControlImage;

        /// <summary>
        /// Both constructors assign this directly, which bypasses the canvas check in the Zindex
        /// setter.
        /// </summary>
        private int m_zindex;
        public string BackgroundFile { get; set; }
        public Image DisplayImage { get; set; }
        public string DataTableJson { get; set; }

        /// <summary>
        /// Kept in step by ShowBorders and written out as the showBorders attribute.
        /// </summary>
        public bool MShowBorders { get; set; }

        private PictureBox theImage;
        private IContainer components;
        /// <summary>
        /// Holds the background-file error that Validate reports.
        /// </summary>
        private ErrrHandler ErrHandler;
        private ContextMenuStrip contextMenu;
        private ToolStripMenuItem toolStripMenuRemove;
        private ToolStripMenuItem cloneToolStripMenuItem;

        /// <summary>
        /// Builds the name from the counter's current value and leaves the counter unchanged.
        /// </summary>
        public TableControl(ControlDesigner form)
        {
            ControlImage = form.CurrentDesignFile + ".png";

            InitializeComponent();
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            string mName = "table_" + Limits.CURRENT_TABLE.ToString();
            Text = Name = mName;
            MTextParameters = new TextParameters();
            // BackgroundFile stays null here, so Validate reports the background error until a
            // file is assigned.
            BackgroundImage = DefaultBackground = Resources.bkg;
            BackgroundImageLayout = ImageLayout.Stretch;
            m_behaviorController = new BehaviourController(mName, mName, form);
            BackgroundColor = Color.White;

            ColumnHeadersVisible = false;
            RowHeadersVisible = false;
            ShowBorders(true);

            ScrollBars = ScrollBars.None;
            AllowUserToAddRows = false;
            GridColor = Color.DarkGray;
            // Set after InitializeComponent, giving the default 4x4 grid.
            ColumnCount = 4;
            RowCount = 4;
            m_zindex = 0;
            // Must run after the controller exists, because it hands this control to the
            // controller and attaches its behaviours.
            SetCommonAttributes();
            // Created last so that TableProps sees a fully configured grid.
            ControlProperties = new TableProps(this);
        }

        public void Conclude()
        {
        }

        /// <summary>
        /// Cells are made transparent on every paint, so columns added since the last paint are
        /// covered too. The black fill and the background image then paint over whatever the base
        /// class drew in the grid area.
        /// </summary>
        protected override void PaintBackground(Graphics graphics, Rectangle clipBounds, Rectangle gridBounds)
        {
            SetCellsTransparent();
            base.PaintBackground(graphics, clipBounds, gridBounds);
            graphics.FillRectangle(Brushes.Black, gridBounds);
            graphics.DrawImage(this.BackgroundImage, gridBounds);
        }

        public void SetCellsTransparent() {
            // Header back colours take effect only with header visual styles turned off.
            EnableHeadersVisualStyles = false;
            ColumnHeadersDefaultCellStyle.BackColor = Color.Transparent;
            RowHeadersDefaultCellStyle.BackColor = Color.Transparent;
            foreach (var column in Columns) {
                ((DataGridViewColumn)column).DefaultCellStyle.BackColor = Color.Transparent;
            }
        }
        /// <summary>
        /// Set common UI attributes
        /// </summary>
        private void SetCommonAttributes()
        {
            m_behaviorController.TheControl = this;
            m_behaviorController.AttachBehaviours();
        }

        /// <summary>
        /// The setter ignores the value while the control is not in the controller's canvas panel.
        /// The getter returns the stored field either way.
        /// </summary>
        public int Zindex
        {
            get
            {
                return m_zindex;
            }
            set
            {
                if (m_behaviorController.TheCanvasPanel.Controls.Contains(this))
                {
                    m_zindex = value;
                    m_behaviorController.SetIndex(m_zindex);
                }
            }
        }

        public void SetZIndex(int zindex)
        {
            Zindex = zindex;
        }

        public int GetZIndex()
        {
            return m_zindex;
        }


        /// <summary>
        /// Spawn from XML stream
        /// </summary>
        private TableControl(Rectangle bounds, int zIndex, GridViewData gridViewData, TextParameters textParameters, string faceFilename,
            Color bordersColor, bool showBorders, int nbOfColumns, int nbOfRows, ControlDesigner form)
        {
            ControlImage = form.CurrentDesignFile + ".png";
            InitializeComponent();
            string mName = "table_" + Limits.CURRENT_TABLE.ToString();
            Text = Name = mName;

            m_zindex = zIndex;
            Bounds = bounds;

            ColumnHeadersVisible = false;
            RowHeadersVisible = false;
            // Temporary value; the saved setting replaces it further down.
            ShowBorders(true);
            ScrollBars = ScrollBars.None;
            AllowUserToAddRows = false;

            FillGrid(gridViewData);

            MTextParameters = textParameters;
            

            BackgroundImageLayout = ImageLayout.Stretch;
            // An empty or missing path fails this check and falls back to the built-in background.
            if (File.Exists(faceFilename))
            {
                BackgroundFile = faceFilename;
                BackgroundImage = Image.FromFile(BackgroundFile);
            }
            else
            {
                BackgroundImage = DefaultBackground = Resources.bkg;
            }

            // Restored tables cannot be resized row by row or column by column.
            AllowUserToResizeRows = false;
            AllowUserToResizeColumns = false;
            GridColor = bordersColor;
            ShowBorders(showBorders);
            ColumnCount = nbOfColumns;
            RowCount = nbOfRows;

            // Unlike the public constructor, the controller is created only after layout, grid and
            // background are in place.
            m_behaviorController = new BehaviourController(mName, mName, form);
            SetCommonAttributes();

            ControlProperties = new TableProps(this);
        }

        public void RepaintTable()
        {
            // The font comes from MTextParameters and is applied to both the control and the
            // default cell style, so every cell uses it.
            Font userFont = FontManager.Factory.FontFromTextParameters(MTextParameters);
            Font = userFont;
            ForeColor = MTextParameters.Color;
            DefaultCellStyle.Font = userFont;
            // Vertical alignment is always middle. Values other than Centre and Right fall back to
            // left alignment.
            switch (MTextParameters.Align)
            {
                case TextAlign.Left:
                    DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    break;
                case TextAlign.Centre:
                    DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    break;
                case TextAlign.Right:
                    DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    break;
                default:
                    DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    break;
            }
        }

        /// <summary>
        /// Splits the size evenly using integer division. For example, 160x140 with 4x4 cells gives
        /// 40-pixel columns and 35-pixel rows; a width of 161 leaves 1 pixel unused.
        /// </summary>
        public void ResizeTable()
        {
            int cellSizeWidth = this.Width / ColumnCount;
            int cellSizeHeight = this.Height / RowCount;

            for (int i = 0; i < ColumnCount; i++)
            {
                Columns[i].Width = cellSizeWidth;
            }

            for (int i = 0; i < RowCount; i++)
            {
                Rows[i].Height = cellSizeHeight;
            }
        }

        /// <summary>
        /// Processes each TableView node under the root. The counter is bumped before each control
        /// is built, so every restored table is named with a fresh value.
        /// </summary>
        public static IEnumerable<string> Resurect(List<Control> AllControlls, XmlDesignHandler designHandler, ControlDesigner controlDesigner)
        {
            List<String> resolveErrors = new List<string>();
            var tableNodes = designHandler.SelectNodes(designHandler.Root, "TableView");
            foreach (XmlNode node in tableNodes)
            {
                // 1) extract layout data
                Rectangle bounds;
                int zIndex;
                string filename = "";
                DesignUtils.ReadLayoutAttributes(node, out bounds, out zIndex);

                // 3) extract text parameters
                TextParameters textParameters = DesignUtils.ReadTextParameters(designHandler, node);

                // The Background node's text is taken as a file path; the constructor checks that
                // the file exists.
                filename = designHandler.SelectSingleNode(node, "Background").InnerText;

                Color borderColor = DesignUtils.ColorFromString(node.Attributes["borderColor"].Value);

                int nbOfColumns = int.Parse(node.Attributes["nbOfColumns"].Value);
                int nbOfRows = int.Parse(node.Attributes["nbOfRows"].Value);
                bool showBorders = bool.Parse(node.Attributes["showBorders"].Value);
                // Malformed JSON yields null, which FillGrid turns into a 4x4 grid before the
                // attribute counts are applied.
                GridViewData dataTable = GetGridDataFromString( node.Attributes["dataTable"].Value);

                Limits.CURRENT_TABLE++;
                // 5) create control
                AllControlls.Add(new TableControl(bounds, zIndex, dataTable, textParameters, filename,
                    borderColor, showBorders, nbOfColumns, nbOfRows, controlDesigner));
            }
            return resolveErrors;
        }

        /// <summary>
        /// Walks the grid column by column: for 2x2 the tuples come out as (0,0), (0,1), (1,0),
        /// (1,1). Null values are written as "*", so a cell whose text is literally "*" comes back
        /// empty after reload. Returns null if anything throws.
        /// </summary>
        private string GetGridViewAsString()
        {
            GridViewData mGridView = new GridViewData(ColumnCount, RowCount);
            try
            {
                for (var x = 0; x < ColumnCount; x++)
                {
                    for (var y = 0; y < RowCount; y++)
                    {
                        string v;
                        if(Rows[y].Cells[x] == null || Rows[y].Cells[x].Value == null){
                            v = "*";
                        }
                        else
                        {
                            v = Rows[y].Cells[x].Value.ToString();
                        }
                        mGridView.Data.Add(Tuple.Create(x, y, v));
                    }
                }

                return Newtonsoft.Json.JsonConvert.SerializeObject(mGridView); 
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns null for any deserialization failure; FillGrid handles that case.
        /// </summary>
        private static GridViewData GetGridDataFromString(string jsonString)
        {
            try
            {
                return Newtonsoft.Json.JsonConvert.DeserializeObject<GridViewData>(jsonString);
            }
            catch (Exception e)
            {
                return null;
            }
        }

        /// <summary>
        /// The counts are set before any value is assigned, so every stored index exists. Item1 is
        /// the column and Item2 is the row.
        /// </summary>
        private void FillGrid(GridViewData gridViewData)
        {
            if (gridViewData == null)
            {
                ColumnCount = 4;
                RowCount = 4;
                return;
            }

            ColumnCount = gridViewData.ColumnCount;
            RowCount = gridViewData.RowCount;
            string val = "";
            foreach (Tuple<int, int, string> t in gridViewData.Data)
            {
                val = t.Item3;
                if (t.Item3 == @"*")
                    val = string.Empty;
                
                Rows[t.Item2].Cells[t.Item1].Value = val;
            }
        }


        #region IStreamable Members

        public void Decrement()
        {
            Limits.CURRENT_TABLE--;
        }

        public void Increment()
        {
            Limits.CURRENT_TABLE++;
        }

        /// <summary>
        /// CaptureScreen runs first so that the snapshot file exists before its path is recorded.
        /// The same snapshot path goes on the TableView node and on its TableFile child, while
        /// Background records BackgroundFile. borderColor, nbOfColumns, nbOfRows, showBorders and
        /// dataTable are the attributes Resurect reads back.
        /// </summary>
        public XmlNode StreamToXml(XmlDesignHandler designHandler)
        {
            string badge = CaptureScreen();
            XmlNode node;
            designHandler.AppendNewNode(designHandler.Root, "TableView", out node);            
            DesignUtils.SaveFileRef(designHandler, node, badge, Width, Height);
            XmlNode backgroundNode;
            designHandler.AppendNewNode(node, "Background", out backgroundNode);
            DesignUtils.SaveFileRef(designHandler, backgroundNode, BackgroundFile, Width, Height);
            XmlNode tableFileNode;
            designHandler.AppendNewNode(node, "TableFile", out tableFileNode);
            DesignUtils.SaveFileRef(designHandler, tableFileNode, badge, Width, Height);
            DesignUtils.SaveLayoutAttributes(designHandler, node, this, Zindex);
            DesignUtils.SaveTextParameters(designHandler, node, MTextParameters);

            designHandler.AddAttributeToNode(node, "borderColor", DesignUtils.StringFromColor(GridColor));
            designHandler.AddAttributeToNode(node, "showColumnsHeader", ColumnHeadersVisible.ToString());
            designHandler.AddAttributeToNode(node, "showRowsHeader", RowHeadersVisible.ToString());
            designHandler.AddAttributeToNode(node, "showBorders", MShowBorders.ToString());
            designHandler.AddAttributeToNode(node, "nbOfColumns", ColumnCount.ToString());
            designHandler.AddAttributeToNode(node, "nbOfRows", RowCount.ToString());
            var dataTable = (DataTable) DataSource;
            designHandler.AddAttributeToNode(node, "dataTable", GetGridViewAsString());

            return node;

        }
        #endregion

        /// <summary>
        /// Header border styles are switched as well, although both kinds of header are hidden.
        /// </summary>
        public void ShowBorders(bool show)
        {
            MShowBorders = show;
            if (show)
            {
                CellBorderStyle = DataGridViewCellBorderStyle.Single;
                ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
                RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            }
            else
            {
                CellBorderStyle = DataGridViewCellBorderStyle.None;
                ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
                RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            }
        }

        #region IValidatable Members

        /// <summary>
        /// Checks only the background file and clears this control's error when the file exists.
        /// The result reflects every error the handler holds.
        /// </summary>
        public bool Validate()
        {
            if (!File.Exists(BackgroundFile))
            {
                ErrHandler.AddError(this, " The background image file is not valid!");
            }
            else
            {
                ErrHandler.ClearError(this);
            }
            return !ErrHandler.HasErrors;
        }
        #endregion

        public Control GetPropsControl()
        {
            return ControlProperties;
        }

        /// <summary>
        /// Releases this table's counter slot before detaching the control from its parent.
        /// </summary>
        private void toolStripMenuRemove_Click(object sender, EventArgs e)
        {
            Decrement();   
            this.Parent.Controls.Remove(this);
        }

        /// <summary>
        /// Places the copy a quarter of the size down and to the right: a 160x140 table at (10,10)
        /// gives (50,45). The Clone menu item is hidden in InitializeComponent.
        /// </summary>
        private void toolStripMenuClone_Click(object sender, EventArgs e)
        {
            TableControl found = CollectedExtensions.CloneObject(this) as TableControl;
            found.Location = new Point(this.Location.X + this.Width / 4, this.Location.Y + this.Height / 4);
            Increment();
            this.Parent.Controls.Add(found);
        }

        /// <summary>
        /// Clearing the selection and the current cell keeps highlight colours out of the snapshot.
        /// The PNG goes into the images directory as "_" plus the background file's name, so tables
        /// that share a background name write to the same file.
        /// </summary>
        public string CaptureScreen()
        {
            this.ClearSelection();
            this.CurrentCell = null;   
            Bitmap bmp = new Bitmap(this.Width, this.Height);
            FileInfo fileInfo = new FileInfo(BackgroundFile);
            string imageName = Interop.DirectoryForImages() + @"\" + "_" + fileInfo.Name;
            this.DrawToBitmap(bmp, new Rectangle(0, 0, this.Width, this.Height));
            bmp.Save(imageName, ImageFormat.Png);
            return imageName;
        }


        #region Windows Form Designer generated code

        /// <summary>
        /// Sets the 160x140 default size, anchors the control on all four sides and attaches a
        /// context menu with Remove and a hidden Clone item.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            theImage = new PictureBox();
            contextMenu = new System.Windows.Forms.ContextMenuStrip(components);
            toolStripMenuRemove = new System.Windows.Forms.ToolStripMenuItem();
            cloneToolStripMenuItem = new ToolStripMenuItem();
            ErrHandler = new LibUtils.ErrrHandler();
            ((System.ComponentModel.ISupportInitialize)(this.theImage)).BeginInit();
            this.contextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ErrHandler)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // theImage
            // 
            this.theImage.BackColor = System.Drawing.Color.Transparent;
            this.theImage.BackgroundImage = global::Designer.Properties.Resources.clockWhite;
            this.theImage.BackgroundImageLayout = ImageLayout.Zoom;
            this.theImage.Location = new System.Drawing.Point(0, 0);
            this.theImage.Name = "theImage";
            this.theImage.Size = new System.Drawing.Size(160, 140);
            this.theImage.TabIndex = 0;
            this.theImage.TabStop = false;
            // 
            // contextMenu
            // 
            this.contextMenu.BackgroundImageLayout = ImageLayout.None;
            this.contextMenu.Items.AddRange(new ToolStripItem[] {
            this.toolStripMenuRemove,
            this.cloneToolStripMenuItem});
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.Size = new System.Drawing.Size(118, 48);
            // 
            // toolStripMenuRemove
            // 
            this.toolStripMenuRemove.Image = global::Designer.Properties.Resources._20_Uninstallj;
            this.toolStripMenuRemove.Name = "toolStripMenuRemove";
            this.toolStripMenuRemove.Size = new System.Drawing.Size(117, 22);
            this.toolStripMenuRemove.Text = "Remove";
            this.toolStripMenuRemove.Click += new EventHandler(this.toolStripMenuRemove_Click);
            // 
            // cloneToolStripMenuItem
            // 
            this.cloneToolStripMenuItem.Image = global::Designer.Properties.Resources.clone24;
            this.cloneToolStripMenuItem.Name = "cloneToolStripMenuItem";
            this.cloneToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.cloneToolStripMenuItem.Text = "Clone";
            this.cloneToolStripMenuItem.Visible = false;
            this.cloneToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuClone_Click);
            // 
            // TableControl
            // 
            this.Anchor = ((AnchorStyles) (((AnchorStyles.Top |AnchorStyles.Bottom)| AnchorStyles.Left)
                                           | AnchorStyles.Right));
            this.BackgroundColor = System.Drawing.SystemColors.Window;
            this.BorderStyle = BorderStyle.None;
            this.ContextMenuStrip = this.contextMenu;
            this.Size = new System.Drawing.Size(160, 140);
            ((System.ComponentModel.ISupportInitialize)(this.theImage)).EndInit();
            this.contextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ErrHandler)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
