/*
 * Provides a designer-canvas box that stands for a web page view. It holds either one server URL
 * or, in multi-site mode, a list of URL and interval pairs, plus update and validity intervals.
 * The first constructor fills defaults for a new box; Resurect reads each WebView node, gathers
 * its OneSite children when multi-site is set, and calls the second constructor. Both hand the
 * control to a BehaviourController, which applies z-order once the box is on the canvas panel.
 * StreamToXml writes the attributes and OneSite children that Resurect reads back, Validate checks
 * the URLs, and Limits.CURRENT_WEBVIEW counts boxes for naming.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using LibUtils;
using LibCommon;
using Designer.XmlUtils;

namespace Designer.UserControls
{
    public class WebViewControl : System.Windows.Forms.PictureBox, IStreamable
    {
        private BehaviourController m_behaviorController;
        public WebViewProps ControlProperties;
        public Image DefaultBackgroundImage;
        /// <summary>
        /// Each pair is a site URL and the interval saved in its OneSite node's interval attribute.
        /// </summary>
        private List<KeyValuePair<string, int>> m_siteList;
        private int m_zindex;

        private IContainer components;
        private ErrrHandler ErrHandler;
        /// <summary>
        /// Anchored on all four sides at a 2-pixel offset, so the browser grows and shrinks with
        /// the box; script errors and browser shortcuts are turned off.
        /// </summary>
        public WebBrowser webBrowser;
        private ContextMenuStrip contextMenu;
        private ToolStripMenuItem toolStripMenuRemove;
        private ToolStripMenuItem cloneToolStripMenuItem;

        public string ServerURL { get; set; }
        public bool IsServerPush { get; set; }
        public int UpdateIntervalMins { get; internal set; }
        public int ValidityIntervalHours { get; internal set; }
        
        //multi site attributes
        public bool IsMultisite { get; internal set; }
        /// <summary>
        /// The setter keeps the reference it is given, so later changes by the caller to that list
        /// show up here.
        /// </summary>
        public List<KeyValuePair<string, int>> SiteList
        {
            get
            {
                return m_siteList;
            }
            set
            {
                m_siteList = value;
            }
        }

        public void Conclude()
        {
        }

        //constructor
        //1.called by user
        public WebViewControl(ControlDesigner form)
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            //commonly assigned values 
            var name = "webview_" + Limits.CURRENT_WEBVIEW.ToString();
            Text = Name = name;

            this.BorderStyle = BorderStyle.FixedSingle;

            m_behaviorController = new BehaviourController(name, name, form);
            m_zindex = 0;
            SetCommonAttributes();
            //end of commonly assigned values

            //default values
            this.UpdateIntervalMins = 2;
            this.IsServerPush = true;
            this.ValidityIntervalHours = 12;
            this.IsMultisite = false;
            this.ServerURL = @"http://default-site.example";
            // Starts empty so StreamToXml and Validate can iterate it for a new box.
            this.SiteList = new List<KeyValuePair<string, int>>();

            // Created last so the props control sees all defaults set above.
            this.ControlProperties = new WebViewProps(this);
        }

        //2.resurrection
        public WebViewControl(System.Drawing.Rectangle bounds, int zIndex, string url, int updateInterval, int validityInterval, bool isServerPush, bool isMultisite, List<KeyValuePair<string, int>> sites, ControlDesigner form)
        {
            InitializeComponent();
            //commonly assigned values 
            var name = "webview_" + Limits.CURRENT_WEBVIEW.ToString();
            // Uses the counter Resurect has just raised, e.g. 1 becomes 2 and the name is
            // "webview_2".
            Text = Name = name;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.BorderStyle = BorderStyle.FixedSingle;

            m_behaviorController = new BehaviourController(name, name, form);
            SetCommonAttributes();

            // Assigned to the field directly because the Zindex setter ignores values until the
            // control is inside the canvas panel.
            m_zindex = zIndex;
            this.Bounds = bounds;
            //end of commonly assigned values

            //user specified values
            this.UpdateIntervalMins = updateInterval;
            this.ValidityIntervalHours = validityInterval;
            this.ServerURL = url;
            this.IsServerPush = isServerPush;
            this.IsMultisite = isMultisite;
            // Taken as given; Resurect builds a new list per node, so no two loaded controls share
            // one.
            this.SiteList = sites;

            //web view props handles itself from now on
            this.ControlProperties = new WebViewProps(this);
        }

        private void SetCommonAttributes()
        {
            m_behaviorController.TheControl = this;
            m_behaviorController.AttachBehaviours();
        }

        public int Zindex
        {
            get
            {
                return m_zindex;
            }
            set
            {
                //actually setting an index, can come only after being added to panel
                if (!m_behaviorController.TheCanvasPanel.Controls.Contains(this))
                    return;

                // Only reached once the control is on the panel; the value is stored, then applied
                // through the controller.
                m_zindex = value;
                m_behaviorController.SetIndex(m_zindex);
            }
        }

        public void SetZIndex(int zindex)
        {
            this.Zindex = zindex;
        }

        public int GetZIndex()
        {
            return m_zindex;
        }
        
        //used when first loading app design
        public static IEnumerable<string> Resurect(List<Control> AllControlls, XmlDesignHandler designHandler, ControlDesigner form)
        {
            List<string> errorList = new List<string>();
            // Replaced at the top of each loop pass, so this first list is never handed to a
            // control.
            List<KeyValuePair<string, int>> sitelist = new List<KeyValuePair<string,int>>();

            var listWE = designHandler.SelectNodes(designHandler.Root, "WebView");     
            int zIn;
            Rectangle bound;

            // TryParse assigns its out argument even on failure, so a parsed node never keeps
            // these starting values, e.g. UpdateIntervalMinutes="" loads as 0.
            int updateIntv = 60;
            int validIntv = 12;
            bool isServerPush = false;
            bool isMultiSite = false;
            string serverUrl="";

            foreach (XmlNode node in listWE)
            {
                sitelist = new List<KeyValuePair<string, int>>();

                //read properties
                DesignUtils.ReadLayoutAttributes(node, out bound, out zIn);

                // Read first because it decides below whether the OneSite children are loaded at
                // all.
                bool.TryParse(node.Attributes["IsMultiSite"].Value, out isMultiSite);

                //both of these use same variables to store data
                int.TryParse(node.Attributes["UpdateIntervalMinutes"].Value, out updateIntv);
                int.TryParse(node.Attributes["ValidityHours"].Value, out validIntv);
                serverUrl = node.Attributes["ServerUrl"].Value;
                bool.TryParse(node.Attributes["IsServerPush"].Value, out isServerPush);

                // When multi-site is off, any saved OneSite children are skipped and the control
                // gets an empty list.
                if (isMultiSite)
                    foreach (XmlNode siteNode in designHandler.SelectNodes(node, "OneSite"))
                    {
                        // InnerText returns the CDATA text StreamToXml stored as the node's
                        // content.
                        string url = siteNode.InnerText;
                        // Unlike the TryParse calls above, int.Parse throws on a missing or
                        // non-numeric interval and ends the load.
                        int interval = int.Parse(siteNode.Attributes["interval"].Value);
                        sitelist.Add(new KeyValuePair<string, int>(url, interval));
                    }

                //create the control
                Limits.CURRENT_WEBVIEW++;
                // The counter is raised before construction so the constructor's name uses the new
                // count.
                AllControlls.Add(new WebViewControl(bound, zIn, serverUrl, updateIntv, validIntv, isServerPush, isMultiSite, sitelist, form));
            }

            return errorList;
        }

        public void Decrement()
        {
            Limits.CURRENT_WEBVIEW--;
        }

        public XmlNode StreamToXml(XmlDesignHandler designHandler)
        {
            XmlNode thisnode;
            designHandler.AppendNewNode(designHandler.Root, "WebView", out thisnode);

            DesignUtils.SaveLayoutAttributes(designHandler, thisnode, this, this.Zindex);

            //these attributes are needed for both multi site and single site data
            designHandler.AddAttributeToNode(thisnode, "UpdateIntervalMinutes", this.UpdateIntervalMins.ToString())
                .AddAttributeToNode(thisnode, "ValidityHours",this.ValidityIntervalHours.ToString())
                .AddAttributeToNode(thisnode, "ServerUrl", this.ServerURL.ToString())
                .AddAttributeToNode(thisnode, "IsServerPush", this.IsServerPush.ToString())
                .AddAttributeToNode(thisnode, "IsMultiSite", this.IsMultisite.ToString());

            //multi site specific attributes
            XmlNode siteNode;
            // Every entry is written whatever IsMultisite is, but Resurect reads them back only
            // for multi-site nodes.
            foreach (KeyValuePair<string, int> pair in this.SiteList)
            {
                // The OneSite node is appended, returned through siteNode, and the chained call
                // stores the URL as CDATA content.
                designHandler.AppendNewNode(thisnode, "OneSite", out siteNode)
                    .CData(siteNode,pair.Key);
                designHandler.AddAttributeToNode(siteNode, "interval", pair.Value.ToString());
            }      
              
            return thisnode;
        }

        public bool Validate()
        {
            string errString = "";
            // The single URL is checked only when multi-site is off; multi-site boxes ignore
            // ServerURL here.
            if (!IsMultisite && !IsUrlValid(ServerURL))
                errString += "Single site URL is invalid.Please specify a valid URL.\n";

            // The else below belongs to the Count check, so individual URLs are checked only when
            // the list has entries.
            if (IsMultisite)
                if (SiteList.Count <= 0)
                    errString += "Multisite defines no sites? Please add some valid URLS.\n";
                else
                {
                    int index = 0;
                    foreach (var pair in SiteList)
                    {
                        // Counting starts at 1, so an invalid third entry reports "Invalid URL at
                        // line - 3".
                        index++;
                        if (!IsUrlValid(pair.Key))
                            errString += string.Concat("Invalid URL at line - ", index.ToString(), " \n");
                    }
                }

            if (errString.Length > 0)
                ErrHandler.AddError(this, errString);
            else
                ErrHandler.ClearError(this);

            // The result comes from ErrHandler.HasErrors rather than from errString.
            return !ErrHandler.HasErrors;
        }

        private bool IsUrlValid(string url)
        {
            try 
            {
                // The Uri constructor throws on null, empty or relative text, and any exception
                // here turns into false.
                new Uri(url);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public Control GetPropsControl()
        {
            return ControlProperties;
        }

        private void toolStripMenuRemove_Click(object sender, EventArgs e)
        {
            // Decrementing before removal keeps the counter equal to the number of web views still
            // present.
            Decrement();
            this.Parent.Controls.Remove(this);
        }

        #region Designer generated code
        
        //For Design Use only.Do Not Change
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Clone item is built but hidden; only Remove is wired to a click handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ErrHandler = new LibUtils.ErrrHandler();
            this.webBrowser = new WebBrowser();
            this.contextMenu = new ContextMenuStrip(this.components);
            this.toolStripMenuRemove = new ToolStripMenuItem();
            this.cloneToolStripMenuItem = new ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.ErrHandler)).BeginInit();
            this.contextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // webBrowser
            // 
            this.webBrowser.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.webBrowser.Location = new System.Drawing.Point(2, 2);
            this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.ScriptErrorsSuppressed = true;
            this.webBrowser.Size = new System.Drawing.Size(273, 265);
            this.webBrowser.TabIndex = 0;
            this.webBrowser.WebBrowserShortcutsEnabled = false;
            // 
            // contextMenu
            // 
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
            this.toolStripMenuRemove.Click += new System.EventHandler(this.toolStripMenuRemove_Click);
            // 
            // cloneToolStripMenuItem
            // 
            this.cloneToolStripMenuItem.Image = global::Designer.Properties.Resources.clone24;
            this.cloneToolStripMenuItem.Name = "cloneToolStripMenuItem";
            this.cloneToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.cloneToolStripMenuItem.Text = "Clone";
            this.cloneToolStripMenuItem.Visible = false;
            // 
            // WebViewControl
            // 
            this.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.ContextMenuStrip = this.contextMenu;
            this.Controls.Add(this.webBrowser);
            this.Size = new System.Drawing.Size(296, 270);            
            ((System.ComponentModel.ISupportInitialize)(this.ErrHandler)).EndInit();
            this.contextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
