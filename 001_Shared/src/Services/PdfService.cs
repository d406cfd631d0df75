/*
 * Builds a printable checklist PDF from packing-list groups and passes it to a platform save
 * service. GeneratePdf walks the groups and keeps only those whose names appear in
 * PdfSettings.SelectedLists. For each kept group, PopulateTable, GenerateColumns and
 * AddDataToTable build a five-column light table, which is drawn below the previous one while
 * lastPageBottomHeight tracks the running Y position. Two static layout handlers style the
 * group-name row and draw checkbox squares as rows and cells are laid out. A template header with
 * the app name, and optionally a logo, repeats on every page.
 */
using Shared.Interfaces;
using Shared.Models;
using Shared.Models.PackingListModels;
using Syncfusion.Drawing;
using Syncfusion.Pdf;
using Syncfusion.Pdf.Graphics;
using Syncfusion.Pdf.Tables;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Reflection;
using Xamarin.Forms;

namespace Shared.Services
{
    /// <summary>
    /// Holds no instance state; every member is static and reads AppSettings and PdfSettings at
    /// call time, so settings changed between calls affect the next PDF.
    /// </summary>
    public class PdfService
    {
        /// <summary>
        /// Text placed in an item cell for an empty write-in entry; AddDataToTable uses it both to
        /// pad the right half of an odd last row and for the extra blank checkboxes the user asks
        /// for.
        /// </summary>
        public static string BlankCheckboxLine = "______________";
        /// <summary>
        /// Declared async void, so callers cannot await completion or catch exceptions from the
        /// save; the document is built synchronously and only the final save is awaited.
        /// </summary>
        public static async void GeneratePdf(ObservableCollection<PackingItemGroup> packingListGroups)
        {
            PdfDocument document = new PdfDocument();

            //set marigins in all pages
            document.PageSettings.Margins.All = 40;
            // Adds the first page, which the first table is drawn on, and takes its height as the
            // reference for the near-bottom test below.
            var usablePageHeight = document.Pages.Add().Size.Height;
            // Client width excludes the 40-point margins; it sizes both the page header and the
            // item columns.
            var usablePageWidth = document.Pages[0].GetClientSize().Width;

            //Adding page settings
            document.Template.Top = GeneratePageHeader(usablePageWidth);

            // Y offset at which the next table starts on the current last page; 0 means that page
            // is still empty.
            var lastPageBottomHeight = 0f;

            var selectedLists = PdfSettings.SelectedLists; //List that user selected for pdf

            foreach (var packingList in packingListGroups)
            {
                // Groups are matched by name, so two groups with the same name are both drawn or
                // both skipped.
                if (selectedLists.Contains(packingList.GroupName))
                {
                    PdfLightTable pdfLightTable = new PdfLightTable();

                    PopulateTable(packingList, pdfLightTable, usablePageWidth);

                    // Worked example: with a page height of 842 the threshold is 842 × 0.65 =
                    // 547.3, so a list that would start at Y 560 is moved to a fresh page instead.
                    bool isThisListNearBottom = lastPageBottomHeight > usablePageHeight * 0.65; //If starting Y position is greate than 65% of the page it consider is near the bottom


                    if (PdfSettings.PlaceEachListOnSeparatePages || isThisListNearBottom)
                    {
                        // Requiring a non-zero offset stops the first selected list from leaving
                        // an empty first page when each list goes on its own page.
                        if (lastPageBottomHeight > 0)
                        {
                            document.Pages.Add();

                            lastPageBottomHeight = 0;
                        }
                    }


                    int lastPageIndex = document.Pages.Count - 1;


                    // Always draws onto the last page in the document at the tracked offset, so
                    // tables stack top to bottom in the order of packingListGroups.
                    PdfLightTableLayoutResult result = pdfLightTable.Draw(document.Pages[lastPageIndex], 0, lastPageBottomHeight);


                    var resultBottomBounds = result.Bounds.Bottom;

                    // The 50-point gap is also counted by the near-bottom test for the next list.
                    lastPageBottomHeight = resultBottomBounds + 50; //plus 50 so it's not right against each other
                }
            }

            MemoryStream stream = new MemoryStream();
            // Save must come before Close(true), which releases the document's resources.
            document.Save(stream);
            document.Close(true);

            //Save Checklist
            await DependencyService.Get<ISave>().SavePdf(stream);
        }

        /// <summary>
        /// Acts only on row 0, the group-name row that AddDataToTable adds first; every other row
        /// keeps the default style.
        /// </summary>
        private static void table_BeginRowLayout(object sender, BeginRowLayoutEventArgs args)
        {
            if (args.RowIndex == 0)
            {
                // Replacing "#" with "#CC" puts a fixed alpha byte in front of a six-digit theme
                // value, so the band is a translucent tint of the card color, while the cell
                // handler below uses the color as stored.
                var realCardAccentColor = Xamarin.Forms.Color.FromHex(AppSettings.AppliedThemeCardHexNumber.Replace("#", "#CC"));

                //Create Pdf Colors
                PdfSolidBrush gradientBrush = new PdfSolidBrush(new PdfColor(Syncfusion.Drawing.Color.FromArgb((int)(realCardAccentColor.A * 255), (int)(realCardAccentColor.R * 255), (int)(realCardAccentColor.G * 255), (int)(realCardAccentColor.B * 255))));

                // The group name sits in cell 0 and spans all five columns; the zeros mark the
                // cells it covers.
                args.ColumnSpanMap = new int[] { 5, 0, 0, 0, 0 };

                //Set UI
                PdfCellStyle cellStyle = new PdfCellStyle()
                {
                    BackgroundBrush = gradientBrush,
                    BorderPen = PdfPens.Transparent,
                    TextBrush = PdfBrushes.Black,
                    StringFormat = new PdfStringFormat(PdfTextAlignment.Left, PdfVerticalAlignment.Middle),
                    Font = new PdfStandardFont(PdfFontFamily.Helvetica, 16, PdfFontStyle.Bold),
                };
                args.CellStyle = cellStyle;

                args.MinimalHeight = 20;
            }
        }

        /// <summary>
        /// Runs for every cell and draws on the cell's graphics, turning the narrow first and
        /// fourth columns into checkbox squares.
        /// </summary>
        static void pdfLightTable_BeginCellLayout(object sender, BeginCellLayoutEventArgs args)
        {
            PdfLightTable lightTable = sender as PdfLightTable;
            // Channels are scaled from Xamarin's 0–1 range to 0–255 integers for the PDF brush,
            // e.g. 0.5 becomes 127.
            var realCardAccentColor = Xamarin.Forms.Color.FromHex(AppSettings.AppliedThemeCardHexNumber);

            //Create Pdf Colors
            PdfSolidBrush gradientBrush = new PdfSolidBrush(new PdfColor(Syncfusion.Drawing.Color.FromArgb((int)(realCardAccentColor.A * 255), (int)(realCardAccentColor.R * 255), (int)(realCardAccentColor.G * 255), (int)(realCardAccentColor.B * 255))));

            // Row 0 is the group-name band and never gets a box. Because && binds tighter than ||,
            // column 0 always gets a box, but column 3 gets one only when column 4 of that row
            // holds non-blank text, so a right-hand padding cell of "" shows no box.
            if (args.RowIndex != 0)
            {
                //add checkbox image only for first and fourth column
                if (args.CellIndex == 0 || args.CellIndex == 3 && !String.IsNullOrWhiteSpace(lightTable.Rows[args.RowIndex].Values[4].ToString()))
                {
                    // Draws a 10×10 square at the cell's left edge, centred vertically: for a
                    // 24-point cell at Y 100 the top is (24 − 10) / 2 + 100 = 107.
                    args.Graphics.DrawRectangle(new PdfPen(gradientBrush, 1), PdfBrushes.White, args.Bounds.X, (args.Bounds.Height - 10) / 2 + args.Bounds.Y, 10, 10);
                }
            }
        }

        /// <summary>
        /// The order matters: CellSpacing must be set before GenerateColumns subtracts it from the
        /// page width, and columns must exist before rows are added.
        /// </summary>
        private static void PopulateTable(PackingItemGroup packingItems, PdfLightTable lightTable, float usablePageWidth)
        {
            // TableDirect makes the table read its rows from the Rows collection filled by
            // AddDataToTable.
            lightTable.DataSourceType = PdfLightTableDataSourceType.TableDirect;
            lightTable.Style.DefaultStyle = GenerateDefaultCellStyle();
            lightTable.Style.CellSpacing = 2;
            lightTable.Style.ShowHeader = false; //This is the real header, under the main header and above the items
            lightTable.Style.HeaderStyle = GenerateRealTableHeader();

            // An item row is never split across two pages.
            lightTable.AllowRowBreakAcrossPages = false;

            lightTable.BeginRowLayout += new BeginRowLayoutEventHandler(table_BeginRowLayout);
            lightTable.BeginCellLayout += new BeginCellLayoutEventHandler(pdfLightTable_BeginCellLayout);

            GenerateColumns(lightTable, usablePageWidth);

            // With a null group the table still gets its five columns but no rows.
            if (packingItems != null)
                AddDataToTable(lightTable, packingItems);
        }

        private static PdfCellStyle GenerateDefaultCellStyle()
        {
            //Creating the cell style.
            return new PdfCellStyle()
            {
                BorderPen = PdfPens.Transparent,
                Font = new PdfStandardFont(PdfFontFamily.Helvetica, 14)
            };
        }

        private static PdfCellStyle GenerateRealTableHeader()
        {
            return new PdfCellStyle(
            new PdfStandardFont(PdfFontFamily.Helvetica, 14),
            PdfBrushes.OrangeRed,
            PdfPens.Black);
        }

        /// <summary>
        /// Builds a 40-point-high band spanning the client width.
        /// </summary>
        private static PdfPageTemplateElement GeneratePageHeader(float usablePageWidth)
        {
            var pageHeaderHeight = 40f;

            var imageHeight = 0f;
            var imageWidth = 0f;
            var imageLeftMargin = 0f;

            var topMargin = 40f; //The table is inset this much from the top of the page

            //Adding page header
            PdfPageTemplateElement header = new PdfPageTemplateElement(new RectangleF(0, 0, usablePageWidth, pageHeaderHeight));

            //Logo
            if (AppSettings.IsDisneyCountdown)
            {
                // The logo is a 40×40 square at the left edge, and the app text is shifted right
                // by the same 40 points; without the logo the text starts at X 0.
                imageHeight = topMargin;
                imageWidth = topMargin;
                imageLeftMargin = topMargin;

                // The logo is read as an embedded resource from the assembly that contains
                // SharedApp, so the resource name must match exactly.
                var assembly = typeof(SharedApp).GetTypeInfo().Assembly;
                PdfImage img = new PdfBitmap(assembly.GetManifestResourceStream("Shared.Images.ClockLauncher.png"));

                header.Graphics.DrawImage(img, new PointF(0, 0), new SizeF(imageWidth, imageHeight));
            }


            //App Name
            string appDisplayText = "";

            // Two app flags override the text; every other app shows
            // AppSettings.CurrentAppNameText.
            if (AppSettings.IsBirthdayCountdown)
                appDisplayText = "Birthday List";
            else if (AppSettings.IsChristmasCountdown)
                appDisplayText = "Christmas List";
            else 
                appDisplayText = AppSettings.CurrentAppNameText;

            var textSize = 14f;


            // The Y position centres the text by half its font size: (40 / 2) − (14 / 2) = 13.
            header.Graphics.DrawString(
                appDisplayText,
                new PdfStandardFont(PdfFontFamily.Helvetica, textSize),
                PdfBrushes.Black, imageLeftMargin, (pageHeaderHeight / 2) - (textSize / 2));

            return header;
        }

        /// <summary>
        /// Builds checkbox, item, narrow gap, checkbox, item. The same firstColumn and secondColumn
        /// objects are added twice, so setting secondColumn.Width at the end sizes both item
        /// columns at once.
        /// </summary>
        private static void GenerateColumns(PdfLightTable lightTable, float usablePageWidth)
        {
            PdfColumn firstColumn = new PdfColumn();

            firstColumn.Width = 20;

            PdfColumn secondColumn = new PdfColumn();

            secondColumn.StringFormat = new PdfStringFormat(PdfTextAlignment.Left, PdfVerticalAlignment.Middle);


            PdfColumn checkBoxColumn = new PdfColumn();

            checkBoxColumn.Width = 16;

            lightTable.Columns.Add(firstColumn);
            lightTable.Columns.Add(secondColumn);
            lightTable.Columns.Add(checkBoxColumn);
            lightTable.Columns.Add(firstColumn);
            lightTable.Columns.Add(secondColumn);

            //Get total checkbox size plus the empty checkbox column (first and fourth) (times 2 so we get the width of the two column space)
            var firstAndFourthColumnWidth = firstColumn.Width * 2;

            // Calculate the spacing
            var spacingEachSide = lightTable.Style.CellSpacing;
            var columnEachSideTotal = spacingEachSide * 2;
            // Counts spacing on both sides of all five columns.
            var sumOfLeftRightCellSpacing = columnEachSideTotal * lightTable.Columns.Count; //Left and Right of each column

            //checkbox width
            var checkboxWidth = checkBoxColumn.Width;


            //get column total width
            var totalPercentageUsage = usablePageWidth - sumOfLeftRightCellSpacing - firstAndFourthColumnWidth - checkboxWidth;

            //-----Setting the size of for the two middle columns
            //Set amount for divisiable items
            var columnWidthEach = totalPercentageUsage / 2;
            // Worked example: for a 515-point client width with spacing 2, spacing totals 2 × 2 ×
            // 5 = 20, and 515 − 20 − 40 − 16 = 439, so each item column is 219.5 points wide.
            secondColumn.Width = columnWidthEach;
        }

        /// <summary>
        /// Lays items out in two columns that read down, with the first half on the left and the
        /// rest on the right, then appends blank write-in rows.
        /// </summary>
        private static void AddDataToTable(PdfLightTable lightTable, PackingItemGroup packingItemGroup)
        {
            // The leading space indents the name inside the band, and every row carries five
            // values because the cell handler reads Values[4].
            lightTable.Rows.Add(new object[] { " " + packingItemGroup.GroupName, "", "", "", "" });

            //--------Actual items
            var midway = (int)Math.Ceiling(packingItemGroup.Count / 2.0); //round up, so that the odd one is added to the left
            var blankCheckBoxCountItemsAdded = 0; //Keep track how many checkboxes we've added

            //Add list items
            for (int index = 0; index < midway; index++)
            {
                // Example: 5 items give midway = ceil(2.5) = 3, so the rows pair items 0 and 3, 1
                // and 4, and 2 with a padding cell.
                var secondItemIndex = index + midway;

                var secondItemToAdd = ""; //pervent out of bounds error

                // The padding cell stays "" only when no blanks were requested; otherwise it takes
                // a blank line, which counts against the requested total.
                if (secondItemIndex <= packingItemGroup.Count - 1)
                    secondItemToAdd = packingItemGroup[secondItemIndex].ItemName;
                else if (PdfSettings.BlankCheckboxesCount > 0)
                {
                    secondItemToAdd = BlankCheckboxLine;
                    blankCheckBoxCountItemsAdded++;
                }

                // Columns 0 and 3 stay empty because the cell handler draws the checkbox squares
                // there.
                lightTable.Rows.Add(new object[] { "", packingItemGroup[index].ItemName, "", "", secondItemToAdd });
            }
            //--------Blank checkboxes
            var remainingCheckBoxesToAdd = PdfSettings.BlankCheckboxesCount - blankCheckBoxCountItemsAdded; //Have to take away the ones we already added above when adding items

            // Trace: 5 items with 4 requested blanks use 1 in the padding cell, leaving 3; midway
            // 2 yields one row with two blanks and one with a left blank only, 4 in all. A request
            // of 0 leaves 0 remaining and adds no rows.
            var midwayBlankCheckboxItems = (int)Math.Ceiling(remainingCheckBoxesToAdd / 2.0);

            //Add blank checkboxes if choosen by user
            for (int index = 0; index < midwayBlankCheckboxItems; index++)
            {
                var secondItemIndex = index + midwayBlankCheckboxItems;

                var secondBlankCheckboxToAdd = ""; //prevent out of bounds error
                // A right blank is added only while index + midway is inside the remaining count,
                // so an odd remainder leaves the last right cell empty and boxless.
                if (secondItemIndex <= remainingCheckBoxesToAdd - 1)
                    secondBlankCheckboxToAdd = BlankCheckboxLine;


                lightTable.Rows.Add(new object[] { "", BlankCheckboxLine, "", "", secondBlankCheckboxToAdd });
            }
        }
    }
}
