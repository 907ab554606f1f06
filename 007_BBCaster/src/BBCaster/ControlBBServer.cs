/*
 * Hosts the media panel that picks, previews and sends content to a named client on the displays
 * selected in a shared grid. Media comes from a screen or window capture, a dropped or chosen
 * image, video or PDF file, and each source ends in CurrentImage for preview and in
 * m_currentFileName for upload. A FileSystemWatcher follows the chosen file and reloads the
 * preview when it changes. Uploads and clear requests first call AssignParams, which rebuilds the
 * target address list from the grid's selected rows. With "Upload On Change" checked, a new or
 * changed media item is uploaded at once.
 */
using LibCommon;
using LibComms;
using Logging;
using LibUtils;
using Spire.Pdf;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace BBCaster
{
    public partial class ControlBBServer : UserControl, ControllerEventHandler
    {
        private DataGridView MDataGridViewDisplays;
        /// <summary>
        /// Held but not used by the upload paths, which go through Comms.CommsBBCommsService.
        /// </summary>
        private BBCommsService BBComms;
        /// <summary>
        /// Target addresses, rebuilt by AssignParams before every upload or clear request.
        /// </summary>
        private List<IPAddress> m_selectedAddreses;
        private IUISync MainUiSync;
        private DisplayDescriptor m_currentDescriptor = null;
        /// <summary>
        /// False until the Load handler has built the PDF engine and hooks, then true.
        /// </summary>
        private bool HandleEvents;
        /// <summary>
        /// Fixed path of the PNG that captures and rendered PDF pages are written to, beside the
        /// executable.
        /// </summary>
        private String m_localFilePath;
        /// <summary>
        /// Client name to client info, filled from the selected display's row and from
        /// UpdateStatus; the combo box reads it.
        /// </summary>
        private Dictionary<String, BBClientInfo> m_currentClients;
        private List<String> m_currentDisplays;
        private IPAddress m_currentIPAddress;
        public Point StartPoint
        {
            get { return m_startPoint; }
            set { m_startPoint = value; }
        }
        public Rectangle CaptureRectangle
        {
            get { return m_captureRectangle; }
            set { m_captureRectangle = value; }
        }

        private Point m_startPoint = Point.Empty;
        private String IMAGE_NAME= "image.png";
        /// <summary>
        /// Screen region to grab in CaptureImage; its X and Y are used as the desktop source
        /// position.
        /// </summary>
        private Rectangle m_captureRectangle = new Rectangle(Point.Empty, new Size(0,0));

        public enum FileType  {
            unknownType=0,
            imageType,
            videoType,
            pdfType};

        /// <summary>
        /// One shared PDF engine, reloaded for each file; stays null if its creation fails in the
        /// Load handler.
        /// </summary>
        private PdfDocument mpdfDoc;
        private bool m_mediaAvailablForUpload;
        private static readonly ImageConverter m_imageConverter = new ImageConverter();
        private int maxWidth;
        private int maxHeight;
        public static Control MainWindow = null;
        private WinAPI winApi;
        private UserActivityHook actHook;
        private String m_currentFileName;
        private FileType m_currentType;
        private Image m_currentImage; 
        /// <summary>
        /// Last write time already handled by the Changed handler, so repeated events for one save
        /// are ignored.
        /// </summary>
        private DateTime lastRead;

        /// <summary>
        /// Setting this also shows the image as the panel background, stretched to the panel by its
        /// designer layout.
        /// </summary>
        public Image CurrentImage 
        {
            get { return m_currentImage; }
            set
            {
                m_currentImage = value;
                pictureBoxArea.BackgroundImage = m_currentImage;
            }
        }

        /// <summary>
        /// Keeps the Upload button's Enabled state in step with the flag.
        /// </summary>
        public bool MediaAvailablForUpload
        {
            get { return m_mediaAvailablForUpload; }
            set
            {
                buttonUpload.Enabled = value;
                m_mediaAvailablForUpload = value;
            }
        }

        /// <summary>
        /// Takes the displays grid whose selected rows decide upload targets, plus the comms
        /// service and UI sync object.
        /// </summary>
        public ControlBBServer(DataGridView DataGridViewDisplays , BBCommsService bbcomms , IUISync nUiSync)
        {
            InitializeComponent();
            HandleEvents = false;
            MDataGridViewDisplays = DataGridViewDisplays;
            MainUiSync = nUiSync;
            BBComms = bbcomms;
            labelCurrentSize.Text = "View Size " + pictureBoxArea.Width.ToString() + "X" + pictureBoxArea.Height.ToString();
            m_localFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, IMAGE_NAME);
            labelLocation.Text = "";
            labelSize.Text = "";
            m_selectedAddreses = new List<IPAddress>();
            m_currentClients = new Dictionary<string, BBClientInfo>();
        }

        // Methods
        private void ControlBBCaster_Load(object sender, EventArgs e)
        {
            // If the PDF engine can't be built, only a log entry is written; later PDF loads then
            // fail inside GetImageFromPdf's catch and show the invalid-PDF message.
            try
            {
                mpdfDoc = new PdfDocument();
            }
            catch (Exception exc)
            {
                Logger.Instance.LogError("PDFDocument creation failed exception: " + exc.ToString());
            }
            // Starts the capture region at StartPoint with the size saved in the settings.
            m_captureRectangle = new Rectangle(StartPoint, Properties.Settings.Default.LastCaptureSize);
            MediaAvailablForUpload = false;
            actHook = new UserActivityHook();
            winApi = new WinAPI();
            HandleEvents = true;
        }
        public bool HandleControlEnd()
        {

            return true;
        }
        /// <summary>
        /// Runs the update through BeginInvoke so it executes on the control's UI thread.
        /// </summary>
        void ControllerEventHandler.OnSelectionChanged(DataGridViewRow row)
        {
            this.BeginInvoke(new MethodInvoker(() =>
            {
                Cursor.Current = Cursors.Default;
                // The data source is cleared first because a bound ComboBox doesn't allow edits to
                // its Items list, which the loop below needs.
                comboBoxName.DataSource = null;
                if (row != null)
                {
                    m_currentDescriptor=(DisplayDescriptor)row.Tag;
                    if (m_currentDescriptor!=null)
                        if (m_currentDescriptor.MDisplaySettings != null)
                            if (m_currentDescriptor.MDisplaySettings.CurrentClients.Count > 0)
                            {
                                // Names are merged into the dictionary and the list; entries from
                                // earlier displays are kept, and the duplicate check stops a name
                                // from being listed twice.
                                foreach (BBClientInfo Info in m_currentDescriptor.MDisplaySettings.CurrentClients)
                                {
                                    m_currentClients[Info.Name] = Info;
                                    if (!comboBoxName.Items.Contains(Info.Name))
                                        comboBoxName.Items.Add(Info.Name);
                                }
                                // Returning here skips the reset below; it runs only when no row,
                                // descriptor, settings or client is present.
                                return;
                            }
                }
                m_currentClients.Clear();
                comboBoxName.Items.Clear();
                labelLocation.Text = "";
                labelSize.Text = "";
            }));
        }
        private void comboBoxName_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The dictionary indexer throws for an unknown name, for example an empty
                // selection; the catch then leaves the labels as they were.
                BBClientInfo Info = m_currentClients[comboBoxName.Text];
                if (Info != null)
                {
                    labelLocation.Text = Info.X.ToString() + "," + Info.Y.ToString();
                    labelSize.Text = Info.Width.ToString() + "," + Info.Height.ToString();
                }
                else
                {
                    labelLocation.Text = "";
                    labelSize.Text = "";
                }
            }
            catch (Exception)
            {
                return;
            }
        }


        void ControllerEventHandler.OnKeyDown(KeyEventArgs e)
        {
        }

        /// <summary>
        /// Asks WinAPI for the window info, captures that window's rectangle and then detaches
        /// itself, so it handles just one mouse activity per subscription.
        /// </summary>
        private void HookManager_MouseClick(object sender, MouseEventArgs e)
        {
            this.Cursor = Cursors.Default;
            WinAPI.WinInfo winInfo = new WinAPI.WinInfo();
            try
            {
                winInfo = winApi.getWinInfo();
                StartPoint = new Point(winInfo.X, winInfo.Y);
                m_captureRectangle = new Rectangle(StartPoint, new Size(winInfo.Width, winInfo.Height));
                // Rounds width and height up to even values; for example a 641 by 479 window
                // becomes 642 by 480, unless the limit is reached first.
                m_captureRectangle.Width =  makeMultipleOf(m_captureRectangle.Width, 2,maxWidth);
                m_captureRectangle.Height = makeMultipleOf(m_captureRectangle.Height, 2,maxHeight);
                setImageFromRemote();
            }
            catch (Exception exc)
            {
                // Errors are shown in the file info label rather than raised.
                String info = exc.ToString();
                labelFileInfo.Text = info;
            }
            actHook.OnMouseActivity -= new MouseEventHandler(HookManager_MouseClick);
        }


        /// <summary>
        /// Captures m_captureRectangle, marks the media as an image and saves it, which also
        /// triggers an upload when Upload On Change is checked.
        /// </summary>
        public void setImageFromRemote()
        {
            // Calls can come from other forms holding this control, such as the area selection
            // form, after SetCaptureInfo has set the region.
            CurrentImage = CaptureImage(StartPoint, m_captureRectangle);
            m_currentType = FileType.imageType;
            SaveImage(CurrentImage);
        }

        public void SetCaptureInfo(Point startPoint, Rectangle bounds)
        {
            StartPoint = startPoint;
            m_captureRectangle = bounds;
        }

        /// <summary>
        /// Copies the desktop region into a new bitmap with GDI and marks media as ready for
        /// upload; the copy starts at the rectangle's X and Y.
        /// </summary>
        public Bitmap CaptureImage(Point SourcePoint, Rectangle SelectionRectangle)
        {
            IntPtr hwnd = LibUtils.User.GetDesktopWindow();
            IntPtr desktopDC = LibUtils.User.GetWindowDC(hwnd);
            IntPtr compatibleDC = LibUtils.GDI.CreateCompatibleDC(desktopDC);
            IntPtr bitmap = LibUtils.GDI.CreateCompatibleBitmap(desktopDC, SelectionRectangle.Width, SelectionRectangle.Height);
            // The bitmap has to be selected into the memory DC for BitBlt to draw into it; the old
            // object is put back before the DC is deleted.
            IntPtr oldBitmap = LibUtils.GDI.SelectObject(compatibleDC, bitmap);
            LibUtils.GDI.BitBlt(compatibleDC, 0, 0, SelectionRectangle.Width, SelectionRectangle.Height, desktopDC, SelectionRectangle.X, SelectionRectangle.Y, 0x40000000 | 0x00CC0020);// CAPTUREBLT | SRCCOPY
            LibUtils.GDI.SelectObject(compatibleDC, oldBitmap);
            LibUtils.GDI.DeleteDC(compatibleDC);
            LibUtils.User.ReleaseDC(hwnd, desktopDC);
            
            // FromHbitmap makes a GDI+ copy, so the GDI bitmap handle can be deleted right after
            // without affecting the returned image.
            Bitmap image = Bitmap.FromHbitmap(bitmap);
            LibUtils.GDI.DeleteObject(bitmap);
            System.GC.Collect();
            MediaAvailablForUpload = true;
            return image;
        }
        private void pictureBoxArea_DragDrop(object sender, DragEventArgs e)
        {
            // Cleared first, so a rejected drop leaves uploading disabled.
            MediaAvailablForUpload = false;
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop, false);
            // Only a single file is accepted; with two or more the drop is refused with a message.
            if (files.Length > 1)
            {
                ThemedMessageBox.Show("Only one file can be dragged and handled at a time", "Error selecting file", MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                e.Effect = DragDropEffects.None;
                return;
            }
            String FileName = files[0];
            var fileInfo = new FileInfo(FileName);
            if (!fileInfo.Exists)
            {
                ThemedMessageBox.Show(this, "File \"" + FileName + "\" is unaccessibe.", "Error opening file", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                e.Effect = DragDropEffects.None;
                return;
            }
            HandleMediaFile(FileName);
            // The effect is reset because the file is only read, never moved or copied by the
            // drop.
            e.Effect = DragDropEffects.None;
        }
        /// <summary>
        /// Accepts only file lists, and shows the copy cursor for them.
        /// </summary>
        private void pictureBoxArea_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void pictureBoxArea_DragOver(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Picks a handler by file extension, loads a preview, watches the file and finally uploads
        /// if Upload On Change is checked; any load failure shows a message and returns.
        /// </summary>
        private void HandleMediaFile(String fileName)
        {
            bool Handled = false;
            Cursor.Current = Cursors.WaitCursor;
            FileInfo fileInfo = new FileInfo(fileName);
            if (!fileInfo.Exists)
            {
                ThemedMessageBox.Show(this, "File \"" + fileName + "\" is unaccessibe.", "Error opening file", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Handle Images
            String imageExt = fileInfo.Extension.ToLowerInvariant();
            if (imageExt == ".bmp"
            || imageExt == ".png"
            || imageExt == ".gif"
            || imageExt == ".jpeg"
            || imageExt == ".jpg")
            {
                // Reading all bytes and converting them in memory means no open handle to the file
                // is kept by the image, so the watched file can still be rewritten.
                Bitmap bmp = null;
                try
                {
                    bmp = (Bitmap)m_imageConverter.ConvertFrom(File.ReadAllBytes(fileName));
                }
                catch (Exception)
                {
                }
                if (bmp != null)
                {
                    // Image branch keeps the original file as the upload source and falls through
                    // to the shared upload check at the end.
                    m_currentType = FileType.imageType;
                    m_currentFileName = fileName;
                    CurrentImage = bmp;
                    WatchFile(m_currentFileName);
                    MediaAvailablForUpload = true;
                    Handled = true;
                }
                else
                {
                    ThemedMessageBox.Show(this, "Couldn't open \"" + fileName + "\". Not a valid Image type...?", "Failed to open file!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            //Handle PDFs
            if (fileInfo.Extension == ".pdf" || fileInfo.Extension == ".eps")
            {
                // Only the first page is rendered; the PDF path skips the end check because
                // SaveImage already uploads when the option is set.
                Image bmp = GetImageFromPdf(fileName);
                if (bmp != null)
                {
                    m_currentType = FileType.pdfType;
                    CurrentImage = bmp;
                    WatchFile(fileName);
                    MediaAvailablForUpload = true;
                    Handled = true;
                    // SaveImage writes the PNG and sets m_currentFileName to it, so the next line
                    // has to run after it to keep the PDF as the current file; uploadNow later
                    // swaps back to the PNG for this type.
                    SaveImage(bmp);
                    m_currentFileName = fileName;
                    return;
                }
                else
                {
                    ThemedMessageBox.Show(this, "Couldn't open \"" + fileName + "\". Not a valid PDF file...?", "Failed to open PDF file!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            // Handle Videos
            else if (fileInfo.Extension == ".mpg" ||
                fileInfo.Extension == ".avi" ||
                fileInfo.Extension == ".mp4" ||
                fileInfo.Extension == ".mpeg"
                )
            {
                // Video preview is a still frame from Interop, or a placeholder image when no
                // frame comes back.
                Image bmp = GetImageFromVideo(fileName);
                if (bmp != null)
                {
                    m_currentType = FileType.videoType;
                    CurrentImage = bmp;
                    m_currentFileName = fileName;
                    WatchFile(m_currentFileName);
                    MediaAvailablForUpload = true;
                    Handled = true;
                }
                else
                {
                    ThemedMessageBox.Show(this, "Couldn't open \"" + fileName + "\". Not a valid Video file...?", "Failed to open Video file!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            if (!Handled)
            {
                ThemedMessageBox.Show(this, "File extension \"" + fileInfo.Extension + "\" is not supported at this time.", "Unsupported file type", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Reached only by the image and video branches, which upload the original file.
            if (Handled && checkBoxUploadOnChange.Checked)
                uploadNow();
        }

        /// <summary>
        /// Falls back to the bundled video icon when Interop returns null.
        /// </summary>
        private Image GetImageFromVideo(String fullFileName)
        {
            Cursor.Current = Cursors.Default;
            Image image = Interop.GetImageFromVideo(fullFileName);
            Cursor.Current = Cursors.Default;
            if (image != null)
                return image;
            return Properties.Resources.video;
        }

        /// <summary>
        /// Loads into the shared engine and renders page 0; any exception, including a missing
        /// engine, yields null.
        /// </summary>
        private Image GetImageFromPdf(String filename)
        {
            try
            {
                mpdfDoc.LoadFromFile(filename);
                return mpdfDoc.SaveAsImage(0);
            }
            catch (Exception)
            {
                return null;

            }
        }
        #region Context Menu

        /// <summary>
        /// Stores each client and binds the combo box to the names array in the given order.
        /// </summary>
        public void UpdateStatus(List<BBClientInfo> Clients)
        {
            String[] ClientNames = new String[Clients.Count];
            int i = 0;
            foreach (BBClientInfo info in Clients)
            {
                m_currentClients[info.Name] = info;
                ClientNames[i++] = info.Name;
            }
            comboBoxName.DataSource = ClientNames;
        }
        private void buttonLoadMedia_Click(object sender, EventArgs e)
        {
            // Shows the media type menu at the mouse position, converted into the button's client
            // coordinates.
            contextMenuLoadMedia.Show(buttonSelectMedia, buttonSelectMedia.PointToClient(Cursor.Position));
        }
        private void MenuItemArea_Click(object sender, EventArgs e)
        {
            // Passes this control to the selection form, which can then reach the public capture
            // members such as SetCaptureInfo and setImageFromRemote.
            FormSelection formSelection = new FormSelection();
            formSelection.InstanceRef = this;
            formSelection.Show();
        }
        private void MenuItemScreen_Click(object sender, EventArgs e)
        {
            StartPoint = Point.Empty;
            // Uses the bounds of the display that contains point (0,0) and captures that whole
            // screen.
            m_captureRectangle = Screen.GetBounds(Screen.GetBounds(Point.Empty));
            CurrentImage = CaptureImage(StartPoint, m_captureRectangle);
            m_currentType = FileType.imageType;
            SaveImage(CurrentImage);
        }
        private void MenuItemImage_Click(object sender, EventArgs e)
        {
            String imageFile = "";
            if (CommonDialogs.SelectImage(this, ref imageFile))
                HandleMediaFile(imageFile);
            // HandleMediaFile sets the wait cursor, so it is put back here whether or not a file
            // was chosen.
            Cursor.Current = Cursors.Default;
        }
        private void MenuItemVideo_Click(object sender, EventArgs e)
        {
            String videoFile = CommonDialogs.SelectVideoFile(this);
            if (File.Exists(videoFile))
                HandleMediaFile(videoFile);
            Cursor.Current = Cursors.Default;
        }

        private void pDFToolStripMenuItem_Click(object sender, EventArgs e)
        {
            String pdfFile = CommonDialogs.SelectPdfFile(this);
            if (File.Exists(pdfFile))
                HandleMediaFile(pdfFile);
            Cursor.Current = Cursors.Default;
        }
        #endregion
        /// <summary>
        /// Points the watcher at the file's folder with the file name as filter, so events come for
        /// that one file only; it does nothing for a missing file.
        /// </summary>
        private void WatchFile(string fullFilePath)
        {
            if (!File.Exists(fullFilePath))
                return;
            fileSystemWatcher.Path = Path.GetDirectoryName(fullFilePath);
            fileSystemWatcher.Filter = Path.GetFileName(fullFilePath);
            fileSystemWatcher.EnableRaisingEvents = true;
        }
        /// <summary>
        /// The designer sets the control as SynchronizingObject, so this runs on the UI thread and
        /// may touch controls directly.
        /// </summary>
        private void fileSystemWatcher_Changed(object sender, FileSystemEventArgs e)
        {
            //Prevent from calls for unchanged files
            DateTime lastWrite = File.GetLastWriteTime(e.FullPath);
            // Editors often raise several Changed events for one save; if the write time matches
            // the last one handled, the event is dropped.
            if (lastWrite == lastRead)
                return;
            lastRead = lastWrite;

            String FileName = e.FullPath;
            Bitmap bmp = null;
            FileInfo fileInfo = new FileInfo(FileName);
            if (!fileInfo.Exists)
                return;
            // The branch taken depends on the current media type, not on the changed file's
            // extension.
            if (m_currentType == FileType.imageType)
            {
                try
                {
                    bmp = (Bitmap)m_imageConverter.ConvertFrom(File.ReadAllBytes(FileName));
                    labelFileInfo.Text = "Size " + bmp.Width.ToString() + " X " + bmp.Height.ToString() + " X " + Utils.GetBytesReadable(fileInfo.Length);
                }
                catch (Exception) { }
            }
            if (m_currentType == FileType.videoType)
            {
                m_currentType = FileType.videoType;
                bmp = (Bitmap)GetImageFromVideo(FileName);
            }
            // A PDF change re-renders page 0 and saves the PNG, which uploads when the option is
            // set, then returns before the shared preview update below.
            if (m_currentType == FileType.pdfType)
            {
                m_currentType = FileType.pdfType;
                bmp = (Bitmap)GetImageFromPdf(FileName);
                if (bmp != null)
                    SaveImage(bmp);
                return;
            } 
            if (bmp != null)
            {
                CurrentImage = bmp;
                MediaAvailablForUpload = true;
                if ( checkBoxUploadOnChange.Checked)
                    uploadNow();
            }
            else
            {
                // An unreadable image or empty frame clears the preview but leaves the upload flag
                // as it was.
                pictureBoxArea.BackgroundImage = null;
                labelFileInfo.Text = "";
            }
        }
        /// <summary>
        /// A deleted file stops watching and disables upload.
        /// </summary>
        private void fileSystemWatcher_Deleted(object sender, FileSystemEventArgs e)
        {
            pictureBoxArea.BackgroundImage = null;
            fileSystemWatcher.EnableRaisingEvents = false;
            labelFileInfo.Text="";
            MediaAvailablForUpload = false;
        }
        /// <summary>
        /// A rename clears the preview and stops watching but leaves upload enabled.
        /// </summary>
        private void fileSystemWatcher_Renamed(object sender, RenamedEventArgs e)
        {
            pictureBoxArea.BackgroundImage = null;
            fileSystemWatcher.EnableRaisingEvents = false;
            labelFileInfo.Text = "";
        }
        private void pictureBoxArea_SizeChanged(object sender, EventArgs e)
        {
            labelCurrentSize.Text = "View Size " + pictureBoxArea.Width.ToString() + " X " + pictureBoxArea.Height.ToString();
        }

        /// <summary>
        /// Raises number one step at a time until it divides by root, returning max once max is
        /// reached; an input that already divides is returned unchanged. With number 7, root 2 and
        /// max 100 the result is 8.
        /// </summary>
        int makeMultipleOf(int number, int root, int max)
        {
            while (number % root != 0)
            {
                number++;
                if (number >= max)
                    return (max);
            }
            return number;
        }

        /// <summary>
        /// The parameter hides the field of the same name, so this saves the passed image, not
        /// necessarily CurrentImage.
        /// </summary>
        private void SaveImage(Image m_currentImage)
        {
            // Overwrites the single PNG each time and makes it the current file, so later uploads
            // of capture media send it.
            m_currentFileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, IMAGE_NAME);
            m_currentImage.Save(m_currentFileName, ImageFormat.Png);
            // Only image and PDF media show the size line for the saved PNG.
            if (m_currentType == FileType.imageType || m_currentType== FileType.pdfType)
            {
                var fileInfo = new FileInfo(m_currentFileName);
                DisplayInfo(m_currentFileName, m_currentImage.Width, m_currentImage.Height);
            }
            if (checkBoxUploadOnChange.Checked)
                uploadNow();
        }

        private void DisplayInfo(string filePath, int width, int height)
        {
            FileInfo fileInfo = new FileInfo(filePath);
            labelFileInfo.Text = "File Info= " + Utils.GetBytesReadable(fileInfo.Length) + " " + width.ToString() + " X " + height.ToString();
        }

        private void buttonUpload_Click(object sender, EventArgs e)
        {
            uploadNow();
        }

        /// <summary>
        /// Validates the client and targets, checks the file exists, then sends the file for the
        /// named client to every selected address.
        /// </summary>
        private void uploadNow()
        {
            if (!AssignParams())
                return;
            if (!File.Exists(m_currentFileName))
            {
                ThemedMessageBox.Show(this, "File \"" + m_currentFileName + "\" doesnt exist!", "Error opening file", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            String fileToUpload = m_currentFileName;
            // For PDFs the rendered PNG is sent rather than the PDF itself.
            if (m_currentType == FileType.pdfType)
                fileToUpload = m_localFilePath;
            Comms.CommsBBCommsService.UploadMedia(comboBoxName.Text, fileToUpload, m_selectedAddreses);
        }

        private void buttonScreenInfo_Click(object sender, EventArgs e)
        {
            if (!AssignParams())
                return;
            Comms.CommsBBCommsService.GetInfoList(m_selectedAddreses);
        }

        private void buttonClearScreen_Click(object sender, EventArgs e)
        {
            if (!AssignParams())
                return;
            Comms.CommsBBCommsService.ClearMedia(m_selectedAddreses, comboBoxName.Text);
        }

        /// <summary>
        /// Returns true only if a client name is chosen and at least one selected grid row has a
        /// descriptor with an address and Availability true; otherwise writes the reason to the
        /// status label.
        /// </summary>
        private bool AssignParams()
        {
            if (String.IsNullOrEmpty(comboBoxName.Text))
            {
                labelFileInfo.Text = "No BBClient selected . Select one first.";
                return false;
            }
            // Rebuilt from scratch so addresses from an earlier selection are never reused.
            m_selectedAddreses.Clear();
            foreach (DataGridViewRow row in MDataGridViewDisplays.SelectedRows)
            {
                DisplayDescriptor d = (DisplayDescriptor)row.Tag;
                if (d != null && d.Address != null && d.Availability == true)
                {
                    m_selectedAddreses.Add(d.Address);
                }
            }
            if (m_selectedAddreses.Count > 0)
                return true;
            labelFileInfo.Text = "No display available.";
            return false;
        }
    }
}
