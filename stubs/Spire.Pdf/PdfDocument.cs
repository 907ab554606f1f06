// Stand-in for Spire.Pdf (commercial, not served): a PDF document of pages, written by PDFsharp.
// Only the members the suite calls. Units are points; a page is A4 with 40 pt margins, and a canvas
// draws inside the margins, as Spire's default page settings do.
using System.Collections.Generic;
using System.Drawing;
using Spire.Pdf.Graphics;

namespace Spire.Pdf
{
    public partial class PdfDocument
    {
        internal readonly PdfSharp.Pdf.PdfDocument m_document = new PdfSharp.Pdf.PdfDocument();

        public PdfPageCollection Pages { get; }

        public PdfDocument()
        {
            Pages = new PdfPageCollection(this);
        }

        public void SaveToFile(string fileName)
        {
            m_document.Save(fileName);
        }

        public void Close()
        {
            m_document.Close();
        }
    }

    public class PdfPageCollection
    {
        private readonly PdfDocument m_owner;
        private readonly List<PdfPageBase> m_pages = new List<PdfPageBase>();

        internal PdfPageCollection(PdfDocument owner)
        {
            m_owner = owner;
        }

        public int Count => m_pages.Count;

        public PdfPageBase this[int index] => m_pages[index];

        /// <summary>Adds an A4 page.</summary>
        public PdfPageBase Add()
        {
            PdfSharp.Pdf.PdfPage page = m_owner.m_document.AddPage();
            page.Size = PdfSharp.PageSize.A4;
            var result = new PdfPageBase(page);
            m_pages.Add(result);
            return result;
        }
    }

    public class PdfPageBase
    {
        public const float Margin = 40f;

        public PdfCanvas Canvas { get; }

        public SizeF Size { get; }

        internal PdfPageBase(PdfSharp.Pdf.PdfPage page)
        {
            Size = new SizeF((float)page.Width.Point, (float)page.Height.Point);
            Canvas = new PdfCanvas(page, new RectangleF(Margin, Margin, Size.Width - 2 * Margin, Size.Height - 2 * Margin));
        }
    }
}
