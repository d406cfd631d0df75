// Stands in for the Syncfusion PDF library (Syncfusion.Xamarin.Pdf): the document, its A4 pages,
// margins and header template; Save writes a real PDF through PdfPig's PdfDocumentBuilder
// (standard 14 fonts, no font files).
using System.Collections.Generic;
using System.IO;
using Syncfusion.Drawing;
using Syncfusion.Pdf.Graphics;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;

namespace Syncfusion.Pdf
{
    public class PdfDocument
    {
        public PdfDocument() { Pages = new PdfDocumentPageCollection(this); }

        public PdfPageSettings PageSettings { get; } = new PdfPageSettings();
        public PdfDocumentPageCollection Pages { get; }
        public PdfDocumentTemplate Template { get; } = new PdfDocumentTemplate();

        /// <summary>Writes every page: the top template first, then what was drawn below it.</summary>
        public void Save(Stream stream)
        {
            var builder = new PdfDocumentBuilder();
            var fonts = new Dictionary<Standard14Font, PdfDocumentBuilder.AddedFont>();
            PdfDocumentBuilder.AddedFont Font(Standard14Font font) =>
                fonts.TryGetValue(font, out var added) ? added : fonts[font] = builder.AddStandard14Font(font);

            var margin = PageSettings.Margins.All;
            foreach (var page in Pages.List)
            {
                var canvas = new Canvas { Page = builder.AddPage(page.Size.Width, page.Size.Height), Font = Font, PageHeight = page.Size.Height, Left = margin, Top = margin };
                Template.Top?.Graphics.Operations.ForEach(operation => operation(canvas));

                canvas.Top = margin + TopHeight;
                page.Graphics.Operations.ForEach(operation => operation(canvas));
            }

            var bytes = builder.Build();
            stream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// Close does nothing in this stub and the document stays usable, whereas Syncfusion's
        /// Close(true) closes the document and disposes of its resources.
        /// </summary>
        public void Close(bool completely) { }

        internal float TopHeight => Template.Top?.Bounds.Height ?? 0;
    }

    public class PdfPageSettings
    {
        public PdfMargins Margins { get; } = new PdfMargins();
    }

    public class PdfMargins
    {
        public float All { get; set; }
    }

    public class PdfDocumentTemplate
    {
        public PdfPageTemplateElement Top { get; set; }
    }

    public class PdfPageTemplateElement
    {
        internal RectangleF Bounds;

        public PdfPageTemplateElement(RectangleF bounds) { Bounds = bounds; }

        public PdfGraphics Graphics { get; } = new PdfGraphics();
    }

    public class PdfDocumentPageCollection
    {
        internal readonly List<PdfPage> List = new List<PdfPage>();
        private readonly PdfDocument document;

        internal PdfDocumentPageCollection(PdfDocument document) { this.document = document; }

        public PdfPage Add()
        {
            var page = new PdfPage(document);
            List.Add(page);
            return page;
        }

        public PdfPage this[int index] => List[index];
        public int Count => List.Count;
    }

    public class PdfPage
    {
        internal readonly PdfDocument Document;
        internal readonly PdfGraphics Graphics = new PdfGraphics();

        internal PdfPage(PdfDocument document) { Document = document; }

        /// <summary>A4 in points.</summary>
        public SizeF Size => new SizeF(595, 842);

        /// <summary>The page inside the margins, below the top template.</summary>
        public SizeF GetClientSize()
        {
            var margin = Document.PageSettings.Margins.All;
            return new SizeF(Size.Width - 2 * margin, Size.Height - 2 * margin - Document.TopHeight);
        }

        /// <summary>The page after this one, added when there is none.</summary>
        internal PdfPage Next()
        {
            var index = Document.Pages.List.IndexOf(this) + 1;
            return index < Document.Pages.Count ? Document.Pages[index] : Document.Pages.Add();
        }
    }
}
