// Stands in for the Syncfusion PDF library (Syncfusion.Xamarin.Pdf): the light table, laid out
// row by row (heights from the font and MinimalHeight, cell spacing, column spans, page breaks).
using System;
using System.Collections.Generic;
using Syncfusion.Drawing;
using Syncfusion.Pdf.Graphics;

namespace Syncfusion.Pdf.Tables
{
    public enum PdfLightTableDataSourceType { TableDirect }

    public delegate void BeginRowLayoutEventHandler(object sender, BeginRowLayoutEventArgs args);

    public delegate void BeginCellLayoutEventHandler(object sender, BeginCellLayoutEventArgs args);

    public class BeginRowLayoutEventArgs : EventArgs
    {
        public int RowIndex { get; internal set; }
        public int[] ColumnSpanMap { get; set; }
        public PdfCellStyle CellStyle { get; set; }
        public float MinimalHeight { get; set; }
    }

    public class BeginCellLayoutEventArgs : EventArgs
    {
        public int RowIndex { get; internal set; }
        public int CellIndex { get; internal set; }
        public PdfGraphics Graphics { get; internal set; }
        public RectangleF Bounds { get; internal set; }
    }

    public class PdfCellStyle
    {
        public PdfCellStyle() { }

        public PdfCellStyle(PdfFont font, PdfBrush fontBrush, PdfPen borderPen)
        {
            Font = font;
            TextBrush = fontBrush;
            BorderPen = borderPen;
        }

        public PdfBrush BackgroundBrush { get; set; }
        public PdfPen BorderPen { get; set; }
        public PdfBrush TextBrush { get; set; }
        public PdfStringFormat StringFormat { get; set; }
        public PdfFont Font { get; set; }
    }

    public class PdfLightTableStyle
    {
        public PdfCellStyle DefaultStyle { get; set; }
        public float CellSpacing { get; set; }
        public bool ShowHeader { get; set; }
        public PdfCellStyle HeaderStyle { get; set; }
    }

    public class PdfColumn
    {
        public float Width { get; set; }
        public PdfStringFormat StringFormat { get; set; }
    }

    public class PdfRow
    {
        public object[] Values { get; internal set; }
    }

    public class PdfRowCollection : List<PdfRow>
    {
        public void Add(object[] values) => Add(new PdfRow { Values = values });
    }

    public class PdfLightTableLayoutResult
    {
        public RectangleF Bounds { get; internal set; }
    }

    public class PdfLightTable
    {
        public PdfLightTableDataSourceType DataSourceType { get; set; }
        public PdfLightTableStyle Style { get; } = new PdfLightTableStyle();

        /// <summary>Rows are never split here; a row that does not fit moves whole to the next page.</summary>
        public bool AllowRowBreakAcrossPages { get; set; }

        public List<PdfColumn> Columns { get; } = new List<PdfColumn>();
        public PdfRowCollection Rows { get; } = new PdfRowCollection();

        public event BeginRowLayoutEventHandler BeginRowLayout;
        public event BeginCellLayoutEventHandler BeginCellLayout;

        /// <summary>Draws the rows from (x, y), going on to the next pages as needed; the result holds the bounds on the last page.</summary>
        public PdfLightTableLayoutResult Draw(PdfPage page, float x, float y)
        {
            var spacing = Style.CellSpacing;
            var top = y;
            var width = spacing;

            // ShowHeader and HeaderStyle are never read, so no header row is drawn, unlike
            // Syncfusion, which draws one when ShowHeader is true.
            for (int rowIndex = 0; rowIndex < Rows.Count; rowIndex++)
            {
                var rowArgs = new BeginRowLayoutEventArgs { RowIndex = rowIndex };
                BeginRowLayout?.Invoke(this, rowArgs);

                var style = rowArgs.CellStyle ?? Style.DefaultStyle;
                // Row height comes only from MinimalHeight and one font line, so long cell text
                // neither wraps nor makes the row taller, unlike in Syncfusion.
                var height = Math.Max(rowArgs.MinimalHeight, style.Font.Height);

                if (y > 0 && y + height + 2 * spacing > page.GetClientSize().Height)
                {
                    page = page.Next();
                    top = y = 0;
                }

                y += spacing;
                var cellX = x + spacing;
                for (int cellIndex = 0; cellIndex < Columns.Count; cellIndex++)
                {
                    var span = rowArgs.ColumnSpanMap?[cellIndex] ?? 1;
                    if (span == 0)
                        continue;

                    var cellWidth = spacing * (span - 1);
                    for (int column = cellIndex; column < cellIndex + span; column++)
                        cellWidth += Columns[column].Width;

                    var bounds = new RectangleF(cellX, y, cellWidth, height);
                    page.Graphics.DrawRectangle(style.BorderPen, style.BackgroundBrush, bounds.X, bounds.Y, bounds.Width, bounds.Height);
                    BeginCellLayout?.Invoke(this, new BeginCellLayoutEventArgs { RowIndex = rowIndex, CellIndex = cellIndex, Graphics = page.Graphics, Bounds = bounds });

                    var text = Rows[rowIndex].Values[cellIndex]?.ToString();
                    if (!string.IsNullOrEmpty(text))
                        page.Graphics.DrawString(text, style.Font, style.TextBrush ?? PdfBrushes.Black, bounds, style.StringFormat ?? Columns[cellIndex].StringFormat);

                    cellX += cellWidth + spacing;
                }

                width = Math.Max(width, cellX - x);
                y += height;
            }

            return new PdfLightTableLayoutResult { Bounds = new RectangleF(x, top, width, y + spacing - top) };
        }
    }
}
