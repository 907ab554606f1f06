using LibCommon;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading;
using System.Windows.Forms;
using Logging;
using LibUtils;

namespace Designer.UserControls
{
    public class RunningInfoProps : UserControl, IProps
    {
        private RunningInfoControl m_associatedControl;
        private bool handleEvents;
        private int m_oneHeight;
        private int m_oneWidth;
        private Bitmap fullImage;
        private Image fromFile;
        private Rectangle dragBoxFromMouseDown;
        private int rowIndexFromMouseDown;
        private static int lastIndex;
        private Bitmap imageVariation;

        private IContainer components;
        private TextBox textBoxLocationWidth;
        private TextBox textBoxLocationHeight;
        private TextBox textBoxLocationY;
        private TextBox textBoxLocationX;
        private Label label4;
        private Label label3;
        private Label label2;
        private Label label1;
        private Label label5;
        private Panel panel1;
        private ComboBox comboBoxZIndex;
        private TextBox textBoxInfo;
        private Panel panel2;
        private Label label6;
        private Panel panelOrientation;
        private RadioButton radioButtonVertical;
        private RadioButton radioButtonHorizontal;
        private NumericUpDown numericUpDownTiles;
        private Label label12;
        private ToolTip toolTip;
        private Button buttonRemoveAll;
        private Button buttonRemove;
        private Button buttonAdd;
        private PictureBox popupPictureBox;
        private DataGridView gridViewImages;
        private DataGridViewTextBoxColumn FileName;
        private ErrrHandler ErrHandler;
        private NumericUpDown numericUpDownGap;
        private Label label7;
        private BackgroundWorker backgroundWorker;
        private System.Windows.Forms.Timer timer;
        private NumericUpDown numericUpDownShowSecs;
        private Panel panelTop;
        private Label label8;
        private Label label9;
        private ComboBox comboBoxTransition;
        private NumericUpDown numericUpDownTransitionTime;
        private RadioButton radioButtonZView;
        private RadioButton radioButtonTopView;
        private Label label11;
        private Label label10;
        private ComboBox comboBoxShift;

        public object m_sync = new object();

        public RunningInfoProps( RunningInfoControl control )
        {
            m_associatedControl = control;

            InitializeComponent();

            textBoxLocationX.Text      = m_associatedControl.Location.X.ToString();
            textBoxLocationY.Text      = m_associatedControl.Location.Y.ToString();
            textBoxLocationHeight.Text = m_associatedControl.Height.ToString();
            textBoxLocationWidth.Text  = m_associatedControl.Width.ToString();
            comboBoxZIndex.Text        = m_associatedControl.Zindex.ToString();

            m_associatedControl.LocationChanged += m_associatedControl_LocationChanged;
            m_associatedControl.SizeChanged     += m_associatedControl_SizeChanged;

            //--- other props
            foreach (var fileName in m_associatedControl.m_images)
            {
                gridViewImages.Rows.Add( new object[] {fileName} );
            }

            numericUpDownShowSecs.Value = m_associatedControl.ImageShowSecs;
            numericUpDownTiles.Value    = m_associatedControl.NumberOfTiles;

            radioButtonVertical.Checked   = m_associatedControl.Portret;
            radioButtonHorizontal.Checked = !m_associatedControl.Portret;

            numericUpDownGap.Value = m_associatedControl.SpaceGap;

            radioButtonTopView.Checked = m_associatedControl.TopView;
            radioButtonZView.Checked   = !m_associatedControl.TopView;

            comboBoxTransition.Text        = m_associatedControl.TransitionType;
            numericUpDownTransitionTime.Value = m_associatedControl.TransitionTime;

            fullImage = new Bitmap( m_associatedControl.Width, m_associatedControl.Height );

            ComputeBounds();

            RedrawPictures();

            if (numericUpDownShowSecs.Value > 0)
            {
                timer.Interval = (int)numericUpDownShowSecs.Value * 1000;
                timer.Start();
            }

            if( m_associatedControl.ShiftLeftUp )
            {
                comboBoxShift.Text = "UpLeft";
            }
            else
            {
                comboBoxShift.Text = "DownRight";
            }

            handleEvents = true;
        }

        public void Conclude()
        {
            timer.Stop();

            try
            {
                backgroundWorker.CancelAsync();
            }
            catch( Exception )
            {
            }
        }

        private void m_associatedControl_SizeChanged( object sender, EventArgs e )
        {
            if( !handleEvents )
            {
                return;
            }
            textBoxLocationWidth.Text  = m_associatedControl.Width.ToString();
            textBoxLocationHeight.Text = m_associatedControl.Height.ToString();
        }

        private void m_associatedControl_LocationChanged( object sender, EventArgs e )
        {
            if( !handleEvents )
            {
                return;
            }
            textBoxLocationX.Text = m_associatedControl.Location.X.ToString();
            textBoxLocationY.Text = m_associatedControl.Location.Y.ToString();
        }

        private void comboBoxZIndex_SelectedIndexChanged( object sender, EventArgs e )
        {
            m_associatedControl.Zindex = Int32.Parse( comboBoxZIndex.Text );
        }

        private void textBoxLocationX_MouseLeave( object sender, EventArgs e )
        {
            int x;

            if( !int.TryParse( textBoxLocationX.Text, out x ) )
            {
                return;
            }
            m_associatedControl.Location = new Point( x, m_associatedControl.Location.Y );
        }

        private void textBoxLocationY_MouseLeave( object sender, EventArgs e )
        {
            int y;

            if( !int.TryParse( textBoxLocationY.Text, out y ) )
            {
                return;
            }
            m_associatedControl.Location = new Point( m_associatedControl.Location.X, y );
        }

        private void textBoxLocationWidth_MouseLeave( object sender, EventArgs e )
        {
            int width;

            if( !int.TryParse( textBoxLocationWidth.Text, out width ) )
            {
                return;
            }
            m_associatedControl.Width = width;
        }

        private void textBoxLocationHeight_MouseLeave( object sender, EventArgs e )
        {
            int height;

            if( !int.TryParse( textBoxLocationHeight.Text, out height ) )
            {
                return;
            }
            m_associatedControl.Height = height;
        }

        public Control GetSelectedControl()
        {
            return m_associatedControl;
        }

        public class PictureInfo
        {
            public PictureInfo( Int32 x, Int32 y, string file )
            {
                X        = x;
                Y        = y;
                Position = new Point( x, y );
                FileName = file;
            }

            public Point Position { get; set; }

            public Int32 X { get; set; }

            public Int32 Y { get; set; }

            public string FileName { get; set; }
        }

        private void ComputeBounds()
        {
            if( m_associatedControl.Portret )
            {
                m_oneWidth  = m_associatedControl.Width;
                m_oneHeight = (m_associatedControl.Height - m_associatedControl.SpaceGap * (m_associatedControl.NumberOfTiles - 1)) / m_associatedControl.NumberOfTiles;
            }
            else
            {
                m_oneWidth  = (m_associatedControl.Width - m_associatedControl.SpaceGap * (m_associatedControl.NumberOfTiles - 1)) / m_associatedControl.NumberOfTiles;
                m_oneHeight = m_associatedControl.Height;
            }
        }

        private void radioButtonVertical_CheckedChanged( object sender, EventArgs e )
        {
            if (!handleEvents)
            {
                return;
            }

            m_associatedControl.Portret = radioButtonVertical.Checked;
            RedrawPictures();
        }

        private void numericUpDownShowSecs_ValueChanged( object sender, EventArgs e )
        {
            if (!handleEvents)
            {
                return;
            }

            m_associatedControl.ImageShowSecs = (int)numericUpDownShowSecs.Value;
            timer.Stop();

            if (numericUpDownShowSecs.Value > 0)
            {
                timer.Interval = m_associatedControl.ImageShowSecs * 1000;
                timer.Start();
            }
        }

        private List<string> getDisplayableImages()
        {
            List<string> imageList = new List<string>();

            List<string> images = GetImageList();

            if (images.Count <= 0)
            {
                return imageList;
            }

            for( var i = 0; i < m_associatedControl.NumberOfTiles; i++ )
            {
                for( var j = 0; j < images.Count; j++ )
                {
                    imageList.Add(images[j]);
                }
            }

            return imageList;
        }

        private void buttonAdd_Click( object sender, EventArgs e )
        {
            if( CommonDialogs.SelectMultipleImages( this, out var fileNames ) )
            {
                foreach( var fileName in fileNames )
                {
                    gridViewImages.Rows.Add( new object[] {fileName} );
                }
            }

            if (gridViewImages.Rows.Count > 0)
            {
                gridViewImages.Rows[0].Selected = true;
                ErrHandler.ClearError(gridViewImages);
            }
            m_associatedControl.m_images = GetImageList();
        }

        private List<string> GetImageList()
        {
            List<string> filenames = new List<string>();

            foreach( DataGridViewRow row in gridViewImages.Rows )
            {
                filenames.Add( row.Cells["Filename"].Value.ToString() );
            }

            return filenames;
        }

        private void buttonRemove_Click( object sender, EventArgs e )
        {
            if( gridViewImages.SelectedRows.Count > 0 )
            {
                foreach( DataGridViewRow row in gridViewImages.SelectedRows )
                {
                    gridViewImages.Rows.Remove( row );
                }

                m_associatedControl.m_images = GetImageList();
            }
        }

        private void buttonRemoveAll_Click( object sender, EventArgs e )
        {
            if( gridViewImages.SelectedRows.Count > 0 )
            {
                gridViewImages.Rows.Clear();
            }
            m_associatedControl.m_images = GetImageList();
        }

        private void gridViewImages_CellClick( object sender, DataGridViewCellEventArgs e )
        {
            if( e.RowIndex < 0 )
            {
                return;
            }

            try
            {
                gridViewImages.Rows[e.RowIndex].Cells[0].Value.ToString();
            }
            catch( Exception )
            {
            }
        }

        public void dataGridViewImages_CellMouseEnter( object sender, DataGridViewCellEventArgs e )
        {
            if( ( e.ColumnIndex > 0 ) || ( ( e.ColumnIndex > 1 ) || ( e.ColumnIndex < 0 ) || ( e.RowIndex < 0 ) || ( e.RowIndex > ( gridViewImages.Rows.Count - 1 ) ) ) )
            {
                return;
            }
            var cell = gridViewImages.Rows[e.RowIndex].Cells[e.ColumnIndex];

            if( cell.Value != null && !string.IsNullOrEmpty( cell.Value.ToString() ) )
            {
                popupPictureBox.Image = null;
                fromFile?.Dispose();
                fromFile = null;
                var rect     = gridViewImages.GetCellDisplayRectangle( e.ColumnIndex, e.RowIndex, false );
                int      ycoord = gridViewImages.Location.Y + rect.Top;
                try
                {
                    fromFile = Image.FromFile( cell.Value.ToString() );
                }
                catch( Exception )
                {
                    return;
                }
                popupPictureBox.Image = fromFile;
                popupPictureBox.Left  = rect.Left + ( rect.Width / 2 );
                popupPictureBox.Top   = ycoord + ( rect.Height / 2 ) - popupPictureBox.Height;
                popupPictureBox.BringToFront();
                popupPictureBox.Visible = true;
            }
        }

        private void numericUpDownTailes_ValueChanged( Object sender, EventArgs e )
        {
            if (!handleEvents)
            {
                return;
            }

            m_associatedControl.NumberOfTiles = (int)numericUpDownTiles.Value;
            RedrawPictures();
        }

        public void dataGridViewImages_CellMouseLeave( object sender, DataGridViewCellEventArgs e )
        {
            popupPictureBox.Visible = false;
            popupPictureBox.SendToBack();
        }

        private void gridViewImages_MouseMove( object sender, MouseEventArgs e )
        {
            if( ( ( e.Button & MouseButtons.Left ) == MouseButtons.Left ) && ( dragBoxFromMouseDown != Rectangle.Empty ) && ( !dragBoxFromMouseDown.Contains( e.X, e.Y ) ) )
            {
                gridViewImages.DoDragDrop( gridViewImages.Rows[rowIndexFromMouseDown], DragDropEffects.Move );
            }
        }

        private void gridViewImages_MouseDown( object sender, MouseEventArgs e )
        {
            rowIndexFromMouseDown = gridViewImages.HitTest( e.X, e.Y ).RowIndex;

            if (rowIndexFromMouseDown != -1)
            {
                Size dragSize = SystemInformation.DragSize;
                dragBoxFromMouseDown = new Rectangle( new Point( e.X - ( dragSize.Width / 2 ), e.Y - ( dragSize.Height / 2 ) ), dragSize );
            }
            else
            {
                dragBoxFromMouseDown = Rectangle.Empty;
            }
        }

        private void gridViewImages_DragOver( object sender, DragEventArgs e )
        {
            e.Effect = DragDropEffects.Move;
        }

        private void gridViewImages_DragDrop( object sender, DragEventArgs e )
        {
        }

        private void gridViewImages_CellEndEdit( object sender, DataGridViewCellEventArgs e )
        {
            m_associatedControl.m_images = GetImageList();
        }

        private void numericUpDownGap_ValueChanged( object sender, EventArgs e )
        {
            if (!handleEvents)
            {
                return;
            }

            m_associatedControl.SpaceGap = (int)numericUpDownGap.Value;
            RedrawPictures();
        }

        private void backgroundWorker_DoWork( object sender, System.ComponentModel.DoWorkEventArgs e )
        {
            lastIndex++;
            if( lastIndex >= gridViewImages.Rows.Count )
            {
                lastIndex = 0;
            }
            RedrawPictures( lastIndex, true );
        }

        private void backgroundWorker_RunWorkerCompleted( object sender, System.ComponentModel.RunWorkerCompletedEventArgs e )
        {
            if( gridViewImages.Rows.Count <= 0 ) return;

            var image = (Image)fullImage.Clone();
            fullImage.Dispose();

            for( var i = 0.0f; i < 1.0f; i = i + 0.1f )
            {
                imageVariation?.Dispose();
                imageVariation = ChangeOpacity( image, i );
                m_associatedControl.BackgroundImage = imageVariation;
                m_associatedControl.Refresh();
                Thread.Sleep( 100 );
            }
            image?.Dispose();
        }

        //change the opacity of the image by a given ratio
        public static Bitmap ChangeOpacity( Image img, float opacityvalue )
        {
            var bmp     = new Bitmap( img.Width, img.Height ); // Determining Width and Height of Source Image
            var graphics = Graphics.FromImage( bmp );
            var colormatrix = new ColorMatrix()
            {
                Matrix33 = opacityvalue
            };
            var imgAttribute = new ImageAttributes();
            imgAttribute.SetColorMatrix( colormatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap );
            graphics.DrawImage( img, new Rectangle( 0, 0, bmp.Width, bmp.Height ), 0, 0, img.Width, img.Height, GraphicsUnit.Pixel, imgAttribute );
            graphics.Dispose();
            return bmp;
        }

        private void RedrawPictures(int startAt = 0, bool fromBackground = false)
        {
            if( gridViewImages.Rows.Count <= 0 ) return;

            lock (m_sync)
            {
                ComputeBounds();

                var images = getDisplayableImages();
                if( images.Count <= 0 )
                {
                    return;
                }

                PictureInfo                pictureInfo = null;
                List<PictureInfo>    pictures    = new List<PictureInfo>();
                fullImage?.Dispose();
                fullImage = new Bitmap(m_associatedControl.Width, m_associatedControl.Height);

                if( m_oneWidth <= 0 || m_oneHeight <= 0 )
                {
                    return;
                }

                using( Graphics gc = Graphics.FromImage( fullImage ) )
                {
                    gc.Clear( Color.Transparent );

                    Int32 j = 0;
                    for (var i = startAt; i < m_associatedControl.NumberOfTiles + startAt; i++)
                    {
                        if (m_associatedControl.Portret)
                        {
                            pictureInfo = new PictureInfo(0, (m_oneHeight + m_associatedControl.SpaceGap) * j, images[i]);
                        }
                        else
                        {
                            pictureInfo = new PictureInfo((m_oneWidth + m_associatedControl.SpaceGap) * j, 0, images[i]);
                        }

                        var img = Image.FromFile(pictureInfo.FileName);
                        var img2 = img.ResizeImage(new Size(m_oneWidth, m_oneHeight), false);
                        gc.DrawImage(img2, pictureInfo.Position);
                        img?.Dispose();
                        img2?.Dispose();

                        j++;

                        if (i >= m_associatedControl.NumberOfTiles + startAt)
                        {
                            i = 0;
                        }
                    }

                    if( !fromBackground )
                    {
                        m_associatedControl.BackgroundImage = (Image)fullImage.Clone();
                        m_associatedControl.Refresh();
                    }
                }
            }
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            if (false == backgroundWorker.IsBusy)
            {
                backgroundWorker.RunWorkerAsync();
            }
        }

        private void radioButtonTopView_CheckedChanged(object sender, EventArgs e)
        {
            m_associatedControl.TopView = radioButtonTopView.Checked;
            panelTop.Visible = radioButtonTopView.Checked;
        }

        private void comboBoxTransition_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_associatedControl.TransitionType = comboBoxTransition.Text;
        }

        private void numericUpDownTransitionTime_ValueChanged(object sender, EventArgs e)
        {
            m_associatedControl.TransitionTime = (int)numericUpDownTransitionTime.Value;
        }

        private void comboBoxShift_SelectedIndexChanged(object sender, EventArgs e)
        {
            if( comboBoxShift.Text == "UpLeft" )
            {
                m_associatedControl.ShiftLeftUp = true;
            }
            else
            {
                m_associatedControl.ShiftLeftUp = false;
            }
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            components = new Container();
            DataGridViewCellStyle alternatingRowsStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle columnHeadersStyle   = new DataGridViewCellStyle();
            textBoxLocationWidth        = new TextBox();
            textBoxLocationHeight       = new TextBox();
            textBoxLocationY            = new TextBox();
            textBoxLocationX            = new TextBox();
            label4                      = new Label();
            label3                      = new Label();
            label2                      = new Label();
            label1                      = new Label();
            label5                      = new Label();
            panel1                      = new Panel();
            comboBoxZIndex              = new ComboBox();
            textBoxInfo                 = new TextBox();
            panel2                      = new Panel();
            label6                      = new Label();
            panelOrientation            = new Panel();
            radioButtonHorizontal       = new RadioButton();
            radioButtonVertical         = new RadioButton();
            numericUpDownTiles          = new NumericUpDown();
            label12                     = new Label();
            toolTip                     = new ToolTip( components );
            gridViewImages              = new DataGridView();
            FileName                    = new DataGridViewTextBoxColumn();
            numericUpDownGap            = new NumericUpDown();
            radioButtonZView            = new RadioButton();
            radioButtonTopView          = new RadioButton();
            numericUpDownShowSecs       = new NumericUpDown();
            buttonRemoveAll             = new Button();
            buttonRemove                = new Button();
            buttonAdd                   = new Button();
            popupPictureBox             = new PictureBox();
            ErrHandler                  = new ErrrHandler();
            label7                      = new Label();
            backgroundWorker            = new BackgroundWorker();
            timer                       = new System.Windows.Forms.Timer( components );
            panelTop                    = new Panel();
            numericUpDownTransitionTime = new NumericUpDown();
            label8                      = new Label();
            label9                      = new Label();
            comboBoxTransition          = new ComboBox();
            label11                     = new Label();
            label10                     = new Label();
            comboBoxShift               = new ComboBox();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            panelOrientation.SuspendLayout();
            ( (ISupportInitialize)numericUpDownTiles ).BeginInit();
            ( (ISupportInitialize)gridViewImages ).BeginInit();
            ( (ISupportInitialize)numericUpDownGap ).BeginInit();
            ( (ISupportInitialize)numericUpDownShowSecs ).BeginInit();
            ( (ISupportInitialize)popupPictureBox ).BeginInit();
            ( (ISupportInitialize)ErrHandler ).BeginInit();
            panelTop.SuspendLayout();
            ( (ISupportInitialize)numericUpDownTransitionTime ).BeginInit();
            SuspendLayout();
            //
            // textBoxLocationWidth
            //
            textBoxLocationWidth.BorderStyle = BorderStyle.FixedSingle;
            textBoxLocationWidth.Location    = new Point( 193, 37 );
            textBoxLocationWidth.MaxLength   = 5;
            textBoxLocationWidth.Name        = "textBoxLocationWidth";
            textBoxLocationWidth.Size        = new Size( 74, 20 );
            textBoxLocationWidth.TabIndex    = 22;
            textBoxLocationWidth.Text        = "9999";
            textBoxLocationWidth.MouseLeave += textBoxLocationWidth_MouseLeave;
            //
            // textBoxLocationHeight
            //
            textBoxLocationHeight.BorderStyle = BorderStyle.FixedSingle;
            textBoxLocationHeight.Location    = new Point( 193, 68 );
            textBoxLocationHeight.MaxLength   = 5;
            textBoxLocationHeight.Name        = "textBoxLocationHeight";
            textBoxLocationHeight.Size        = new Size( 74, 20 );
            textBoxLocationHeight.TabIndex    = 23;
            textBoxLocationHeight.MouseLeave += textBoxLocationHeight_MouseLeave;
            //
            // textBoxLocationY
            //
            textBoxLocationY.BorderStyle = BorderStyle.FixedSingle;
            textBoxLocationY.Location    = new Point( 67, 68 );
            textBoxLocationY.MaxLength   = 5;
            textBoxLocationY.Name        = "textBoxLocationY";
            textBoxLocationY.Size        = new Size( 74, 20 );
            textBoxLocationY.TabIndex    = 21;
            textBoxLocationY.MouseLeave += textBoxLocationY_MouseLeave;
            //
            // textBoxLocationX
            //
            textBoxLocationX.BorderStyle = BorderStyle.FixedSingle;
            textBoxLocationX.Location    = new Point( 67, 37 );
            textBoxLocationX.MaxLength   = 5;
            textBoxLocationX.Name        = "textBoxLocationX";
            textBoxLocationX.Size        = new Size( 74, 20 );
            textBoxLocationX.TabIndex    = 20;
            textBoxLocationX.MouseLeave += textBoxLocationX_MouseLeave;
            //
            // label4
            //
            label4.AutoSize = true;
            label4.Location = new Point( 153, 41 );
            label4.Name     = "label4";
            label4.Size     = new Size( 35, 13 );
            label4.TabIndex = 24;
            label4.Text     = "Width";
            //
            // label3
            //
            label3.AutoSize = true;
            label3.Location = new Point( 151, 72 );
            label3.Name     = "label3";
            label3.Size     = new Size( 38, 13 );
            label3.TabIndex = 25;
            label3.Text     = "Height";
            //
            // label2
            //
            label2.AutoSize = true;
            label2.Location = new Point( 6, 72 );
            label2.Name     = "label2";
            label2.Size     = new Size( 58, 13 );
            label2.TabIndex = 26;
            label2.Text     = "Location Y";
            //
            // label1
            //
            label1.AutoSize = true;
            label1.Location = new Point( 8, 41 );
            label1.Name     = "label1";
            label1.Size     = new Size( 58, 13 );
            label1.TabIndex = 27;
            label1.Text     = "Location X";
            //
            // label5
            //
            label5.AutoSize = true;
            label5.Location = new Point( 8, 14 );
            label5.Name     = "label5";
            label5.Size     = new Size( 43, 13 );
            label5.TabIndex = 29;
            label5.Text     = "Z-Index";
            //
            // panel1
            //
            panel1.Anchor    = AnchorStyles.Bottom | AnchorStyles.Right;
            panel1.BackColor = SystemColors.InactiveCaption;
            panel1.Controls.Add( comboBoxZIndex );
            panel1.Controls.Add( label5 );
            panel1.Controls.Add( label3 );
            panel1.Controls.Add( label1 );
            panel1.Controls.Add( textBoxLocationY );
            panel1.Controls.Add( label2 );
            panel1.Controls.Add( textBoxLocationHeight );
            panel1.Controls.Add( textBoxLocationX );
            panel1.Controls.Add( textBoxLocationWidth );
            panel1.Controls.Add( label4 );
            panel1.Location = new Point( 3, 371 );
            panel1.Name     = "panel1";
            panel1.Size     = new Size( 276, 100 );
            panel1.TabIndex = 33;
            //
            // comboBoxZIndex
            //
            comboBoxZIndex.FlatStyle         = FlatStyle.Flat;
            comboBoxZIndex.FormattingEnabled = true;
            comboBoxZIndex.Items.AddRange( new object[] {"1", "2", "3", "4", "5", "6", "7", "8", "9"} );
            comboBoxZIndex.Location = new Point( 67, 10 );
            comboBoxZIndex.Name     = "comboBoxZIndex";
            comboBoxZIndex.Size     = new Size( 74, 21 );
            comboBoxZIndex.TabIndex = 30;
            comboBoxZIndex.SelectedIndexChanged += comboBoxZIndex_SelectedIndexChanged;
            //
            // textBoxInfo
            //
            textBoxInfo.Anchor      = AnchorStyles.Bottom | AnchorStyles.Right;
            textBoxInfo.BackColor   = Color.Ivory;
            textBoxInfo.BorderStyle = BorderStyle.FixedSingle;
            textBoxInfo.Location    = new Point( 3, 476 );
            textBoxInfo.Multiline   = true;
            textBoxInfo.Name        = "textBoxInfo";
            textBoxInfo.ReadOnly    = true;
            textBoxInfo.Size        = new Size( 276, 46 );
            textBoxInfo.TabIndex    = 34;
            textBoxInfo.Text        = "This component can be ordered by layer priority (Z View) or on top of all other components (Top View). In Top View the images support animated transitions.";
            //
            // panel2
            //
            panel2.BackColor   = Color.Azure;
            panel2.BorderStyle = BorderStyle.FixedSingle;
            panel2.Controls.Add( label6 );
            panel2.Location = new Point( -7, 0 );
            panel2.Name     = "panel2";
            panel2.Size     = new Size( 293, 29 );
            panel2.TabIndex = 130;
            //
            // label6
            //
            label6.AutoSize  = true;
            label6.BackColor = Color.Transparent;
            label6.Font      = new Font( "Microsoft Sans Serif", 8.25F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, ( (byte)( 0 ) ) );
            label6.Location  = new Point( 97, 6 );
            label6.Name      = "label6";
            label6.Size      = new Size( 98, 13 );
            label6.TabIndex  = 128;
            label6.Text      = "RUNNING INFO";
            //
            // panelOrientation
            //
            panelOrientation.BackColor = SystemColors.ControlLightLight;
            panelOrientation.Controls.Add( radioButtonHorizontal );
            panelOrientation.Controls.Add( radioButtonVertical );
            panelOrientation.Location = new Point( 143, 35 );
            panelOrientation.Name     = "panelOrientation";
            panelOrientation.Size     = new Size( 134, 23 );
            panelOrientation.TabIndex = 174;
            //
            // radioButtonHorizontal
            //
            radioButtonHorizontal.AutoSize                = true;
            radioButtonHorizontal.FlatStyle               = FlatStyle.Flat;
            radioButtonHorizontal.Location                = new Point( 62, 3 );
            radioButtonHorizontal.Name                    = "radioButtonHorizontal";
            radioButtonHorizontal.Size                    = new Size( 71, 17 );
            radioButtonHorizontal.TabIndex                = 140;
            radioButtonHorizontal.Text                    = "Horizontal";
            radioButtonHorizontal.UseVisualStyleBackColor = true;
            //
            // radioButtonVertical
            //
            radioButtonVertical.AutoSize                = true;
            radioButtonVertical.FlatStyle               = FlatStyle.Flat;
            radioButtonVertical.Location                = new Point( 3, 3 );
            radioButtonVertical.Name                    = "radioButtonVertical";
            radioButtonVertical.Size                    = new Size( 59, 17 );
            radioButtonVertical.TabIndex                = 139;
            radioButtonVertical.Text                    = "Vertical";
            radioButtonVertical.UseVisualStyleBackColor = true;
            radioButtonVertical.CheckedChanged += radioButtonVertical_CheckedChanged;
            //
            // numericUpDownTiles
            //
            numericUpDownTiles.BorderStyle = BorderStyle.None;
            numericUpDownTiles.Location    = new Point( 70, 95 );
            numericUpDownTiles.Maximum     = new decimal( new int[] {60, 0, 0, 0} );
            numericUpDownTiles.Minimum     = new decimal( new int[] {1, 0, 0, 0} );
            numericUpDownTiles.Name        = "numericUpDownTiles";
            numericUpDownTiles.Size        = new Size( 67, 16 );
            numericUpDownTiles.TabIndex    = 179;
            numericUpDownTiles.TextAlign   = HorizontalAlignment.Right;
            toolTip.SetToolTip( numericUpDownTiles, "How many tails to display at once" );
            numericUpDownTiles.Value = new decimal( new int[] {3, 0, 0, 0} );
            numericUpDownTiles.ValueChanged += numericUpDownTailes_ValueChanged;
            //
            // label12
            //
            label12.AutoSize  = true;
            label12.ForeColor = SystemColors.WindowText;
            label12.Location  = new Point( 4, 96 );
            label12.Name      = "label12";
            label12.Size      = new Size( 58, 13 );
            label12.TabIndex  = 178;
            label12.Text      = "Nb of Tiles";
            //
            // gridViewImages
            //
            gridViewImages.AllowDrop                = true;
            gridViewImages.AllowUserToAddRows       = false;
            gridViewImages.AllowUserToDeleteRows    = false;
            gridViewImages.AllowUserToResizeColumns = false;
            gridViewImages.AllowUserToResizeRows    = false;
            alternatingRowsStyle.BackColor          = SystemColors.ButtonFace;
            gridViewImages.AlternatingRowsDefaultCellStyle = alternatingRowsStyle;
            gridViewImages.Anchor          = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            gridViewImages.BackgroundColor = SystemColors.InactiveCaption;
            gridViewImages.BorderStyle     = BorderStyle.None;
            columnHeadersStyle.Alignment          = DataGridViewContentAlignment.MiddleLeft;
            columnHeadersStyle.BackColor          = SystemColors.ControlLight;
            columnHeadersStyle.Font               = new Font( "Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ( (byte)( 0 ) ) );
            columnHeadersStyle.ForeColor          = SystemColors.WindowText;
            columnHeadersStyle.SelectionBackColor = SystemColors.Highlight;
            columnHeadersStyle.SelectionForeColor = SystemColors.HighlightText;
            columnHeadersStyle.WrapMode           = DataGridViewTriState.True;
            gridViewImages.ColumnHeadersDefaultCellStyle = columnHeadersStyle;
            gridViewImages.ColumnHeadersHeightSizeMode   = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            gridViewImages.Columns.AddRange( new DataGridViewColumn[] {FileName} );
            gridViewImages.Location          = new Point( 4, 183 );
            gridViewImages.Name              = "gridViewImages";
            gridViewImages.RowHeadersVisible = false;
            gridViewImages.SelectionMode     = DataGridViewSelectionMode.FullRowSelect;
            gridViewImages.ShowCellToolTips  = false;
            gridViewImages.Size              = new Size( 275, 182 );
            gridViewImages.TabIndex          = 188;
            toolTip.SetToolTip( gridViewImages, "Images will be shown in this order for the time (secs) selected." );
            gridViewImages.CellClick      += gridViewImages_CellClick;
            gridViewImages.CellEndEdit    += gridViewImages_CellEndEdit;
            gridViewImages.CellMouseEnter += dataGridViewImages_CellMouseEnter;
            gridViewImages.CellMouseLeave += dataGridViewImages_CellMouseLeave;
            gridViewImages.DragOver       += gridViewImages_DragOver;
            gridViewImages.MouseDown      += gridViewImages_MouseDown;
            gridViewImages.MouseMove      += gridViewImages_MouseMove;
            //
            // FileName
            //
            FileName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            FileName.HeaderText   = "FileName";
            FileName.MinimumWidth = 200;
            FileName.Name         = "FileName";
            FileName.ReadOnly     = true;
            FileName.SortMode     = DataGridViewColumnSortMode.NotSortable;
            //
            // numericUpDownGap
            //
            numericUpDownGap.BorderStyle = BorderStyle.None;
            numericUpDownGap.Location    = new Point( 223, 68 );
            numericUpDownGap.Maximum     = new decimal( new int[] {600, 0, 0, 0} );
            numericUpDownGap.Name        = "numericUpDownGap";
            numericUpDownGap.Size        = new Size( 54, 16 );
            numericUpDownGap.TabIndex    = 194;
            numericUpDownGap.TextAlign   = HorizontalAlignment.Right;
            toolTip.SetToolTip( numericUpDownGap, "How many tails to display at once" );
            numericUpDownGap.Value = new decimal( new int[] {3, 0, 0, 0} );
            numericUpDownGap.ValueChanged += numericUpDownGap_ValueChanged;
            //
            // radioButtonZView
            //
            radioButtonZView.AutoSize  = true;
            radioButtonZView.FlatStyle = FlatStyle.Flat;
            radioButtonZView.Location  = new Point( 152, 94 );
            radioButtonZView.Name      = "radioButtonZView";
            radioButtonZView.Size      = new Size( 57, 17 );
            radioButtonZView.TabIndex  = 199;
            radioButtonZView.TabStop   = true;
            radioButtonZView.Text      = "Z View";
            toolTip.SetToolTip( radioButtonZView, "The Slide Show will respect its Z-Index." );
            radioButtonZView.UseVisualStyleBackColor = true;
            radioButtonZView.CheckedChanged += radioButtonTopView_CheckedChanged;
            //
            // radioButtonTopView
            //
            radioButtonTopView.AutoSize  = true;
            radioButtonTopView.FlatStyle = FlatStyle.Flat;
            radioButtonTopView.Location  = new Point( 208, 94 );
            radioButtonTopView.Name      = "radioButtonTopView";
            radioButtonTopView.Size      = new Size( 69, 17 );
            radioButtonTopView.TabIndex  = 198;
            radioButtonTopView.TabStop   = true;
            radioButtonTopView.Text      = "Top View";
            toolTip.SetToolTip( radioButtonTopView, "The Slide Show will play on top of all other components  and use transitions.." );
            radioButtonTopView.UseVisualStyleBackColor = true;
            radioButtonTopView.CheckedChanged += radioButtonTopView_CheckedChanged;
            //
            // numericUpDownShowSecs
            //
            numericUpDownShowSecs.BorderStyle = BorderStyle.None;
            numericUpDownShowSecs.Location    = new Point( 70, 68 );
            numericUpDownShowSecs.Maximum     = new decimal( new int[] {300000, 0, 0, 0} );
            numericUpDownShowSecs.Name        = "numericUpDownShowSecs";
            numericUpDownShowSecs.Size        = new Size( 67, 16 );
            numericUpDownShowSecs.TabIndex    = 201;
            numericUpDownShowSecs.TextAlign   = HorizontalAlignment.Right;
            toolTip.SetToolTip( numericUpDownShowSecs, "How often should connect to the provider snd get an update." );
            numericUpDownShowSecs.Value = new decimal( new int[] {60, 0, 0, 0} );
            numericUpDownShowSecs.ValueChanged += numericUpDownShowSecs_ValueChanged;
            //
            // buttonRemoveAll
            //
            buttonRemoveAll.BackColor                     = Color.Azure;
            buttonRemoveAll.FlatAppearance.BorderColor    = SystemColors.GrayText;
            buttonRemoveAll.FlatStyle                     = FlatStyle.Flat;
            buttonRemoveAll.ImageKey                      = "18RemoveFiles.png";
            buttonRemoveAll.Location                      = new Point( 186, 158 );
            buttonRemoveAll.Name                          = "buttonRemoveAll";
            buttonRemoveAll.Size                          = new Size( 90, 23 );
            buttonRemoveAll.TabIndex                      = 192;
            buttonRemoveAll.Text                          = "Remove All";
            buttonRemoveAll.TextImageRelation             = TextImageRelation.ImageBeforeText;
            buttonRemoveAll.UseVisualStyleBackColor       = false;
            buttonRemoveAll.Click += buttonRemoveAll_Click;
            //
            // buttonRemove
            //
            buttonRemove.BackColor                  = Color.Azure;
            buttonRemove.FlatAppearance.BorderColor = SystemColors.GrayText;
            buttonRemove.FlatStyle                  = FlatStyle.Flat;
            buttonRemove.ImageKey                   = "16removeFile.png";
            buttonRemove.Location                   = new Point( 95, 158 );
            buttonRemove.Name                       = "buttonRemove";
            buttonRemove.Size                       = new Size( 90, 23 );
            buttonRemove.TabIndex                   = 191;
            buttonRemove.Text                       = "Remove";
            buttonRemove.TextImageRelation          = TextImageRelation.ImageBeforeText;
            buttonRemove.UseVisualStyleBackColor    = false;
            buttonRemove.Click += buttonRemove_Click;
            //
            // buttonAdd
            //
            buttonAdd.BackColor                  = Color.Azure;
            buttonAdd.FlatAppearance.BorderColor = SystemColors.GrayText;
            buttonAdd.FlatStyle                  = FlatStyle.Flat;
            buttonAdd.ImageKey                   = "16AddFile.png";
            buttonAdd.Location                   = new Point( 4, 158 );
            buttonAdd.Name                       = "buttonAdd";
            buttonAdd.Size                       = new Size( 90, 23 );
            buttonAdd.TabIndex                   = 190;
            buttonAdd.Text                       = "Add";
            buttonAdd.TextImageRelation          = TextImageRelation.ImageBeforeText;
            buttonAdd.UseVisualStyleBackColor    = false;
            buttonAdd.Click += buttonAdd_Click;
            //
            // popupPictureBox
            //
            popupPictureBox.BorderStyle = BorderStyle.FixedSingle;
            popupPictureBox.Location    = new Point( 182, 219 );
            popupPictureBox.Name        = "popupPictureBox";
            popupPictureBox.Size        = new Size( 83, 84 );
            popupPictureBox.SizeMode    = PictureBoxSizeMode.StretchImage;
            popupPictureBox.TabIndex    = 189;
            popupPictureBox.TabStop     = false;
            popupPictureBox.Visible     = false;
            popupPictureBox.WaitOnLoad  = true;
            //
            // ErrHandler
            //
            ErrHandler.ContainerControl = this;
            //
            // label7
            //
            label7.AutoSize  = true;
            label7.ForeColor = SystemColors.WindowText;
            label7.Location  = new Point( 143, 70 );
            label7.Name      = "label7";
            label7.Size      = new Size( 74, 13 );
            label7.TabIndex  = 193;
            label7.Text      = "Tiles Gap (pix)";
            //
            // backgroundWorker
            //
            backgroundWorker.WorkerSupportsCancellation = true;
            backgroundWorker.DoWork             += backgroundWorker_DoWork;
            backgroundWorker.RunWorkerCompleted += backgroundWorker_RunWorkerCompleted;
            //
            // timer
            //
            timer.Interval = 60000;
            timer.Tick += timer_Tick;
            //
            // panelTop
            //
            panelTop.Controls.Add( numericUpDownTransitionTime );
            panelTop.Controls.Add( label8 );
            panelTop.Controls.Add( label9 );
            panelTop.Controls.Add( comboBoxTransition );
            panelTop.Location = new Point( 4, 120 );
            panelTop.Name     = "panelTop";
            panelTop.Size     = new Size( 284, 28 );
            panelTop.TabIndex = 200;
            //
            // numericUpDownTransitionTime
            //
            numericUpDownTransitionTime.Anchor    = AnchorStyles.Bottom | AnchorStyles.Left;
            numericUpDownTransitionTime.Location  = new Point( 223, 4 );
            numericUpDownTransitionTime.Maximum   = new decimal( new int[] {5000, 0, 0, 0} );
            numericUpDownTransitionTime.Minimum   = new decimal( new int[] {2, 0, 0, 0} );
            numericUpDownTransitionTime.Name      = "numericUpDownTransitionTime";
            numericUpDownTransitionTime.Size      = new Size( 52, 20 );
            numericUpDownTransitionTime.TabIndex  = 149;
            numericUpDownTransitionTime.TextAlign = HorizontalAlignment.Right;
            numericUpDownTransitionTime.Value     = new decimal( new int[] {400, 0, 0, 0} );
            numericUpDownTransitionTime.ValueChanged += numericUpDownTransitionTime_ValueChanged;
            //
            // label8
            //
            label8.Anchor    = AnchorStyles.Bottom | AnchorStyles.Left;
            label8.AutoSize  = true;
            label8.ForeColor = Color.Navy;
            label8.Location  = new Point( 175, 8 );
            label8.Name      = "label8";
            label8.Size      = new Size( 49, 13 );
            label8.TabIndex  = 150;
            label8.Text      = "Time(ms)";
            //
            // label9
            //
            label9.Anchor    = AnchorStyles.Bottom | AnchorStyles.Left;
            label9.AutoSize  = true;
            label9.ForeColor = Color.Navy;
            label9.Location  = new Point( 0, 8 );
            label9.Name      = "label9";
            label9.Size      = new Size( 80, 13 );
            label9.TabIndex  = 146;
            label9.Text      = "Transition Type";
            //
            // comboBoxTransition
            //
            comboBoxTransition.Anchor            = AnchorStyles.Bottom | AnchorStyles.Left;
            comboBoxTransition.FlatStyle         = FlatStyle.Flat;
            comboBoxTransition.FormattingEnabled = true;
            comboBoxTransition.Items.AddRange( new object[] {"fade-out-in", "zoom-out-in", "squash-top", "move-out-in", "all-transitions"} );
            comboBoxTransition.Location = new Point( 81, 4 );
            comboBoxTransition.Name     = "comboBoxTransition";
            comboBoxTransition.Size     = new Size( 92, 21 );
            comboBoxTransition.TabIndex = 148;
            comboBoxTransition.Text     = "fade-out-in";
            comboBoxTransition.SelectedIndexChanged += comboBoxTransition_SelectedIndexChanged;
            //
            // label11
            //
            label11.AutoSize  = true;
            label11.ForeColor = SystemColors.WindowText;
            label11.Location  = new Point( 4, 70 );
            label11.Name      = "label11";
            label11.Size      = new Size( 65, 13 );
            label11.TabIndex  = 196;
            label11.Text      = "Show Tile(s)";
            //
            // label10
            //
            label10.AutoSize  = true;
            label10.ForeColor = SystemColors.WindowText;
            label10.Location  = new Point( 4, 40 );
            label10.Name      = "label10";
            label10.Size      = new Size( 53, 13 );
            label10.TabIndex  = 193;
            label10.Text      = "Tiles Shift";
            //
            // comboBoxShift
            //
            comboBoxShift.FlatStyle         = FlatStyle.Flat;
            comboBoxShift.FormattingEnabled = true;
            comboBoxShift.Items.AddRange( new object[] {"UpLeft", "DownRight"} );
            comboBoxShift.Location = new Point( 70, 36 );
            comboBoxShift.Name     = "comboBoxShift";
            comboBoxShift.Size     = new Size( 67, 21 );
            comboBoxShift.TabIndex = 202;
            comboBoxShift.Text     = "UpLeft";
            comboBoxShift.SelectedIndexChanged += comboBoxShift_SelectedIndexChanged;
            //
            // RunningInfoProps
            //
            AutoScaleDimensions = new SizeF( 6F, 13F );
            AutoScaleMode       = AutoScaleMode.Font;
            BackColor           = SystemColors.Control;
            Controls.Add( comboBoxShift );
            Controls.Add( radioButtonTopView );
            Controls.Add( numericUpDownShowSecs );
            Controls.Add( popupPictureBox );
            Controls.Add( panelTop );
            Controls.Add( radioButtonZView );
            Controls.Add( label11 );
            Controls.Add( numericUpDownGap );
            Controls.Add( label10 );
            Controls.Add( label7 );
            Controls.Add( buttonRemoveAll );
            Controls.Add( buttonRemove );
            Controls.Add( gridViewImages );
            Controls.Add( buttonAdd );
            Controls.Add( numericUpDownTiles );
            Controls.Add( label12 );
            Controls.Add( panelOrientation );
            Controls.Add( panel2 );
            Controls.Add( textBoxInfo );
            Controls.Add( panel1 );
            DoubleBuffered = true;
            Name           = "RunningInfoProps";
            Size           = new Size( 284, 530 );
            panel1.ResumeLayout( false );
            panel1.PerformLayout();
            panel2.ResumeLayout( false );
            panel2.PerformLayout();
            panelOrientation.ResumeLayout( false );
            panelOrientation.PerformLayout();
            ( (ISupportInitialize)numericUpDownTiles ).EndInit();
            ( (ISupportInitialize)gridViewImages ).EndInit();
            ( (ISupportInitialize)numericUpDownGap ).EndInit();
            ( (ISupportInitialize)numericUpDownShowSecs ).EndInit();
            ( (ISupportInitialize)popupPictureBox ).EndInit();
            ( (ISupportInitialize)ErrHandler ).EndInit();
            panelTop.ResumeLayout( false );
            panelTop.PerformLayout();
            ( (ISupportInitialize)numericUpDownTransitionTime ).EndInit();
            ResumeLayout( false );
            PerformLayout();
        }
    }
}
