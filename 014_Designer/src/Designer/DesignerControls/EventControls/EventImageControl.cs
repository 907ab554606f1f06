/*
 * Provides a designer canvas image control that is tied to an event definition and a set of image
 * files keyed by name. The public constructor creates a new control with a free name and a
 * resource background. Resurect rebuilds controls from saved XML through the private constructor,
 * and StreamToXml writes the same layout, event and image data back out. Both constructors hand
 * the control to a BehaviourController in SetCommonAttributes, and the Zindex setter relies on
 * that controller. The shared counter Limits.CURRENT_EVENT_IMAGE is raised on restore and lowered
 * by Decrement when the control is removed.
 */
using System;
using Designer.UserControls;
using LibCommon;
using LibUtils;
using System.Windows.Forms;
using Designer.Properties;
using Designer.XmlUtils;
using System.Xml;
using Designer.Text;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.IO;

namespace Designer.EventDriven.UserControls
{
    public partial class EventImageControl :  PictureBox, IStreamable
    {
        BehaviourController m_behaviorController = null;
        /// <summary>
        /// Maps an image key to a file path; every entry is saved, and on restore the first entry's
        /// file becomes the background.
        /// </summary>
        public Dictionary<String, String> m_images = new Dictionary<string, string>();
        public Image DefaultBackground = null;
        public EventImageProps ControlProperties = null;
        public InfoEvent EventDef { get; set; }

        int m_zindex = 0;
        public EventImageControl(ControlDesigner form): base()
        {
            InitializeComponent();

            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

			// The name comes from DesignUtils.FreeControlName with the form and the shared
			// counter, and it is also the event definition's name.
			String key_name = DesignUtils.FreeControlName(form, "event_image", Limits.CURRENT_EVENT_IMAGE);

			Text = Name = key_name;
						
			EventDef = new InfoEvent(key_name);
			Interop.AddEventName(key_name, EventDef.CurrentIdentifier);

			BackgroundImage = Resources.EV_image;
			BackgroundImageLayout = ImageLayout.Stretch;
            DefaultBackground = BackgroundImage;

            BorderStyle = BorderStyle.FixedSingle;

			m_behaviorController = new BehaviourController (key_name, key_name, form);
			
			// Control is brand new - Z index is 0
            m_zindex = 0;
            SetCommonAttributes();

            ControlProperties = new EventImageProps(this);
		}


        public void Conclude()
        { }

        /// <summary>
        /// Called from Resurect after the counter has been incremented, so a counter of 2 becomes 3
        /// and the name is "event_image3".
        /// </summary>
        EventImageControl(Rectangle bounds, int zIndex, Dictionary<String, String> images, InfoEvent eventDef, ControlDesigner form) : base()
        {
            InitializeComponent();

            String key_name = "event_image" + Limits.CURRENT_EVENT_IMAGE;
            Text = Name = key_name;
            m_zindex = zIndex;

            Bounds = bounds;


            // With no images the background stays unset; otherwise the file of the dictionary's
            // first entry is loaded.
            if (images.Count > 0)
            {
                BackgroundImage = Image.FromFile(images.First().Value);
            }
            m_images = images;

            EventDef = eventDef;

            BackgroundImageLayout = ImageLayout.Stretch;

            BorderStyle = BorderStyle.FixedSingle;
            m_behaviorController = new BehaviourController(key_name, key_name, form);

            SetCommonAttributes();

            ControlProperties = new EventImageProps(this);
        }

        /// <summary>
        /// Must run after m_behaviorController is created, since it binds this control to the
        /// controller before attaching behaviours.
        /// </summary>
        void SetCommonAttributes()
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
				// The value is dropped while the control is not on the controller's canvas panel;
				// otherwise it is stored and passed to SetIndex.
				if (m_behaviorController.TheCanvasPanel.Controls.Contains(this) == false)
					return; // otherwise do not assign it - it is totally irrelevant to "repaint everything from scratch here"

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

		/// <summary>
		/// Backup & Restore utility
		/// </summary>
		public static IEnumerable<String> Resurect(List<Control> AllControlls, XmlDesignHandler designHandler, ControlDesigner controlDesigner)
		{
            // Nothing adds to this list, so callers always receive an empty sequence.
            List<String> resultErrList = new List<string>();

			foreach (XmlNode theControl in designHandler.SelectNodes(designHandler.Root, "EventDrivenImage"))
			{
                Rectangle bounds;
                int zindex;
                DesignUtils.ReadLayoutAttributes(theControl, out bounds, out zindex);

                InfoEvent EventDef = DesignUtils.ReadEventInfo(designHandler, theControl);
                Dictionary<string, string> images = new Dictionary<string, string>();
                foreach (XmlNode theNode in designHandler.SelectNodes(theControl, "OneImageInfo"))
                {   
                    // Each OneImageInfo node supplies its ImageKey attribute and a file path from
                    // Filename/fileRef; a repeated key makes Dictionary.Add throw.
                    String key = theNode.Attributes["ImageKey"].Value;
                    String fileName = designHandler.SelectSingleNode(theNode, "Filename/fileRef").InnerText;
                    images.Add(key, fileName);
                }
                // Incremented before construction so the private constructor builds its name from
                // the new value.
                Limits.CURRENT_EVENT_IMAGE++;
                AllControlls.Add(new EventImageControl(bounds, zindex, images, EventDef, controlDesigner));
            }
            return resultErrList;
        }

        public void Decrement()
        {
			Limits.CURRENT_EVENT_IMAGE--;
        }


		public XmlNode StreamToXml(XmlDesignHandler designHandler)
		{
			XmlNode baseNode = null;
			
			// Mandatory data
			designHandler.AppendNewNode(designHandler.Root, "EventDrivenImage", out baseNode);
			
            DesignUtils.SaveLayoutAttributes(designHandler, baseNode, this, Zindex);

            DesignUtils.SaveEventInfo(designHandler, baseNode, EventDef);
            foreach (string key in m_images.Keys)
            {
                XmlNode oneImageInfo;
                // Each image becomes a OneImageInfo node carrying an ImageKey attribute and a
                // Filename child, matching what Resurect reads back.
                designHandler.AppendNewNode(baseNode, "OneImageInfo", out oneImageInfo).AddAttributeToNode(oneImageInfo, "ImageKey", key);
                XmlNode theFileName;
                designHandler.AppendNewNode(oneImageInfo, "Filename", out theFileName);
                // The file reference is saved with the control's current width and height.
                DesignUtils.SaveFileRef(designHandler, theFileName, m_images[key], this.Width, this.Height);
            }


			return baseNode;
		}

		public bool Validate()
		{
            // The event definition's message is combined with the image check; an empty result
            // clears this control's error, anything else registers it.
            string errorMessage = EventDef.VerifyConotrol();
            if (m_images.Count <= 0)
            {
                errorMessage += "\nAt least one image has to be defined";
            }
			if (errorMessage.Length > 0)
			{
                ErrHandler.AddError(this, errorMessage);
			}
			else
			{
                ErrHandler.ClearError(this);
            }

            // The result reflects ErrHandler.HasErrors rather than only this call's message.
            return !ErrHandler.HasErrors;
		}

        public Control GetPropsControl()
        {
            return ControlProperties;
        }
        private void toolStripMenuRemove_Click(object sender, System.EventArgs e)
        {
            // Lowers the shared counter before detaching the control from its parent.
            Decrement();
            Parent.Controls.Remove(this);

        }
    }
}
