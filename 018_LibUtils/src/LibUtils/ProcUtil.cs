using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;

using AESEncryption;
using Logging;

namespace LibUtils
{
    /// <summary>Design files (size, revision, preview), processes, windows and the local address.</summary>
    public static class ProcUtil
    {
        // the preview the Designer keeps in a design: a PNG, base64 in a CDATA, as DesignUtils.SaveBitmap writes bitmaps
        private const string PreviewElement = "bitmap";

        // the revision a control needs on the display, by its element in the design (Views 2, Media 3, Weather 4,
        // Events 5 as the Designer's toolbox groups them); the Common controls run on every revision
        private static readonly Dictionary<string, int> RevisionOfElement = new Dictionary<string, int>
        {
            { "BBClient", 2 }, { "WebView", 2 }, { "RSS", 2 },
            { "NetworkPlayer", 3 }, { "VideoSlice", 3 }, { "VideoHttpAdaptive", 3 }, { "CalendarPlayer", 3 },
            { "MediaPlayer", 3 }, { "VideoIPCam", 3 }, { "VideoLocal", 3 },
            { "WeatherTail", 4 }, { "WeatherBox", 4 }, { "WeatherMsn", 4 },
            { "EventDrivenImage", 5 }, { "EventDrivenText", 5 }, { "EventDrivenAudio", 5 },
            { "EventDrivenVideo", 5 }, { "EventDrivenSlideShow", 5 },
        };

        private static XmlElement LoadDesign(string designFile)
        {
            XmlDocument doc = new XmlDocument();
            using (FileStream stream = File.OpenRead(designFile))
            {
                CryptoUtils.LoadEncryptedOrNot(stream, doc);
            }
            return doc.DocumentElement;
        }

        private static DisplayInfo ReadDisplayInfo(XmlElement root)
        {
            DisplayInfo info = new DisplayInfo
            {
                Width = root.GetAttribute("width"),
                Height = root.GetAttribute("height"),
                Revision = root.GetAttribute("revision"),
                AppVersion = root.GetAttribute("AppVersion"),
                IsMultiPage = root.SelectSingleNode("OnePage") != null
            };
            bool.TryParse(root.GetAttribute("Flipped"), out bool flipped);
            info.Flipped = flipped;
            return info;
        }

        /// <summary>The size and revision of a design file (plain or encrypted); null when it can't be read.</summary>
        public static DisplayInfo GetDspFromXML(string designFile)
        {
            try
            {
                return ReadDisplayInfo(LoadDesign(designFile));
            }
            catch (Exception e)
            {
                Logger.Instance.LogError("Unable to read design " + designFile + ": " + e.Message);
                return null;
            }
        }

        /// <summary>The preview kept in a design, and its size and revision into info; null (info kept) when unreadable.</summary>
        public static Bitmap ImportFromXML(string designFile, ref DisplayInfo info)
        {
            if (!File.Exists(designFile))
            {
                return null;
            }
            try
            {
                XmlElement root = LoadDesign(designFile);
                info = ReadDisplayInfo(root);
                XmlNode preview = root.SelectSingleNode(PreviewElement);
                if (preview == null)
                {
                    return null;
                }
                using (MemoryStream stream = new MemoryStream(Convert.FromBase64String(preview.InnerText)))
                using (Image image = Image.FromStream(stream))
                {
                    return new Bitmap(image);
                }
            }
            catch (Exception e)
            {
                Logger.Instance.LogError("Unable to import design " + designFile + ": " + e.Message);
                return null;
            }
        }

        /// <summary>Keeps preview in the design document (in place of the one it had).</summary>
        public static void ExportToXML(XmlDocument design, Bitmap preview)
        {
            XmlElement root = design.DocumentElement;
            XmlNode old = root.SelectSingleNode(PreviewElement);
            if (old != null)
            {
                root.RemoveChild(old);
            }
            if (preview == null)
            {
                return;
            }
            using (MemoryStream stream = new MemoryStream())
            {
                preview.Save(stream, ImageFormat.Png);
                XmlElement node = design.CreateElement(PreviewElement);
                node.AppendChild(design.CreateCDataSection(Convert.ToBase64String(stream.ToArray())));
                root.AppendChild(node);
            }
        }

        /// <summary>One line for each kind of control in the design that a display of this revision can't play.</summary>
        public static List<string> ValidateRevisions(string designFile, int displayRevision)
        {
            List<string> errors = new List<string>();
            XmlElement root;
            try
            {
                root = LoadDesign(designFile);
            }
            catch (Exception e)
            {
                errors.Add("Unable to read design " + designFile + ": " + e.Message);
                return errors;
            }
            HashSet<string> reported = new HashSet<string>();
            foreach (XmlNode node in root.SelectNodes("//*"))
            {
                if (RevisionOfElement.TryGetValue(node.Name, out int needed) && needed > displayRevision && reported.Add(node.Name))
                {
                    errors.Add("  " + node.Name + " needs " + OneDroid.DroidVersion(needed) + " or later");
                }
            }
            return errors;
        }

        /// <summary>The control drawn into a bitmap of the given size; null if it can't be drawn.</summary>
        public static Bitmap GetControlAsBitmap(Control control, Size size)
        {
            try
            {
                using (Bitmap full = new Bitmap(control.Width, control.Height))
                {
                    control.DrawToBitmap(full, new Rectangle(0, 0, control.Width, control.Height));
                    if (Type.GetType("Mono.Runtime") != null)
                    {
                        DrawChildren(control, full); // Mono's DrawToBitmap leaves the child controls out
                    }
                    return new Bitmap(full, size);
                }
            }
            catch (Exception e)
            {
                Logger.Instance.LogError("Unable to draw " + control.Name + ": " + e.Message);
                return null;
            }
        }

        /// <summary>Draws the visible children of a control on its picture, each at its bounds, the bottom of the z-order first.</summary>
        private static void DrawChildren(Control parent, Bitmap picture)
        {
            using (Graphics graphics = Graphics.FromImage(picture))
            {
                for (int index = parent.Controls.Count - 1; index >= 0; --index)
                {
                    Control child = parent.Controls[index];
                    if (child.Visible && child.Width > 0 && child.Height > 0)
                    {
                        using (Bitmap part = new Bitmap(child.Width, child.Height))
                        {
                            child.DrawToBitmap(part, new Rectangle(0, 0, child.Width, child.Height));
                            DrawChildren(child, part);
                            graphics.DrawImage(part, child.Bounds);
                        }
                    }
                }
            }
        }

        /// <summary>A dotted IPv4 address: four numbers 0-255.</summary>
        public static bool IsIPValid(string address)
        {
            if (string.IsNullOrEmpty(address))
            {
                return false;
            }
            string[] parts = address.Split('.');
            if (parts.Length != 4)
            {
                return false;
            }
            foreach (string part in parts)
            {
                if (part.Length == 0 || part.Length > 3 || !part.All(char.IsDigit) || int.Parse(part) > 255)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>This machine's IPv4 address on its first working network adapter; loopback when it has none.</summary>
        public static IPAddress LocalIPAddress()
        {
            foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (adapter.OperationalStatus != OperationalStatus.Up || adapter.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                {
                    continue;
                }
                foreach (UnicastIPAddressInformation unicast in adapter.GetIPProperties().UnicastAddresses)
                {
                    if (unicast.Address.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(unicast.Address))
                    {
                        return unicast.Address;
                    }
                }
            }
            return IPAddress.Loopback;
        }

        /// <summary>Opens a file or program as the desktop would (help, manuals).</summary>
        public static Process StartProc(string path)
        {
            // Mono on Linux does not hand a document to the desktop's viewer: xdg-open does that there.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                return Process.Start(new ProcessStartInfo("xdg-open", "\"" + path + "\"") { UseShellExecute = false });
            }
            return Process.Start(new ProcessStartInfo(path) { UseShellExecute = true });
        }

        [DllImport("user32.dll", EntryPoint = "SwitchToThisWindow")]
        private static extern void NativeSwitchToThisWindow(IntPtr hWnd, bool fAltTab);

        /// <summary>Brings a window to the front. Mono has no user32: there only a window of this process can be reached.</summary>
        public static void SwitchToThisWindow(IntPtr hWnd, bool fAltTab)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                NativeSwitchToThisWindow(hWnd, fAltTab);
                return;
            }
            Form form = Control.FromHandle(hWnd) as Form;
            if (form != null)
            {
                form.WindowState = FormWindowState.Normal;
                form.Activate();
            }
        }
    }
}
