/*
 * Hosts the layout editor for one design: a toolbox of toggle buttons on the left, a canvas inside
 * a scrollable holder in the middle, and a properties panel on the right. The constructor sizes
 * these three areas from the display info and the primary screen, then loads or starts a design
 * through CanvasControl and CanvasProps, and puts the canvas properties into the properties panel.
 * Picking a toolbox button arms it. The next left click on the canvas checks a per-type limit in
 * LibCommon.Limits, creates that component at the click point and shows its properties. Save, Save
 * As and the three export paths validate the design and write the file or pack it into a zip. All
 * of them share the global LibCommon.Interop.IsDesignFileSaved flag, which any addition to the
 * canvas clears.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;


using Designer.EventDriven.UserControls;

using LibUtils;
using LibCommon;
using LibComms;
using LibPackaging;
using LibYeti;

using WMPLib;

namespace Designer.UserControls {
    public partial class ControlDesigner : UserControl , LibCommon.ControllerEventHandler {
        /// <summary>
        /// Pixel allowances used by the constructor's sizing math. WIDTH_ADJ and HEIGHT_ADJ account
        /// for window chrome around the three areas. CONTROLLER_HEIGHT and WINTOOLBAR_HEIGHT are
        /// reserved below the editor when capping the holder height.
        /// </summary>
        const int
                HEIGHT_ADJ = 38 + 8,
                WIDTH_ADJ = 16 + 8,
                HEIGHT_DIF = 64,
                CONTROLLER_HEIGHT = 280,
                WINTOOLBAR_HEIGHT = 60;//taskbar/desktop toolbar

        /// <summary>
        /// Design model built in the constructor from this control and the display revision.
        /// Validation, saving, the toolbox revision switch in ControlDesigner_Load and the label
        /// text all go through it.
        /// </summary>
        private CanvasControl DesignMan = null;
        /// <summary>
        /// Callback into the host window, used after a successful save to hand over the current
        /// design file path.
        /// </summary>
        private IUISync MainUiSync = null;

        /// <summary>
        /// Media player object created at the end of the constructor; PlaySafe sets its URL and
        /// starts playback.
        /// </summary>
        WindowsMediaPlayer m_player = null;
        /// <summary>
        /// True while the design has no file on disk. It makes Save open a file dialog first and is
        /// passed to SaveDesign. Any successful save clears it.
        /// </summary>
        private bool ISNEWFILE = false;
        /// <summary>
        /// Static, so the suggested names 1D_1, 1D_2 and so on keep counting across every designer
        /// instance in the process. A number is consumed even when its dialog is cancelled.
        /// </summary>
        private static int NewFileIndex = 1;
        /// <summary>
        /// Holds the canvas background while preview mode has removed it, so switching back to
        /// design can restore it.
        /// </summary>
        private Image CanvasPannelImage = null;
        /// <summary>
        /// Path of the temp file that the web and cloud exports pack into before moving it next to
        /// the design file.
        /// </summary>
        private string zipFilenameTemp = null;
        /// <summary>
        /// Final zip path for the web and cloud exports: the design file path with .zip appended.
        /// The local export declares its own local variable of the same name.
        /// </summary>
        private string zipFilename = null;
        /// <summary>
        /// Toolbox button armed by the last click, if any; EditDialog_MouseDown unchecks it and
        /// clears the reference.
        /// </summary>
        private CheckBox m_selectedControl = null;

        /// <summary>
        /// Display geometry and revision the design is sized for. The constructor takes the canvas
        /// size from it, and save and export check IsMultiPage on it.
        /// </summary>
        public DisplayInfo m_displayInfo { get; set; }
        /// <summary>
        /// Exposes the scrollable holder around the canvas to the host; the constructor also sizes
        /// the holder through this property.
        /// </summary>
        public Panel ThePanelHolder { get { return PanelHolder; } }
        /// <summary>
        /// Runs the three-argument constructor, then hides the Export button when disableExport is
        /// true.
        /// </summary>
        public ControlDesigner(IUISync mainUiSync, DisplayInfo displayInfo, string fileName, bool disableExport, int RevisionNumber)
            : this(mainUiSync, displayInfo, fileName) {
            buttonExport.Visible = !disableExport;
        }
        /// <summary>
        /// Runs the three-argument constructor, then hides the Export button when disableExport is
        /// true.
        /// </summary>
        public ControlDesigner(IUISync mainUiSync, DisplayInfo displayInfo,
            string fileName, bool disableExport)
            : this(mainUiSync, displayInfo, fileName) {
            buttonExport.Visible = !disableExport;
        }

        /// <summary>
        /// Copied from CanvasProps.LoadedOk at the end of construction; false means the named
        /// design file did not load, so the host can react to it.
        /// </summary>
        public bool FileLoadedOk = true;
        /// <summary>
        /// Margin added to both canvas dimensions to get the holder size. It leaves 15 pixels on
        /// each side, matching the canvas offset of 15, 15 set in the designer.
        /// </summary>
        int DeltaWidthHeight = 30;
        /// <summary>
        /// Overall size the host should give this control; it is computed once the constructor's
        /// layout step is done.
        /// </summary>
        public Size RequiredSize = new Size(0, 0);
        /// <summary>
        /// InitializeComponent must run first because every area below is sized from the controls
        /// it creates. CanvasControl must exist before CanvasProps, which receives it. The global
        /// saved flag is set false up front and later set to the load result.
        /// </summary>
        public ControlDesigner(IUISync mainUiSync, DisplayInfo displayInfo, string fileName) {
            InitializeComponent();

            // Null or empty here marks a brand new design; see ISNEWFILE below.
            this.CurrentDesignFile = fileName;
            LibCommon.Interop.IsDesignFileSaved = false;
            
            MainUiSync = mainUiSync;
            m_displayInfo = displayInfo;
            ISNEWFILE = String.IsNullOrEmpty(fileName);
            // Clears the global per-type instance counters that the canvas click handler checks
            // before placing a component.
            LibCommon.Limits.ResetLimits();

            // The canvas takes the exact pixel size of the target display. The holder adds
            // DeltaWidthHeight on each axis, so an 800 x 600 display gives an 830 x 630 holder.
            TheCanvasPanel.Size = m_displayInfo.GetSize();
            ThePanelHolder.Size = new Size(TheCanvasPanel.Size.Width + DeltaWidthHeight, TheCanvasPanel.Size.Height + DeltaWidthHeight);

            // Width left for the holder on the primary screen. With the designer widths of 114 for
            // the toolbox and 284 for the properties panel, and WIDTH_ADJ of 24 counted twice, a
            // 1920 pixel screen leaves 1920 - (114 + 284 + 48) = 1474.
            int MaxWidth = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width
            - (this.panelButtons.Width + this.ThePropertiesPanel.Width + WIDTH_ADJ * 2);
            // panelInfo's height carries a minus sign inside the parentheses, so it is given back
            // to the budget. With a 28 pixel info bar on a 1080 pixel screen: 1080 - (-28 + 280 +
            // 60 + 92) = 676.
            int MaxHeight = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height
                - (-panelInfo.Height + CONTROLLER_HEIGHT + WINTOOLBAR_HEIGHT + HEIGHT_ADJ * 2);

            // A display larger than the budget, such as 1920 x 1080 giving a 1950 x 1110 holder,
            // is shown in a 1474 x 676 scrolling holder instead. Smaller displays take the else
            // branch and keep the full holder size.
            if (ThePanelHolder.Size.Width > MaxWidth || ThePanelHolder.Size.Height > MaxHeight) {
                ThePanelHolder.AutoScroll = true;
                ThePanelHolder.Size = new Size(MaxWidth, MaxHeight);
                ThePanelHolder.AutoScrollPosition = new System.Drawing.Point(0, 0);
                // MaximumSize keeps the holder from ever growing past the full canvas plus margin.
                ThePanelHolder.MaximumSize = new Size(m_displayInfo.GetSize().Width + DeltaWidthHeight, m_displayInfo.GetSize().Height + DeltaWidthHeight);
                //Add Dummy Control so size will show up on screen
                DOTControl dot = new DOTControl();
                ThePanelHolder.Controls.Add(dot);
                // The dot sits at the far corner of the full holder size, for example 1950, 1110
                // for a 1920 x 1080 display. AutoScroll therefore extends the scrollable area to
                // cover the whole canvas.
                dot.Location = new System.Drawing.Point(ThePanelHolder.MaximumSize.Width, ThePanelHolder.MaximumSize.Height);
            }
            else
                ThePanelHolder.Size = new Size(m_displayInfo.GetSize().Width + DeltaWidthHeight, m_displayInfo.GetSize().Height + DeltaWidthHeight);

            // Width is toolbox plus holder plus properties panel plus one WIDTH_ADJ; height is
            // holder plus info bar plus one HEIGHT_ADJ. For the capped case above: 114 + 1474 +
            // 284 + 24 = 1896 by 676 + 28 + 46 = 750.
            RequiredSize = new Size(panelButtons.Width + ThePanelHolder.Width + ThePropertiesPanel.Width + WIDTH_ADJ,
                ThePanelHolder.Height + panelInfo.Height + HEIGHT_ADJ);

            // Fixed layout: info bar at the top left, toolbox below it, holder to the right of the
            // toolbox, and properties panel to the right of the holder, starting at the top.
            panelInfo.Location = new Point(0, 0);
            panelButtons.Location = new Point(0, panelInfo.Height);
            ThePanelHolder.Location = new Point(panelButtons.Location.X + panelButtons.Width,
                                                            panelButtons.Location.Y);
            ThePropertiesPanel.Location = new Point((ThePanelHolder.Location.X + ThePanelHolder.Width),
                                                            0);
            // The toolbox matches the holder height. The properties panel also spans the info bar
            // row because it starts at y 0.
            panelButtons.Height = ThePanelHolder.Height;
            ThePropertiesPanel.Height = ThePanelHolder.Height + panelInfo.Height;


            CanvasProps theCanvasProp = null;
            
            // The revision number chosen here later decides which toolbox groups
            // ControlDesigner_Load shows.
            DesignMan = new CanvasControl(this, m_displayInfo.getRevisionInt());

            // New design: canvas properties without a file, and the label shows the display info
            // passed in. Existing file: CanvasProps loads it, and the label is set only when
            // loading worked, from the display info DesignMan now holds.
            if (ISNEWFILE) {
                theCanvasProp = new CanvasProps(TheCanvasPanel, this.DesignMan);
                SetLabelInfo("No-File", m_displayInfo);
            }
            else {
                theCanvasProp = new CanvasProps(TheCanvasPanel, DesignMan, fileName);
                if (theCanvasProp.LoadedOk)
                    SetLabelInfo(fileName, DesignMan.MDisplayInfo);
            }
            // Both the public flag and the global saved flag take the load result, so a failed
            // load leaves the design marked unsaved.
            this.FileLoadedOk = theCanvasProp.LoadedOk;
            LibCommon.Interop.IsDesignFileSaved = theCanvasProp.LoadedOk;
            // The canvas properties fill the properties panel from its origin. The canvas Tag
            // keeps them so handlers can put them back with SetPropertiesObject.
            theCanvasProp.Size = ThePropertiesPanel.Size;
            theCanvasProp.Location = new Point(0, 0);
            TheCanvasPanel.Tag = theCanvasProp;
            ThePropertiesPanel.Controls.Add(theCanvasProp);
            // One player per designer; PlaySafe drives it.
            m_player = new WMPLib.WindowsMediaPlayer();

            // Each group panel gets every group panel below it in the toolbox as a managed
            // control, ordered by the home locations set in the designer: Common at 5, Views at
            // 271, Media at 376, Weather at 549 and Events at 654. Events, the last one, manages
            // none.
            dropPanelCommon.AddManagedControl(dropDownViews);
            dropPanelCommon.AddManagedControl(dropDownMedia);
            dropPanelCommon.AddManagedControl(dropDownWeather);
            dropPanelCommon.AddManagedControl(dropDownEvents);

            dropDownViews.AddManagedControl(dropDownMedia);
            dropDownViews.AddManagedControl(dropDownWeather);
            dropDownViews.AddManagedControl(dropDownEvents);


            dropDownMedia.AddManagedControl(dropDownWeather);
            dropDownMedia.AddManagedControl(dropDownEvents);


            dropDownWeather.AddManagedControl(dropDownEvents);
        }

        /// <summary>
        /// Hides every toolbox group, then shows groups cumulatively by design revision. Revision 1
        /// shows only Common, and each higher revision adds one group in the order Views, Media,
        /// Weather, Events, reaching all five at revision 5. A revision outside 1 to 5 leaves the
        /// whole toolbox hidden.
        /// </summary>
        private void ControlDesigner_Load(object sender, EventArgs e) {
            dropPanelCommon.Visible = false;
            dropDownViews.Visible = false;
            dropDownMedia.Visible = false;
            dropDownWeather.Visible = false;
            dropDownEvents.Visible = false;


            switch (this.DesignMan.Revision) {
                case 1:
                    dropPanelCommon.Visible = true;
                    break;
                case 2:
                    dropPanelCommon.Visible = true;
                    dropDownViews.Visible = true;
                    break;
                case 3:
                    dropPanelCommon.Visible = true;
                    dropDownViews.Visible = true;
                    dropDownMedia.Visible = true;
                    break;
                case 4:
                    dropPanelCommon.Visible = true;
                    dropDownViews.Visible = true;
                    dropDownMedia.Visible = true;
                    dropDownWeather.Visible = true;
                    break;
                case 5:
                    dropPanelCommon.Visible = true;
                    dropDownViews.Visible = true;
                    dropDownMedia.Visible = true;
                    dropDownWeather.Visible = true;
                    dropDownEvents.Visible = true;
                    break;
            }
        }

        #region ControllerEventHandler Members

        /// <summary>
        /// Delete removes the control that the current properties view reports as selected. If that
        /// view has nothing selected, the key does nothing.
        /// </summary>
        void ControllerEventHandler.OnKeyDown(KeyEventArgs e) {
            if (Keys.Delete == e.KeyCode) {
                IStreamable control = (IStreamable)this.GetSelectedControl();
                if (control != null) {
                    // Decrement runs before removal and undoes the Limits counter increment made
                    // when the control was placed, so that type can be placed again.
                    control.Decrement();
                    this.TheCanvasPanel.Controls.Remove((Control)control);
                    // Clearing removes the component's properties view, and the canvas properties
                    // from the Tag are put back in its place.
                    this.ThePropertiesPanel.Controls.Clear();
                    this.SetPropertiesObject((CanvasProps)this.TheCanvasPanel.Tag);
                }
            }
        }
        #endregion

        /// <summary>
        /// Called when the editor is closing; returns false to keep it open. Only a Yes answer
        /// followed by a save that did not succeed returns false. A No answer, or a design that is
        /// already saved, goes straight to the cleanup below.
        /// </summary>
        public bool HandleControlEnd() {
            if (!LibCommon.Interop.IsDesignFileSaved) {
                DialogResult dia = LibUtils.ThemedMessageBox.Show(this, "Desig file is not saved. Would you like to save it first?",
                    "Save file?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (DialogResult.Yes == dia) {
                    // The save runs through the same handler as the button, including its dialogs,
                    // and reports its outcome only through the global saved flag checked next.
                    this.buttonSave_Click(null, null);
                    if (!LibCommon.Interop.IsDesignFileSaved)
                        return false;                
                }
            }

            // Application settings are saved even when the user declined to save the design.
            Designer.Properties.Settings.Default.Save();
            // Conclude is called on each canvas child in turn; the cast requires every child of
            // the canvas to implement IStreamable.
            foreach (Control control in TheCanvasPanel.Controls)
                ((IStreamable)control).Conclude();

            return true;
        }

        /// <summary>
        /// Required by the handler interface; this designer ignores row selection.
        /// </summary>
        public void OnSelectionChanged(DataGridViewRow row) {
        }

        /// <summary>
        /// Full path of the design file, or null or empty for a new design. The constructor and
        /// both save paths set it, and every export reads it.
        /// </summary>
        public string CurrentDesignFile {
            get; set;
        }

        /// <summary>
        /// Saves to CurrentDesignFile, asking for a path first if the design is new. The saved flag
        /// is dropped at the start and set true only after SaveDesign returns, so any early exit
        /// leaves the design marked unsaved.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e) {
            // Multi-page designs cannot be saved here; the warning is shown and nothing else
            // changes.
            if (m_displayInfo.IsMultiPage) {
                LibUtils.ThemedMessageBox.Show(this, "Warning: This is a multipage design...!\nUse PlayOnDesigner to modify it.","Can't Save PlayOn design!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            LibCommon.Interop.IsDesignFileSaved = false;
            // Pink marks a save in progress; the validation and read-only paths set the button
            // back to azure.
            buttonDesignsSave.BackColor = System.Drawing.Color.Pink;

            Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            if (ISNEWFILE) {
                using (SaveFileDialog dialog = new SaveFileDialog()) {
                    dialog.InitialDirectory = LibCommon.CONST.FolderDesigns;
                    // The suggested name comes from the static counter: the first dialog in the
                    // process offers 1D_1, the next 1D_2.
                    dialog.FileName = "1D_" + NewFileIndex++;
                    dialog.Filter = LibCommon.CONST.DroidFileFilter;

                    if (DialogResult.OK == dialog.ShowDialog(this)) {
                        this.CurrentDesignFile = dialog.FileName;
                    }
                    else
                        return;
                }
            }
            // ValidateDesign gates the write. When it fails nothing is written and any earlier
            // file stays as it was.
            if (DesignMan.ValidateDesign()) {

                FileInfo dFile = new FileInfo(this.CurrentDesignFile);
                // A read-only target, such as a loaded template, is refused and the user is
                // pointed to Save As. A file that does not yet exist passes this check and is
                // created.
                if (dFile.Exists && dFile.IsReadOnly) {
                    LibUtils.ThemedMessageBox.Show(this, "Error trying to save file.\nIf you loaded a template please \"Save As\" instead.",
                            "Trying to overridea read only file.", MessageBoxButtons.OK);
                    Cursor.Current = System.Windows.Forms.Cursors.Default;
                    buttonDesignsSave.BackColor = System.Drawing.Color.Azure;
                    return;
                }

                // SaveDesign returns an object whose AppVersion is copied back into the model.
                // ISNEWFILE is passed as the second argument before it is cleared below.
                this.DesignMan.AppVersion = this.DesignMan.SaveDesign(this.CurrentDesignFile, ISNEWFILE).AppVersion;
                this.SetLabelInfo(this.CurrentDesignFile, DesignMan.MDisplayInfo);
                // After the host gets the path, the design is marked saved and no longer new, so
                // the next Save writes straight to this file without a dialog.
                MainUiSync.MainSetDesignFileName(this.CurrentDesignFile);
                LibCommon.Interop.IsDesignFileSaved = true;
                this.ISNEWFILE = false;
            }
            else
                LibUtils.ThemedMessageBox.Show(this, "Validation found errors- Please fix them and try again.\nThe file will not be saved unless all errors have been corrected.",
                    "Design Errors", MessageBoxButtons.OK);

            Cursor.Current = System.Windows.Forms.Cursors.Default;
            buttonDesignsSave.BackColor = System.Drawing.Color.Azure;
        }

        /// <summary>
        /// Always asks for a path, then validates and writes with true as the second SaveDesign
        /// argument. Unlike Save, it does not check for a read-only target.
        /// </summary>
        private void buttonSaveAs_Click(object sender, EventArgs e) {
            if (m_displayInfo.IsMultiPage) {
                LibUtils.ThemedMessageBox.Show(this, "Warning: This is a multipage design...!\nUse PlayOnDesigner to modify it.", "Can't Save PlayOn design!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            LibCommon.Interop.IsDesignFileSaved = false;
            buttonDesignsSaveAs.BackColor = System.Drawing.Color.Pink;
            using (SaveFileDialog dialog = new SaveFileDialog()) {
                dialog.InitialDirectory = LibCommon.CONST.FolderDesigns;
                // Shares the static counter with Save, so the numbers advance across both buttons.
                dialog.FileName = "1D_" + NewFileIndex++;
                dialog.Filter = LibCommon.CONST.DroidFileFilter;

                if (DialogResult.OK == dialog.ShowDialog(this)) {

                    Cursor.Current = Cursors.WaitCursor;
                    // CurrentDesignFile changes as soon as a path is chosen, even if validation
                    // then fails, so a later Save targets the new path.
                    this.CurrentDesignFile = dialog.FileName;

                    if (DesignMan.ValidateDesign()) {
                        FileInfo dFile = new FileInfo(this.CurrentDesignFile);
                        this.DesignMan.SaveDesign(this.CurrentDesignFile, true);
                        this.SetLabelInfo(this.CurrentDesignFile, DesignMan.MDisplayInfo);
                        LibCommon.Interop.IsDesignFileSaved = true;
                        this.ISNEWFILE = false;

                        MainUiSync.MainSetDesignFileName(this.CurrentDesignFile);
                    }
                    else
                        LibUtils.ThemedMessageBox.Show(this, "Validation found errors- Please fix them and try again.\nThe file will not be saved unless all errors have been corrected corescted.", 
                            "Design Errors", MessageBoxButtons.OK);

                    Cursor.Current = System.Windows.Forms.Cursors.Default;
                }
            }
            buttonDesignsSaveAs.BackColor = System.Drawing.Color.Azure;
        }

        /// <summary>
        /// Builds the label text from the display's revision string and pixel size only; the
        /// FileName argument is not part of the text. The parameter m_displayInfo hides the
        /// property of the same name inside this method.
        /// </summary>
        private void SetLabelInfo(string FileName, DisplayInfo m_displayInfo) {
            labelDesignInfo.Text = "  Rev: " + m_displayInfo.DroidVersion()
                + "    Size: " + m_displayInfo.Width + " X " + m_displayInfo.Height;          
        }

        /// <summary>
        /// True only for a non-blank path that exists on disk at the moment of the call.
        /// </summary>
        private bool IsValidFile(string filename) {
            bool isValid = true;
            if (String.IsNullOrWhiteSpace(filename) || !File.Exists(filename)) {
                isValid = false;
            }
            return isValid;
        }


        /// <summary>
        /// Starts playback of the given path on m_player and reports whether that worked. It
        /// returns false for null or empty input, or when setting the URL or calling play throws. A
        /// true result only means those calls returned without an exception.
        /// </summary>
        private bool PlaySafe(string filename) {
            bool returnValue = true;
            if (null != filename && 0 < filename.Length) {
                FileInfo fi = new FileInfo(filename);
                try {
                    m_player.URL = filename;
                    m_player.controls.play();
                }
                catch (Exception) {
                    returnValue = false;
                }
            }
            else {
                returnValue = false;
            }
            return returnValue;
        }

        /// <summary>
        /// Forces design mode with the given image as the canvas background. Setting the key to the
        /// brush icon makes the toggle below take its design branch, which installs
        /// CanvasPannelImage.
        /// </summary>
        public void ResetDesignMode(System.Drawing.Image canvasImage) {
            CanvasPannelImage = canvasImage;
            buttonPreview.ImageKey = "16-Brush.png";//"design" image
            buttonPreview_Click(null, null);
        }

        /// <summary>
        /// The button's image key stores the mode. 16-Brush.png means preview is showing, so a
        /// click returns to design and restores the saved background. Any other key means design is
        /// showing, so a click stores the current background in CanvasPannelImage and clears it
        /// from the canvas. The text and icon always name the mode the next click switches to.
        /// </summary>
        private void buttonPreview_Click(object sender, EventArgs e) {
            if (buttonPreview.ImageKey == "16-Brush.png") { //Change to Design Mode
                buttonPreview.Text = "  Switch to Preview";
                buttonPreview.ImageKey = "15-Search.png";
                TheCanvasPanel.BackgroundImage = this.CanvasPannelImage;
            }
            else {        //Change to Preview mode
                buttonPreview.Text = "  Switch to Design";
                buttonPreview.ImageKey = "16-Brush.png";
                CanvasPannelImage = TheCanvasPanel.BackgroundImage;
                TheCanvasPanel.BackgroundImage = null;
            }
        }

        /// <summary>
        /// Multi-page designs are refused here the same way as for save; otherwise the Local, Web
        /// and AWS S3 menu opens.
        /// </summary>
        private void buttonExport_Click(object sender, EventArgs e) {
            if (m_displayInfo.IsMultiPage) {
                LibUtils.ThemedMessageBox.Show(this, "Warning: This is a multipage design...!\nUse PlayOnDesigner to modify it.", "Can't Save PlayOn design!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // PointToClient turns the screen cursor position into button coordinates, which Show
            // takes relative to the button, so the menu opens under the cursor.
            contextMenuExport.Show(buttonExport, buttonExport.PointToClient(Cursor.Position));
        }

        /// <summary>
        /// Packs the design file as it is on disk into a zip at a path the user picks, so canvas
        /// changes that are not saved are not part of the package. The design must be saved to an
        /// existing file first.
        /// </summary>
        private void toolStripMenuLocal_Click(object sender, EventArgs e) {
            if (String.IsNullOrEmpty(this.CurrentDesignFile) || !File.Exists(this.CurrentDesignFile)) {
                LibUtils.ThemedMessageBox.Show(this, "   No valid Design File to export. \n   Please open a design file first  and  try agaian.", "Export Design", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            string zipFilename;
            FileInfo theDesignPackage = new FileInfo(this.CurrentDesignFile);

            using (SaveFileDialog dialog = new SaveFileDialog()) {
                dialog.InitialDirectory = LibCommon.Interop.DirectoryForExports();
                dialog.Title = "Select a folder to export the package file";
                dialog.AddExtension = true;
                dialog.AutoUpgradeEnabled = true;
                dialog.CheckPathExists = true;
                dialog.Filter = "zip file|*.zip";
                // The suggested name is the full design path with .zip appended, so a design file
                // named lobby suggests lobby.zip in the same folder.
                dialog.FileName = this.CurrentDesignFile + ".zip";
                if (DialogResult.OK == dialog.ShowDialog(this)) {
                    zipFilename = dialog.FileName;
                }
                else
                    return;
            }

            try {
                Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                // FileMode.Create replaces any existing zip at that path. The using block closes
                // the stream before the cursor is reset.
                using (FileStream output = File.Open(zipFilename, FileMode.Create)) {
                    long outFilesize;
                    PackageHandler.Pack(theDesignPackage, output, out outFilesize);
                }
                Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
            catch (PackagingException pe) {
                Cursor.Current = System.Windows.Forms.Cursors.Default;
                // PackagingException carries a list of errors, which ErrorDialog shows; any other
                // exception shows only its message. Both failure paths reset the cursor before
                // returning.
                using (ErrorDialog ErrorDialog = new ErrorDialog("Export Design", pe.Errors)) {
                    ErrorDialog.ShowDialog(this);
                }
                return;
            }
            catch (Exception ex) {
                Cursor.Current = System.Windows.Forms.Cursors.Default;
                LibUtils.ThemedMessageBox.Show(this, string.Format("Unable to export Design.\n{0}.", ex.Message), "Export Design", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            LibUtils.ThemedMessageBox.Show(this, "Export Completed Successefully.", "Export Design", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        //All Cloud Branded Service differences are performed in Yeti InterOp vs Internal like S3
        private void toolStripMenuWeb_Click(object sender, EventArgs e) {
            // Loads the Yeti settings before checking them. Both keys and the root URL must be
            // non-empty, or the user is sent to the configuration screen.
            Interop.InitialiseYetiConfig();
            if(String.IsNullOrEmpty(Interop.YetiKey1) ||
                String.IsNullOrEmpty(Interop.YetiKey2) ||
                String.IsNullOrEmpty(Interop.YetiRootURL)) {
                LibUtils.ThemedMessageBox.Show(this,
                        "Please use \"Config\" to configure Cloud Services first. Then try again.", 
                        "Web Access not configured!?", MessageBoxButtons.OK, MessageBoxIcon.Question);
                return;
            }
            if(String.IsNullOrEmpty(this.CurrentDesignFile) || !File.Exists(this.CurrentDesignFile)) {
                LibUtils.ThemedMessageBox.Show(this,
                        "   No valid Design File to export. \n   Please open a design file first  and  try agaian.",
                        "Export Design", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Packs into a temp file first, then moves it to the design path with .zip appended.
            // If packing throws, the existing zip next to the design is left as it was.
            TempFile tmpFile     = new TempFile();
            zipFilenameTemp      = tmpFile.Path;
            FileInfo theDesignPackage = new FileInfo(this.CurrentDesignFile);

            try {
                Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                using (FileStream output = File.Open(zipFilenameTemp, FileMode.Create)) {
                    long outFilesize;
                    PackageHandler.Pack(theDesignPackage, output, out outFilesize);
                }
                zipFilename = this.CurrentDesignFile + ".zip";
                // The existing zip is deleted first because the two-argument File.Move fails when
                // the target already exists.
                if(File.Exists(zipFilename))
                    File.Delete(zipFilename);
                File.Move(zipFilenameTemp, zipFilename);

                Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
            catch(PackagingException pe) {
                Cursor.Current = System.Windows.Forms.Cursors.Default;
                using(ErrorDialog ErrorDialog = new ErrorDialog("Export Design", pe.Errors)) {
                    ErrorDialog.ShowDialog(this);
                }
                return;
            }
            catch(Exception ex) {
                Cursor.Current = System.Windows.Forms.Cursors.Default;
                LibUtils.ThemedMessageBox.Show(this,
                        string.Format("Unable to create Exported Design.\n{0}.", ex.Message),
                        "Export Design", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // The browser dialog receives the path of the packed zip and runs modally.
            FormBrowserManager FormManagerWeb = new FormBrowserManager(zipFilename);
            FormManagerWeb.ShowDialog();
        }

        //All Cloud Branded Service differences are performed in AWS InterOp vs Internal like S3
        private void toolStripMenuAWS_Click(object sender, EventArgs e) {
            // Loads the AWS settings. Unlike the web export, no configuration values are checked
            // here before packing.
            LibCommon.Interop.InitialiseAWSConfig();

            if(String.IsNullOrEmpty(this.CurrentDesignFile) || !File.Exists(this.CurrentDesignFile)) {
                LibUtils.ThemedMessageBox.Show(this,
                        "   No valid Design File to export. \n   Please open a design file first  and  try agaian.",
                        "Export Design", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Same pack-to-temp, delete and move sequence as the web export, producing the design
            // path with .zip appended.
            TempFile tmpFile     = new TempFile();
            zipFilenameTemp      = tmpFile.Path;
            FileInfo theDesignPackage = new FileInfo(this.CurrentDesignFile);

            try {
                Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                using(FileStream output = File.Open(zipFilenameTemp, FileMode.Create)) {
                    long outFilesize;
                    LibPackaging.PackageHandler.Pack(theDesignPackage, output, out outFilesize);
                }
                zipFilename = this.CurrentDesignFile + ".zip";
                if(File.Exists(zipFilename))
                    File.Delete(zipFilename);
                File.Move(zipFilenameTemp, zipFilename);

                Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
            catch(PackagingException pe) {
                Cursor.Current = System.Windows.Forms.Cursors.Default;
                using(ErrorDialog ErrorDialog = new ErrorDialog("Export Design", pe.Errors)) {
                    ErrorDialog.ShowDialog(this);
                }
                return;
            }
            catch(Exception ex) {
                Cursor.Current = System.Windows.Forms.Cursors.Default;
                LibUtils.ThemedMessageBox.Show(this,
                        string.Format("Unable to create Exported Design.\n{0}.", ex.Message),
                        "Export Design", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // The S3 browser dialog receives the packed zip as a FileInfo and runs modally.
            LibAWS.FormAWSBrowser FormManagerAWS = new LibAWS.FormAWSBrowser(new FileInfo(zipFilename));
            FormManagerAWS.ShowDialog();
        }

        /// <summary>
        /// Clears the armed toolbox button. It unchecks only the button recorded in
        /// m_selectedControl, not any others.
        /// </summary>
        private void EditDialog_MouseDown(object sender, MouseEventArgs e) {
            //Remove control selected (if any control is selected)
            if(m_selectedControl != null) {
                m_selectedControl.Checked = false;
                m_selectedControl = null;
            }
        }

        #region Creation - Deselection

        /// <summary>
        /// Unchecks every toolbox button by name. A new toolbox button must be added here and in
        /// IsButtonControlSelected, or it stays armed after a placement or a double click.
        /// </summary>
        private void DeselectAllButtonControls() {
            controlAnalogClock.Checked = false;
            this.checkBBoard.Checked = false;
            controlDate.Checked = false;
            controlDigitalClock.Checked = false;
            controlImage.Checked = false;
            controlMarquee.Checked = false;
            controlLocalNetwork.Checked = false;
            controlRSSClient.Checked = false;
            controlSlides.Checked = false;
            controlText.Checked = false;
            this.controlMediaClient.Checked = false;
            this.controlRunningInfo.Checked = false;
            this.controlVideoIPCamera.Checked = false;
            this.controlVideoLocal.Checked = false;
            this.controlVideoRelay.Checked = false;
            this.controlVideoStream.Checked = false;
            this.controlTable.Checked = false;
            this.controlEventImage.Checked = false;
            this.controlEventText.Checked = false;
            this.controlEventSlides.Checked = false;
            this.controlEventAudio.Checked = false;
            this.controlEventVideo.Checked = false;
            this.controlEventSlides.Checked = false;
            this.controlWheatherTail.Checked = false;
            this.controlWeatherBox.Checked = false;
            this.controlWeatherMsn.Checked = false;
            this.controlWebView.Checked = false;
        }

        /// <summary>
        /// True when any toolbox button is armed. The canvas click handler uses it to choose
        /// between creating a component and showing canvas properties.
        /// </summary>
        private bool IsButtonControlSelected() {
            return controlAnalogClock.Checked ||
            this.checkBBoard.Checked ||
            controlDate.Checked ||
            controlDigitalClock.Checked ||
            controlImage.Checked ||
            controlMarquee.Checked ||
            controlLocalNetwork.Checked ||
            controlRSSClient.Checked ||
            controlSlides.Checked ||
            controlText.Checked ||
            this.controlTable.Checked ||
            this.controlRunningInfo.Checked ||
            this.controlMediaClient.Checked ||
            this.controlVideoIPCamera.Checked ||
            this.controlVideoLocal.Checked ||
            this.controlVideoRelay.Checked ||
            this.controlVideoStream.Checked ||
            this.controlEventImage.Checked ||
            this.controlEventText.Checked ||
            this.controlEventSlides.Checked ||
            this.controlEventAudio.Checked ||
            this.controlEventVideo.Checked ||
            this.controlEventSlides.Checked ||
            this.controlWheatherTail.Checked ||
            this.controlWeatherBox.Checked ||
            this.controlWeatherMsn.Checked ||
            this.controlWebView.Checked;
        }

        /// <summary>
        /// Puts the given properties view into the properties panel, sized to fill it from the
        /// origin. The panel is cleared first unless this view is already its first child, so the
        /// panel normally holds a single view at index 0, which GetSelectedControl reads.
        /// </summary>
        private void SetPropertiesObject(System.Windows.Forms.Control control) {
            if (ThePropertiesPanel.Controls.Count > 0 && control != this.ThePropertiesPanel.Controls[0]) {
                this.ThePropertiesPanel.Controls.Clear();
            }

            ThePropertiesPanel.Controls.Add(control);
            control.Size = this.ThePropertiesPanel.Size;
            control.Location = new System.Drawing.Point(0, 0);
        }
        #endregion

        /// <summary>
        /// Asks the properties view at index 0 which canvas control it edits, or returns null when
        /// the panel is empty. The cast requires every view placed there, including the canvas
        /// properties, to implement IProps.
        /// </summary>
        public Control GetSelectedControl() {
            if (ThePropertiesPanel.Controls.Count > 0) {
                return ((IProps)ThePropertiesPanel.Controls[0]).GetSelectedControl();
            }
            return null;
        }

        /// <summary>
        /// Click handler for every toolbox button. AutoCheck is off in the designer, so the click
        /// itself does not change Checked; SelectOnly does the toggling. When the button ends up
        /// checked it becomes the armed one and the canvas cursor turns to a cross. When the click
        /// unchecks it, nothing else changes.
        /// </summary>
        private void SelectAnyControl_Click(object sender, EventArgs e) {
            CheckBox control = (CheckBox)sender;
            SelectOnly(control);
            if (control.Checked) {
                m_selectedControl = control;
                this.TheCanvasPanel.Cursor = Cursors.Cross;
            }
        }

        /// <summary>
        /// Radio-style toggle across the five group panels. It reads the clicked button's state,
        /// unchecks every check box in every group, then sets the clicked one to the opposite of
        /// its earlier state. Children of the groups that are not check boxes are skipped.
        /// </summary>
        private void SelectOnly(CheckBox activeControl) {
            // Read before the loops clear it, because the clicked button is one of the boxes those
            // loops uncheck.
            bool isRevC = activeControl.Checked;
            //Panel Common
            foreach (Control c in dropPanelCommon.Controls) {
                if (c is CheckBox) {
                    ((CheckBox)c).Checked = false;
                }
            }
            //Panel Views
            foreach (Control c in dropDownViews.Controls) {
                if (c is CheckBox) {
                    ((CheckBox)c).Checked = false;
                }
            }
            //Panel Media
            foreach (Control c in dropDownMedia.Controls) {
                if (c is CheckBox) {
                    ((CheckBox)c).Checked = false;
                }
            }
            //Panel Weather
            foreach (Control c in dropDownWeather.Controls) {
                if (c is CheckBox) {
                    ((CheckBox)c).Checked = false;
                }
            }
            //Panel Events
            foreach (Control c in dropDownEvents.Controls) {
                if (c is CheckBox) {
                    ((CheckBox)c).Checked = false;
                }
            }


            // For example, with Clock armed, clicking Clock gives isRevC true, so Clock ends
            // unchecked; clicking Date instead leaves only Date checked.
            activeControl.Checked = !isRevC;
        }

        /// <summary>
        /// Any control added to the canvas clears the global saved flag, so a placement always
        /// needs a new save.
        /// </summary>
        private void TheCanvasPanel_ControlAdded(object sender, ControlEventArgs e) {
            //Whenever a control is placed in CANVAS set Design Saved to False
            LibCommon.Interop.IsDesignFileSaved = false;
        }

        /// <summary>
        /// A double click on the canvas disarms the toolbox and returns the properties panel to the
        /// canvas properties.
        /// </summary>
        private void TheCanvasPanel_MouseDoubleClick(object sender, MouseEventArgs e) {
            //Deselect all Property boxes selected
            DeselectAllButtonControls();
            this.SetPropertiesObject((CanvasProps)this.TheCanvasPanel.Tag);
            TheCanvasPanel.Refresh();
            Invalidate();
            this.TheCanvasPanel.Cursor = Cursors.Default;
        }

        /// <summary>
        /// A right click on a canvas that already has controls disarms the toolbox and shows canvas
        /// properties. A click with nothing armed just shows canvas properties. Otherwise the armed
        /// button picks one component type. Each branch refuses when its count has reached the
        /// maximum; if not, it increments the count, creates the component with this designer as
        /// owner, adds it, sets Zindex 0, keeps it inside the canvas and shows its properties.
        /// </summary>
        private void TheCanvasPanel_MouseClick(object sender, MouseEventArgs e) {
            // With an empty canvas, a right click is not caught here and goes on through the steps
            // below like a left click.
            if (e.Button == MouseButtons.Right && TheCanvasPanel.Controls.Count > 0) {
                //Deselect all Property boxes selected
                DeselectAllButtonControls();
                this.SetPropertiesObject((CanvasProps)this.TheCanvasPanel.Tag);
                this.TheCanvasPanel.Cursor = Cursors.Default;
                return;
            }
            //Check if any comntrol is inList Activated
            if (!IsButtonControlSelected()) {
                this.SetPropertiesObject((CanvasProps)this.TheCanvasPanel.Tag);
                return;
            }
            //Verify the button pressed and find the requested control to create
            if (controlAnalogClock.Checked) {
                //Check for Analog Clock Limit
                if (LibCommon.Limits.CURRENT_ANALOG_CLOCK >= LibCommon.Limits.MAX_ANALOG_CLOCK) {
                    // Limit check example: with a maximum of 2 and two clocks already placed, the
                    // count is 2, so the message shows, the toolbox is disarmed and no clock is
                    // created. After one clock is removed with the Delete key the count drops to
                    // 1, and placing works again.
                    LibUtils.ThemedMessageBox.Show(this, "Maximum of " + LibCommon.Limits.MAX_ANALOG_CLOCK + " Analog Clocks has been riched!\nNo more instances can be created at this time", "Analog Clocks Instance limit", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.DeselectAllButtonControls();
                    this.TheCanvasPanel.Cursor = Cursors.Default;
                    return;
                }
                // The count lives in the global LibCommon.Limits. Each designer's constructor
                // resets it, and the Delete key path lowers it again.
                LibCommon.Limits.CURRENT_ANALOG_CLOCK++;
                //now has true control of counts of instances. Decrement must be on Control destructor.

                AnalogClockControl control = new AnalogClockControl(this);
                // Adding raises ControlAdded, which clears the saved flag; the position is
                // adjusted afterwards using the control's own size.
                TheCanvasPanel.Controls.Add(control);
                // Every newly placed component gets Zindex 0 in every branch of this chain.
                control.Zindex = 0;
                // LocateInside moves the control back so it does not extend past the right or
                // bottom edge of the canvas.
                LocateInside(control, e.Location);
                // Each component exposes its own properties view, which replaces the current one
                // in the panel.
                AnalogClockProps props = control.ControlProperties;

                //Enable Propery Panel for this control
                SetPropertiesObject(props);

            }
            //A Now the BUllentin Board.
            else if (this.checkBBoard.Checked) {
                // The same limit, count, create and place sequence repeats for each type below,
                // each with its own CURRENT and MAX pair in LibCommon.Limits.
                if (LibCommon.Limits.CURRENT_BBOARD >= LibCommon.Limits.MAX_BBOARD) {
                    LibUtils.ThemedMessageBox.Show(this, "Maximum of " + LibCommon.Limits.MAX_BBOARD + " Bulletin Boards has been riched!\nNo more instances can be created at this time", "Analog Clocks Instance limit", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    DeselectAllButtonControls();
                    this.TheCanvasPanel.Cursor = Cursors.Default;
                    return;
                }
                LibCommon.Limits.CURRENT_BBOARD++;
                //now has true control of counts of instances. Decrement must be on Control destructor.

                BBClientControl control = new BBClientControl(this);
                TheCanvasPanel.Controls.Add(control);
                control.Zindex = 0;
                LocateInside(control, e.Location);
                BBClientProps props = control.ControlProperties;

                //Enable Propery Panel for this control
                SetPropertiesObject(props);

            }
            //Next the Date.
            else if (controlDate.Checked) {
                if (LibCommon.Limits.CURRENT_DATE >= LibCommon.Limits.MAX_DATE) {
                    LibUtils.ThemedMessageBox.Show(this, "Maximum of " + LibCommon.Limits.MAX_DATE + " Dates has been riched!\nNo more instances can be created at this time", "Date Instance limit", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    DeselectAllButtonControls();
                    this.TheCanvasPanel.Cursor = Cursors.Default;
                    return;
                }
                LibCommon.Limits.CURRENT_DATE++;
                //now has true control of counts of instances. Decrement must be on Control destructor.

                DateControl control = new DateControl(this);
                TheCanvasPanel.Controls.Add(control);
                control.Zindex = 0;
                LocateInside(control, e.Location);
                DateProps props = control.ControlProperties;

                //Enable Propery Panel for this control
                SetPropertiesObject(props);
            }
            else if (controlDigitalClock.Checked) {
                if (LibCommon.Limits.CURRENT_DIGITAL_CLOCK >= LibCommon.Limits.MAX_DIGITAL_CLOCK) {
                    LibUtils.ThemedMessageBox.Show(this, "Maximum of " + LibCommon.Limits.MAX_DIGITAL_CLOCK + " Digital Clocks has been riched!\nNo more instances can be created at this time", "Digital Clocks Instance limit", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    DeselectAllButtonControls();
                    this.TheCanvasPanel.Cursor = Cursors.Default;
                    return;
                }
                LibCommon.Limits.CURRENT_DIGITAL_CLOCK++;
                //now has true control of counts of instances. Decrement must be on Control destructor.

                DigitalClockControl control = new DigitalClockControl(this);
                TheCanvasPanel.Controls.Add(control);
                control.Zindex = 0;
                LocateInside(control, e.Location);
                DigitalClockProps props = control.ControlProperties;

                //Enable Propery Panel for this control
                SetPropertiesObject(props);
            }
            //Next the Image.
            else if (controlImage.Checked) {
                if (LibCommon.Limits.CURRENT_IMAGE >= LibCommon.Limits.MAX_IMAGE) {
                    LibUtils.ThemedMessageBox.Show(this, "Maximum of " + LibCommon.Limits.MAX_IMAGE + " Static Images has been riched!\nNo more instances can be created at this time", "Image Instance limit", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    DeselectAllButtonControls();
                    this.TheCanvasPanel.Cursor = Cursors.Default;
                    return;
                }
                LibCommon.Limits.CURRENT_IMAGE++;
                //now has true control of counts of instances. Decrement must be on Control destructor.

                ImageControl control = new ImageControl(this);
                TheCanvasPanel.Controls.Add(control);
                control.Zindex = 0;
                LocateInside(control, e.Location);
                ImageProps props = control.ControlProperties;

                //Enable Propery Panel for this control
                SetPropertiesObject(props);
            }
            //Next the MArquee.
            else if (controlMarquee.Checked) {
                if (LibCommon.Limits.CURRENT_MARQUEE >= LibCommon.Limits.MAX_MARQUEE) {
                    LibUtils.ThemedMessageBox.Show(this, "Maximum of " + LibCommon.Limits.MAX_MARQUEE + " Marquees has been riched!\nNo more instances can be created at this time", "Marquee Instance limit", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    DeselectAllButtonControls();
                    this.TheCanvasPanel.Cursor = Cursors.Default;
                    return;
                }
                LibCommon.Limits.CURRENT_MARQUEE++;
                //now has true control of counts of instances. Decrement must be on Control destructor.

                MarqueeControl control = new MarqueeControl(this);
                TheCanvasPanel.Controls.Add(control);
                control.Zindex = 0;
                LocateInside(control, e.Location);
                MarqueeProps props = control.ControlProperties;

                //Enable Propery Panel for this control
                SetPropertiesObject(props);

            }
            else if (controlRSSClient.Checked) {
                if (LibCommon.Limits.CURRENT_RSS >= LibCommon.Limits.MAX_RSS) {
                    LibUtils.ThemedMessageBox.Show(this, "Maximum of " + LibCommon.Limits.MAX_RSS + " RSS Clients has been riched!\nNo more instances can be created at this time", "Marquee Instance limit", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    DeselectAllButtonControls();
                    this.TheCanvasPanel.Cursor = Cursors.Default;
                    return;
                }
                LibCommon.Limits.CURRENT_RSS++;
                //now has true control of counts of instances. Decrement must be on Control destructor.

                RSSControl control = new RSSControl(this);
                TheCanvasPanel.Controls.Add(control);
                control.Zindex = 0;
                LocateInside(control, e.Location);
                RSSProps props = control.ControlProperties;

                //Enable Propery Panel for this control
                SetPropertiesObject(props);

            }
            //Next the SlideShow.
            else if (controlSlides.Checked) {
                if (LibCommon.Limits.CURRENT_SLIDE_SHOW >= LibCommon.Limits.MAX_SLIDE_SHOW) {
                    LibUtils.ThemedMessageBox.Show(this, "Maximum of " + LibCommon.Limits.MAX_SLIDE_SHOW + " Slide Shows has been riched!\nNo more instances can be created at this time", "Slide Show Instance limit", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    DeselectAllButtonControls();
                    this.TheCanvasPanel.Cursor = Cursors.Default;
                    return;
                }
                LibCommon.Limits.CURRENT_SLIDE_SHOW++;
                //now has true control of counts of instances. Decrement must be on Control destructor.

                SlideShowControl control = new SlideShowControl(this);
                TheCanvasPanel.Controls.Add(control);
                control.Zindex = 0;
                LocateInside(control, e.Location);
                SlideShowProps props = control.ControlProperties;

                //Enable Propery Panel for this control
                SetPropertiesObject(props);

            }
            //Now the LocalNetwork
            else if (controlLocalNetwork.Checked) {
                // The NetPlay button creates a NetworkPlayerControl counted against the
                // NETWORK_PLAYER pair.
                if (LibCommon.Limits.CURRENT_NETWORK_PLAYER >= LibCommon.Limits.MAX_NETWORK_PLAYER) {
                    LibUtils.ThemedMessageBox.Show(this, "Maximum of " + LibCommon.Limits.MAX_NETWORK_PLAYER + " Network Players has been riched!\nNo more instances can be created at this time", "Network Player Instance limit", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    DeselectAllButtonControls();
                    this.TheCanvasPanel.Cursor = Cursors.Default;
                    return;
                }
                LibCommon.Limits.CURRENT_NETWORK_PLAYER++;
                //now has true control of counts of instances. Decrement must be on Control destructor.

                NetworkPlayerControl control = new NetworkPlayerControl(this);
                TheCanvasPanel.Controls.Add(control);
                control.Zindex = 0;
                LocateInside(control, e.Location);
                NetworkPlayerProps props = control.ControlProperties;

                //Enable Propery Panel for this control
                SetPropertiesObject(props);

            }
            else if (controlText.Checked)
            {
                if (LibCommon.Limits.CURRENT_TEXT >= LibCommon.Limits.MAX_TEXT) {
                    LibUtils.ThemedMessageBox.Show(this, "Maximum of " + LibCommon.Limits.MAX_TEXT + " Static Texts has been riched!\nNo more instances can be created at this time", "Static Text Instance limit", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    DeselectAllButtonControls();
                    this.TheCanvasPanel.Cursor = Cursors.Default;
                    return;
                }
                LibCommon.Limits.CURRENT_TEXT++;
                //now has true control of counts of instances. Decrement must be on Control destructor.

                TextControl control = new TextControl(this);
                TheCanvasPanel.Controls.Add(control);
                control.Zindex = 0;
                LocateInside(control, e.Location);
                TextProps props = control.ControlProperties;

                //Enable Propery Panel for this control
                SetPropertiesObject(props);

            }
            //Now the Table Control
            else if (this.controlTable.Checked) {
                //Check for TAble Limit
                if (LibCommon.Limits.CURRENT_TABLE >= LibCommon.Limits.MAX_TABLE) {
                    LibUtils.ThemedMessageBox.Show(this, "Maximum of " + LibCommon.Limits.MAX_TABLE + " Tables has been riched!\nNo more instances can be created at this time", "Table Instance limit", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    DeselectAllButtonControls();
                    this.TheCanvasPanel.Cursor = Cursors.Default;
                    return;
                }
                LibCommon.Limits.CURRENT_TABLE++;
                //now has true control of counts of instances. Decrement must be on Control destructor.

                TableControl control = new TableControl(this);
                TheCanvasPanel.Controls.Add(control);
                control.Zindex = 0;
                LocateInside(control, e.Location);
                TableProps props = control.ControlProperties;

                //Enable Propery Panel for this control
                SetPropertiesObject(props);
            }
            //Now the Running Info
            else if (this.controlRunningInfo.Checked) {
                if (LibCommon.Limits.CURRENT_RUNNING_INFO >= LibCommon.Limits.MAX_RUNNING_INFO) {
                    LibUtils.ThemedMessageBox.Show(this, "Maximum of " + LibCommon.Limits.MAX_RUNNING_INFO + " Running Band maximim has been riched!\nNo more instances can be created at this time", "Running Band Instance limit", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    DeselectAllButtonControls();
                    this.TheCanvasPanel.Cursor = Cursors.Default;
                    return;
                }
                LibCommon.Limits.CURRENT_RUNNING_INFO++;
                //now has true control of counts of instances. Decrement must be on Control destructor.

                RunningInfoControl control = new RunningInfoControl(this);
                TheCanvasPanel.Controls.Add(control);
                control.Zindex = 0;
                LocateInside(control, e.Location);
                RunningInfoProps props = control.ControlProperties;

                //Enable Propery Panel for this control
                SetPropertiesObject(props);
            }
            else if (this.controlMediaClient.Checked) {
                // The MPlayer button creates a MediaPlayerControl counted against the MEDIA_PLAYER
                // pair.
                if (LibCommon.Limits.CURRENT_MEDIA_PLAYER >= LibCommon.Limits.MAX_MEDIA_PLAYER) {
                    LibUtils.ThemedMessageBox.Show(this, "Maximum of " + LibCommon.Limits.MAX_MEDIA_PLAYER + " Video Clients has been riched!\nNo more instances can be created at this time", "Video Client Instance limit", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    DeselectAllButtonControls();
                    this.TheCanvasPanel.Cursor = Cursors.Default;
                    return;
                }
                LibCommon.Limits.CURRENT_MEDIA_PLAYER++;
                //now has true control of counts of instances. Decrement must be on Control destructor.

                MediaPlayerControl control = new MediaPlayerControl(this);
                TheCanvasPanel.Controls.Add(control);
                control.Zindex = 0;
                LocateInside(control, e.Location);
                MediaPlayerProps props = control.ControlProperties;

                //Enable Propery Panel for this control
                SetPropertiesObject(props);
            }
            else if (this.controlVideoIPCamera.Checked) {
                if (LibCommon.Limits.CURRENT_VIDEOCAMERA >= LibCommon.Limits.MAX_VIDEOCAMERA) {
                    LibUtils.ThemedMessageBox.Show(this, "Maximum of " + LibCommon.Limits.MAX_VIDEOCAMERA + " Video IP Camera has been riched!\nNo more instances can be created at this time", "Video IP CameraInstance limit", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    DeselectAllButtonControls();
                    this.TheCanvasPanel.Cursor = Cursors.Default;
                    return;
                }
                LibCommon.Limits.CURRENT_VIDEOCAMERA++;
                //now has true control of counts of instances. Decrement must be on Control destructor.

                VideoIPCamControl control = new VideoIPCamControl(this);
                TheCanvasPanel.Controls.Add(control);
                control.Zindex = 0;
                LocateInside(control, e.Location);
                VideoIPCamProps props = control.ControlProperties;

                //Enable Propery Panel for this control
                SetPropertiesObject(props);
            }
            else if (this.controlVideoLocal.Checked) {
                if (LibCommon.Limits.CURRENT_VIDEO_LOCAL >= LibCommon.Limits.MAX_VIDEO_LOCAL) {
                    LibUtils.ThemedMessageBox.Show(this, "Maximum of " + LibCommon.Limits.MAX_VIDEO_LOCAL + " Video Locals has been riched!\nNo more instances can be created at this time", "Video Local Instance limit", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    DeselectAllButtonControls();
                    this.TheCanvasPanel.Cursor = Cursors.Default;
                    return;
                }
                LibCommon.Limits.CURRENT_VIDEO_LOCAL++;
                //now has true control of counts of instances. Decrement must be on Control destructor.

                VideoLocalControl control = new VideoLocalControl(this);
                TheCanvasPanel.Controls.Add(control);
                control.Zindex = 0;
                LocateInside(control, e.Location);
                VideoLocalProps props = control.ControlProperties;

                //Enable Propery Panel for this control
                SetPropertiesObject(props);
            }
            else if (this.controlVideoRelay.Checked) {
                // The VRelay button is counted against the VIDEO_SLICE pair.
                if (LibCommon.Limits.CURRENT_VIDEO_SLICE >= LibCommon.Limits.MAX_VIDEO_SLICE) {
                    LibUtils.ThemedMessageBox.Show(this, "Maximum of " + LibCommon.Limits.MAX_VIDEO_SLICE + " Video Slices has been riched!\nNo more instances can be created at this time", "Video Slice Instance limit", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    DeselectAllButtonControls();
                    this.TheCanvasPanel.Cursor = Cursors.Default;
                    return;
                }
                LibCommon.Limits.CURRENT_VIDEO_SLICE++;
                //now has true control of counts of instances. Decrement must be on Control destructor.

                VideoRelayControl control = new VideoRelayControl(this);
                TheCanvasPanel.Controls.Add(control);
                control.Zindex = 0;
                LocateInside(control, e.Location);
                VideoRelayProps props = control.ControlProperties;

                //Enable Propery Panel for this control
                SetPropertiesObject(props);
            }
            else if (this.controlVideoStream.Checked) {
                if (LibCommon.Limits.CURRENT_VIDEO_STREAM >= LibCommon.Limits.MAX_VIDEO_STREAM) {
                    LibUtils.ThemedMessageBox.Show(this, "Maximum of " + LibCommon.Limits.MAX_VIDEO_STREAM + " Video Streams has been riched!\nNo more instances can be created at this time", "Video Stream Instance limit", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    DeselectAllButtonControls();
                    this.TheCanvasPanel.Cursor = Cursors.Default;
                    return;
                }
                LibCommon.Limits.CURRENT_VIDEO_STREAM++;
                //now has true control of counts of instances. Decrement must be on Control destructor.

                VideoStreamControl control = new VideoStreamControl(this);
                TheCanvasPanel.Controls.Add(control);
                control.Zindex = 0;
                LocateInside(control, e.Location);
                VideoStreamProps props = control.ControlProperties;

                //Enable Propery Panel for this control
                SetPropertiesObject(props);
            }
            else if (this.controlEventText.Checked) {
                if (LibCommon.Limits.CURRENT_EVENT_TEXT >= LibCommon.Limits.MAX_EVENT_TEXT) {
                    LibUtils.ThemedMessageBox.Show(this, "Maximum of " + LibCommon.Limits.MAX_EVENT_TEXT + " Event text players has been riched!\nNo more instances can be created at this time", "Event Text Player Instance limit", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    DeselectAllButtonControls();
                    this.TheCanvasPanel.Cursor = Cursors.Default;
                    return;
                }
                LibCommon.Limits.CURRENT_EVENT_TEXT++;
                //now has true control of counts of instances. Decrement must be on Control destructor.

                EventTextControl control = new EventTextControl(this);
                TheCanvasPanel.Controls.Add(control);
                control.Zindex = 0;
                LocateInside(control, e.Location);
                EventTextProps props = control.ControlProperties;

                //Enable Propery Panel for this control
                SetPropertiesObject(props);
            }
            else if (this.controlEventImage.Checked) {
                if (LibCommon.Limits.CURRENT_EVENT_IMAGE >= LibCommon.Limits.MAX_EVENT_IMAGE) {
                    LibUtils.ThemedMessageBox.Show(this, "Maximum of " + LibCommon.Limits.MAX_EVENT_IMAGE + " Event image players has been riched!\nNo more instances can be created at this time", "Event Image Player Instance limit", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    DeselectAllButtonControls();
                    this.TheCanvasPanel.Cursor = Cursors.Default;
                    return;
                }
                LibCommon.Limits.CURRENT_EVENT_IMAGE++;
                //now has true control of counts of instances. Decrement must be on Control destructor.

                EventImageControl control = new EventImageControl(this);
                TheCanvasPanel.Controls.Add(control);
                control.Zindex = 0;
                LocateInside(control, e.Location);
                EventImageProps props = control.ControlProperties;

                //Enable Propery Panel for this control
                SetPropertiesObject(props);
            }
            else if (this.controlEventAudio.Checked) {
                if (LibCommon.Limits.CURRENT_EVENT_AUDIO >= LibCommon.Limits.MAX_EVENT_AUDIO) {
                    LibUtils.ThemedMessageBox.Show(this, "Maximum of " + LibCommon.Limits.MAX_EVENT_AUDIO + " Event audio players has been riched!\nNo more instances can be created at this time", "Event Audio Player Instance limit", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    DeselectAllButtonControls();
                    this.TheCanvasPanel.Cursor = Cursors.Default;
                    return;
                }
                LibCommon.Limits.CURRENT_EVENT_AUDIO++;
                //now has true control of counts of instances. Decrement must be on Control destructor.

                EventAudioControl control = new EventAudioControl(this);
                TheCanvasPanel.Controls.Add(control);
                control.Zindex = 0;
                LocateInside(control, e.Location);
                EventAudioProps props = control.ControlProperties;

                //Enable Propery Panel for this control
                SetPropertiesObject(props);
            }
            else if (this.controlEventVideo.Checked) {
                if (LibCommon.Limits.CURRENT_EVENT_VIDEO >= LibCommon.Limits.MAX_EVENT_VIDEO) {
                    LibUtils.ThemedMessageBox.Show(this, "Maximum of " + LibCommon.Limits.MAX_EVENT_VIDEO + " Event video players has been riched!\nNo more instances can be created at this time", "Event Video Player Instance limit", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    DeselectAllButtonControls();
                    this.TheCanvasPanel.Cursor = Cursors.Default;
                    return;
                }
                LibCommon.Limits.CURRENT_EVENT_VIDEO++;
                //now has true control of counts of instances. Decrement must be on Control destructor.

                EventVideoControl control = new EventVideoControl(this);
                TheCanvasPanel.Controls.Add(control);
                control.Zindex = 0;
                LocateInside(control, e.Location);
                EventVideoProps props = control.ControlProperties;

                //Enable Propery Panel for this control
                SetPropertiesObject(props);
            }
            else if (this.controlEventSlides.Checked) {
                if (LibCommon.Limits.CURRENT_EVENT_SLIDESHOW >= LibCommon.Limits.MAX_EVENT_SLIDESHOW) {
                    LibUtils.ThemedMessageBox.Show(this, "Maximum of " + LibCommon.Limits.MAX_EVENT_SLIDE_SHOW + " Event slideshow players has been riched!\nNo more instances can be created at this time", "Event SlideShow Player Instance limit", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    DeselectAllButtonControls();
                    this.TheCanvasPanel.Cursor = Cursors.Default;
                    return;
                }
                LibCommon.Limits.CURRENT_EVENT_SLIDESHOW++;
                //now has true control of counts of instances. Decrement must be on Control destructor.

                EventSlideShowControl control = new EventSlideShowControl(this);
                TheCanvasPanel.Controls.Add(control);
                control.Zindex = 0;
                LocateInside(control, e.Location);
                EventSlideShowProps props = control.ControlProperties;

                //Enable Propery Panel for this control
                SetPropertiesObject(props);
            }
            else if (this.controlWheatherTail.Checked) {
                // The weather tile button is the field controlWheatherTail; it creates a
                // WeatherTileControl.
                if (LibCommon.Limits.CURRENT_WEATHER_TILE >= LibCommon.Limits.MAX_WEATHER_TILE) {
                    LibUtils.ThemedMessageBox.Show(this, "Maximum of " + LibCommon.Limits.MAX_WEATHER_TILE + " Weather Tile components has been riched!\nNo more instances can be created at this time", "Weather Instance limit", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    DeselectAllButtonControls();
                    this.TheCanvasPanel.Cursor = Cursors.Default;
                    return;
                }
                LibCommon.Limits.CURRENT_WEATHER_TILE++;
                //now has true control of counts of instances. Decrement must be on Control destructor.

                WeatherTileControl control = new WeatherTileControl(this);
                TheCanvasPanel.Controls.Add(control);
                control.Zindex = 0;
                LocateInside(control, e.Location);
                WeatherTileProps props = control.ControlProperties;

                //Enable Propery Panel for this control
                SetPropertiesObject(props);
            }
            else if (this.controlWeatherBox.Checked) {
                if (LibCommon.Limits.CURRENT_WEATHER_BOX >= LibCommon.Limits.MAX_WEATHER_BOX) {
                    LibUtils.ThemedMessageBox.Show(this, "Maximum of " + LibCommon.Limits.MAX_WEATHER_BOX + " Weather Box components has been riched!\nNo more instances can be created at this time", "Weather Instance limit", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    DeselectAllButtonControls();
                    this.TheCanvasPanel.Cursor = Cursors.Default;
                    return;
                }
                LibCommon.Limits.CURRENT_WEATHER_BOX++;
                //now has true control of counts of instances. Decrement must be on Control destructor.

                WeatherBoxControl control = new WeatherBoxControl(this);
                TheCanvasPanel.Controls.Add(control);
                control.Zindex = 0;
                LocateInside(control, e.Location);
                WeatherBoxProps props = control.ControlProperties;

                //Enable Propery Panel for this control
                SetPropertiesObject(props);
            }
            else if (this.controlWeatherMsn.Checked) {
                if (LibCommon.Limits.CURRENT_WEATHER_MSN >= LibCommon.Limits.MAX_WEATHER_MSN) {
                    LibUtils.ThemedMessageBox.Show(this, "Maximum of " + LibCommon.Limits.MAX_WEATHER_MSN + " Weather MSN components has been riched!\nNo more instances can be created at this time", "Weather Instance limit", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    DeselectAllButtonControls();
                    this.TheCanvasPanel.Cursor = Cursors.Default;
                    return;
                }
                LibCommon.Limits.CURRENT_WEATHER_MSN++;
                //now has true control of counts of instances. Decrement must be on Control destructor.

                WeatherMsnControl control = new WeatherMsnControl(this);
                TheCanvasPanel.Controls.Add(control);
                control.Zindex = 0;
                LocateInside(control, e.Location);
                WeatherMsnProps props = control.ControlProperties;

                //Enable Propery Panel for this control
                SetPropertiesObject(props);
            }
            else if (this.controlWebView.Checked) {
                if (LibCommon.Limits.CURRENT_WEBVIEW >= LibCommon.Limits.MAX_WEBVIEW) {
                    LibUtils.ThemedMessageBox.Show(this, "Maximum of " + LibCommon.Limits.MAX_WEBVIEW + " WebView components has been riched!\nNo more instances can be created at this time", "WebView Instance limit", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    DeselectAllButtonControls();
                    this.TheCanvasPanel.Cursor = Cursors.Default;
                    return;
                }
                LibCommon.Limits.CURRENT_WEBVIEW++;
                //now has true control of counts of instances. Decrement must be on Control destructor.

                WebViewControl control = new WebViewControl(this);
                TheCanvasPanel.Controls.Add(control);
                control.Zindex = 0;
                LocateInside(control, e.Location);
                WebViewProps props = control.ControlProperties;

                //Enable Propery Panel for this control
                SetPropertiesObject(props);
            }
            else
                return;

            // Reached only after a component was placed. The canvas repaints, every toolbox button
            // is disarmed and the cursor returns to default, so each placement needs a fresh
            // toolbox click.
            TheCanvasPanel.Refresh();
            DeselectAllButtonControls();
            this.TheCanvasPanel.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Clamps the top-left point so the control's right and bottom edges stay within the
        /// canvas. For example, on a 610 x 630 canvas a 200 x 100 control clicked at 500, 600 gets
        /// X = 610 - 200 = 410 and Y = 630 - 100 = 530. A control wider than the canvas ends up
        /// with a negative X.
        /// </summary>
        private void LocateInside(System.Windows.Forms.Control theControl, System.Drawing.Point location) {
            if (location.X + theControl.Width > TheCanvasPanel.Width)
                location.X = TheCanvasPanel.Width - theControl.Width;

            if (location.Y + theControl.Height > TheCanvasPanel.Height)
                location.Y = TheCanvasPanel.Height - theControl.Height;

            theControl.Location = location;
        }
    }
}
