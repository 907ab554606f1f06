namespace Designer.UserControls {
    partial class ControlDesigner {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlDesigner));
            this.imageListControls = new System.Windows.Forms.ImageList(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.controlAnalogClock = new System.Windows.Forms.CheckBox();
            this.controlDigitalClock = new System.Windows.Forms.CheckBox();
            this.controlDate = new System.Windows.Forms.CheckBox();
            this.controlMarquee = new System.Windows.Forms.CheckBox();
            this.controlSlides = new System.Windows.Forms.CheckBox();
            this.controlEventAudio = new System.Windows.Forms.CheckBox();
            this.controlEventImage = new System.Windows.Forms.CheckBox();
            this.controlEventVideo = new System.Windows.Forms.CheckBox();
            this.controlEventText = new System.Windows.Forms.CheckBox();
            this.controlEventSlides = new System.Windows.Forms.CheckBox();
            this.controlLocalNetwork = new System.Windows.Forms.CheckBox();
            this.controlVideoRelay = new System.Windows.Forms.CheckBox();
            this.controlMediaClient = new System.Windows.Forms.CheckBox();
            this.controlVideoStream = new System.Windows.Forms.CheckBox();
            this.controlVideoLocal = new System.Windows.Forms.CheckBox();
            this.controlVideoIPCamera = new System.Windows.Forms.CheckBox();
            this.controlWheatherTail = new System.Windows.Forms.CheckBox();
            this.controlWeatherBox = new System.Windows.Forms.CheckBox();
            this.controlWeatherMsn = new System.Windows.Forms.CheckBox();
            this.checkBBoard = new System.Windows.Forms.CheckBox();
            this.panelInfo = new System.Windows.Forms.Panel();
            this.buttonExport = new System.Windows.Forms.Button();
            this.imageListSave = new System.Windows.Forms.ImageList(this.components);
            this.buttonPreview = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.buttonDesignsSaveAs = new System.Windows.Forms.Button();
            this.labelDesignInfo = new System.Windows.Forms.Label();
            this.buttonDesignsSave = new System.Windows.Forms.Button();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.dropPanelCommon = new ScrewTurn.DropDownPanel();
            this.controlRunningInfo = new System.Windows.Forms.CheckBox();
            this.controlTable = new System.Windows.Forms.CheckBox();
            this.controlImage = new System.Windows.Forms.CheckBox();
            this.controlText = new System.Windows.Forms.CheckBox();
            this.dropDownEvents = new ScrewTurn.DropDownPanel();
            this.dropDownMedia = new ScrewTurn.DropDownPanel();
            this.dropDownWeather = new ScrewTurn.DropDownPanel();
            this.dropDownViews = new ScrewTurn.DropDownPanel();
            this.controlWebView = new System.Windows.Forms.CheckBox();
            this.controlRSSClient = new System.Windows.Forms.CheckBox();
            this.ThePropertiesPanel = new System.Windows.Forms.Panel();
            this.PanelHolder = new System.Windows.Forms.Panel();
            this.TheCanvasPanel = new System.Windows.Forms.Panel();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.cloneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuExport = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuLocal = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuWeb = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuAWS = new System.Windows.Forms.ToolStripMenuItem();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.panelInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panelButtons.SuspendLayout();
            this.dropPanelCommon.SuspendLayout();
            this.dropDownEvents.SuspendLayout();
            this.dropDownMedia.SuspendLayout();
            this.dropDownWeather.SuspendLayout();
            this.dropDownViews.SuspendLayout();
            this.PanelHolder.SuspendLayout();
            this.contextMenu.SuspendLayout();
            this.contextMenuExport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // imageListControls
            // 
            this.imageListControls.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListControls.ImageStream")));
            this.imageListControls.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListControls.Images.SetKeyName(0, "20-Brush.png");
            this.imageListControls.Images.SetKeyName(1, "24-marquee.png");
            this.imageListControls.Images.SetKeyName(2, "24-SlideShow.png");
            this.imageListControls.Images.SetKeyName(3, "24-video.png");
            this.imageListControls.Images.SetKeyName(4, "240bars.png");
            this.imageListControls.Images.SetKeyName(5, "24-font.png");
            this.imageListControls.Images.SetKeyName(6, "24Analog.png");
            this.imageListControls.Images.SetKeyName(7, "digital.png");
            this.imageListControls.Images.SetKeyName(8, "24calendar.png");
            this.imageListControls.Images.SetKeyName(9, "24Clock.png");
            this.imageListControls.Images.SetKeyName(10, "16-date.png");
            this.imageListControls.Images.SetKeyName(11, "20image.png");
            this.imageListControls.Images.SetKeyName(12, "16-savesave.png");
            this.imageListControls.Images.SetKeyName(13, "20Cancel.png");
            this.imageListControls.Images.SetKeyName(14, "24-StreamIn.png");
            this.imageListControls.Images.SetKeyName(15, "24-VideoSlice.png");
            this.imageListControls.Images.SetKeyName(16, "24-VideoClient.png");
            this.imageListControls.Images.SetKeyName(17, "24-sunny.png");
            this.imageListControls.Images.SetKeyName(18, "24rain.png");
            this.imageListControls.Images.SetKeyName(19, "20List.png");
            this.imageListControls.Images.SetKeyName(20, "20-rss-logo.png");
            this.imageListControls.Images.SetKeyName(21, "24WebLink.png");
            this.imageListControls.Images.SetKeyName(22, "cam.png");
            this.imageListControls.Images.SetKeyName(23, "24-april.png");
            this.imageListControls.Images.SetKeyName(24, "24-http1.png");
            this.imageListControls.Images.SetKeyName(25, "24Netw.png");
            this.imageListControls.Images.SetKeyName(26, "24-SpeakerGrey.png");
            this.imageListControls.Images.SetKeyName(27, "24data-table.png");
            this.imageListControls.Images.SetKeyName(28, "wmsn.png");
            this.imageListControls.Images.SetKeyName(29, "24film-strip.png");
            // 
            // controlAnalogClock
            // 
            this.controlAnalogClock.Appearance = System.Windows.Forms.Appearance.Button;
            this.controlAnalogClock.AutoCheck = false;
            this.controlAnalogClock.AutoSize = true;
            this.controlAnalogClock.FlatAppearance.BorderSize = 0;
            this.controlAnalogClock.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.controlAnalogClock.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.controlAnalogClock.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.controlAnalogClock.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.controlAnalogClock.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.controlAnalogClock.ImageKey = "24Analog.png";
            this.controlAnalogClock.ImageList = this.imageListControls;
            this.controlAnalogClock.Location = new System.Drawing.Point(3, 23);
            this.controlAnalogClock.Name = "controlAnalogClock";
            this.controlAnalogClock.Size = new System.Drawing.Size(77, 23);
            this.controlAnalogClock.TabIndex = 130;
            this.controlAnalogClock.Tag = "Analog Clock.";
            this.controlAnalogClock.Text = " Clock";
            this.controlAnalogClock.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.controlAnalogClock.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.controlAnalogClock, "Analog Clock");
            this.controlAnalogClock.UseVisualStyleBackColor = true;
            this.controlAnalogClock.Click += new System.EventHandler(this.SelectAnyControl_Click);
            // 
            // controlDigitalClock
            // 
            this.controlDigitalClock.Appearance = System.Windows.Forms.Appearance.Button;
            this.controlDigitalClock.AutoCheck = false;
            this.controlDigitalClock.AutoSize = true;
            this.controlDigitalClock.FlatAppearance.BorderSize = 0;
            this.controlDigitalClock.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.controlDigitalClock.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.controlDigitalClock.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.controlDigitalClock.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.controlDigitalClock.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.controlDigitalClock.ImageKey = "digital.png";
            this.controlDigitalClock.ImageList = this.imageListControls;
            this.controlDigitalClock.Location = new System.Drawing.Point(3, 49);
            this.controlDigitalClock.Name = "controlDigitalClock";
            this.controlDigitalClock.Size = new System.Drawing.Size(77, 23);
            this.controlDigitalClock.TabIndex = 130;
            this.controlDigitalClock.Tag = "Digital Clock.";
            this.controlDigitalClock.Text = " Clock";
            this.controlDigitalClock.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.controlDigitalClock.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.controlDigitalClock, "Digital Clock");
            this.controlDigitalClock.UseVisualStyleBackColor = true;
            this.controlDigitalClock.Click += new System.EventHandler(this.SelectAnyControl_Click);
            // 
            // controlDate
            // 
            this.controlDate.Appearance = System.Windows.Forms.Appearance.Button;
            this.controlDate.AutoCheck = false;
            this.controlDate.AutoSize = true;
            this.controlDate.FlatAppearance.BorderSize = 0;
            this.controlDate.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.controlDate.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.controlDate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.controlDate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.controlDate.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.controlDate.ImageKey = "24calendar.png";
            this.controlDate.ImageList = this.imageListControls;
            this.controlDate.Location = new System.Drawing.Point(3, 75);
            this.controlDate.Name = "controlDate";
            this.controlDate.Size = new System.Drawing.Size(77, 23);
            this.controlDate.TabIndex = 130;
            this.controlDate.Text = " Date ";
            this.controlDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.controlDate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.controlDate, "Date");
            this.controlDate.UseVisualStyleBackColor = true;
            this.controlDate.Click += new System.EventHandler(this.SelectAnyControl_Click);
            // 
            // controlMarquee
            // 
            this.controlMarquee.Appearance = System.Windows.Forms.Appearance.Button;
            this.controlMarquee.AutoCheck = false;
            this.controlMarquee.AutoSize = true;
            this.controlMarquee.FlatAppearance.BorderSize = 0;
            this.controlMarquee.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.controlMarquee.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.controlMarquee.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.controlMarquee.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.controlMarquee.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.controlMarquee.ImageKey = "24-marquee.png";
            this.controlMarquee.ImageList = this.imageListControls;
            this.controlMarquee.Location = new System.Drawing.Point(3, 127);
            this.controlMarquee.Name = "controlMarquee";
            this.controlMarquee.Size = new System.Drawing.Size(89, 23);
            this.controlMarquee.TabIndex = 131;
            this.controlMarquee.Text = " Marquee";
            this.controlMarquee.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.controlMarquee.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.controlMarquee, "Scrolling Text");
            this.controlMarquee.UseVisualStyleBackColor = true;
            this.controlMarquee.Click += new System.EventHandler(this.SelectAnyControl_Click);
            // 
            // controlSlides
            // 
            this.controlSlides.Appearance = System.Windows.Forms.Appearance.Button;
            this.controlSlides.AutoCheck = false;
            this.controlSlides.AutoSize = true;
            this.controlSlides.FlatAppearance.BorderSize = 0;
            this.controlSlides.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.controlSlides.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.controlSlides.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.controlSlides.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.controlSlides.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.controlSlides.ImageKey = "24-SlideShow.png";
            this.controlSlides.ImageList = this.imageListControls;
            this.controlSlides.Location = new System.Drawing.Point(3, 153);
            this.controlSlides.Name = "controlSlides";
            this.controlSlides.Size = new System.Drawing.Size(83, 23);
            this.controlSlides.TabIndex = 132;
            this.controlSlides.Tag = "Slide Show.";
            this.controlSlides.Text = " Slides";
            this.controlSlides.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.controlSlides.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.controlSlides, "Slide Whow");
            this.controlSlides.UseVisualStyleBackColor = true;
            this.controlSlides.Click += new System.EventHandler(this.SelectAnyControl_Click);
            // 
            // controlEventAudio
            // 
            this.controlEventAudio.Appearance = System.Windows.Forms.Appearance.Button;
            this.controlEventAudio.AutoCheck = false;
            this.controlEventAudio.AutoSize = true;
            this.controlEventAudio.FlatAppearance.BorderSize = 0;
            this.controlEventAudio.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.controlEventAudio.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.controlEventAudio.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.controlEventAudio.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.controlEventAudio.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.controlEventAudio.ImageKey = "24-SpeakerGrey.png";
            this.controlEventAudio.ImageList = this.imageListControls;
            this.controlEventAudio.Location = new System.Drawing.Point(2, 91);
            this.controlEventAudio.Name = "controlEventAudio";
            this.controlEventAudio.Size = new System.Drawing.Size(77, 23);
            this.controlEventAudio.TabIndex = 148;
            this.controlEventAudio.Tag = "Audio";
            this.controlEventAudio.Text = " Audio";
            this.controlEventAudio.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.controlEventAudio.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.controlEventAudio, "Event driven Video Player");
            this.controlEventAudio.UseVisualStyleBackColor = true;
            this.controlEventAudio.Click += new System.EventHandler(this.SelectAnyControl_Click);
            // 
            // controlEventImage
            // 
            this.controlEventImage.Appearance = System.Windows.Forms.Appearance.Button;
            this.controlEventImage.AutoCheck = false;
            this.controlEventImage.AutoSize = true;
            this.controlEventImage.FlatAppearance.BorderSize = 0;
            this.controlEventImage.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.controlEventImage.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.controlEventImage.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.controlEventImage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.controlEventImage.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.controlEventImage.ImageKey = "20image.png";
            this.controlEventImage.ImageList = this.imageListControls;
            this.controlEventImage.Location = new System.Drawing.Point(2, 22);
            this.controlEventImage.Name = "controlEventImage";
            this.controlEventImage.Size = new System.Drawing.Size(77, 23);
            this.controlEventImage.TabIndex = 145;
            this.controlEventImage.Text = " Image";
            this.controlEventImage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.controlEventImage.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.controlEventImage, "Event driven Image Player");
            this.controlEventImage.UseVisualStyleBackColor = true;
            this.controlEventImage.Click += new System.EventHandler(this.SelectAnyControl_Click);
            // 
            // controlEventVideo
            // 
            this.controlEventVideo.Appearance = System.Windows.Forms.Appearance.Button;
            this.controlEventVideo.AutoCheck = false;
            this.controlEventVideo.AutoSize = true;
            this.controlEventVideo.FlatAppearance.BorderSize = 0;
            this.controlEventVideo.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.controlEventVideo.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.controlEventVideo.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.controlEventVideo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.controlEventVideo.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.controlEventVideo.ImageKey = "24-video.png";
            this.controlEventVideo.ImageList = this.imageListControls;
            this.controlEventVideo.Location = new System.Drawing.Point(2, 114);
            this.controlEventVideo.Name = "controlEventVideo";
            this.controlEventVideo.Size = new System.Drawing.Size(77, 23);
            this.controlEventVideo.TabIndex = 144;
            this.controlEventVideo.Tag = "Video Local.";
            this.controlEventVideo.Text = " Video";
            this.controlEventVideo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.controlEventVideo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.controlEventVideo, "Event driven Video Player");
            this.controlEventVideo.UseVisualStyleBackColor = true;
            this.controlEventVideo.Click += new System.EventHandler(this.SelectAnyControl_Click);
            // 
            // controlEventText
            // 
            this.controlEventText.Appearance = System.Windows.Forms.Appearance.Button;
            this.controlEventText.AutoCheck = false;
            this.controlEventText.AutoSize = true;
            this.controlEventText.FlatAppearance.BorderSize = 0;
            this.controlEventText.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.controlEventText.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.controlEventText.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.controlEventText.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.controlEventText.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.controlEventText.ImageKey = "24-font.png";
            this.controlEventText.ImageList = this.imageListControls;
            this.controlEventText.Location = new System.Drawing.Point(2, 45);
            this.controlEventText.Name = "controlEventText";
            this.controlEventText.Size = new System.Drawing.Size(83, 23);
            this.controlEventText.TabIndex = 141;
            this.controlEventText.Text = " Text  ";
            this.controlEventText.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.controlEventText.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.controlEventText, "Event driven  Text Player");
            this.controlEventText.UseVisualStyleBackColor = true;
            this.controlEventText.Click += new System.EventHandler(this.SelectAnyControl_Click);
            // 
            // controlEventSlides
            // 
            this.controlEventSlides.Appearance = System.Windows.Forms.Appearance.Button;
            this.controlEventSlides.AutoCheck = false;
            this.controlEventSlides.AutoSize = true;
            this.controlEventSlides.FlatAppearance.BorderSize = 0;
            this.controlEventSlides.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.controlEventSlides.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.controlEventSlides.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.controlEventSlides.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.controlEventSlides.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.controlEventSlides.ImageKey = "24-SlideShow.png";
            this.controlEventSlides.ImageList = this.imageListControls;
            this.controlEventSlides.Location = new System.Drawing.Point(2, 68);
            this.controlEventSlides.Name = "controlEventSlides";
            this.controlEventSlides.Size = new System.Drawing.Size(83, 23);
            this.controlEventSlides.TabIndex = 143;
            this.controlEventSlides.Tag = "Slide Show.";
            this.controlEventSlides.Text = " Slides";
            this.controlEventSlides.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.controlEventSlides.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.controlEventSlides, "Event driven Slide Show Player");
            this.controlEventSlides.UseVisualStyleBackColor = true;
            this.controlEventSlides.Click += new System.EventHandler(this.SelectAnyControl_Click);
            // 
            // controlLocalNetwork
            // 
            this.controlLocalNetwork.Appearance = System.Windows.Forms.Appearance.Button;
            this.controlLocalNetwork.AutoCheck = false;
            this.controlLocalNetwork.AutoSize = true;
            this.controlLocalNetwork.FlatAppearance.BorderSize = 0;
            this.controlLocalNetwork.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.controlLocalNetwork.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.controlLocalNetwork.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.controlLocalNetwork.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.controlLocalNetwork.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.controlLocalNetwork.ImageKey = "24Netw.png";
            this.controlLocalNetwork.ImageList = this.imageListControls;
            this.controlLocalNetwork.Location = new System.Drawing.Point(3, 22);
            this.controlLocalNetwork.Name = "controlLocalNetwork";
            this.controlLocalNetwork.Size = new System.Drawing.Size(89, 23);
            this.controlLocalNetwork.TabIndex = 147;
            this.controlLocalNetwork.Tag = "NetPlay";
            this.controlLocalNetwork.Text = " NetPlay";
            this.controlLocalNetwork.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.controlLocalNetwork.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.controlLocalNetwork, "MultiMedia Calendar Player (Needs Server)");
            this.controlLocalNetwork.UseVisualStyleBackColor = true;
            this.controlLocalNetwork.Click += new System.EventHandler(this.SelectAnyControl_Click);
            // 
            // controlVideoRelay
            // 
            this.controlVideoRelay.Appearance = System.Windows.Forms.Appearance.Button;
            this.controlVideoRelay.AutoCheck = false;
            this.controlVideoRelay.AutoSize = true;
            this.controlVideoRelay.FlatAppearance.BorderSize = 0;
            this.controlVideoRelay.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.controlVideoRelay.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.controlVideoRelay.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.controlVideoRelay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.controlVideoRelay.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.controlVideoRelay.ImageKey = "24-VideoSlice.png";
            this.controlVideoRelay.ImageList = this.imageListControls;
            this.controlVideoRelay.Location = new System.Drawing.Point(3, 118);
            this.controlVideoRelay.Name = "controlVideoRelay";
            this.controlVideoRelay.Size = new System.Drawing.Size(89, 23);
            this.controlVideoRelay.TabIndex = 130;
            this.controlVideoRelay.Tag = "Video Relay.";
            this.controlVideoRelay.Text = " VRelay ";
            this.controlVideoRelay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.controlVideoRelay.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.controlVideoRelay, "Video Relay (Needs Server)");
            this.controlVideoRelay.UseVisualStyleBackColor = true;
            this.controlVideoRelay.Click += new System.EventHandler(this.SelectAnyControl_Click);
            // 
            // controlMediaClient
            // 
            this.controlMediaClient.Appearance = System.Windows.Forms.Appearance.Button;
            this.controlMediaClient.AutoCheck = false;
            this.controlMediaClient.AutoSize = true;
            this.controlMediaClient.FlatAppearance.BorderSize = 0;
            this.controlMediaClient.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.controlMediaClient.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.controlMediaClient.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.controlMediaClient.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.controlMediaClient.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.controlMediaClient.ImageKey = "24-VideoClient.png";
            this.controlMediaClient.ImageList = this.imageListControls;
            this.controlMediaClient.Location = new System.Drawing.Point(3, 46);
            this.controlMediaClient.Name = "controlMediaClient";
            this.controlMediaClient.Size = new System.Drawing.Size(89, 23);
            this.controlMediaClient.TabIndex = 130;
            this.controlMediaClient.Tag = "Media Client";
            this.controlMediaClient.Text = " MPlayer";
            this.controlMediaClient.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.controlMediaClient.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.controlMediaClient, "Multi Media Player (Needs Media Server)");
            this.controlMediaClient.UseVisualStyleBackColor = true;
            this.controlMediaClient.Click += new System.EventHandler(this.SelectAnyControl_Click);
            // 
            // controlVideoStream
            // 
            this.controlVideoStream.Appearance = System.Windows.Forms.Appearance.Button;
            this.controlVideoStream.AutoCheck = false;
            this.controlVideoStream.AutoSize = true;
            this.controlVideoStream.FlatAppearance.BorderSize = 0;
            this.controlVideoStream.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.controlVideoStream.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.controlVideoStream.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.controlVideoStream.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.controlVideoStream.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.controlVideoStream.ImageKey = "24-StreamIn.png";
            this.controlVideoStream.ImageList = this.imageListControls;
            this.controlVideoStream.Location = new System.Drawing.Point(3, 142);
            this.controlVideoStream.Name = "controlVideoStream";
            this.controlVideoStream.Size = new System.Drawing.Size(89, 23);
            this.controlVideoStream.TabIndex = 135;
            this.controlVideoStream.Tag = "Video Stream (HTTP Adaptive).";
            this.controlVideoStream.Text = " VStream";
            this.controlVideoStream.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.controlVideoStream.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.controlVideoStream, "Video Stream");
            this.controlVideoStream.UseVisualStyleBackColor = true;
            this.controlVideoStream.Click += new System.EventHandler(this.SelectAnyControl_Click);
            // 
            // controlVideoLocal
            // 
            this.controlVideoLocal.Appearance = System.Windows.Forms.Appearance.Button;
            this.controlVideoLocal.AutoCheck = false;
            this.controlVideoLocal.AutoSize = true;
            this.controlVideoLocal.FlatAppearance.BorderSize = 0;
            this.controlVideoLocal.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.controlVideoLocal.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.controlVideoLocal.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.controlVideoLocal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.controlVideoLocal.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.controlVideoLocal.ImageKey = "24-video.png";
            this.controlVideoLocal.ImageList = this.imageListControls;
            this.controlVideoLocal.Location = new System.Drawing.Point(3, 94);
            this.controlVideoLocal.Name = "controlVideoLocal";
            this.controlVideoLocal.Size = new System.Drawing.Size(83, 23);
            this.controlVideoLocal.TabIndex = 136;
            this.controlVideoLocal.Tag = "Video Local.";
            this.controlVideoLocal.Text = " VLocal";
            this.controlVideoLocal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.controlVideoLocal.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.controlVideoLocal, "Video Local");
            this.controlVideoLocal.UseVisualStyleBackColor = true;
            this.controlVideoLocal.Click += new System.EventHandler(this.SelectAnyControl_Click);
            // 
            // controlVideoIPCamera
            // 
            this.controlVideoIPCamera.Appearance = System.Windows.Forms.Appearance.Button;
            this.controlVideoIPCamera.AutoCheck = false;
            this.controlVideoIPCamera.AutoSize = true;
            this.controlVideoIPCamera.FlatAppearance.BorderSize = 0;
            this.controlVideoIPCamera.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.controlVideoIPCamera.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.controlVideoIPCamera.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.controlVideoIPCamera.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.controlVideoIPCamera.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.controlVideoIPCamera.ImageKey = "cam.png";
            this.controlVideoIPCamera.ImageList = this.imageListControls;
            this.controlVideoIPCamera.Location = new System.Drawing.Point(3, 70);
            this.controlVideoIPCamera.Name = "controlVideoIPCamera";
            this.controlVideoIPCamera.Size = new System.Drawing.Size(83, 23);
            this.controlVideoIPCamera.TabIndex = 138;
            this.controlVideoIPCamera.Tag = "Video Stream (progressive).";
            this.controlVideoIPCamera.Text = " VIPCam";
            this.controlVideoIPCamera.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.controlVideoIPCamera.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.controlVideoIPCamera, "Video IP Camera");
            this.controlVideoIPCamera.UseVisualStyleBackColor = true;
            this.controlVideoIPCamera.Click += new System.EventHandler(this.SelectAnyControl_Click);
            // 
            // controlWheatherTail
            // 
            this.controlWheatherTail.Appearance = System.Windows.Forms.Appearance.Button;
            this.controlWheatherTail.AutoCheck = false;
            this.controlWheatherTail.AutoSize = true;
            this.controlWheatherTail.FlatAppearance.BorderSize = 0;
            this.controlWheatherTail.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.controlWheatherTail.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.controlWheatherTail.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.controlWheatherTail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.controlWheatherTail.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.controlWheatherTail.ImageKey = "24rain.png";
            this.controlWheatherTail.ImageList = this.imageListControls;
            this.controlWheatherTail.Location = new System.Drawing.Point(3, 22);
            this.controlWheatherTail.Name = "controlWheatherTail";
            this.controlWheatherTail.Size = new System.Drawing.Size(89, 23);
            this.controlWheatherTail.TabIndex = 135;
            this.controlWheatherTail.Tag = "Wheatner Tiles.";
            this.controlWheatherTail.Text = " WthTile";
            this.controlWheatherTail.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.controlWheatherTail.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.controlWheatherTail, "Weather Tile");
            this.controlWheatherTail.UseVisualStyleBackColor = true;
            this.controlWheatherTail.Click += new System.EventHandler(this.SelectAnyControl_Click);
            // 
            // controlWeatherBox
            // 
            this.controlWeatherBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.controlWeatherBox.AutoCheck = false;
            this.controlWeatherBox.AutoSize = true;
            this.controlWeatherBox.FlatAppearance.BorderSize = 0;
            this.controlWeatherBox.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.controlWeatherBox.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.controlWeatherBox.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.controlWeatherBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.controlWeatherBox.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.controlWeatherBox.ImageKey = "24-sunny.png";
            this.controlWeatherBox.ImageList = this.imageListControls;
            this.controlWeatherBox.Location = new System.Drawing.Point(3, 48);
            this.controlWeatherBox.Name = "controlWeatherBox";
            this.controlWeatherBox.Size = new System.Drawing.Size(83, 23);
            this.controlWeatherBox.TabIndex = 135;
            this.controlWeatherBox.Tag = "Wheather Box.";
            this.controlWeatherBox.Text = " WthBox";
            this.controlWeatherBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.controlWeatherBox.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.controlWeatherBox, "Weather Box");
            this.controlWeatherBox.UseVisualStyleBackColor = true;
            this.controlWeatherBox.Click += new System.EventHandler(this.SelectAnyControl_Click);
            // 
            // controlWeatherMsn
            // 
            this.controlWeatherMsn.Appearance = System.Windows.Forms.Appearance.Button;
            this.controlWeatherMsn.AutoCheck = false;
            this.controlWeatherMsn.AutoSize = true;
            this.controlWeatherMsn.FlatAppearance.BorderSize = 0;
            this.controlWeatherMsn.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.controlWeatherMsn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.controlWeatherMsn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.controlWeatherMsn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.controlWeatherMsn.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.controlWeatherMsn.ImageKey = "wmsn.png";
            this.controlWeatherMsn.ImageList = this.imageListControls;
            this.controlWeatherMsn.Location = new System.Drawing.Point(3, 74);
            this.controlWeatherMsn.Name = "controlWeatherMsn";
            this.controlWeatherMsn.Size = new System.Drawing.Size(83, 23);
            this.controlWeatherMsn.TabIndex = 135;
            this.controlWeatherMsn.Tag = "Wheather Msn";
            this.controlWeatherMsn.Text = " WthMsn";
            this.controlWeatherMsn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.controlWeatherMsn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.controlWeatherMsn, "Weather Provided by MSN");
            this.controlWeatherMsn.UseVisualStyleBackColor = true;
            this.controlWeatherMsn.Click += new System.EventHandler(this.SelectAnyControl_Click);
            // 
            // checkBBoard
            // 
            this.checkBBoard.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBBoard.AutoCheck = false;
            this.checkBBoard.AutoSize = true;
            this.checkBBoard.FlatAppearance.BorderSize = 0;
            this.checkBBoard.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.checkBBoard.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.checkBBoard.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.checkBBoard.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBBoard.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBBoard.ImageKey = "20List.png";
            this.checkBBoard.ImageList = this.imageListControls;
            this.checkBBoard.Location = new System.Drawing.Point(3, 23);
            this.checkBBoard.Name = "checkBBoard";
            this.checkBBoard.Size = new System.Drawing.Size(83, 23);
            this.checkBBoard.TabIndex = 130;
            this.checkBBoard.Tag = " BBoard.";
            this.checkBBoard.Text = " BBoard";
            this.checkBBoard.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBBoard.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.checkBBoard, "Buletin Board (Needs Server)");
            this.checkBBoard.UseVisualStyleBackColor = true;
            this.checkBBoard.Click += new System.EventHandler(this.SelectAnyControl_Click);
            // 
            // panelInfo
            // 
            this.panelInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelInfo.Controls.Add(this.buttonExport);
            this.panelInfo.Controls.Add(this.buttonPreview);
            this.panelInfo.Controls.Add(this.pictureBox1);
            this.panelInfo.Controls.Add(this.buttonDesignsSaveAs);
            this.panelInfo.Controls.Add(this.labelDesignInfo);
            this.panelInfo.Controls.Add(this.buttonDesignsSave);
            this.panelInfo.Location = new System.Drawing.Point(0, 0);
            this.panelInfo.Name = "panelInfo";
            this.panelInfo.Size = new System.Drawing.Size(746, 28);
            this.panelInfo.TabIndex = 138;
            // 
            // buttonExport
            // 
            this.buttonExport.BackColor = System.Drawing.Color.Azure;
            this.buttonExport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonExport.FlatAppearance.BorderColor = System.Drawing.SystemColors.GrayText;
            this.buttonExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonExport.ForeColor = System.Drawing.Color.Black;
            this.buttonExport.ImageKey = "16-export-icon.png";
            this.buttonExport.ImageList = this.imageListSave;
            this.buttonExport.Location = new System.Drawing.Point(221, 1);
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.Size = new System.Drawing.Size(104, 26);
            this.buttonExport.TabIndex = 5;
            this.buttonExport.Text = "  Export";
            this.buttonExport.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonExport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonExport.UseVisualStyleBackColor = false;
            this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
            // 
            // imageListSave
            // 
            this.imageListSave.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListSave.ImageStream")));
            this.imageListSave.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListSave.Images.SetKeyName(0, "16-Brush.png");
            this.imageListSave.Images.SetKeyName(1, "15-Search.png");
            this.imageListSave.Images.SetKeyName(2, "18-Save2.png");
            this.imageListSave.Images.SetKeyName(3, "16-export-icon.png");
            this.imageListSave.Images.SetKeyName(4, "20save.png");
            this.imageListSave.Images.SetKeyName(5, "20-Uninstallj.png");
            // 
            // buttonPreview
            // 
            this.buttonPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonPreview.BackColor = System.Drawing.Color.Azure;
            this.buttonPreview.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonPreview.FlatAppearance.BorderColor = System.Drawing.SystemColors.GrayText;
            this.buttonPreview.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPreview.ImageKey = "15-Search.png";
            this.buttonPreview.ImageList = this.imageListSave;
            this.buttonPreview.Location = new System.Drawing.Point(598, 0);
            this.buttonPreview.Name = "buttonPreview";
            this.buttonPreview.Size = new System.Drawing.Size(132, 26);
            this.buttonPreview.TabIndex = 4;
            this.buttonPreview.Text = "  Switch to Preview";
            this.buttonPreview.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonPreview.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonPreview.UseVisualStyleBackColor = false;
            this.buttonPreview.Click += new System.EventHandler(this.buttonPreview_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::Designer.Properties.Resources._20_Brush;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Location = new System.Drawing.Point(343, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(20, 20);
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // buttonDesignsSaveAs
            // 
            this.buttonDesignsSaveAs.BackColor = System.Drawing.Color.Azure;
            this.buttonDesignsSaveAs.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonDesignsSaveAs.FlatAppearance.BorderColor = System.Drawing.SystemColors.GrayText;
            this.buttonDesignsSaveAs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDesignsSaveAs.ForeColor = System.Drawing.Color.Black;
            this.buttonDesignsSaveAs.ImageKey = "18-Save2.png";
            this.buttonDesignsSaveAs.ImageList = this.imageListSave;
            this.buttonDesignsSaveAs.Location = new System.Drawing.Point(111, 0);
            this.buttonDesignsSaveAs.Name = "buttonDesignsSaveAs";
            this.buttonDesignsSaveAs.Size = new System.Drawing.Size(104, 26);
            this.buttonDesignsSaveAs.TabIndex = 2;
            this.buttonDesignsSaveAs.Text = "  Save As";
            this.buttonDesignsSaveAs.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonDesignsSaveAs.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonDesignsSaveAs.UseVisualStyleBackColor = false;
            this.buttonDesignsSaveAs.Click += new System.EventHandler(this.buttonSaveAs_Click);
            // 
            // labelDesignInfo
            // 
            this.labelDesignInfo.AutoSize = true;
            this.labelDesignInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.labelDesignInfo.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.labelDesignInfo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDesignInfo.ImageKey = "(none)";
            this.labelDesignInfo.ImageList = this.imageListSave;
            this.labelDesignInfo.Location = new System.Drawing.Point(370, 5);
            this.labelDesignInfo.Name = "labelDesignInfo";
            this.labelDesignInfo.Size = new System.Drawing.Size(46, 17);
            this.labelDesignInfo.TabIndex = 1;
            this.labelDesignInfo.Text = "label1";
            // 
            // buttonDesignsSave
            // 
            this.buttonDesignsSave.BackColor = System.Drawing.Color.Azure;
            this.buttonDesignsSave.FlatAppearance.BorderColor = System.Drawing.SystemColors.GrayText;
            this.buttonDesignsSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDesignsSave.ForeColor = System.Drawing.Color.Black;
            this.buttonDesignsSave.ImageKey = "20save.png";
            this.buttonDesignsSave.ImageList = this.imageListSave;
            this.buttonDesignsSave.Location = new System.Drawing.Point(0, 0);
            this.buttonDesignsSave.Name = "buttonDesignsSave";
            this.buttonDesignsSave.Size = new System.Drawing.Size(105, 26);
            this.buttonDesignsSave.TabIndex = 0;
            this.buttonDesignsSave.Text = "  Save";
            this.buttonDesignsSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonDesignsSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonDesignsSave.UseVisualStyleBackColor = false;
            this.buttonDesignsSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // panelButtons
            // 
            this.panelButtons.AutoScroll = true;
            this.panelButtons.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.panelButtons.Controls.Add(this.dropPanelCommon);
            this.panelButtons.Controls.Add(this.dropDownEvents);
            this.panelButtons.Controls.Add(this.dropDownMedia);
            this.panelButtons.Controls.Add(this.dropDownWeather);
            this.panelButtons.Controls.Add(this.dropDownViews);
            this.panelButtons.Location = new System.Drawing.Point(0, 29);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(114, 704);
            this.panelButtons.TabIndex = 141;
            // 
            // dropPanelCommon
            // 
            this.dropPanelCommon.AutoCollapseDelay = -1;
            this.dropPanelCommon.Controls.Add(this.controlRunningInfo);
            this.dropPanelCommon.Controls.Add(this.controlTable);
            this.dropPanelCommon.Controls.Add(this.controlAnalogClock);
            this.dropPanelCommon.Controls.Add(this.controlDigitalClock);
            this.dropPanelCommon.Controls.Add(this.controlDate);
            this.dropPanelCommon.Controls.Add(this.controlImage);
            this.dropPanelCommon.Controls.Add(this.controlMarquee);
            this.dropPanelCommon.Controls.Add(this.controlSlides);
            this.dropPanelCommon.Controls.Add(this.controlText);
            this.dropPanelCommon.EnableHeaderMenu = true;
            this.dropPanelCommon.ExpandAnimationSpeed = ScrewTurn.AnimationSpeed.Medium;
            this.dropPanelCommon.Expanded = true;
            this.dropPanelCommon.ForeColor = System.Drawing.Color.Navy;
            this.dropPanelCommon.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.dropPanelCommon.HeaderHeight = 20;
            this.dropPanelCommon.HeaderIconNormal = null;
            this.dropPanelCommon.HeaderIconOver = null;
            this.dropPanelCommon.HeaderText = "  COMMON";
            this.dropPanelCommon.HomeLocation = new System.Drawing.Point(3, 5);
            this.dropPanelCommon.HotTrackStyle = ScrewTurn.HotTrackStyle.None;
            this.dropPanelCommon.Location = new System.Drawing.Point(3, 5);
            this.dropPanelCommon.ManageControls = true;
            this.dropPanelCommon.Moveable = false;
            this.dropPanelCommon.Name = "dropPanelCommon";
            this.dropPanelCommon.RoundedCorners = true;
            this.dropPanelCommon.Size = new System.Drawing.Size(94, 262);
            this.dropPanelCommon.TabIndex = 150;
            // 
            // controlRunningInfo
            // 
            this.controlRunningInfo.Appearance = System.Windows.Forms.Appearance.Button;
            this.controlRunningInfo.AutoCheck = false;
            this.controlRunningInfo.AutoSize = true;
            this.controlRunningInfo.FlatAppearance.BorderSize = 0;
            this.controlRunningInfo.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.controlRunningInfo.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.controlRunningInfo.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.controlRunningInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.controlRunningInfo.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.controlRunningInfo.ImageKey = "24film-strip.png";
            this.controlRunningInfo.ImageList = this.imageListControls;
            this.controlRunningInfo.Location = new System.Drawing.Point(2, 231);
            this.controlRunningInfo.Name = "controlRunningInfo";
            this.controlRunningInfo.Size = new System.Drawing.Size(89, 23);
            this.controlRunningInfo.TabIndex = 150;
            this.controlRunningInfo.Text = " RunInfo";
            this.controlRunningInfo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.controlRunningInfo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.controlRunningInfo.UseVisualStyleBackColor = true;
            this.controlRunningInfo.Click += new System.EventHandler(this.SelectAnyControl_Click);
            // 
            // controlTable
            // 
            this.controlTable.Appearance = System.Windows.Forms.Appearance.Button;
            this.controlTable.AutoCheck = false;
            this.controlTable.AutoSize = true;
            this.controlTable.FlatAppearance.BorderSize = 0;
            this.controlTable.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.controlTable.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.controlTable.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.controlTable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.controlTable.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.controlTable.ImageKey = "24data-table.png";
            this.controlTable.ImageList = this.imageListControls;
            this.controlTable.Location = new System.Drawing.Point(3, 205);
            this.controlTable.Name = "controlTable";
            this.controlTable.Size = new System.Drawing.Size(77, 23);
            this.controlTable.TabIndex = 149;
            this.controlTable.Text = " Table";
            this.controlTable.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.controlTable.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.controlTable.UseVisualStyleBackColor = true;
            this.controlTable.Click += new System.EventHandler(this.SelectAnyControl_Click);
            // 
            // controlImage
            // 
            this.controlImage.Appearance = System.Windows.Forms.Appearance.Button;
            this.controlImage.AutoCheck = false;
            this.controlImage.AutoSize = true;
            this.controlImage.FlatAppearance.BorderSize = 0;
            this.controlImage.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.controlImage.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.controlImage.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.controlImage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.controlImage.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.controlImage.ImageKey = "20image.png";
            this.controlImage.ImageList = this.imageListControls;
            this.controlImage.Location = new System.Drawing.Point(3, 101);
            this.controlImage.Name = "controlImage";
            this.controlImage.Size = new System.Drawing.Size(77, 23);
            this.controlImage.TabIndex = 133;
            this.controlImage.Text = " Image";
            this.controlImage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.controlImage.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.controlImage.UseVisualStyleBackColor = true;
            this.controlImage.Click += new System.EventHandler(this.SelectAnyControl_Click);
            // 
            // controlText
            // 
            this.controlText.Appearance = System.Windows.Forms.Appearance.Button;
            this.controlText.AutoCheck = false;
            this.controlText.AutoSize = true;
            this.controlText.FlatAppearance.BorderSize = 0;
            this.controlText.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.controlText.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.controlText.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.controlText.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.controlText.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.controlText.ImageKey = "24-font.png";
            this.controlText.ImageList = this.imageListControls;
            this.controlText.Location = new System.Drawing.Point(3, 179);
            this.controlText.Name = "controlText";
            this.controlText.Size = new System.Drawing.Size(83, 23);
            this.controlText.TabIndex = 129;
            this.controlText.Text = " Text  ";
            this.controlText.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.controlText.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.controlText.UseVisualStyleBackColor = true;
            this.controlText.Click += new System.EventHandler(this.SelectAnyControl_Click);
            // 
            // dropDownEvents
            // 
            this.dropDownEvents.AutoCollapseDelay = -1;
            this.dropDownEvents.Controls.Add(this.controlEventAudio);
            this.dropDownEvents.Controls.Add(this.controlEventImage);
            this.dropDownEvents.Controls.Add(this.controlEventVideo);
            this.dropDownEvents.Controls.Add(this.controlEventText);
            this.dropDownEvents.Controls.Add(this.controlEventSlides);
            this.dropDownEvents.EnableHeaderMenu = false;
            this.dropDownEvents.ExpandAnimationSpeed = ScrewTurn.AnimationSpeed.Medium;
            this.dropDownEvents.Expanded = true;
            this.dropDownEvents.ForeColor = System.Drawing.Color.Navy;
            this.dropDownEvents.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dropDownEvents.HeaderHeight = 20;
            this.dropDownEvents.HeaderIconNormal = null;
            this.dropDownEvents.HeaderIconOver = null;
            this.dropDownEvents.HeaderText = "   EVENTS";
            this.dropDownEvents.HomeLocation = new System.Drawing.Point(3, 654);
            this.dropDownEvents.HotTrackStyle = ScrewTurn.HotTrackStyle.None;
            this.dropDownEvents.Location = new System.Drawing.Point(3, 654);
            this.dropDownEvents.ManageControls = true;
            this.dropDownEvents.Moveable = false;
            this.dropDownEvents.Name = "dropDownEvents";
            this.dropDownEvents.RoundedCorners = true;
            this.dropDownEvents.Size = new System.Drawing.Size(94, 143);
            this.dropDownEvents.TabIndex = 154;
            // 
            // dropDownMedia
            // 
            this.dropDownMedia.AutoCollapseDelay = -1;
            this.dropDownMedia.Controls.Add(this.controlLocalNetwork);
            this.dropDownMedia.Controls.Add(this.controlVideoRelay);
            this.dropDownMedia.Controls.Add(this.controlMediaClient);
            this.dropDownMedia.Controls.Add(this.controlVideoStream);
            this.dropDownMedia.Controls.Add(this.controlVideoLocal);
            this.dropDownMedia.Controls.Add(this.controlVideoIPCamera);
            this.dropDownMedia.EnableHeaderMenu = true;
            this.dropDownMedia.ExpandAnimationSpeed = ScrewTurn.AnimationSpeed.Medium;
            this.dropDownMedia.Expanded = true;
            this.dropDownMedia.ForeColor = System.Drawing.Color.Navy;
            this.dropDownMedia.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.dropDownMedia.HeaderHeight = 20;
            this.dropDownMedia.HeaderIconNormal = null;
            this.dropDownMedia.HeaderIconOver = null;
            this.dropDownMedia.HeaderText = "     MEDIA";
            this.dropDownMedia.HomeLocation = new System.Drawing.Point(3, 376);
            this.dropDownMedia.HotTrackStyle = ScrewTurn.HotTrackStyle.None;
            this.dropDownMedia.Location = new System.Drawing.Point(3, 376);
            this.dropDownMedia.ManageControls = true;
            this.dropDownMedia.Moveable = false;
            this.dropDownMedia.Name = "dropDownMedia";
            this.dropDownMedia.RoundedCorners = true;
            this.dropDownMedia.Size = new System.Drawing.Size(94, 168);
            this.dropDownMedia.TabIndex = 153;
            // 
            // dropDownWeather
            // 
            this.dropDownWeather.AutoCollapseDelay = -1;
            this.dropDownWeather.Controls.Add(this.controlWheatherTail);
            this.dropDownWeather.Controls.Add(this.controlWeatherBox);
            this.dropDownWeather.Controls.Add(this.controlWeatherMsn);
            this.dropDownWeather.EnableHeaderMenu = true;
            this.dropDownWeather.ExpandAnimationSpeed = ScrewTurn.AnimationSpeed.Medium;
            this.dropDownWeather.Expanded = true;
            this.dropDownWeather.ForeColor = System.Drawing.Color.Navy;
            this.dropDownWeather.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.dropDownWeather.HeaderHeight = 20;
            this.dropDownWeather.HeaderIconNormal = null;
            this.dropDownWeather.HeaderIconOver = null;
            this.dropDownWeather.HeaderText = " WEATHER";
            this.dropDownWeather.HomeLocation = new System.Drawing.Point(3, 549);
            this.dropDownWeather.HotTrackStyle = ScrewTurn.HotTrackStyle.None;
            this.dropDownWeather.Location = new System.Drawing.Point(3, 549);
            this.dropDownWeather.ManageControls = true;
            this.dropDownWeather.Moveable = false;
            this.dropDownWeather.Name = "dropDownWeather";
            this.dropDownWeather.RoundedCorners = true;
            this.dropDownWeather.Size = new System.Drawing.Size(94, 102);
            this.dropDownWeather.TabIndex = 151;
            // 
            // dropDownViews
            // 
            this.dropDownViews.AutoCollapseDelay = -1;
            this.dropDownViews.Controls.Add(this.checkBBoard);
            this.dropDownViews.Controls.Add(this.controlWebView);
            this.dropDownViews.Controls.Add(this.controlRSSClient);
            this.dropDownViews.EnableHeaderMenu = true;
            this.dropDownViews.ExpandAnimationSpeed = ScrewTurn.AnimationSpeed.Medium;
            this.dropDownViews.Expanded = true;
            this.dropDownViews.ForeColor = System.Drawing.Color.Navy;
            this.dropDownViews.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dropDownViews.HeaderHeight = 20;
            this.dropDownViews.HeaderIconNormal = null;
            this.dropDownViews.HeaderIconOver = null;
            this.dropDownViews.HeaderText = "    VIEWS";
            this.dropDownViews.HomeLocation = new System.Drawing.Point(3, 271);
            this.dropDownViews.HotTrackStyle = ScrewTurn.HotTrackStyle.None;
            this.dropDownViews.Location = new System.Drawing.Point(3, 271);
            this.dropDownViews.ManageControls = true;
            this.dropDownViews.Moveable = false;
            this.dropDownViews.Name = "dropDownViews";
            this.dropDownViews.RoundedCorners = true;
            this.dropDownViews.Size = new System.Drawing.Size(94, 101);
            this.dropDownViews.TabIndex = 152;
            // 
            // controlWebView
            // 
            this.controlWebView.Appearance = System.Windows.Forms.Appearance.Button;
            this.controlWebView.AutoCheck = false;
            this.controlWebView.AutoSize = true;
            this.controlWebView.FlatAppearance.BorderSize = 0;
            this.controlWebView.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.controlWebView.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.controlWebView.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.controlWebView.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.controlWebView.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.controlWebView.ImageKey = "24WebLink.png";
            this.controlWebView.ImageList = this.imageListControls;
            this.controlWebView.Location = new System.Drawing.Point(3, 73);
            this.controlWebView.Name = "controlWebView";
            this.controlWebView.Size = new System.Drawing.Size(89, 23);
            this.controlWebView.TabIndex = 135;
            this.controlWebView.Tag = "WebView.";
            this.controlWebView.Text = " WebView";
            this.controlWebView.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.controlWebView.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.controlWebView.UseVisualStyleBackColor = true;
            this.controlWebView.Click += new System.EventHandler(this.SelectAnyControl_Click);
            // 
            // controlRSSClient
            // 
            this.controlRSSClient.Appearance = System.Windows.Forms.Appearance.Button;
            this.controlRSSClient.AutoCheck = false;
            this.controlRSSClient.AutoSize = true;
            this.controlRSSClient.FlatAppearance.BorderSize = 0;
            this.controlRSSClient.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.controlRSSClient.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.controlRSSClient.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.controlRSSClient.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.controlRSSClient.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.controlRSSClient.ImageKey = "20-rss-logo.png";
            this.controlRSSClient.ImageList = this.imageListControls;
            this.controlRSSClient.Location = new System.Drawing.Point(3, 48);
            this.controlRSSClient.Name = "controlRSSClient";
            this.controlRSSClient.Size = new System.Drawing.Size(71, 23);
            this.controlRSSClient.TabIndex = 137;
            this.controlRSSClient.Tag = "Analog Clock.";
            this.controlRSSClient.Text = " RSS ";
            this.controlRSSClient.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.controlRSSClient.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.controlRSSClient.UseVisualStyleBackColor = true;
            this.controlRSSClient.Click += new System.EventHandler(this.SelectAnyControl_Click);
            // 
            // ThePropertiesPanel
            // 
            this.ThePropertiesPanel.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ThePropertiesPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ThePropertiesPanel.Location = new System.Drawing.Point(746, 0);
            this.ThePropertiesPanel.Name = "ThePropertiesPanel";
            this.ThePropertiesPanel.Size = new System.Drawing.Size(284, 690);
            this.ThePropertiesPanel.TabIndex = 142;
            // 
            // PanelHolder
            // 
            this.PanelHolder.BackColor = System.Drawing.SystemColors.GrayText;
            this.PanelHolder.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PanelHolder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanelHolder.CausesValidation = false;
            this.PanelHolder.Controls.Add(this.TheCanvasPanel);
            this.PanelHolder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PanelHolder.Location = new System.Drawing.Point(104, 28);
            this.PanelHolder.Name = "PanelHolder";
            this.PanelHolder.Size = new System.Drawing.Size(640, 662);
            this.PanelHolder.TabIndex = 140;
            // 
            // TheCanvasPanel
            // 
            this.TheCanvasPanel.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.TheCanvasPanel.Location = new System.Drawing.Point(15, 15);
            this.TheCanvasPanel.Name = "TheCanvasPanel";
            this.TheCanvasPanel.Size = new System.Drawing.Size(610, 630);
            this.TheCanvasPanel.TabIndex = 0;
            this.TheCanvasPanel.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.TheCanvasPanel_ControlAdded);
            this.TheCanvasPanel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TheCanvasPanel_MouseClick);
            this.TheCanvasPanel.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.TheCanvasPanel_MouseDoubleClick);
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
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
            // 
            // cloneToolStripMenuItem
            // 
            this.cloneToolStripMenuItem.Image = global::Designer.Properties.Resources.clone24;
            this.cloneToolStripMenuItem.Name = "cloneToolStripMenuItem";
            this.cloneToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.cloneToolStripMenuItem.Text = "Clone";
            // 
            // contextMenuExport
            // 
            this.contextMenuExport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuLocal,
            this.toolStripMenuWeb,
            this.toolStripMenuAWS});
            this.contextMenuExport.Name = "contextMenu";
            this.contextMenuExport.Size = new System.Drawing.Size(114, 70);
            // 
            // toolStripMenuLocal
            // 
            this.toolStripMenuLocal.Image = global::Designer.Properties.Resources.hard_drive;
            this.toolStripMenuLocal.Name = "toolStripMenuLocal";
            this.toolStripMenuLocal.Size = new System.Drawing.Size(113, 22);
            this.toolStripMenuLocal.Text = "Local";
            this.toolStripMenuLocal.Click += new System.EventHandler(this.toolStripMenuLocal_Click);
            // 
            // toolStripMenuWeb
            // 
            this.toolStripMenuWeb.Image = global::Designer.Properties.Resources.earth_globe;
            this.toolStripMenuWeb.Name = "toolStripMenuWeb";
            this.toolStripMenuWeb.Size = new System.Drawing.Size(113, 22);
            this.toolStripMenuWeb.Text = "Web";
            this.toolStripMenuWeb.Click += new System.EventHandler(this.toolStripMenuWeb_Click);
            // 
            // toolStripMenuAWS
            // 
            this.toolStripMenuAWS.Image = global::Designer.Properties.Resources.aws16;
            this.toolStripMenuAWS.Name = "toolStripMenuAWS";
            this.toolStripMenuAWS.Size = new System.Drawing.Size(113, 22);
            this.toolStripMenuAWS.Text = "AWS S3";
            this.toolStripMenuAWS.Click += new System.EventHandler(this.toolStripMenuAWS_Click);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // ControlDesigner
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PanelHolder);
            this.Controls.Add(this.ThePropertiesPanel);
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.panelInfo);
            this.DoubleBuffered = true;
            this.Name = "ControlDesigner";
            this.Size = new System.Drawing.Size(1039, 702);
            this.Load += new System.EventHandler(this.ControlDesigner_Load);
            this.panelInfo.ResumeLayout(false);
            this.panelInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panelButtons.ResumeLayout(false);
            this.dropPanelCommon.ResumeLayout(false);
            this.dropPanelCommon.PerformLayout();
            this.dropDownEvents.ResumeLayout(false);
            this.dropDownEvents.PerformLayout();
            this.dropDownMedia.ResumeLayout(false);
            this.dropDownMedia.PerformLayout();
            this.dropDownWeather.ResumeLayout(false);
            this.dropDownWeather.PerformLayout();
            this.dropDownViews.ResumeLayout(false);
            this.dropDownViews.PerformLayout();
            this.PanelHolder.ResumeLayout(false);
            this.contextMenu.ResumeLayout(false);
            this.contextMenuExport.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList imageListControls;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.CheckBox controlVideoRelay;
        private System.Windows.Forms.CheckBox controlText;
        private System.Windows.Forms.Panel panelInfo;
        private System.Windows.Forms.CheckBox controlSlides;
        private System.Windows.Forms.CheckBox controlMarquee;
        private System.Windows.Forms.CheckBox controlImage;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.Panel PanelHolder;
        private System.Windows.Forms.Label labelDesignInfo;
        private System.Windows.Forms.Button buttonDesignsSave;
        public System.Windows.Forms.Panel ThePropertiesPanel;
        private System.Windows.Forms.CheckBox controlWheatherTail;
        private System.Windows.Forms.CheckBox controlVideoStream;
        private System.Windows.Forms.CheckBox controlMediaClient;
        private System.Windows.Forms.CheckBox controlDate;
        private System.Windows.Forms.CheckBox controlAnalogClock;
        private System.Windows.Forms.CheckBox controlDigitalClock;
        private System.Windows.Forms.Button buttonDesignsSaveAs;
        private System.Windows.Forms.CheckBox controlVideoLocal;
        private System.Windows.Forms.ImageList imageListSave;
        private System.Windows.Forms.PictureBox pictureBox1;
        public System.Windows.Forms.Panel TheCanvasPanel;
        private System.Windows.Forms.CheckBox controlWeatherBox;
        private System.Windows.Forms.Button buttonPreview;
        private System.Windows.Forms.Button buttonExport;
        private System.Windows.Forms.CheckBox checkBBoard;
        private System.Windows.Forms.CheckBox controlRSSClient;
        private System.Windows.Forms.CheckBox controlWebView;
        private System.Windows.Forms.CheckBox controlVideoIPCamera;
        private System.Windows.Forms.ContextMenuStrip contextMenu;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuRemove;
        private System.Windows.Forms.ToolStripMenuItem cloneToolStripMenuItem;
        private System.Windows.Forms.CheckBox controlEventImage;
        private System.Windows.Forms.CheckBox controlEventVideo;
        private System.Windows.Forms.CheckBox controlEventSlides;
        private System.Windows.Forms.CheckBox controlEventText;
        private System.Windows.Forms.CheckBox controlLocalNetwork;
        private System.Windows.Forms.CheckBox controlEventAudio;
        private System.Windows.Forms.ContextMenuStrip contextMenuExport;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuLocal;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuWeb;
        private System.Windows.Forms.CheckBox controlTable;
        private System.Windows.Forms.CheckBox controlWeatherMsn;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuAWS;
        private ScrewTurn.DropDownPanel dropPanelCommon;
        private ScrewTurn.DropDownPanel dropDownEvents;
        private ScrewTurn.DropDownPanel dropDownMedia;
        private ScrewTurn.DropDownPanel dropDownWeather;
        private ScrewTurn.DropDownPanel dropDownViews;
        private System.Windows.Forms.CheckBox controlRunningInfo;
    }
}
