/*
 * Tests the packing list's PDF export and reads every PDF back with PdfPig. Two facts drive a
 * fresh phone through its screens and tap Print Current List To PDF. The others call
 * PdfService.GeneratePdf directly through Print, with chosen groups and app. Lines turns each page
 * into top-down rows of "left | right" text, so assertions compare plain strings such as "Shirts |
 * Pajamas". Every test starts from TestData.FreshPhoneDataFolder and a newly started PhoneHost.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Phone;
using Shared.Enums;
using Shared.Models;
using Shared.Models.PackingListModels;
using Shared.Services;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Content;
using Xamarin.Forms;
using Xunit;

namespace Shared.Tests.PackingList
{
    /// <summary>
    /// The packing list page's Print Current List To PDF, and the rules PdfService lays the PDF out by.
    /// </summary>
    public class PackingListPdfTests
    {
        /// <summary>
        /// How one blank checkbox line prints; counting its occurrences on a page counts blank
        /// lines, whether a blank shares a row or sits alone.
        /// </summary>
        const string Blank = "______________";

        [Fact]
        public void PrintCurrentListToPdf_SavesThePackingListAsPdf()
        {
            TestData.FreshPhoneDataFolder();
            var phone = PhoneHost.Start(notification: null);

            var screen = phone.Run("tap Packing List");
            Assert.Contains("Clothes", screen);
            Assert.Contains("Shirts", screen);
            Assert.Contains("Print Current List To PDF", phone.Run("tap List Options"));

            // The phone prints the saved file's path after "saved PDF: "; \S+ stops at the first
            // space, so the path is read as one token.
            var saved = Regex.Match(phone.Run("tap Print Current List To PDF"), @"saved PDF: (\S+)");
            Assert.True(saved.Success);

            // Pages are flattened into one list, so lines[0] is the first page's header.
            var lines = Lines(File.ReadAllBytes(saved.Groups[1].Value)).SelectMany(page => page).ToList();
            // The header has only a left column; for example "Countdown To The Mouse WDW" + " | "
            // + "" trims to "... WDW |".
            Assert.Equal("Countdown To The Mouse WDW |", lines[0]);
            Assert.Equal("Clothes |", lines[1]);
            // Items run two to a row: Shirts in the left column, Pajamas in the right.
            Assert.Equal("Shirts | Pajamas", lines[2]);
            Assert.Contains("Day Bag |", lines);
        }

        [Fact]
        public void PrintCurrentListToPdf_FollowsTheGroupsPagesAndBlankLinesSetOnThePage()
        {
            TestData.FreshPhoneDataFolder();
            var phone = PhoneHost.Start(notification: null);
            phone.Run("tap Packing List");
            // Settings go through the page's own controls: documents left out, one page per list,
            // three blank lines per list.
            phone.Run("set Documents off");
            phone.Run("set EachListOnItsOwnPage on");
            phone.Run("set BlankCheckboxLines 3");
            phone.Run("tap List Options");

            var pages = Lines(File.ReadAllBytes(Regex.Match(phone.Run("tap Print Current List To PDF"), @"saved PDF: (\S+)").Groups[1].Value));
            // With one list per page, each page's second row is its group name, so there are four
            // pages, one per group printed.
            Assert.Equal(new[] { "Clothes |", "Toiletries |", "Electronics |", "Day Bag |" }, pages.Select(page => page[1]));
            // Split(Blank).Length - 1 counts blanks on a row: "Blank | Blank" splits into three
            // pieces, giving 2; each page's rows must sum to 3.
            Assert.All(pages, page => Assert.Equal(3, page.Sum(line => line.Split(Blank).Length - 1)));
            Assert.Equal(new[] { "Underwear | " + Blank, Blank + " | " + Blank }, pages[0].TakeLast(2)); // odd item left, blanks fill the right column first
            // Day Bag ends on a full row, so its blanks start a new row: two side by side, then
            // one left alone.
            Assert.Equal(new[] { Blank + " | " + Blank, Blank + " |" }, pages[3].TakeLast(2));
        }

        [Theory]
        [InlineData(2, 1)]
        [InlineData(56, 2)] // the first group ends below 65 % of the page, though the second would fit
        public void Group_StartsOnANewPage_BelowTwoThirdsOfThePage(int firstGroupItems, int expectedPageOfSecond)
        {
            // Print turns off separate pages and blank lines, so only the two-thirds rule can move
            // Second to a new page; the page count tells where it landed.
            var pages = Lines(Print(new[] { Group("First", firstGroupItems), Group("Second", 1) }));

            Assert.Equal(expectedPageOfSecond, pages.Count);
            Assert.Contains("Second |", pages[expectedPageOfSecond - 1]);
        }

        [Theory]
        [InlineData(AppNameEnum.BirthdayCountdown, "Birthday List", 0)]
        [InlineData(AppNameEnum.ChristmasCountdown, "Christmas List", 0)]
        [InlineData(AppNameEnum.CountdownToTheMouse, "Countdown To The Mouse WDW", 1)]
        public void Header_NamesTheList_WithTheLogoForTheDisneyCountdown(AppNameEnum app, string header, int logos)
        {
            // Only the app changes between cases; one group keeps the first page simple.
            var pdf = Print(new[] { Group("First", 1) }, app: app);

            // The first row of the first page is the header alone, hence the trailing " |".
            Assert.Equal(header + " |", Lines(pdf)[0][0]);
            using var document = PdfDocument.Open(pdf);
            // Images on page 1 are counted; only the last case expects one.
            Assert.Equal(logos, document.GetPage(1).GetImages().Count());
        }

        /// <summary>
        /// Builds a group of itemCount items: up to 26 are named A, B, C, ...; larger groups use
        /// Item0, Item1, ..., so 56 items run Item0 to Item55.
        /// </summary>
        static PackingItemGroup Group(string name, int itemCount)
        {
            var group = new PackingItemGroup { GroupName = name };
            for (var index = 0; index < itemCount; index++)
                group.Add(new PackingItem { ItemName = itemCount <= 26 ? ((char)('A' + index)).ToString() : "Item" + index });
            return group;
        }

        /// <summary>
        /// Prints the groups through PdfService on a started phone's UI thread; returns the PDF the phone saved.
        /// </summary>
        static byte[] Print(PackingItemGroup[] groups, AppNameEnum app = AppNameEnum.CountItDown)
        {
            TestData.FreshPhoneDataFolder();
            var phone = PhoneHost.Start(notification: null);
            // These static settings are set after the phone starts, so they are the values
            // GeneratePdf reads.
            AppSettings.CurrentAppNameEnum = app;
            // Naming every group marks them all as selected for printing.
            PdfSettings.SelectedLists = groups.Select(group => group.GroupName).ToList();
            PdfSettings.PlaceEachListOnSeparatePages = false;
            PdfSettings.BlankCheckboxesCount = 0;

            // Generation is queued on the main thread; the next "show" output is expected to carry
            // the saved path it produces.
            Device.BeginInvokeOnMainThread(() => PdfService.GeneratePdf(new System.Collections.ObjectModel.ObservableCollection<PackingItemGroup>(groups)));

            return File.ReadAllBytes(Regex.Match(phone.Run("show"), @"saved PDF: (\S+)").Groups[1].Value);
        }

        /// <summary>
        /// Each page's text lines, top down, as "left column | right column".
        /// </summary>
        static List<string[]> Lines(byte[] pdf)
        {
            using var document = PdfDocument.Open(pdf);
            // Words group into rows by the rounded baseline Y of their first letter; PDF Y grows
            // upward, so descending order reads top down.
            return document.GetPages().Select(page => page.GetWords()
                .GroupBy(word => Math.Round(word.Letters[0].StartBaseLine.Y))
                .OrderByDescending(line => line.Key)
                .Select(line => ($"{Column(line, page, true)} | {Column(line, page, false)}").Trim())
                .ToArray()).ToList();
        }

        /// <summary>
        /// A word counts as left when its bounding box starts left of half the page width; words
        /// keep PdfPig's order within each column.
        /// </summary>
        static string Column(IEnumerable<Word> line, UglyToad.PdfPig.Content.Page page, bool left) =>
            string.Join(" ", line.Where(word => word.BoundingBox.Left < page.Width / 2 == left).Select(word => word.Text));
    }
}
