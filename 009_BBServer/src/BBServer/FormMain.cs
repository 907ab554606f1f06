/*
 * Runs the main window of a media server that loads a picture, a PDF page, a video thumbnail,
 * typed text or a screen capture into a preview panel, and uploads it to a client chosen by IP
 * address and name. Files arrive by drag and drop or from the Select Media menu and pass through
 * HandleMediaFile, which sets m_currentType, m_currentFileName and CurrentImage and starts
 * watching the file. Captures and PDF pages are written by SaveImage to image.png beside the
 * executable. uploadNow validates the two combo boxes and sends m_currentFileName through Comms,
 * or image.png for PDFs. The file watcher reloads the preview when the file changes and, with
 * Upload On Change ticked, uploads again, while client lists reach the combo boxes through
 * UpdateStatus and SetDisplaySettings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Windows.Forms;

using Spire.Pdf;
using LibComms;
using LibCommon;
using LibUtils;
using NetUtils;
using Logging;

namespace BBServer
{
    /// <summary>
    /// This is the main form of the application with all major
    /// accessesible controls
    /// </summary>
    public partial class FormMain : Form
    {
        /// <summary>
        /// m_currentType stays at unknownType, the enum default, until media is loaded. The other
        /// values choose how the file watcher reloads a file, whether SaveImage shows file info,
        /// and which path uploadNow sends.
        /// </summary>
        public enum FileType
        {
            unknownType,
            imageType,
            videoType,
            pdfType
        }

        /// <summary>
        /// Top-left of the capture. MenuItemScreen resets it to Point.Empty, and a clicked window's
        /// position sets it.
        /// </summary>
        private Point m_startPoint = Point.Empty;
        private Dictionary<string, List<BBClientInfo>> m_currentClients;
        private List<string> m_currentDisplays;
        /// <summary>
        /// Written as a side effect of IPAddress.TryParse in FormMain_Load, checkParams and
        /// checkParam. buttonScreenInfo_Click reads it right after checkParam has refreshed it.
        /// </summary>
        private IPAddress m_currentIPAddress;
        /// <summary>
        /// Text editor laid over the preview panel. While it is visible, uploadNow renders it to a
        /// bitmap and uploads that instead of a loaded file.
        /// </summary>
        private ExtendedEditorControl.AdvancedTextEditor m_textEditor;
        private const string TAG = "FormMain - ";
        /// <summary>
        /// Fixed path of image.png in the application folder, set in FormMain_Load. PDF uploads and
        /// text-editor uploads go through this path.
        /// </summary>
        private string m_localFilePath;
        /// <summary>
        /// One Spire.Pdf document reused for every PDF load. Each LoadFromFile replaces what it
        /// held.
        /// </summary>
        private PdfDocument mpdfDoc;
        private bool m_mediaAvailablForUpload = false;
        /// <summary>
        /// File name under the application folder where SaveImage writes captures and rendered PDF
        /// pages, overwriting the previous one.
        /// </summary>
        private string IMAGE_NAME = "image.png";

        /// <summary>
        /// Primary screen size taken in the constructor. makeMultipleOf uses it as the ceiling when
        /// rounding a clicked window's width and height.
        /// </summary>
        private int maxWidth;
        private int maxHeight;

        private WinAPI winApi;
        private Utils.UserActivityHook actHook;

        // Static control for Alert of Download Failure
        public static Control MainWindow = null;

        /// <summary>
        /// Shared converter that decodes an image from a byte array. Loads read the whole file
        /// first, so no file handle stays open while the image is in use.
        /// </summary>
        private static readonly ImageConverter m_imageConverter = new ImageConverter();

        /// <summary>
        /// Area of the desktop to copy, in screen coordinates. Its size is restored from settings
        /// at load and saved at close.
        /// </summary>
        private Rectangle m_captureRectangle = new Rectangle(Point.Empty, new Size(0, 0));

        private FileType m_currentType;
        private Image m_currentImage;
        /// <summary>
        /// Path that uploadNow sends. It holds the original image or video file, the PDF source
        /// (swapped for image.png at upload), or image.png after SaveImage.
        /// </summary>
        private string m_currentFileName;
        /// <summary>
        /// Last write time already handled by fileSystemWatcher_Changed. One save can raise several
        /// Changed events with the same time, and only the first is acted on.
        /// </summary>
        private DateTime lastRead;
        
        #region Properties...

        /// <summary>
        /// Get and Set the start point for the selection
        /// </summary>
        public Point StartPoint
        {
            get => m_startPoint;
            set => m_startPoint = value;
        }

        public Rectangle CaptureRectangle
        {
            get => m_captureRectangle;
            set => m_captureRectangle = value;
        }

        /// <summary>
        /// Get and Set the current image to display
        /// </summary>
        public Image CurrentImage
        {
            get => m_currentImage;
            // Setting the image also shows it as the panel background, stretched as the designer
            // layout sets.
            set
            {
                m_currentImage = value;
                pictureBoxArea.BackgroundImage = m_currentImage;
            }
        }

        public bool MediaAvailablForUpload
        {
            get => m_mediaAvailablForUpload;
            // Keeps the Upload Now button's enabled state in step with the flag.
            set
            {
                buttonUpload.Enabled = value;
                m_mediaAvailablForUpload = value;
            }
        }
        #endregion Properties

        // used collectively to create syncronisity for selectior enable and disable events
        bool handleEvent = true;
        /// <summary>
        /// Form initialize and create all locals
        /// </summary>
        public FormMain()
        {
            // Designer controls must exist before the panel sizes are read and the editor is added
            // to the panel below.
            InitializeComponent();
            Theme.CustomiseForm(this);

            m_currentClients = new Dictionary<string, List<BBClientInfo>>();
            m_currentDisplays = new List<string>();

            maxWidth = Screen.PrimaryScreen.Bounds.Width;
            maxHeight = Screen.PrimaryScreen.Bounds.Height;

            MainWindow = this;

            mpdfDoc = new PdfDocument();

            // Initial label text. pictureBoxArea_SizeChanged rewrites it, with spaces around the
            // X, on later resizes.
            labelCurrentSize.Text = "View Size: " + pictureBoxArea.Width.ToString() + "X" + pictureBoxArea.Height.ToString();

            m_textEditor = new ExtendedEditorControl.AdvancedTextEditor();
            // The editor fills the panel and is anchored on all sides, so it resizes with it. It
            // starts hidden until the Text menu item shows it.
            SuspendLayout();
            pictureBoxArea.Controls.Add(m_textEditor);
            m_textEditor.Location = new Point(0, 0);
            m_textEditor.Size = pictureBoxArea.Size;
            m_textEditor.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            
            Theme.CustomiseForm(m_textEditor);
            m_textEditor.Visible = false; 
            ResumeLayout(false);
        }

        #region Form Events
        private void FormMain_Load(object sender, EventArgs e)
        {
            // While handleEvent is false the combo-box handlers do nothing, so events raised
            // during setup do not refill the name list or the labels.
            handleEvent = false;
            // Restores the last saved capture size at the current start point.
            m_captureRectangle = new Rectangle(StartPoint, Properties.Settings.Default.LastCaptureSize);
            m_localFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, IMAGE_NAME);

            MediaAvailablForUpload = false;

            // Communications start with a UI synchronisation wrapper around this form; OnClosed
            // stops them.
            Comms.StartBBComms(new Utils.UISyncBBServer(this));
            // A failed parse leaves m_currentIPAddress null.
            IPAddress.TryParse(comboBoxIPAddress.Text, out m_currentIPAddress);

            actHook = new Utils.UserActivityHook();
            winApi = new WinAPI();
            handleEvent = true;
        }

        /// <summary>
        /// Saves the capture size for the next run and stops communications before the base close
        /// handling runs.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            // Save the last width, height
            Properties.Settings.Default.LastCaptureSize = new Size(m_captureRectangle.Width, m_captureRectangle.Height);
            Properties.Settings.Default.Save();
            Comms.StopBBComms();

            base.OnClosed(e);
        }

        // Get Window info
        private void HookManager_MouseClick(object sender, MouseEventArgs e)
        {
            // Reads the window under the click, rounds its width and height up to even values and
            // captures that area. For example, a 641-pixel width becomes 642, capped at the screen
            // size. Any failure text goes to the status bar. Detaching at the end means each
            // subscription handles a single click, whether or not the capture succeeded.
            Cursor = Cursors.Default;
            var myInfo = new WinAPI.WinInfo();
            try
            {
                myInfo = winApi.getWinInfo();
                StartPoint = new Point(myInfo.X, myInfo.Y);
                m_captureRectangle = new Rectangle(StartPoint, new Size(myInfo.Width, myInfo.Height));
                
                m_captureRectangle.Width = makeMultipleOf(m_captureRectangle.Width, 2, maxWidth);
                m_captureRectangle.Height = makeMultipleOf(m_captureRectangle.Height, 2, maxHeight);

                setImageFromRemote();
            }
            catch (Exception ex)
            {
                string failure = ex.ToString();
                ToolStripStatusLabelInfo.Text = failure;
            }

            actHook.OnMouseActivity -= HookManager_MouseClick;
        }

        #endregion Form Events

        /// <summary>
        /// Captures at the current StartPoint and capture rectangle, marks the result as an image
        /// and saves it, which may also upload it.
        /// </summary>
        public void setImageFromRemote()
        {
            CurrentImage = CaptureImage(StartPoint, m_captureRectangle);
            m_currentType = FileType.imageType;
            SaveImage(CurrentImage);
        }

        /// <summary>
        /// Stores a new capture origin and area without capturing; setImageFromRemote uses them
        /// next.
        /// </summary>
        public void SetCaptureInfo(Point startPoint, Rectangle bounds)
        {
            StartPoint = startPoint;
            m_captureRectangle = bounds;
        }

        /// <summary>
        /// Responsable for capture the defined area
        /// </summary>
        /// <param name="SourcePoint"></param>
        /// <param name="SelectionRectangle"></param>
        /// <returns></returns>
        public Bitmap CaptureImage(Point SourcePoint, Rectangle SelectionRectangle)
        {
            // Copies the desktop area through GDI. A memory DC compatible with the desktop gets a
            // bitmap of the selection size, and BitBlt copies from the rectangle's X and Y. The
            // old bitmap is then reselected and the DCs are freed.
            nint desktopHwnd = LibUtils.User.GetDesktopWindow();
            nint desktopDC = LibUtils.User.GetWindowDC(desktopHwnd);
            nint NewSurfaceDC = LibUtils.GDI.CreateCompatibleDC(desktopDC);

            nint NewSurfaceBitmap = LibUtils.GDI.CreateCompatibleBitmap(desktopDC, SelectionRectangle.Width, SelectionRectangle.Height);
            nint PrevSurfaceBitmap = LibUtils.GDI.SelectObject(NewSurfaceDC, NewSurfaceBitmap);

            // Raster operation named for SRCCOPY combined with CAPTUREBLT.
            const int SRCCOPY_CAPTUREBLT = 0x40CC0020;
            LibUtils.GDI.BitBlt(NewSurfaceDC, 0, 0, SelectionRectangle.Width, SelectionRectangle.Height, desktopDC, SelectionRectangle.X, SelectionRectangle.Y, SRCCOPY_CAPTUREBLT);
            
            // The capture bitmap has to be selected out of the memory DC before the DC is deleted
            // and the bitmap is handed to GDI+.
            LibUtils.GDI.SelectObject(NewSurfaceDC, PrevSurfaceBitmap);
            LibUtils.GDI.DeleteDC(NewSurfaceDC);

            LibUtils.User.ReleaseDC(desktopHwnd, desktopDC);

            // Image.FromHbitmap builds a GDI+ bitmap from the handle, after which the GDI bitmap
            // is deleted to free it.
            Bitmap CaptureBitmap = Image.FromHbitmap(NewSurfaceBitmap);
            LibUtils.GDI.DeleteObject(NewSurfaceBitmap);

            GC.Collect();

            // Every capture enables uploading as a side effect.
            MediaAvailablForUpload = true;
            return CaptureBitmap;
        }
        
        #region Drag Events

        private void pictureBoxArea_DragDrop(object sender, DragEventArgs e)
        {
            // Upload stays off unless the drop produces valid media.
            MediaAvailablForUpload = false;
            string[] filePaths = (string[]) e.Data.GetData(DataFormats.FileDrop, false);

            // Only one dropped file is handled; two or more are refused with a message.
            if (filePaths.Length > 1)
            {
                ThemedMessageBox.Show(this, "Only one file can be dragged and handled at a time", "Error selecting file", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                e.Effect = DragDropEffects.None;
                return;
            }

            string fileName = filePaths[0];
            FileInfo fileInfo = new FileInfo(fileName);


            if (!fileInfo.Exists)
            {
                ThemedMessageBox.Show(this, "File \"" + fileName + "\" is unaccessibe.", "Error opening file", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                e.Effect = DragDropEffects.None;
                return;
            }

            HandleMediaFile(fileName);
            
            // No effect is reported back to the drag source, because the file is read where it
            // lies.
            e.Effect = DragDropEffects.None;

        }

        private void pictureBoxArea_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops are accepted, shown with the copy cursor.
            if (e.Data.GetDataPresent(DataFormats.FileDrop)) e.Effect = DragDropEffects.Copy;
            else e.Effect = DragDropEffects.None;
        }

        private void pictureBoxArea_DragOver(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop)) e.Effect = DragDropEffects.Copy;
            else e.Effect = DragDropEffects.None;
        }
        #endregion Drag Events

        // On drag and drop events OR Select Image I/O
        private void HandleMediaFile(string fileName)
        {
            // Tracks whether any branch loaded media. An extension matching no branch leaves it
            // false and gets the unsupported-type message.
            bool foundValidFile = false;

            Cursor.Current = Cursors.WaitCursor;

            FileInfo fileInfo = new FileInfo(fileName);
            if (!fileInfo.Exists)
            {
                ThemedMessageBox.Show(this, "File \"" + fileName + "\" is unaccessibe.", "Error opening file", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Image extensions are compared in lower case, so .PNG also matches. The PDF and video
            // tests below use the extension as written.
            string imageExt = fileInfo.Extension.ToLowerInvariant();
            if (imageExt == ".bmp" || imageExt == ".png" || imageExt == ".gif" || imageExt == ".jpeg" || imageExt == ".jpg")
            {
                Bitmap bmp = null;
                try
                {
                    // Any decode failure leaves bmp null and falls through to the error message.
                    bmp = (Bitmap)m_imageConverter.ConvertFrom(File.ReadAllBytes(fileName));
                }
                catch (Exception)
                {
                }

                if (bmp != null)
                {
                    // The original image file itself becomes the upload source and the watched
                    // file.
                    m_currentType = FileType.imageType;
                    m_currentFileName = fileName;
                    CurrentImage = bmp;
                    WatchFile(m_currentFileName);
                    MediaAvailablForUpload = true;
                    foundValidFile = true;
                }
                else
                {
                    ThemedMessageBox.Show(this, "Couldn't open \"" + fileName + "\". Not a valid Image type...?", "Failed to open file!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            else if (fileInfo.Extension == ".pdf" || fileInfo.Extension == ".eps")
            {
                // A PDF becomes a picture of its first page.
                Bitmap bmp = (Bitmap)GetImageFromPdf(fileName);
                if (bmp != null)
                {
                    // Order matters here. SaveImage writes the page to image.png and points
                    // m_currentFileName there, possibly uploading at once. m_currentFileName is
                    // then set back to the PDF, which uploadNow maps to image.png.
                    m_currentType = FileType.pdfType;
                    CurrentImage = bmp;
                    WatchFile(fileName);
                    MediaAvailablForUpload = true;
                    foundValidFile = true;
                    SaveImage(bmp);
                    m_currentFileName = fileName;
                    // Returns early because SaveImage has already run the auto-upload check, so
                    // the check at the end would upload twice.
                    return;
                }
                else
                {
                    ThemedMessageBox.Show(this, "Couldn't open \"" + fileName + "\". Not a valid PDF file...?", "Failed to open PDF file!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            else if (fileInfo.Extension == ".mpg" || fileInfo.Extension == ".avi" || fileInfo.Extension == ".mp4" || fileInfo.Extension == ".mpeg")
            {
                // A failed thumbnail yields a stock picture rather than null. The video still
                // loads, and the video file itself is what gets uploaded.
                Image image = GetImageFromVideo(fileName);
                if (image != null)
                {
                    m_currentType = FileType.videoType;
                    CurrentImage = image;
                    m_currentFileName = fileName;
                    WatchFile(m_currentFileName);
                    MediaAvailablForUpload = true;
                    foundValidFile = true;
                }
                else
                {
                    ThemedMessageBox.Show(this, "Couldn't open \"" + fileName + "\". Not a valid Video file...?", "Failed to open Video file!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }

            if (!foundValidFile)
            {
                ThemedMessageBox.Show(this, "File extension \"" + fileInfo.Extension + "\" is not supported at this time.", "Unsupported file type", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Auto-uploads image and video loads when Upload On Change is ticked.
            if (foundValidFile && checkBoxUploadOnChange.Checked) uploadNow();
         }

        private Image GetImageFromVideo(string fullFileName)
        {
            // Asks Interop for a frame of the video and returns the built-in video picture when
            // none comes back.
            Cursor.Current = Cursors.Default;

            Image img = null;

            img = Interop.GetImageFromVideo(fullFileName);

            Cursor.Current = Cursors.Default;

            if (img == null)
            {
                return Properties.Resources.video;
            }

            return img;
        }

        private Image GetImageFromPdf(string filename)
        {
            try
            {
                // Renders page index 0. Any load or render error returns null to the caller.
                mpdfDoc.LoadFromFile(filename);
                return mpdfDoc.SaveAsImage(0);
            }
            catch (Exception)
            {
                return null;
            }
        }

        #region Click Events
        private void buttonLoadMedia_Click(object sender, EventArgs e)
        {
            // Opens the media menu at the cursor position, relative to the button.
            contextMenuLoadMedia.Show(buttonSelectMedia, buttonSelectMedia.PointToClient(Cursor.Position));
        }

        private void MenuItemArea_Click(object sender, EventArgs e)
        {
            // Hides the main window and the editor, then opens the selection window with a
            // reference to this form through InstanceRef.
            Hide();
            HideTextEditor();

            // sends a pointer of a current instance
            new FormSelection() { InstanceRef = this }.Show();
        }

        private void HideTextEditor()
        {
            // Hiding the editor makes uploadNow send the loaded file instead of rendering the
            // editor.
            m_textEditor.Visible = false;

        }

        private void MenuItemScreen_Click(object sender, EventArgs e)
        {
            HideTextEditor();

            // Captures the bounds of the screen containing the origin point, starting at
            // Point.Empty, and saves the result as image.png.
            StartPoint = Point.Empty;
            m_captureRectangle = Screen.GetBounds(Screen.GetBounds(Point.Empty));
            CurrentImage = CaptureImage(StartPoint, m_captureRectangle);
            m_currentType = FileType.imageType;
            SaveImage(CurrentImage);
        }

        private void MenuItemImage_Click(object sender, EventArgs e)
        {
            HideTextEditor();

            string fileName = "";
            // SelectImage reports whether a file was chosen and returns its path through fileName.
            if (CommonDialogs.SelectImage(this, ref fileName))
                HandleMediaFile(fileName);
        }

        private void MenuItemVideo_Click(object sender, EventArgs e)
        {
            HideTextEditor();

            // Nothing is loaded unless the returned path names an existing file.
            string fileName = CommonDialogs.SelectVideoFile(this);

            if (File.Exists(fileName))
                HandleMediaFile(fileName);
        }
        #endregion Click Event

        private void pDFToolStripMenuItem_Click(object sender, EventArgs e)
        {
            HideTextEditor();

            string fileName = CommonDialogs.SelectPdfFile(this);

            if (File.Exists(fileName))
                HandleMediaFile(fileName);
        }

        private void textToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shows the editor over the preview and points m_currentFileName at image.png.
            // uploadNow will save the editor's bitmap there before sending it.
            m_textEditor.Visible = true;
            m_currentFileName = m_localFilePath;
            ToolStripStatusLabelInfo.Text = "";

            MediaAvailablForUpload = true;
        }

        #region Watching File Events

        private void WatchFile(string fullFilePath)
        {
            // A missing file leaves the watcher's current target unchanged.
            if (!File.Exists(fullFilePath)) return;

            // Watches a single file: the folder is the path and the file name is the filter.
            fileSystemWatcher.Path = Path.GetDirectoryName(fullFilePath);
            fileSystemWatcher.Filter = Path.GetFileName(fullFilePath);
            fileSystemWatcher.EnableRaisingEvents = true;
        }

        private void fileSystemWatcher_Changed(object sender, FileSystemEventArgs e)
        {
            // Duplicate Changed events for one save share a last write time and are dropped here.
            DateTime lastWriteTime = File.GetLastWriteTime(e.FullPath);

            if (lastWriteTime == lastRead)
                return;

            lastRead = lastWriteTime;

            string fileName = e.FullPath;
            Bitmap newBitmap = null;

            FileInfo fileinf = new FileInfo(fileName);
            if (!fileinf.Exists) return;

            // Reloads according to the current media type. The image branch also shows size and
            // byte count, and a decode error leaves newBitmap null.
            if (m_currentType == FileType.imageType)
            {
                try
                {
                    newBitmap = (Bitmap)m_imageConverter.ConvertFrom(File.ReadAllBytes(fileName));
                    ToolStripStatusLabelInfo.Text = "Size " + newBitmap.Width.ToString() + " X " + newBitmap.Height.ToString() + " X " + LibUtils.Utils.GetBytesReadable(fileinf.Length);
                }
                catch(Exception)
                {
                }
            }
            else if (m_currentType == FileType.videoType)
            {
                m_currentType = FileType.videoType;

                newBitmap = (Bitmap)GetImageFromVideo(fileName);
            }
            else if (m_currentType == FileType.pdfType)
            {
                // Re-renders the first page into image.png through SaveImage, which handles status
                // and auto-upload. It then returns without replacing the preview image.
                m_currentType = FileType.pdfType;

                newBitmap = (Bitmap)GetImageFromPdf(fileName);
                if (newBitmap != null) SaveImage(newBitmap);
                return;
            }

            // A new picture replaces the preview and may auto-upload. A failed reload clears the
            // preview and the status text.
            if (newBitmap != null)
            {
                CurrentImage = newBitmap;
                MediaAvailablForUpload = true;
                if (checkBoxUploadOnChange.Checked) uploadNow();
            }
            else
            {
                pictureBoxArea.BackgroundImage = null;
                ToolStripStatusLabelInfo.Text = "";
            }
        }

        private void fileSystemWatcher_Deleted(object sender, FileSystemEventArgs e)
        {
            // Deleting the watched file clears the preview, stops watching and disables upload.
            pictureBoxArea.BackgroundImage = null;
            fileSystemWatcher.EnableRaisingEvents = false;

            ToolStripStatusLabelInfo.Text = "";
            MediaAvailablForUpload = false;
        }

        private void fileSystemWatcher_Renamed(object sender, RenamedEventArgs e)
        {
            // Clears the preview and stops watching; upload availability is left as it was.
            pictureBoxArea.BackgroundImage = null;
            fileSystemWatcher.EnableRaisingEvents = false;
            ToolStripStatusLabelInfo.Text = "";
        }
        #endregion Watching File Events

        private void pictureBoxArea_SizeChanged(object sender, EventArgs e)
        {
            labelCurrentSize.Text = "View Size: " + pictureBoxArea.Width.ToString() + " X " + pictureBoxArea.Height.ToString();
        }

        #region Combo Text Changed Events (IP / NAME)
        private void comboBoxIPAddress_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skipped while handleEvent is false.
            if (handleEvent)
            {
                if (!String.IsNullOrEmpty(comboBoxIPAddress.Text))
                {
                    var client = BBClientInfo.getOneClientInfo(comboBoxIPAddress.Text, comboBoxName.Text);
                    // Binds the name list to the clients for the chosen IP.
                    comboBoxName.DataSource = BBClientInfo.getClientNames(comboBoxIPAddress.Text);
                }
                else
                {
                    // DataSource must be cleared before Items.Clear, since WinForms refuses to
                    // change the Items of a data-bound combo box.
                    comboBoxName.DataSource = null;
                    comboBoxName.Items.Clear();
                }
            }

        }

        private void comboBoxName_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (handleEvent)
            {
                // Shows the chosen client's position and size. If either box is empty or no client
                // matches, both labels are cleared.
                if (!String.IsNullOrEmpty(comboBoxIPAddress.Text) && !String.IsNullOrEmpty(comboBoxName.Text))
                {
                    var info = BBClientInfo.getOneClientInfo(comboBoxIPAddress.Text, comboBoxName.Text);
                    if (info != null)
                    {
                        labelLocation.Text = "X:" + info.X.ToString() + " Y:" + info.Y.ToString();
                        labelSize.Text = "W:" + info.Width.ToString() + " H:" + info.Height.ToString();
                        return;
                    }
                }
                labelLocation.Text = "";
                labelSize.Text = "";
            }
        }
        #endregion Combo Events

        internal void UpdateStatus(string ipaddress, List<BBClientInfo> clients)
        {
            // Rebinds the IP list, then stores the client list for that IP in the shared
            // BBClientInfo.AllClients table, replacing any earlier entry.
            comboBoxIPAddress.DataSource = LibCommon.BBClientInfo.getIPs();
            BBClientInfo.AllClients[ipaddress] = clients;
        }
        public void SetDisplaySettings(string ipAddress, DisplaySettings settings)
        {
            // Stores the settings' client list under the IP first, then rebinds the IP list.
            LibCommon.BBClientInfo.AllClients[ipAddress] = settings.CurrentClients;
            comboBoxIPAddress.DataSource = LibCommon.BBClientInfo.getIPs();
        }

        /// <summary>
        /// This converts correct erries for a video that must be 
        /// a number that is a factor of some larger factor
        /// </summary>
        /// <param name="number"></param>
        /// <param name="root"></param>
        /// <param name="max"></param>
        /// <returns></returns>
        private int makeMultipleOf(int number, int root, int max)
        {
            // Counts up until number divides by root, and reaching max returns max even when max
            // is not a multiple. With root 2 and max 1080, 715 gives 716 and 1079 gives 1080. An
            // input that is already a multiple is returned unchanged, even above max.
            while (number % root != 0)
            {
                number++;
                if (number >= max) return max;
            }
            return number;
        }

        #region Save, Upload Image Calls
        /// <summary>
        /// Saves the image and creates a file name to store it
        ///  FILE NAME: IP_Address_Width_Height
        ///  if the file already exists then one is deleted and 
        ///  the file is resave or overwritten
        /// </summary>
        /// <param name="image"></param>
        private void SaveImage(Image m_currentImage)
        {
            // The parameter hides the field of the same name, so the image passed in is what gets
            // saved. It is always saved as PNG at image.png, overwriting the last one and becoming
            // the upload source.
            m_currentFileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, IMAGE_NAME);
            m_currentImage.Save(m_currentFileName, ImageFormat.Png);

            // File size and dimensions are shown for captures and PDF pages.
            if (m_currentType == FileType.imageType || m_currentType == FileType.pdfType)
            {
                // Gets the file information of the saved image
                FileInfo fileInfo = new FileInfo(m_currentFileName);
                DisplayInfo(m_currentFileName, m_currentImage.Width, m_currentImage.Height);
            }

            // With Upload On Change ticked, every save is uploaded at once.
            if (checkBoxUploadOnChange.Checked) uploadNow();
        }

        private void DisplayInfo(string filePath, int width, int height)
        {
            // Gets the file information of the saved image
            FileInfo fileInfo = new FileInfo(filePath);
            // Shows the file's readable size and the pixel dimensions in the status bar.
            ToolStripStatusLabelInfo.Text = "File Info= " + LibUtils.Utils.GetBytesReadable(fileInfo.Length) + " " + width.ToString() + " X " + height.ToString();
        }

        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            // Runs discovery modally, with this form passed in.
            DiscoveryRunner discoveryForm = new DiscoveryRunner(this);
            discoveryForm.ShowDialog();
        }

        private void buttonUpload_Click(object sender, EventArgs e)
        {
            uploadNow();
        }

        private void uploadNow()
        {
            // Nothing is sent unless both the IP address and the client name are valid.
            if (!checkParams()) return;

            // will grab a screen shot of the text editor
            if (m_textEditor.Visible == true)
            {
                // The visible editor is rendered and saved over m_currentFileName, which the Text
                // menu item set to image.png, and is then sent as an image.
                m_currentType = FileType.imageType;
                ProcUtil.GetControlAsBitmap(m_textEditor, m_textEditor.Size)?.Save(m_currentFileName, ImageFormat.Png);
            }

            if (!File.Exists(m_currentFileName))
            {
                ThemedMessageBox.Show(this, "File \"" + m_currentFileName + "\" doesnt exist!", "Error opening file", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            string fileName = m_currentFileName;

            // The PDF type files are copied to localpath
            // they are otherwise in a temp directory
            if (m_currentType == FileType.pdfType)
            {
                // PDF uploads send the rendered page in image.png rather than the PDF itself.
                fileName = m_localFilePath;
            }

            // checkParams has already confirmed that the IP text parses, so Parse here gets valid
            // input.
            Comms.CommsBBCommsService.UploadMedia(comboBoxName.Text, fileName, IPAddress.Parse(comboBoxIPAddress.Text));
        }

        #endregion Save, Upload Image Calls

        private void buttonScreenInfo_Click(object sender, EventArgs e)
        {
            // Only the IP is checked. checkParam also refreshes m_currentIPAddress, which the
            // request then uses.
            if (!checkParam()) return;

            Comms.CommsBBCommsService.GetInfoList(m_currentIPAddress);
        }

        private void buttonClearScreen_Click(object sender, EventArgs e)
        {
            if (!checkParams()) return;

            // Asks the chosen client at that IP to clear its media.
            Comms.CommsBBCommsService.ClearMedia(comboBoxName.Text, IPAddress.Parse(comboBoxIPAddress.Text));
        }

        #region Selection Events
        /// <summary>
        /// Validation of the IP Address and ClientName selection boxes. These are drop down boxes
        /// but may have a manual entry made. These must be valid in order to proceed with any
        /// intended action. This triggers invalid entry graphic marker.
        /// </summary>
        /// <returns></returns>
        private bool checkParams()
        {
            // Both boxes are reset to the normal colour, then each invalid one turns pink. Both
            // are checked, so every bad box is marked, and TryParse also refreshes
            // m_currentIPAddress.
            bool isGood= true;
            // sets the default until the selection is invalid
            comboBoxIPAddress.BackColor = System.Drawing.SystemColors.Window;
            comboBoxName.BackColor=System.Drawing.SystemColors.Window;

            // special case where the BB name box is left empty
            if (string.IsNullOrEmpty(comboBoxName.Text))
            {
                comboBoxName.BackColor = System.Drawing.Color.LightPink;
                isGood = false;
            }
           
            if (string.IsNullOrEmpty(comboBoxIPAddress.Text)||!IPAddress.TryParse(comboBoxIPAddress.Text, out m_currentIPAddress))
            {
                comboBoxIPAddress.BackColor = Color.LightPink;
                isGood=false;
            }
            
            return isGood;
        }

        /// <summary>
        /// Validation of the IP Address selection boxes. This is a drop down boxes
        /// but may have a manual entry made. This must be valid in order to proceed with any
        /// intended action. This triggers invalid entry graphic marker.
        /// </summary>
        /// <returns></returns>
        private bool checkParam()
        {
            // Same as checkParams without the name check; the name box colour is still reset.
            bool isGood = true;
            comboBoxIPAddress.BackColor = System.Drawing.SystemColors.Window;
            comboBoxName.BackColor=System.Drawing.SystemColors.Window;

            if (string.IsNullOrEmpty(comboBoxIPAddress.Text) || !IPAddress.TryParse(comboBoxIPAddress.Text, out m_currentIPAddress))
            {
                comboBoxIPAddress.BackColor = Color.LightPink;
                isGood = false;
            }

            return isGood;
        }
        #endregion

        internal void cleanAllAvailability()
        {
            m_currentDisplays.Clear();
        }

        internal void setAvailability(string ipaddress, bool isAvailable)
        {
        }

        #region Help menu items
        private void buttonHelp_Click(object sender, EventArgs e)
        {
            contextMenuHelp.Show(buttonHelp, buttonHelp.PointToClient(Cursor.Position));
        }
        private void helpIndexToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Resolves the help path from settings relative to the executable's folder and
            // launches it. Any failure is shown and logged as critical.
            string startup = System.IO.Directory.GetParent(System.Reflection.Assembly.GetExecutingAssembly().Location).FullName;

            string pathname;
            try
            {pathname = Path.Combine(startup, Properties.Settings.Default.HelpPath);
                ProcUtil.StartProc(pathname);
            }
            catch (Exception ex)
            {
                LibUtils.ThemedMessageBox.Show(this, "Failed to load help: " + ex.Message, "Error loading file", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                Logging.Logger.Instance.LogCritical("Failed to load help: " + ex.ToString());
            }
           
        }
        private void userGuideToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same as the help index but uses ManualPath.
            string startup = System.IO.Directory.GetParent(System.Reflection.Assembly.GetExecutingAssembly().Location).FullName;

            string pathname;
            try { pathname = Path.Combine(startup, Properties.Settings.Default.ManualPath);
                ProcUtil.StartProc(pathname);
            }
            catch (Exception ex)
            {
                LibUtils.ThemedMessageBox.Show(this, "Failed to load Manual: " + ex.Message, "Error loading file", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                Logging.Logger.Instance.LogCritical("Failed to load manual: " + ex.ToString());
            }
 
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The about box is shown modally over this form and disposed when it closes.
            using (AboutBox box = new AboutBox(Properties.Resources.Bcast_small))
                box.ShowDialog(this);
        }

        #endregion
    }
}
