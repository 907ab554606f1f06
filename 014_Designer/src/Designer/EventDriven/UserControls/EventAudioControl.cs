/*
 * Provides a picture-box control on the design canvas for an event-driven audio element, holding a
 * map from audio keys to file references. New controls take a free name from the form and register
 * their event name, while the private constructor rebuilds saved controls from XML through
 * Resurect. StreamToXml and Resurect share one node layout. A shared event-audio counter in Limits
 * is raised for each control loaded from XML and lowered on removal. Validate reports problems
 * through the control's error handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Designer.Properties;
using Designer.UserControls;
using Designer.XmlUtils;
using LibCommon;
using LibUtils;

namespace Designer.EventDriven.UserControls
{
    public class EventAudioControl : PictureBox, IStreamable
    {
        /// <summary>
        /// Maps each audio key to its file reference; StreamToXml writes one OneAudioInfo node per
        /// entry, Resurect rebuilds it, and Validate requires at least one entry.
        /// </summary>
        public Dictionary<string, string> m_audios = new Dictionary<string, string>();


        private BehaviourController m_behaviorController;
        public Image DefaultBackgroundImage;
        public EventAudioProps ControlProperties;
        /// <summary>
        /// Stays 0 after the public constructor until Zindex is set while the control sits on the
        /// canvas panel.
        /// </summary>
        private int m_zindex;

        private PictureBox theImage;
        private ErrrHandler ErrHandler;
        private ContextMenuStrip contextMenu;
        private IContainer components;
        private ToolStripMenuItem toolStripMenuRemove;
        private ToolStripMenuItem cloneToolStripMenuItem;

        public InfoEvent EventDef { get; set; }

        public EventAudioControl(ControlDesigner form)
        {
            InitializeComponent();
            
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            // Asks the form for an unused name built from the event-audio counter.
            var controlName = DesignUtils.FreeControlName(form, "event_audio", Limits.CURRENT_EVENT_AUDIO);
            Text = Name = controlName;
            EventDef = new InfoEvent(controlName);
            // Registers the name with the event's identifier; the loading constructor skips this
            // step.
            Interop.AddEventName(controlName, EventDef.CurrentIdentifier);
            
            BackgroundImage = Resources.EV_SpeakerGrey;
            BackgroundImageLayout = ImageLayout.Stretch;
            DefaultBackgroundImage = BackgroundImage;
            BorderStyle = BorderStyle.FixedSingle;

            m_behaviorController = new BehaviourController(controlName, controlName, form);
            m_zindex = 0;
            // Runs after m_behaviorController exists, because SetCommonAttributes hands this
            // control to it.
            SetCommonAttributes();
            ControlProperties = new EventAudioProps(this);
          
        }
      

        public void Conclude()
        {
          

        }
        /// <summary>
        /// Called by Resurect; the name comes from the counter Resurect has just raised, and the
        /// saved bounds, z-order, audios and event definition are used as given.
        /// </summary>
        private EventAudioControl(Rectangle bounds, int zIndex, Dictionary<string, string> auduos, InfoEvent eventDef , ControlDesigner form)
        {
           InitializeComponent();
           var controlName = "event_audio" + Limits.CURRENT_EVENT_AUDIO;
            Text = Name = controlName;
            
            // Set on the field directly, because the Zindex setter returns early while the control
            // is not yet on the canvas.
            m_zindex = zIndex;
            Bounds = bounds;
            
            m_audios = auduos;
            EventDef = eventDef;
           
            BackgroundImage = Resources.EV_SpeakerGrey;
            BackgroundImageLayout = ImageLayout.Stretch;
            BorderStyle = BorderStyle.FixedSingle;

            m_behaviorController = new BehaviourController(controlName, controlName, form);
           
            SetCommonAttributes();
            ControlProperties = new EventAudioProps(this);

        }
        private void SetCommonAttributes()
        {
            // The control is assigned before the behaviours are attached to it.
            m_behaviorController.TheControl = this;
            m_behaviorController.AttachBehaviours();
        }
        public int Zindex
        {
            get { return m_zindex; }
            set
            {
                // When the control is not on the controller's canvas panel, m_zindex and the
                // canvas order are left unchanged.
                if (!m_behaviorController.TheCanvasPanel.Controls.Contains(this)) return;
                m_zindex = value;
                m_behaviorController.SetIndex(m_zindex);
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

        #region Serialization

        /// <summary>
        /// Reads every EventDrivenAudio node under the root, rebuilds its bounds, z-order, event
        /// info and audio map, and adds one control per node to AllControlls.
        /// </summary>
        public static IEnumerable<string> Resurect(List<Control> AllControlls, XmlDesignHandler designHandler, ControlDesigner controlDesigner)
        {
            List<string> createcdIdentifier = new List<string>();
            var evaudioNodes = designHandler.SelectNodes(designHandler.Root, "EventDrivenAudio");
            foreach (XmlNode evaNode in evaudioNodes)
            {

                Rectangle bounds;
                int z;
                DesignUtils.ReadLayoutAttributes(evaNode, out bounds, out z);
                InfoEvent evDef = DesignUtils.ReadEventInfo(designHandler, evaNode);

                Dictionary<string, string> audios = new Dictionary<string, string>();
                var audio = designHandler.SelectNodes(evaNode, "OneAudioInfo");
                foreach (XmlNode localaudio in audio)
                {

                    // A missing AudioKey attribute or Filename/fileRef child throws here, and a
                    // repeated key makes Add throw.
                    string key = localaudio.Attributes["AudioKey"].Value;
                    string filename = designHandler.SelectSingleNode(localaudio, "Filename/fileRef").InnerText;

                    audios.Add(key, filename);
                }

                // Raised before construction so the name uses the new count: with the counter at
                // 2, this node becomes event_audio3.
                Limits.CURRENT_EVENT_AUDIO++;

                AllControlls.Add(new EventAudioControl(bounds, z, audios, evDef, controlDesigner));

            }
            return createcdIdentifier;
        }

        public void Decrement()
        {
            Limits.CURRENT_EVENT_AUDIO--;
        }

        public XmlNode StreamToXml(XmlDesignHandler designHandler)
        {
            XmlNode node;
            designHandler.AppendNewNode(designHandler.Root, "EventDrivenAudio", out node);
            // Layout and event info are written in the form that DesignUtils reads back in
            // Resurect.
            DesignUtils.SaveLayoutAttributes(designHandler, node, this, Zindex);
            DesignUtils.SaveEventInfo(designHandler, node, EventDef);

            


            //serialize audios:
            foreach (var audio in m_audios.Keys)
            {
                XmlNode creator;
                // The result of the call is chained to put the AudioKey attribute on creator.
                designHandler.AppendNewNode(node, "OneAudioInfo", out creator)
                    .AddAttributeToNode(creator, "AudioKey", audio);

                XmlNode fileNode;
                designHandler.AppendNewNode(creator, "Filename", out fileNode);
                DesignUtils.SaveFileRef(designHandler, fileNode, m_audios[audio]);
            }

            return (node);
        }
        #endregion
        public bool Validate()
        {
            // Collects errors from the event definition and adds one if no audio is defined; any
            // text marks this control in the handler, otherwise its error is cleared.
            string errorText = EventDef.VerifyConotrol();
            if (m_audios.Count <= 0)
            {
                errorText += "\nAt least one audio has to be defined";
            }
            if (errorText.Length > 0)
            {
                ErrHandler.AddError(this, errorText);
            }
            else
            {
                ErrHandler.ClearError(this);

            }
            // The result reflects the handler's HasErrors state, not only the text built here.
            return !ErrHandler.HasErrors;
        }

        public Control GetPropsControl()
        {
            return ControlProperties;

        }

        private void toolStripMenuRemove_Click(object sender, EventArgs e)
        {
            // Lowers the shared counter before the control detaches from its parent.
            Decrement();
            Parent.Controls.Remove(this);
        }

        /// <summary>
        /// Builds the context menu with Remove and a hidden Clone item, and creates the error
        /// handler that Validate uses.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            theImage = new PictureBox();
            ErrHandler = new ErrrHandler();
            contextMenu = new ContextMenuStrip(components);
            toolStripMenuRemove = new ToolStripMenuItem();
            cloneToolStripMenuItem = new ToolStripMenuItem();
            ((ISupportInitialize)theImage).BeginInit();
            ((ISupportInitialize)ErrHandler).BeginInit();
            contextMenu.SuspendLayout();
            ((ISupportInitialize)this).BeginInit();
            SuspendLayout();
            // 
            // theImage
            // 
            theImage.BackColor = Color.Transparent;
            theImage.BackgroundImage = (Image)Resources.resize;
            theImage.BackgroundImageLayout = ImageLayout.Zoom;
            theImage.Location = new Point(0, 0);
            theImage.Name = "theImage";
            theImage.Size = new Size(160, 140);
            theImage.TabIndex = 0;
            theImage.TabStop = false;
            // 
            // contextMenu
            // 
            contextMenu.Items.AddRange(new ToolStripItem[] { toolStripMenuRemove, cloneToolStripMenuItem });
            contextMenu.Name = "contextMenu";
            contextMenu.Size = new Size(118, 48);
            // 
            // toolStripMenuRemove
            // 
            toolStripMenuRemove.Image = (Image)Resources._16_clearAll;
            toolStripMenuRemove.Name = "toolStripMenuRemove";
            toolStripMenuRemove.Size = new Size(117, 22);
            toolStripMenuRemove.Text = "Remove";
            toolStripMenuRemove.Click += new EventHandler(toolStripMenuRemove_Click);
            // 
            // cloneToolStripMenuItem
            // 
            cloneToolStripMenuItem.Image = (Image)Resources.clone24;
            cloneToolStripMenuItem.Name = "cloneToolStripMenuItem";
            cloneToolStripMenuItem.Size = new Size(117, 22);
            cloneToolStripMenuItem.Text = "Clone";
            cloneToolStripMenuItem.Visible = false;
            // 
            // EventAudioControl
            // 
            ContextMenuStrip = contextMenu;
            Size = new Size(160, 140);
            ((ISupportInitialize)theImage).EndInit();
            ((ISupportInitialize)ErrHandler).EndInit();
            contextMenu.ResumeLayout(false);
            ((ISupportInitialize)this).EndInit();
            ResumeLayout(false);
        }
    }
}
