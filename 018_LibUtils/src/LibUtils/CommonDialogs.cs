/*
 * Wraps the standard file and colour dialogs. Each Select method builds a filter from its
 * extension list, takes its start folder from Interop, and calls Open, which returns the chosen
 * paths or null on cancel. The ref forms keep the caller's value on cancel and replace it on OK.
 * The out forms give an empty list on cancel, and the string forms return null. IsImage and
 * IsVideo test paths against the same lists the pickers use.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using LibCommon;

namespace LibUtils
{
    /// <summary>The file and colour pickers the parts share, each starting in the suite's folder for that kind of media.</summary>
    public static class CommonDialogs
    {
        private static readonly string[] ImageExtensions = { ".png", ".jpg", ".jpeg", ".bmp", ".gif" };
        private static readonly string[] VideoExtensions = { ".mp4", ".avi", ".mpg", ".mpeg" };
        private static readonly string[] AudioExtensions = { ".mp3", ".wav" };

        private static string Filter(string kind, string[] extensions)
        {
            // For example, Filter("Audio", {".mp3", ".wav"}) gives "Audio
            // (*.mp3;*.wav)|*.mp3;*.wav|All files (*.*)|*.*", which is one entry for the kind plus
            // a catch-all.
            string patterns = string.Join(";", extensions.Select(e => "*" + e));
            return kind + " (" + patterns + ")|" + patterns + "|All files (*.*)|*.*";
        }

        private static bool HasExtension(string path, string[] extensions)
        {
            // The extension is lowercased, so "PHOTO.JPG" matches ".jpg". This only works while
            // every list entry stays lowercase and starts with a dot.
            return !string.IsNullOrEmpty(path) && extensions.Contains(Path.GetExtension(path).ToLowerInvariant());
        }

        public static bool IsImage(string path)
        {
            return HasExtension(path, ImageExtensions);
        }

        public static bool IsVideo(string path)
        {
            return HasExtension(path, VideoExtensions);
        }

        // the chosen files, or null when the dialog is cancelled; it starts beside current when that file exists
        private static string[] Open(IWin32Window owner, string filter, string folder, bool multiple, string current = null)
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = filter, Multiselect = multiple, CheckFileExists = true, InitialDirectory = folder })
            {
                // When current names an existing file, its folder and name replace the start
                // folder. A missing file is ignored.
                if (!string.IsNullOrEmpty(current) && File.Exists(current))
                {
                    dialog.InitialDirectory = Path.GetDirectoryName(current);
                    dialog.FileName = Path.GetFileName(current);
                }
                // FileNames holds exactly one entry when Multiselect is off, so callers may take
                // [0] whenever the result is not null.
                return dialog.ShowDialog(owner) == DialogResult.OK ? dialog.FileNames : null;
            }
        }

        public static bool SelectImage(IWin32Window owner, ref string fileName)
        {
            // The previous choice is passed as current, so the picker opens beside it.
            string[] files = Open(owner, Filter("Images", ImageExtensions), Interop.DirectoryForImages(), false, fileName);
            if (files == null)
            {
                return false;
            }
            fileName = files[0];
            return true;
        }

        public static bool SelectMultipleImages(IWin32Window owner, out List<string> fileNames)
        {
            string[] files = Open(owner, Filter("Images", ImageExtensions), Interop.DirectoryForImages(), true);
            // On cancel the out list is empty rather than null, so callers can loop over it, and
            // the bool still reports the cancel.
            fileNames = files?.ToList() ?? new List<string>();
            return files != null;
        }

        public static bool SelectAudioFile(IWin32Window owner, ref string fileName)
        {
            string[] files = Open(owner, Filter("Audio", AudioExtensions), Interop.DirectoryForAudio(), false, fileName);
            if (files == null)
            {
                return false;
            }
            fileName = files[0];
            return true;
        }

        public static bool SelectAudioFiles(IWin32Window owner, out List<string> fileNames)
        {
            string[] files = Open(owner, Filter("Audio", AudioExtensions), Interop.DirectoryForAudio(), true);
            fileNames = files?.ToList() ?? new List<string>();
            return files != null;
        }

        /// <summary>The chosen video, or null.</summary>
        public static string SelectVideoFile(IWin32Window owner)
        {
            // ?[0] gives null on cancel instead of indexing a null array.
            return Open(owner, Filter("Videos", VideoExtensions), Interop.DirectoryForVideo(), false)?[0];
        }

        /// <summary>The chosen PDF, or null.</summary>
        public static string SelectPdfFile(IWin32Window owner)
        {
            // PDFs start in the images folder, because there is no separate folder for documents.
            return Open(owner, Filter("PDF documents", new[] { ".pdf" }), Interop.DirectoryForImages(), false)?[0];
        }

        public static bool SelectColor(IWin32Window owner, ref Color color)
        {
            // The dialog starts on the caller's colour, and FullOpen shows the custom-colour panel
            // at once.
            using (ColorDialog dialog = new ColorDialog { Color = color, FullOpen = true })
            {
                if (dialog.ShowDialog(owner) != DialogResult.OK)
                {
                    return false;
                }
                // The colour is changed only on OK, so a cancel leaves the caller's value as it
                // was.
                color = dialog.Color;
                return true;
            }
        }
    }
}
