using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using Designer.UserControls;
using LibComms;
using LibUtils;

namespace Designer.Tests
{
    // The designer on a form, as the Controller hosts it, with a recording IUISync and an answerer of its dialogs.
    public sealed class DesignerHost : IDisposable
    {
        /// <summary>
        /// A transparent proxy implements IUISync without a class. It records each call as
        /// "Name:arg1,arg2" and returns null with no out arguments.
        /// </summary>
        private class Sync : RealProxy
        {
            public readonly List<string> Calls = new List<string>();
            public Sync() : base(typeof(IUISync)) { }
            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                Calls.Add(call.MethodName + ":" + string.Join(",", call.Args));
                return new ReturnMessage(null, null, 0, call.LogicalCallContext, call);
            }
        }

        private readonly Sync m_sync = new Sync();
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread, so it keeps running inside a dialog's
        /// modal loop.
        /// </summary>
        private readonly Timer m_timer = new Timer { Interval = 100 };
        /// <summary>
        /// Forms already met once. A form is answered only on a tick after the one that first saw
        /// it.
        /// </summary>
        private readonly HashSet<Form> m_seen = new HashSet<Form>();
        public readonly Form Form = new Form { Size = new Size(1200, 900) };
        public readonly ControlDesigner Designer;
        public readonly List<string> Messages = new List<string>();
        public List<string> SyncCalls { get { return m_sync.Calls; } }
        // The button pressed on message boxes, and the file name typed into file dialogs.
        public DialogResult Reply = DialogResult.Yes;
        public string FileName;
        public Color PickColor = Color.SeaGreen;

        /// <summary>
        /// Runs once, before the first host is built.
        /// </summary>
        static DesignerHost()
        {
            // the suite's working folder (relative under Mono): file dialogs start in it
            Directory.CreateDirectory(@"C:\braneRix");
        }

        public DesignerHost(string fileName, int width = 800, int height = 600, int revision = 5)
            : this(fileName, new DisplayInfo(new Size(width, height), revision))
        {
        }

        // As the Controller opens a design: with the size, revision and pages the file says.
        public DesignerHost(string fileName, DisplayInfo info)
        {
            Designer = new ControlDesigner((IUISync)m_sync.GetTransparentProxy(), info, fileName);
            Form.Controls.Add(Designer);
            m_timer.Tick += Answer;
            m_timer.Start();
            Form.Show();
            // Lets the form handle its pending show and layout messages before a test acts on it.
            Application.DoEvents();
        }

        private void Answer(object sender, EventArgs e)
        {
            // OpenForms is copied, because answering closes forms while the loop runs.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                // a dialog is answered from the tick after it showed, when its modal loop runs
                if (form == Form || !form.Visible || m_seen.Add(form))
                    continue;
                var box = form as ThemedMessageBox;
                if (box != null)
                {
                    Messages.Add(box.Message);
                    Button pick = null;
                    // The button whose DialogResult equals Reply, or else the first button found.
                    foreach (Button b in Buttons(box))
                        if (pick == null || b.DialogResult == Reply)
                            pick = b;
                    Press(pick);
                }
                else if (form.GetType().FullName.Contains("DialogForm") && form.Text == "Color")
                {
                    // Reads the private "owner" field of Mono's colour dialog form by reflection,
                    // so it depends on that field's name.
                    var owner = (ColorDialog)form.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                    owner.Color = PickColor;
                    Press(Buttons(form).First(b => b.Text == "OK"));
                }
                else if (form.GetType().FullName.Contains("DialogForm"))
                {
                    // Mono's file dialog: the editable combo box is the file name
                    All(form).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = FileName;
                    Press(Buttons(form).First(b => b.Text == "Save" || b.Text == "Open"));
                }
                else if (form.GetType().Name.Contains("MessageBox"))
                {
                    Messages.Add(form.Text);
                    Press(Buttons(form).First(b => b.Text == "Yes" || b.Text == "OK"));
                }
                else if (form is ErrorDialog)
                {
                    Messages.Add(form.GetType().Name + ":" + form.Text);
                    // Closed with no button pressed; its type and title are recorded.
                    form.Close();
                }
            }
        }

        // pressed after this tick, so that a dialog the press opens is answered by the next ticks
        private static void Press(Button button)
        {
            button.BeginInvoke((Action)button.PerformClick);
        }

        /// <summary>
        /// Depth first, each control before its children.
        /// </summary>
        private static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in All(c))
                    yield return d;
            }
        }

        private static IEnumerable<Button> Buttons(Control parent)
        {
            foreach (Control c in All(parent))
                if (c is Button)
                    yield return (Button)c;
        }

        public T Field<T>(string name)
        {
            return Get<T>(Designer, name);
        }

        public static T Get<T>(object target, string name)
        {
            // Instance fields only. GetField returns null for an unknown name, so the call then
            // throws.
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(target);
        }

        // Calls one of the designer's event handlers, as its button or menu item does.
        public void Click(string handler, EventArgs e = null)
        {
            Click(Designer, handler, e);
        }

        public static void Click(object target, string handler, EventArgs e = null)
        {
            // Handlers get a null sender. DoEvents runs whatever messages the handler queued.
            target.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { null, e ?? EventArgs.Empty });
            Application.DoEvents();
        }

        // A message shown since the last call (and forgets them).
        public string Said()
        {
            string all = string.Join(" | ", Messages);
            Messages.Clear();
            return all;
        }

        // Picks a toolbox button and clicks the canvas at (x, y): the control is placed there.
        public Control Place(string toolboxButton, int x, int y)
        {
            var button = Field<CheckBox>(toolboxButton);
            button.Checked = false;
            typeof(ControlDesigner).GetMethod("SelectAnyControl_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Designer, new object[] { button, EventArgs.Empty });
            int before = Designer.TheCanvasPanel.Controls.Count;
            Click("TheCanvasPanel_MouseClick", new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
            // Null when the click placed no new control on the canvas.
            return Designer.TheCanvasPanel.Controls.Count > before ? Designer.GetSelectedControl() : null;
        }

        public void Dispose()
        {
            // The timer is stopped first so that no tick runs against a closed form.
            m_timer.Stop();
            Form.Close();
            Form.Dispose();
        }
    }
}
