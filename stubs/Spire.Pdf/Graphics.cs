// Stand-in for Spire.Pdf.Graphics (commercial, not served): drawing images and text on a page,
// handed on to PDFsharp's XGraphics. Fonts are found by Debian's fontconfig (fc-match).
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using PdfSharp.Drawing;
using PdfSharp.Fonts;

namespace Spire.Pdf.Graphics
{
    public enum PdfTextAlignment { Left, Right, Center, Justify }

    public class PdfCanvas
    {
        private readonly PdfSharp.Pdf.PdfPage m_page;
        private readonly RectangleF m_client;

        internal PdfCanvas(PdfSharp.Pdf.PdfPage page, RectangleF client)
        {
            m_page = page;
            m_client = client;
        }

        public SizeF ClientSize => m_client.Size;

        private XGraphics Open()
        {
            XGraphics gfx = XGraphics.FromPdfPage(m_page, XGraphicsPdfPageOptions.Append);
            gfx.TranslateTransform(m_client.X, m_client.Y);
            return gfx;
        }

        /// <summary>Draws the image at its own size (its pixels at its resolution).</summary>
        public void DrawImage(PdfImage image, PointF point)
        {
            DrawImage(image, point.X, point.Y, image.PhysicalDimension.Width, image.PhysicalDimension.Height);
        }

        public void DrawImage(PdfImage image, float x, float y, float width, float height)
        {
            using (XGraphics gfx = Open())
            using (var stream = new MemoryStream(image.m_png))
            using (XImage picture = XImage.FromStream(stream))
            {
                gfx.DrawImage(picture, x, y, width, height);
            }
        }

        /// <summary>Draws text whose top is at y; x is its left, centre or right as the format aligns it.</summary>
        public void DrawString(string s, PdfFontBase font, PdfBrush brush, float x, float y, PdfStringFormat format)
        {
            PdfTextAlignment alignment = format?.Alignment ?? PdfTextAlignment.Left;
            const double wide = 10000;
            using (XGraphics gfx = Open())
            {
                XRect box = alignment == PdfTextAlignment.Center ? new XRect(x - wide / 2, y, wide, font.Size * 2)
                    : alignment == PdfTextAlignment.Right ? new XRect(x - wide, y, wide, font.Size * 2)
                    : new XRect(x, y, wide, font.Size * 2);
                XStringFormat layout = alignment == PdfTextAlignment.Center ? XStringFormats.TopCenter
                    : alignment == PdfTextAlignment.Right ? XStringFormats.TopRight : XStringFormats.TopLeft;
                gfx.DrawString(s, font.m_font, brush.m_brush, box, layout);
            }
        }

        public void DrawString(string s, PdfFontBase font, PdfBrush brush, float x, float y)
        {
            DrawString(s, font, brush, x, y, null);
        }
    }

    public class PdfImage
    {
        internal readonly byte[] m_png;

        public int Width { get; }
        public int Height { get; }

        /// <summary>The size in points at the image's resolution.</summary>
        public SizeF PhysicalDimension { get; }

        private PdfImage(Image image)
        {
            using (var stream = new MemoryStream())
            {
                image.Save(stream, ImageFormat.Png);
                m_png = stream.ToArray();
            }
            Width = image.Width;
            Height = image.Height;
            float dpiX = image.HorizontalResolution > 0 ? image.HorizontalResolution : 96f;
            float dpiY = image.VerticalResolution > 0 ? image.VerticalResolution : 96f;
            PhysicalDimension = new SizeF(Width * 72f / dpiX, Height * 72f / dpiY);
        }

        public static PdfImage FromImage(Image image)
        {
            return new PdfImage(image);
        }
    }

    public abstract class PdfBrush
    {
        internal XBrush m_brush;
    }

    public class PdfSolidBrush : PdfBrush
    {
        public PdfSolidBrush(Color color)
        {
            m_brush = new XSolidBrush(XColor.FromArgb(color.A, color.R, color.G, color.B));
        }
    }

    public class PdfStringFormat
    {
        public PdfTextAlignment Alignment { get; set; }

        /// <summary>Kept as given; the text is drawn with the font's own spacing.</summary>
        public float CharacterSpacing { get; set; }

        public PdfStringFormat() { }

        public PdfStringFormat(PdfTextAlignment alignment)
        {
            Alignment = alignment;
        }
    }

    public abstract class PdfFontBase
    {
        internal XFont m_font;

        public float Size => (float)m_font.Size;

        static PdfFontBase()
        {
            if (GlobalFontSettings.FontResolver == null)
                GlobalFontSettings.FontResolver = new FontConfigResolver();
        }

        /// <summary>
        /// The format is not used: the size is the font's own as PDFsharp measures it, whereas
        /// Spire.Pdf's overload applies the format's settings, such as character spacing.
        /// </summary>
        public SizeF MeasureString(string text, PdfStringFormat format)
        {
            XGraphics gfx = XGraphics.CreateMeasureContext(new XSize(10000, 10000), XGraphicsUnit.Point, XPageDirection.Downwards);
            XSize size = gfx.MeasureString(text, m_font);
            return new SizeF((float)size.Width, (float)size.Height);
        }

        public SizeF MeasureString(string text)
        {
            return MeasureString(text, null);
        }
    }

    public class PdfTrueTypeFont : PdfFontBase
    {
        public PdfTrueTypeFont(Font font)
        {
            var style = (font.Bold ? XFontStyleEx.Bold : XFontStyleEx.Regular) | (font.Italic ? XFontStyleEx.Italic : XFontStyleEx.Regular);
            m_font = new XFont(font.FontFamily.Name, font.SizeInPoints, style);
        }
    }

    /// <summary>Finds a TrueType file for a family and style with fontconfig's fc-match.</summary>
    internal class FontConfigResolver : IFontResolver
    {
        public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic)
        {
            string pattern = familyName + ":fontformat=TrueType" + (bold ? ":bold" : "") + (italic ? ":italic" : "");
            var start = new ProcessStartInfo("fc-match", "-f \"%{file}\" \"" + pattern + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            using (Process fcMatch = Process.Start(start))
            {
                string file = fcMatch.StandardOutput.ReadToEnd().Trim();
                fcMatch.WaitForExit();
                return File.Exists(file) ? new FontResolverInfo(file) : null;
            }
        }

        public byte[] GetFont(string faceName)
        {
            return File.ReadAllBytes(faceName);
        }
    }
}
