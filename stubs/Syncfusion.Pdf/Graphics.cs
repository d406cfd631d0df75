// Stands in for the Syncfusion PDF library (Syncfusion.Xamarin.Pdf): fonts, brushes, pens, images
// and the page graphics, which record the drawing that PdfDocument.Save writes through PdfPig.
using System;
using System.Collections.Generic;
using System.IO;
using Syncfusion.Drawing;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;

namespace Syncfusion.Pdf.Graphics
{
    public enum PdfFontFamily { Helvetica }

    public enum PdfFontStyle { Regular, Bold }

    public enum PdfTextAlignment { Left }

    public enum PdfVerticalAlignment { Top, Middle }

    public abstract class PdfFont
    {
        internal float Size;
        internal Standard14Font Standard14;

        /// <summary>Line height of the font.</summary>
        internal float Height => Size * 1.2f;
    }

    public class PdfStandardFont : PdfFont
    {
        public PdfStandardFont(PdfFontFamily fontFamily, float size, PdfFontStyle style = PdfFontStyle.Regular)
        {
            Size = size;
            Standard14 = style == PdfFontStyle.Bold ? Standard14Font.HelveticaBold : Standard14Font.Helvetica;
        }
    }

    public struct PdfColor
    {
        internal byte R, G, B;

        /// <summary>PdfPig writes opaque colours, so the alpha is blended over the white page.</summary>
        public PdfColor(Color color)
        {
            R = Blend(color.R, color.A);
            G = Blend(color.G, color.A);
            B = Blend(color.B, color.A);
        }

        private static byte Blend(byte value, byte alpha) => (byte)(255 - (255 - value) * alpha / 255);
    }

    public abstract class PdfBrush
    {
        internal PdfColor Color;
    }

    public class PdfSolidBrush : PdfBrush
    {
        public PdfSolidBrush(PdfColor color) { Color = color; }
    }

    public static class PdfBrushes
    {
        public static PdfBrush Black => Solid(0, 0, 0);
        public static PdfBrush White => Solid(255, 255, 255);
        public static PdfBrush OrangeRed => Solid(255, 69, 0);

        private static PdfBrush Solid(int r, int g, int b) => new PdfSolidBrush(new PdfColor(Color.FromArgb(255, r, g, b)));
    }

    public class PdfPen
    {
        internal PdfBrush Brush;
        internal float Width;

        public PdfPen(PdfBrush brush, float width) { Brush = brush; Width = width; }
    }

    public static class PdfPens
    {
        public static PdfPen Black => new PdfPen(PdfBrushes.Black, 1);
        public static PdfPen Transparent => new PdfPen(null, 0);
    }

    public class PdfStringFormat
    {
        internal PdfVerticalAlignment LineAlignment;

        public PdfStringFormat(PdfTextAlignment alignment, PdfVerticalAlignment lineAlignment) { LineAlignment = lineAlignment; }
    }

    public abstract class PdfImage
    {
        internal byte[] Data;
    }

    public class PdfBitmap : PdfImage
    {
        public PdfBitmap(Stream stream)
        {
            var memory = new MemoryStream();
            stream.CopyTo(memory);
            Data = memory.ToArray();
        }
    }

    /// <summary>Where recorded drawing lands: a PdfPig page, with the offset of the drawing area.</summary>
    internal class Canvas
    {
        internal PdfPageBuilder Page;
        internal Func<Standard14Font, PdfDocumentBuilder.AddedFont> Font;
        internal float Left, Top, PageHeight;

        /// <summary>Turns a top-down point of the drawing area into a PDF (bottom-up) point.</summary>
        internal PdfPoint At(float x, float y) => new PdfPoint(Left + x, PageHeight - Top - y);
    }

    public class PdfGraphics
    {
        internal readonly List<Action<Canvas>> Operations = new List<Action<Canvas>>();

        public void DrawImage(PdfImage image, PointF point, SizeF size)
        {
            // The image bytes always go to PdfPig as a PNG, so only PNG images draw in this stub,
            // whereas Syncfusion's PdfBitmap also reads JPEG.
            Operations.Add(c => c.Page.AddPng(image.Data, new PdfRectangle(c.At(point.X, point.Y + size.Height), c.At(point.X + size.Width, point.Y))));
        }

        public void DrawString(string s, PdfFont font, PdfBrush brush, float x, float y)
        {
            Operations.Add(c =>
            {
                var color = brush.Color;
                c.Page.SetTextAndFillColor(color.R, color.G, color.B);
                c.Page.AddText(s, font.Size, c.At(x, y + font.Size * 0.95f), c.Font(font.Standard14));
                c.Page.ResetColor();
            });
        }

        internal void DrawString(string s, PdfFont font, PdfBrush brush, RectangleF bounds, PdfStringFormat format)
        {
            var middle = format != null && format.LineAlignment == PdfVerticalAlignment.Middle;
            // The text is neither wrapped nor clipped to the bounds here, only placed at their top
            // or middle, unlike Syncfusion, which lays the text out inside the rectangle.
            DrawString(s, font, brush, bounds.X, middle ? bounds.Y + (bounds.Height - font.Height) / 2 : bounds.Y);
        }

        public void DrawRectangle(PdfPen pen, PdfBrush brush, float x, float y, float width, float height)
        {
            var stroke = pen?.Brush ?? brush;
            if (stroke == null)
                return;

            Operations.Add(c =>
            {
                c.Page.SetStrokeColor(stroke.Color.R, stroke.Color.G, stroke.Color.B);
                if (brush != null)
                    c.Page.SetTextAndFillColor(brush.Color.R, brush.Color.G, brush.Color.B);

                // A transparent pen strokes in the fill colour with a hairline.
                c.Page.DrawRectangle(c.At(x, y + height), width, height, pen?.Brush == null ? 0 : pen.Width, brush != null);
                c.Page.ResetColor();
            });
        }
    }
}
