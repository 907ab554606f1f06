/*
 * Loads and saves a sign design file as XML and holds the canvas-wide settings read from it or
 * written to it: background, audio, time zone, language, power schedule and sound levels.
 * TryLoadDesign reads the file, decrypting it when needed, and hands the text to
 * TryLoadConfiguration, which fills this object's settings. Each control type then rebuilds its
 * own elements, which are added to TopControl's canvas panel in stacking order. SaveDesign
 * reverses this: it writes the settings, asks each streamable child control to write itself,
 * embeds a snapshot image and writes plain or encrypted text. Interop.UseEncryption is set by the
 * last load and read by the next save, so a design keeps its format.
 */
using LibUtils;
using Logging;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using AESEncryption;
using Designer.XmlUtils;
using CollectedExtensions = LibCommon.CollectedExtensions;
using Interop = LibCommon.Interop;
using NodaTime;
using Timezone = NodaTime.TimeZones.TzdbZoneLocation;
namespace Designer.UserControls
{
    /// <summary>
    /// Holds the settings of one design and moves them between the canvas and a design file; it
    /// needs a ControlDesigner whose TheCanvasPanel exists at construction time.
    /// </summary>
    public class CanvasControl
    {
        /// <summary>
        /// The designer whose TheCanvasPanel receives loaded controls, supplies DesignSize and is
        /// walked on save and validation.
        /// </summary>
        public ControlDesigner TopControl;
        #region Public Properties

        public bool ColoredBackground { get; set; }
        public Color BackgroundColor { get; set; }
        public string BackgroundFile { get; set; }
        public int InactivityTimeout { get; set; }
        /// <summary>
        /// Set to the file path after a load that got past configuration parsing, and after every
        /// save.
        /// </summary>
        public string CurrentConfiguration { get; private set; }
        public string AppVersion { get => m_appVersion; set => m_appVersion = value; }
        DisplayInfo m_displayInfo;
        public int Revision { get => m_revision; set => m_revision = value; }

        /// <summary>
        /// Rebuilt with the current DesignSize and revision in the constructor, in
        /// TryLoadConfiguration and in TryLoadDesign; TryLoadConfiguration also sets IsMultiPage on
        /// it.
        /// </summary>
        public DisplayInfo MDisplayInfo { get => m_displayInfo; set => m_displayInfo = value; }

        public bool RadioOn { get; set; }
        public string RadioLink { get; set; }
        private List<string> m_audioFiles;
        public List<string> AudioFiles { get => m_audioFiles; set => m_audioFiles = value; }
        private int m_backgroundVolume;
        public int BackgroundVolume
        {
            get => m_backgroundVolume;
            set => m_backgroundVolume = value;
        }
        private int m_soundLevel;
        public int SoundLevel
        {
            get => m_soundLevel;
            set => m_soundLevel = value;
        }
        private string m_notes;
        public string Notes
        {
            get => m_notes;
            set => m_notes = value;
        }
        /// <summary>
        /// Maps time zone ids to display strings of the form "(+HH:mm) id", filled once from
        /// GetTimeZones with no country filter.
        /// </summary>
        private Dictionary<string, string> TimeZonesDictionary;
        private string m_timeZoneStr;
        public string TimeZone
        {
            get => m_timeZoneStr;
            set => m_timeZoneStr = value;
        }
        public string TimeToGoOff { get; set; }
        public string TimeToGoOn { get; set; }
        public bool PowerManagement;
        Size designSize;
        public Size DesignSize
        {
            get { return designSize; }
            set { designSize = value; }
        }

        #endregion

        #region Private properties and fields       

        /// <summary>
        /// Kept for designs that are not new: SaveDesign writes this value back unless isNew asks
        /// for the running assembly's version.
        /// </summary>
        private string m_appVersion = "xx.xx.xxxx";
        private int m_revision = 1;
        
        /// <summary>
        /// Static, so the value is shared by every instance; each constructor resets it from the
        /// application settings.
        /// </summary>
        private static string m_defaultLanguage;

        #endregion

        #region Constructors

        /// <summary>
        /// Sets defaults, then takes DesignSize from the canvas panel; TopControl must be assigned
        /// before DesignSize is read, or the panel lookup fails.
        /// </summary>
        public CanvasControl(ControlDesigner controlDesigner, int revision)
        {
            this.m_revision = revision;
            BackgroundFile = "";
            m_audioFiles = new List<string>();
            RadioOn = false;
            RadioLink = "http://www.abc.net.au/res/streaming/audio/aac/news_radio.pls";
            m_defaultLanguage = Properties.Settings.Default.DefaultLanguage;
            // An empty country code returns every known zone.
            TimeZonesDictionary = GetTimeZones("");            
            var dt = DateTime.Now;
            // The default power-off time is 12 hours from now and power-on is 24 hours from now,
            // both stored as current-culture DateTime strings.
            dt = dt.AddHours(12);
            TimeToGoOff = dt.ToString();
            dt = DateTime.Now;
            dt = dt.AddHours(24);
            TimeToGoOn = dt.ToString();
            TopControl = controlDesigner;
            DesignSize = this.TopControl.TheCanvasPanel.Size;
            MDisplayInfo = new DisplayInfo(DesignSize, m_revision);
        }

        #endregion

        /// <summary>
        /// Returns a stream for a resource embedded in this assembly, resolved relative to
        /// CanvasControl's namespace.
        /// </summary>
        private static Stream getManifestResourceStream(string name)
        {
            Assembly assembly = Assembly.GetAssembly(typeof(CanvasControl));
            return assembly.GetManifestResourceStream(typeof(CanvasControl), name);
        }

        /// <summary>
        /// Returns the static Info of XmlDesignHandler, so the result reflects whatever that
        /// handler last set, not this instance.
        /// </summary>
        public DesignInfo GetDesignInfo()
        {
            return XmlDesignHandler.Info;
        }

        /// <summary>
        /// Returns true only when no error message was collected; exceptions thrown while reading,
        /// decrypting or rebuilding are caught and become error messages. Controls already added to
        /// the canvas before an exception stay there.
        /// </summary>
        public bool TryLoadDesign(string filepath, out List<string> allErrors, out List<Control> allControls)
        {
            allErrors = new List<string>();
            allControls = new List<Control>();

            if (string.IsNullOrEmpty(filepath))
            {
                allErrors.Add("No filename specified.");
                return false;
            }
            Logger.Instance.LogInfo("DesignManager: Loading design from file: " + filepath);
            try
            {
                using (FileStream fileStream
                    = new FileStream(filepath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    string text = "";
                    // The encryption flag is global: it records how this file was stored so
                    // SaveDesign writes the design back the same way.
                    if (CryptoUtils.IsEncripted(fileStream))
                    {
                        Interop.UseEncryption = true;
                        var bytes = CollectedExtensions.ReadAllBytes(fileStream);
                        text = Crypto.Instance.Decrypt(bytes);
                    }
                    else
                    {
                        Interop.UseEncryption = false;
                        text = new StreamReader(fileStream).ReadToEnd(); 
                    }

                    XmlDesignHandler designHandler = null;
                    // On failure the handler's own error list replaces allErrors and nothing is
                    // added to the canvas.
                    if (!TryLoadConfiguration(text, out designHandler, out allErrors))
                    {
                        return false;
                    }
                    Logger.Instance.LogInfo("Nodes encountered in Root:");
                    foreach (XmlNode node in designHandler.Root.ChildNodes)
                    {
                        Logger.Instance.LogInfo(node.Name + Environment.NewLine);
                    }
                    // Each Resurect call appends the controls of its type to allControls and
                    // returns its own error messages; every one runs even after earlier ones
                    // report errors.
                    MDisplayInfo = new DisplayInfo(DesignSize, m_revision);
                    allErrors.AddRange(AnalogClockControl.Resurect(allControls, designHandler, TopControl));                    
                    allErrors.AddRange(DigitalClockControl.Resurect(allControls, designHandler, TopControl));
                    allErrors.AddRange(DateControl.Resurect(allControls, designHandler, TopControl));
                    allErrors.AddRange(BBClientControl.Resurect(allControls, designHandler, TopControl));
                    allErrors.AddRange(ImageControl.Resurect(allControls, designHandler, TopControl));
                    allErrors.AddRange(MarqueeControl.Resurect(allControls, designHandler, TopControl));
                    allErrors.AddRange(RunningInfoControl.Resurect(allControls, designHandler, TopControl));
                    allErrors.AddRange(NetworkPlayerControl.Resurect(allControls, designHandler, TopControl));
                    allErrors.AddRange(RSSControl.Resurect(allControls, designHandler, TopControl));
                    allErrors.AddRange(SlideShowControl.Resurect(allControls, designHandler, TopControl));
                    allErrors.AddRange(TextControl.Resurect(allControls, designHandler, TopControl));
                    allErrors.AddRange(TableControl.Resurect(allControls, designHandler, TopControl));
                    allErrors.AddRange(VideoIPCamControl.Resurect(allControls, designHandler, TopControl));
                    allErrors.AddRange(VideoLocalControl.Resurect(allControls, designHandler, TopControl));
                    allErrors.AddRange(VideoRelayControl.Resurect(allControls, designHandler, TopControl));
                    allErrors.AddRange(VideoStreamControl.Resurect(allControls, designHandler, TopControl));
                    allErrors.AddRange(CalendarPlayerControl.Resurect(allControls, designHandler, TopControl));
                    allErrors.AddRange(MediaPlayerControl.Resurect(allControls, designHandler, TopControl));
                    allErrors.AddRange(WeatherTileControl.Resurect(allControls, designHandler, TopControl));
                    allErrors.AddRange(WeatherBoxControl.Resurect(allControls, designHandler, TopControl));
                    allErrors.AddRange(WeatherMsnControl.Resurect(allControls, designHandler, TopControl));
                    allErrors.AddRange(WebViewControl.Resurect(allControls, designHandler, TopControl));

                    allErrors.AddRange(EventDriven.UserControls.EventImageControl.Resurect(allControls, designHandler, TopControl));
                    allErrors.AddRange(EventDriven.UserControls.EventTextControl.Resurect(allControls, designHandler, TopControl));
                    allErrors.AddRange(EventDriven.UserControls.EventAudioControl.Resurect(allControls, designHandler, TopControl));
                    allErrors.AddRange(EventDriven.UserControls.EventVideoControl.Resurect(allControls, designHandler, TopControl));
                    allErrors.AddRange(EventDriven.UserControls.EventSlideShowControl.Resurect(allControls, designHandler, TopControl));

                    CurrentConfiguration = filepath;
                    // The first pass finds the largest z-index so the second pass can invert it:
                    // z-indices 0, 2 and 5 give child indices 5, 3 and 0. WinForms draws child
                    // index 0 in front, so the highest z-index ends on top.
                    int maxzindex = 0;
                    foreach (Control control in allControls)
                    {
                        TopControl.TheCanvasPanel.Controls.Add(control);
                        if ((control as IStreamable).GetZIndex() > maxzindex)
                        {
                            maxzindex = (control as IStreamable).GetZIndex();
                        }
                    }
                    foreach (Control control in allControls)
                    {
                        IStreamable istreamableControl = (control as IStreamable);
                        TopControl.TheCanvasPanel.Controls.SetChildIndex(control, maxzindex - istreamableControl.GetZIndex());
                    }
                    TopControl.TheCanvasPanel.Focus();
                }
            }
            catch (Exception ioe)
            {
                allErrors.Add(ioe.Message);
            }
            // Errors from the Resurect calls make the result false even though the controls were
            // added.
            return allErrors.Count == 0;
        }
        /// <summary>
        /// Parse the just - loaded file and build layout info 
        /// </summary>
        /// <param name="fs"></param>
        /// <param name="errors"></param>
        /// <returns></returns>
        /// 
        bool TryLoadConfiguration(string fs, out XmlDesignHandler designHandler, out List<string> errors)
        {

            if (XmlDesignHandler.TryLoad(fs, out designHandler, out errors))
            {
                m_revision = int.Parse(designHandler.Root.Attributes["revision"].Value);
                if (designHandler.Root.Attributes["AppVersion"] != null)
                {
                    m_appVersion = designHandler.Root.Attributes["AppVersion"].Value;
                }
                DesignSize = TopControl.TheCanvasPanel.Size;
                MDisplayInfo = new DisplayInfo(DesignSize, m_revision);
                XmlNodeList pageNodes = designHandler.LoadPages(designHandler.Root, "OnePage");
                XmlNode homePageRoot = null;
                // Any OnePage node marks the design as multi-page; the first page whose IsHomePage
                // attribute equals "true" in any letter case is remembered, and pages without that
                // attribute throw inside the loop and are skipped.
                if (pageNodes.Count > 0)
                {
                    foreach (XmlNode pageroot in pageNodes)
                    {
                        try
                        {
                            if (pageroot.Attributes["IsHomePage"].Value.ToLower() == "true")
                            {
                                homePageRoot = pageroot;
                                break;
                            }
                        }
                        catch (Exception)
                        {

                        }
                    }
                    ThemedMessageBox.Show("Warning: This is a multipage design...!\nIt will be loaded as read only.", "Read Only Design!", MessageBoxButtons.OK);

                    MDisplayInfo.IsMultiPage = true;
                }

                // Every setting below sits in one try whose catch is empty, so the first bad
                // attribute silently skips all later settings, including background audio and
                // background.
                try
                {
                    XmlNode node = designHandler.Root.Attributes["TimeZone"];
                    if (node != null)
                    {
                        // Attribute values found as keys become the dictionary's display string;
                        // values not found as keys are kept as given.
                        try
                        {
                            m_timeZoneStr = TimeZonesDictionary[node.Value];
                        }
                        catch (Exception)
                        {
                            m_timeZoneStr = node.Value;
                        }
                    }
                    // Only an empty string triggers the fallback to the entry at position 381 of
                    // the dictionary's enumeration; a null value does not.
                    if (m_timeZoneStr == "")
                    {
                        m_timeZoneStr = TimeZonesDictionary.ToList()[381].Value;
                    }

                    node = designHandler.Root.Attributes["DefaultLanguage"];
                    if (node != null)
                    {
                        m_defaultLanguage = Interop.GetLanguageName(node.Value);
                    }

                    node = designHandler.Root.Attributes["PowerManagement"];
                    if (node != null)
                    {
                        PowerManagement = bool.Parse(node.Value);
                    }
                    // Power times are read only when PowerManagement is true, so the
                    // PowerManagement attribute has to be parsed first; otherwise the constructor
                    // defaults stay.
                    if (PowerManagement)
                    {
                        node = designHandler.Root.Attributes["TimeToGoOff"];
                        if (node != null)
                        {
                            TimeToGoOff = node.Value;
                        }
                        node = designHandler.Root.Attributes["TimeToGoOn"];
                        if (node != null)
                        {
                            TimeToGoOn = node.Value;
                        }
                    }

                    node = designHandler.Root.Attributes["SoundLevel"];
                    // A missing attribute leaves the previous value; a present but non-numeric
                    // value makes TryParse write 0, which is then replaced by 100.
                    if (node != null && !int.TryParse(node.Value, out m_soundLevel))
                    {
                        m_soundLevel = 100;
                    }
                    node = designHandler.Root.Attributes["BackgroundMusicVolume"];
                    if (node != null && !int.TryParse(node.Value, out m_backgroundVolume))
                    {
                        m_backgroundVolume = 100;
                    }

                    node = designHandler.Root.Attributes["Notes"];
                    if (node != null)
                    {
                        m_notes = node.Value;
                    }

                    XmlNode backgroundAudioNode = designHandler.SelectSingleNode(designHandler.Root, "BackgroundAudioFiles");                    

                    if (backgroundAudioNode != null)
                    {
                        node = backgroundAudioNode.Attributes["RadioOn"];
                        if (node != null)
                        {
                            RadioOn = bool.Parse(node.Value);
                        }
                        node = backgroundAudioNode.Attributes["RadioLink"];
                        if (node != null)
                        {
                            RadioLink = node.Value;
                        }
                        XmlNodeList fileRefNodes = designHandler.SelectNodes(backgroundAudioNode, "fileRef");
                        if (fileRefNodes.Count > 0)
                        {
                            // File names are added to whatever the list already holds.
                            for (int i = 0; i < fileRefNodes.Count; i++)
                            {
                                XmlNode fileRef = fileRefNodes[i];
                                if (fileRef != null)
                                {
                                    string fileName = fileRef.InnerText;
                                    m_audioFiles.Add(fileName);
                                }
                            }
                        }
                    }

                    // For multi-page designs the background below is read from the home page node
                    // instead of the document root.
                    if (MDisplayInfo.IsMultiPage && homePageRoot != null)
                    {
                        designHandler.Root = homePageRoot;
                    }
                    // DarkBlue is the colour when no solid colour node is found; a solid colour
                    // node wins over a file reference.
                    BackgroundColor = Color.DarkBlue;
                    BackgroundFile = "";
                    XmlNode color = designHandler.SelectSingleNode(designHandler.Root, "background/solidColor");
                    ColoredBackground = false;
                    if (color != null)
                    {
                        BackgroundColor = parseColor(color.InnerText);
                        ColoredBackground = true;
                    }
                    else
                    {
                        XmlNode filr = designHandler.SelectSingleNode(designHandler.Root, "background/fileRef");

                        string fn = filr.InnerText; // just check that the image file does exits

                        // The image is opened only to prove it loads; on failure BackgroundFile
                        // stays empty and ColoredBackground false, and the colour becomes Blue.
                        try
                        {
                            var test = (Bitmap)Image.FromFile(fn);
                            BackgroundFile = fn;
                            ColoredBackground = false; // if there is a background image the it is used first; 
                        }
                        catch (Exception e)
                        {
                            System.Diagnostics.Trace.WriteLine(string.Format("Error opening file: {0}. {1}.", fn, e));
                            BackgroundColor = Color.Blue;
                        }
                    }
                }
                catch(Exception )
                { }
                Logger.Instance.LogError(string.Format("ConfigurationManager: Loading  revision: {0}.", m_revision));

                // Returns true once the handler loaded, even when the settings block above was cut
                // short.
                return true;
            }
            return false;
        }
        /// <summary>
        /// Builds a new XML document from the current settings and canvas, then writes it to
        /// filepath. Write errors are shown and logged, not thrown, and the returned DisplayInfo
        /// carries only width, height and app version in either case.
        /// </summary>
        public DisplayInfo SaveDesign(string filepath, bool isNew)
        {
            DisplayInfo displayInfo = new DisplayInfo();
            Logger.Instance.LogInfo("ConfigurationManager: Saving to file: " + filepath);
            XmlDesignHandler xdp = XmlDesignHandler.Create();
            xdp
                .AddAttributeToNode(xdp.Root, "x", "0")
                .AddAttributeToNode(xdp.Root, "y", "0")
                .AddAttributeToNode(xdp.Root, "width", DesignSize.Width.ToString())
                .AddAttributeToNode(xdp.Root, "height", DesignSize.Height.ToString());
            displayInfo.Height = DesignSize.Height.ToString();
            displayInfo.Width = DesignSize.Width.ToString();
            xdp
                .AddAttributeToNode(xdp.Root, "revision", m_revision.ToString());
            string appVersion = "";
            string dfLang = Interop.GetLanguageCode(m_defaultLanguage);
            // New designs take the executing assembly's version; existing ones keep the version
            // read at load time.
            if (isNew)
            {
                appVersion = assemblyInfo();
            }
            else
            {
                appVersion = m_appVersion.ToString();
            }
            displayInfo.AppVersion = appVersion;
            xdp.AddAttributeToNode(xdp.Root, "AppVersion", appVersion);            

            xdp.AddAttributeToNode(xdp.Root, "BackgroundMusicVolume", m_backgroundVolume.ToString());
            xdp.AddAttributeToNode(xdp.Root, "SoundLevel", m_soundLevel.ToString());
            xdp.AddAttributeToNode(xdp.Root, "Notes", m_notes);

            string timeZone = m_timeZoneStr;
            // When CollectedExtensions.TryGetKey succeeds its out value is written; otherwise the
            // stored time zone string is written unchanged.
            if (CollectedExtensions.TryGetKey(TimeZonesDictionary, m_timeZoneStr, out timeZone))
            {
                xdp.AddAttributeToNode(xdp.Root, "TimeZone", timeZone);
            }
            else
            {
                xdp.AddAttributeToNode(xdp.Root, "TimeZone", m_timeZoneStr);
            }
            // Load converts this attribute through GetLanguageName and save converts back through
            // GetLanguageCode, so memory and file hold the two forms those calls exchange.
            xdp.AddAttributeToNode(xdp.Root, "DefaultLanguage", dfLang);
            xdp.AddAttributeToNode(xdp.Root, "PowerManagement", PowerManagement.ToString());
            if (PowerManagement)
            {
                xdp.AddAttributeToNode(xdp.Root, "TimeToGoOff", TimeToGoOff);
                xdp.AddAttributeToNode(xdp.Root, "TimeToGoOn", TimeToGoOn);
            }
            XmlNode backgroundNode;
            xdp.AppendNewNode(xdp.Root, "background", out backgroundNode);
            // The solid colour is taken from the panel's current BackColor, overwriting
            // BackgroundColor. It is written as "#" plus ToArgb in lowercase hex, so opaque red
            // 0xFFFF0000 becomes "#ffff0000", which parseColor reads back.
            if (ColoredBackground)
            {
                BackgroundColor = TopControl.TheCanvasPanel.BackColor;
                SolidBrush brush = new SolidBrush(BackgroundColor);
                XmlNode colorNode;
                xdp.AppendNewNode(backgroundNode, "solidColor", out colorNode);
                colorNode.InnerText = string.Format("#{0}", brush.Color.ToArgb().ToString("x"));
            }
            else if (BackgroundFile.Length > 0)
            {
                XmlNode filenode;

                xdp.AppendNewNode(backgroundNode, "fileRef", out filenode);
                xdp.AddAttributeToNode(filenode, "targetWidth", DesignSize.Width.ToString())
                        .AddAttributeToNode(filenode, "targetHeight", DesignSize.Height.ToString());
                xdp.CData(filenode, BackgroundFile);
            }
            else
            {
                XmlNode defaultColor;
                SolidBrush brush = new SolidBrush(Color.BurlyWood);
                xdp.AppendNewNode(backgroundNode, "solidColor", out defaultColor);
                defaultColor.InnerText = string.Format("#{0}", brush.Color.ToArgb().ToString("x"));
            }




            XmlNode backgroundAudioNode;
            xdp.AppendNewNode(xdp.Root, "BackgroundAudioFiles", out backgroundAudioNode)
                .AddAttributeToNode(backgroundAudioNode, "RadioOn", RadioOn.ToString())
                .AddAttributeToNode(backgroundAudioNode, "RadioLink", RadioLink);

            foreach (string str in m_audioFiles)
            {
                XmlNode fileRefNode;
                xdp.AppendNewNode(backgroundAudioNode, "fileRef", out fileRefNode)
                    .CData(fileRefNode, str);
            }

            // Each child that implements IStreamable adds its own nodes to the document; other
            // children are left out of the file.
            foreach (Control co in TopControl.TheCanvasPanel.Controls)
            {
                IStreamable ival = co as IStreamable;
                ival?.StreamToXml(xdp);
                continue;
            }
            CurrentConfiguration = filepath;

            // A 151 by 123 bitmap of the canvas is rendered and embedded in the document before it
            // is written.
            using (Bitmap snapshot = ProcUtil.GetControlAsBitmap(TopControl.TheCanvasPanel, new Size(151, 123)))
            {
                
                ProcUtil.ExportToXML(xdp.XmlDoc, snapshot);
            }
            try
            {
                // The format follows the flag left by the last load, so a design loaded encrypted
                // is saved encrypted.
                if (!Interop.UseEncryption)
                {
                    xdp.SaveAsText(filepath);
                }
                else
                {
                    using (FileStream fileStream = new FileStream(filepath, FileMode.Create, FileAccess.Write))
                    {
                        xdp.SaveEncripted(fileStream);
                    }
                }
            }
            catch(Exception e)
            {
                ThemedMessageBox.Show("Exception saving to file:" + filepath + ": " + e.Message, "Error saving to file", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Logger.Instance.LogError("Exception saving to file:" + filepath + ": " + e.Message);
            }
            return displayInfo;
        }

        /// <summary>
        /// Checks only children that implement IStreamable. Because of the short-circuit
        /// &amp;&amp;, once one returns false the later controls' Validate is not called.
        /// </summary>
        public bool ValidateDesign()
        {
            bool returnvalue = true;
            foreach (Control c in TopControl.TheCanvasPanel.Controls)
            {
                IStreamable ival = (c as IStreamable);
                if (ival != null)
                {
                    returnvalue = returnvalue && ival.Validate();
                }
                continue;
            }
            return returnvalue;
        }


        /// <summary>
        /// Filters zone locations by country code, ignoring case, or keeps all of them for an empty
        /// code. Each zone's standard offset is taken at the current instant, so daylight saving
        /// does not shift it. Results are ordered by offset and then id, with values like "(+10:00)
        /// Australia/Sydney".
        /// </summary>
        public static Dictionary<string, string> GetTimeZones(string countryCode)
        {
            var instant = SystemClock.Instance.GetCurrentInstant();
            var tzdb = DateTimeZoneProviders.Tzdb;

            return (from location in NodaTime.TimeZones.TzdbDateTimeZoneSource.Default.ZoneLocations
                    where string.IsNullOrEmpty(countryCode) || location.CountryCode.Equals(countryCode, StringComparison.OrdinalIgnoreCase)
                    select new { location, zoneId = location.ZoneId }
                        into z
                        select new { z, tz = tzdb[z.zoneId] }
                        into a
                        select new { a, offset = a.tz.GetZoneInterval(instant).StandardOffset }
                        into x
                        orderby x.offset, x.a.z.zoneId
                        select x)
                        .ToDictionary(x => x.a.z.zoneId, x => $"({x.offset:+HH:mm}) {x.a.z.zoneId}");
        }

        public string GetDefaultLanguage()
        {
            return m_defaultLanguage;
        }

        public void SetDefaultLanguage(string defaultLanguage)
        {
            m_defaultLanguage = defaultLanguage;
        }

        /// <summary>
        /// Returns the running assembly's four-part version string, used as AppVersion for new
        /// designs.
        /// </summary>
        private string assemblyInfo()
        {
            return Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        /// <summary>
        /// parseColor
        /// </summary>
        /// <param name="argb">Color ARGB value</param>
        /// <returns></returns>
        private static Color parseColor(string argb)
        {
            // Drops the first character (the "#") and parses the rest as hex: "#ff00008b" gives
            // 0xff00008b, an opaque colour. A string without valid hex digits throws.
            return Color.FromArgb(int.Parse(argb.Substring(1), System.Globalization.NumberStyles.AllowHexSpecifier));
        }
    }
}
