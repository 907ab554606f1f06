using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Cloud.Tests
{
    /// <summary>Reaches the forms' own controls and handlers, and closes the modal dialogs they open.</summary>
    public static class Ui
    {
        public static int FreePort()
        {
            // Port 0 lets the OS choose a free port. Stop releases it so the caller can bind it.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        public static string TempFolder()
        {
            string path = Path.Combine(Path.GetTempPath(), "onedroid-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }

        public static T Get<T>(object o, string name)
        {
            // Walks the base types, because GetField does not return private fields declared by a
            // base class.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Static);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        public static object Call(object o, string method, params object[] args)
        {
            // Rethrows the handler's own exception rather than the reflection wrapper, so asserts
            // see it.
            try { return o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        /// <summary>A left click on a tree node, as the tree's NodeMouseClick handler gets it.</summary>
        public static void Click(Form form, TreeNode node)
        {
            // The handler is called directly, so the selection that a real click makes is set
            // first.
            node.TreeView.SelectedNode = node;
            Call(form, "treeView_NodeMouseClick", node.TreeView, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0));
        }

        /// <summary>A right click on a tree node (its MouseDown and MouseUp handlers), which opens the form's context menu.</summary>
        public static void RightClick(Form form, TreeNode node)
        {
            // Scrolled into view so that Bounds are real. The point 2 px in and halfway down is
            // where the handler's hit test finds the node.
            node.EnsureVisible();
            var args = new MouseEventArgs(MouseButtons.Right, 1, node.Bounds.X + 2, node.Bounds.Y + node.Bounds.Height / 2, 0);
            Call(form, "treeView_MouseDown", node.TreeView, args);
            Call(form, "treeView_MouseUp", node.TreeView, args);
        }

        /// <summary>A right click on the grid row of a file (the grid's MouseDown and MouseUp handlers).</summary>
        public static void RightClick(Form form, DataGridView grid, string fileName)
        {
            // Throws unless exactly one row shows this name.
            int row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == fileName).Index;
            Rectangle cell = grid.GetCellDisplayRectangle(0, row, false);
            var args = new MouseEventArgs(MouseButtons.Right, 1, cell.X + 2, cell.Y + cell.Height / 2, 0);
            Call(form, "gridView_MouseDown", grid, args);
            Call(form, "gridView_MouseUp", grid, args);
        }

        public static TreeNode Node(TreeView tree, params string[] path)
        {
            TreeNodeCollection nodes = tree.Nodes;
            TreeNode node = null;
            foreach (string name in path)
            {
                // Each step must match exactly one child, and the first name is a root node.
                node = nodes.Cast<TreeNode>().Single(n => n.Text == name);
                nodes = node.Nodes;
            }
            return node;
        }

        /// <summary>Once a visible form that 'match'es is open (polled by a WinForms timer), runs 'act' on it: to fill and close a modal dialog.</summary>
        public static void WhenOpen<T>(Action<T> act, Func<T, bool> match = null) where T : Form
        {
            var timer = new Timer { Interval = 100 };
            // After 30 s the timer stops and act never runs.
            DateTime deadline = DateTime.Now.AddSeconds(30);
            timer.Tick += (s, e) =>
            {
                if (DateTime.Now > deadline) timer.Stop();
                // Takes the most recently opened match.
                var form = Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible && (match == null || match(f)));
                if (form == null) return;
                // Stopped and disposed before act, since act may pump messages (a modal dialog)
                // and a further tick would run it again.
                timer.Stop();
                timer.Dispose();
                act(form);
            };
            timer.Start();
        }
    }
}
