/*
 * Defines a designer label that shows event-driven text on a canvas. It can be created from the
 * toolbox or rebuilt from saved XML, and it writes itself back to XML. The toolbox constructor
 * takes a free name tied to the shared counter Limits.CURRENT_EVENT_TEXT, registers the event and
 * repaints. The XML constructor takes values already read by Resurect, which bumps that counter
 * for each node. Removing the control from its context menu decrements the counter again, and
 * Validate reports problems through ErrHandler.
 */
#region DesignerImports
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Designer.Properties;
using Designer.Text;
using Designer.UserControls;
using Designer.XmlUtils;
using LibCommon;
using LibUtils;

#endregion

namespace Designer.EventDriven.UserControls
{
    public class EventTextControl : Label, IStreamable
    {
        /// <summary>
        /// rollup - add line on the top of the new line
        /// rolldown - add new line below the previous one
        /// replace - default option - no rolling will take place
        /// </summary>
        public enum ERollingType
        {
            /// <summary>
            /// replace is also what RollupFromString returns for any string it does not recognise.
            /// </summary>
            replace,
            rollup,
            rolldown
        } ;
#region Data Members
            public int NbOfRows { get; set; }

            private BehaviourController m_behaviorController;
            public EventTextProps ControlProperties;
            /// <summary>
            /// Saved with ToString, so the saved value is the enum member's name, which
            /// RollupFromString matches back.
            /// </summary>
            public ERollingType Rollup;
            private int m_zindex;
            public InfoEvent EventDef { get; set; }
            public TextParameters MTextParameters { get; set; }

            private RichTextBox theText;
            ErrrHandler ErrHandler;

            private ContextMenuStrip contextMenu;
            private IContainer components;
            private ToolStripMenuItem toolStripMenuRemove;
            private ToolStripMenuItem cloneToolStripMenuItem;

#endregion

#region Ctor

        /// <summary>
        /// Instantiation from toolbox
        /// </summary>
        /// <param name="form"></param>
        public EventTextControl(ControlDesigner form)
        {
            InitializeComponent();
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            // FreeControlName picks a name using the shared event_text counter; the name is used
            // for the control, the event and the behaviour controller.
            string controlName = DesignUtils.FreeControlName(form, "event_text", Limits.CURRENT_EVENT_TEXT);
            EventDef = new InfoEvent(controlName);
            Interop.AddEventName(controlName, EventDef.CurrentIdentifier);
            // Text starts as the control name, so Repaint finds it non-empty and does not
            // substitute CONSTTEXT.
            Text = Name = controlName;
            NbOfRows = 0;

            AutoSize = true;
            m_behaviorController = new BehaviourController(controlName, controlName, form);
            m_zindex = 0;
            m_behaviorController.TheControl = this;
            m_behaviorController.AttachBehaviours();
            MTextParameters = new TextParameters();

            Repaint();
            // The properties panel is built last, after the event, text parameters and name are in
            // place.
            ControlProperties = new EventTextProps(this);
        }


        /// <summary>
        /// Instantiation from XML
        /// </summary>
        /// <param name="bounds"></param>
        /// <param name="mTextParameters"></param>
        /// <param name="theText"></param>
        /// <param name="form"></param>
        public EventTextControl(Rectangle bounds, int zIndex, TextParameters mTextParameters, string theText, ERollingType rollupType, int nbOfRows, InfoEvent dyn, ControlDesigner form)
        {
            InitializeComponent();
            // The name comes straight from the counter, which Resurect has just incremented; for
            // example, a counter of 2 becomes 3 and gives "event_text3".
            string controlName = "event_text" + Limits.CURRENT_EVENT_TEXT;
            Name = controlName;

            AutoSize = true;
            m_behaviorController = new BehaviourController(controlName, controlName, form);
            m_behaviorController.TheControl = this;
            m_behaviorController.AttachBehaviours();
            MTextParameters = mTextParameters;
            Rollup = rollupType;
            Text = theText;
            EventDef = dyn;
            NbOfRows = nbOfRows;
            m_zindex = zIndex;
            Bounds = bounds;
            Update();

            ControlProperties = new EventTextProps(this);
        }
#endregion


        /// <summary>
        /// Placeholder shown when Text is empty; Validate treats text equal to it as not set.
        /// </summary>
        private const string CONSTTEXT = "XXX";
        public void Conclude()
        {
        }

        public void Repaint()
        {
            if (Text.Length <= 0)
                Text = CONSTTEXT;
            // Font, colour and alignment are all taken from MTextParameters, which replaces the
            // default 12pt font set in InitializeComponent.
            var textFont = FontManager.Factory.FontFromTextParameters(MTextParameters);
            Font = textFont;
            ForeColor = MTextParameters.Color;
            TextAlign = MTextParameters.CotainmentAlign();
            return;
        }

        public int Zindex
        {
            get { return m_zindex; }
            set
            {
                // !Ugly patch: means that the control has not been added as yet
                if (!m_behaviorController.TheCanvasPanel.Controls.Contains(this))
                    return;
                // Reached only once the control is inside the canvas panel; before that, the new
                // value is dropped and m_zindex keeps its old value.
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
        /// Rebuilds one control for each EventDrivenText node under the root and adds it to
        /// AllControlls. The returned list is not filled here.
        /// </summary>
        public static IEnumerable<string> Resurect(List<Control> AllControlls, XmlDesignHandler designHandler, ControlDesigner form)
        {
            List<string> ret = new List<string>();
            foreach (XmlNode node in designHandler.SelectNodes(designHandler.Root, "EventDrivenText"))
            {
				//Layout
                Rectangle bounds;
                int zindex;
                int nbOfRows = 0;
                DesignUtils.ReadLayoutAttributes(node, out bounds, out zindex);

                InfoEvent dynamic_info = DesignUtils.ReadEventInfo(designHandler, node);

                // Load text parameters:
                TextParameters mTextParameters = DesignUtils.ReadTextParameters(designHandler, node);
                var theText = DesignUtils.ReadMultilineText(designHandler.SelectSingleNode(node, "text").InnerText);

                // A node without a RollingType or NbOfRows attribute throws a
                // NullReferenceException here. An NbOfRows value that does not parse leaves
                // nbOfRows at 0.
                string rol = node.Attributes["RollingType"].Value;
                int.TryParse(node.Attributes["NbOfRows"].Value, out nbOfRows);
                ERollingType rollUp = RollupFromString(rol);
                // Incremented before construction, so the new control's name uses the updated
                // counter value.
                Limits.CURRENT_EVENT_TEXT++;
                
                AllControlls.Add(new EventTextControl(bounds, zindex, mTextParameters, theText, rollUp, nbOfRows, dynamic_info, form));
            }
            return ret;
        }

        /// <summary>
        /// Reverses the increment made when the control was named, keeping the counter in step with
        /// the number of controls.
        /// </summary>
        public void Decrement()
        {
            Limits.CURRENT_EVENT_TEXT--;
        }

        public XmlNode StreamToXml(XmlDesignHandler designHandler)
        {
            XmlNode parent;
            // The node layout mirrors what Resurect reads: layout, event info, text parameters,
            // the RollingType and NbOfRows attributes, and a "text" child.
            designHandler.AppendNewNode(designHandler.Root, "EventDrivenText", out parent);
            DesignUtils.SaveLayoutAttributes(designHandler, parent, this, Zindex);
            DesignUtils.SaveEventInfo(designHandler, parent, EventDef);
            DesignUtils.SaveTextParameters(designHandler, parent, MTextParameters);
            designHandler.AddAttributeToNode(parent, "RollingType", Rollup.ToString());
            designHandler.AddAttributeToNode(parent, "NbOfRows", NbOfRows.ToString());

			XmlNode child;
            // The text is encoded by WriteMultilineText into a CDATA section; Resurect decodes it
            // with ReadMultilineText.
            designHandler.AppendNewNode(parent, "text", out child).CData(child, DesignUtils.WriteMultilineText(Text));
            child.InnerText = Text;
            return parent;
        }

        public bool Validate()
        {
            string Err = EventDef.VerifyConotrol();
            // Text of zero or one character, or the placeholder, fails the check; for example, "A"
            // fails and "AB" passes.
            if (Text.Length <= 1 || Text == CONSTTEXT)
                Err += "\nText to be displayed is not properly Set";
            if (Err.Length > 0)
                ErrHandler.AddError(this, Err);
            else
                ErrHandler.ClearError(this);
            // The result depends on ErrHandler.HasErrors as a whole, not only on the error just
            // set for this control.
            return !ErrHandler.HasErrors;
        }

        public Control GetPropsControl()
        {
            return ControlProperties;
        }

        private void toolStripMenuRemove_Click(object sender, EventArgs e)
        {
            // The counter is decremented before the control leaves its parent's collection.
            Decrement();
            Parent.Controls.Remove(this);
        }

        static ERollingType RollupFromString(string roll)
        {
            // Matching is exact and case-sensitive; "replace", an empty string or any unknown
            // value all give replace.
            switch (roll)
            {
                case "rollup":
                    return ERollingType.rollup;
                case "rolldown":
                    return ERollingType.rolldown;
                default:
                    return ERollingType.replace;
            }
        }

        /// <summary>
        /// Builds the context menu with Remove wired to its click handler and a hidden Clone item,
        /// and sets a transparent background.
        /// </summary>
        void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            theText = new RichTextBox();
            ErrHandler = new ErrrHandler();
            contextMenu = new ContextMenuStrip(components);
            toolStripMenuRemove = new ToolStripMenuItem();
            cloneToolStripMenuItem = new ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)ErrHandler).BeginInit();
            contextMenu.SuspendLayout();
            SuspendLayout();
            // 
            // theText
            // 
            theText.Location = new System.Drawing.Point(0, 0);
            theText.Name = "theText";
            theText.Size = new System.Drawing.Size(183, 129);
            theText.TabIndex = 0;
            theText.Text = "";
            // 
            // contextMenu
            // 
            contextMenu.Items.AddRange(new ToolStripItem[] {
            toolStripMenuRemove,
            cloneToolStripMenuItem});
            contextMenu.Name = "contextMenu";
            contextMenu.Size = new System.Drawing.Size(118, 48);
            // 
            // toolStripMenuRemove
            // 
            toolStripMenuRemove.Image = Resources._16_clearAll;
            toolStripMenuRemove.Name = "toolStripMenuRemove";
            toolStripMenuRemove.Size = new System.Drawing.Size(117, 22);
            toolStripMenuRemove.Text = "Remove";
            toolStripMenuRemove.Click += toolStripMenuRemove_Click;
            // 
            // cloneToolStripMenuItem
            // 
            cloneToolStripMenuItem.Image = Resources.clone24;
            cloneToolStripMenuItem.Name = "cloneToolStripMenuItem";
            cloneToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            cloneToolStripMenuItem.Text = "Clone";
            cloneToolStripMenuItem.Visible = false;
            // 
            // EventTextControl
            // 
            BackColor = System.Drawing.Color.Transparent;
            ContextMenuStrip = contextMenu;
            Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ((System.ComponentModel.ISupportInitialize)ErrHandler).EndInit();
            contextMenu.ResumeLayout(false);
            ResumeLayout(false);
        }

    }
}
