/*
 * Shows a packing list read once, while the page is created, from a JSON resource embedded in the
 * assembly and grouped by its top-level keys. The options menu offers the ListOptions entries by
 * their Description text. For printing, it copies the selected group names, the page-per-list
 * switch and the blank-line count into PdfSettings, then calls PdfService.GeneratePdf with every
 * group.
 */
using Newtonsoft.Json.Linq;
using Shared.Enums;
using Shared.Models.PackingListModels;
using Shared.Services;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Shared.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PackingListPage : ContentPage
    {
        /// <summary>
        /// The list options this page handles.
        /// </summary>
        private static readonly ListOptionsEnum[] ListOptions = { ListOptionsEnum.PrintCurrentListToPdf };

        /// <summary>
        /// Filled by a static call during field initialization, so the list exists before
        /// InitializeComponent runs. A missing resource makes creating the page throw.
        /// </summary>
        private readonly ObservableCollection<PackingItemGroup> packingListGroups = LoadPredefinedPackingList();

        /// <summary>
        /// Shows the predefined packing list by group; every group starts checked for the PDF.
        /// </summary>
        public PackingListPage()
        {
            InitializeComponent();

            PackingListView.ItemsSource = packingListGroups;
        }

        private async void myBackButton_Clicked(object sender, EventArgs e)
        {
            await Navigation.PopAsync();
        }

        private async void ListOptionsButton_Clicked(object sender, EventArgs e)
        {
            // The sheet shows each option's Description, and the answer is mapped back by
            // comparing it with those same texts.
            var choice = await DisplayActionSheet("List Options", "Cancel", null, ListOptions.Select(Description).ToArray());

            //Cancel or a dismissed sheet matches no option
            switch (ListOptions.FirstOrDefault(option => Description(option) == choice))
            {
                case ListOptionsEnum.PrintCurrentListToPdf:
                    // Only the names of groups with IsSelected go into SelectedLists, while
                    // GeneratePdf still receives all groups.
                    PdfSettings.SelectedLists = packingListGroups.Where(group => group.IsSelected).Select(group => group.GroupName).ToList();
                    PdfSettings.PlaceEachListOnSeparatePages = EachListOnItsOwnPage.IsToggled;
                    // The slider value is truncated, not rounded: 2.9 becomes 2.
                    PdfSettings.BlankCheckboxesCount = (int)BlankCheckboxLines.Value;
                    PdfService.GeneratePdf(packingListGroups);
                    break;
            }
        }

        /// <summary>
        /// Needs a Description attribute on every ListOptionsEnum member shown in the sheet.
        /// </summary>
        private static string Description(ListOptionsEnum option) =>
            typeof(ListOptionsEnum).GetField(option.ToString()).GetCustomAttribute<DescriptionAttribute>().Description;

        /// <summary>
        /// Reads the predefined packing list shipped with the app: each group name and its items.
        /// </summary>
        private static ObservableCollection<PackingItemGroup> LoadPredefinedPackingList()
        {
            var groups = new ObservableCollection<PackingItemGroup>();

            using (var stream = typeof(PackingListPage).GetTypeInfo().Assembly.GetManifestResourceStream("Shared.Models.PackingListModels.PredefinedPackingList.json"))
            using (var reader = new StreamReader(stream))
            {
                // Each top-level property is one group, in file order, and its value is read as a
                // list of strings. For example, {"Toiletries": ["Toothbrush", "Sunscreen"]} gives
                // a Toiletries group with two items.
                foreach (var group in JObject.Parse(reader.ReadToEnd()).Properties())
                {
                    var packingItemGroup = new PackingItemGroup { GroupName = group.Name };

                    foreach (var itemName in group.Value.Values<string>())
                        packingItemGroup.Add(new PackingItem { ItemName = itemName });

                    groups.Add(packingItemGroup);
                }
            }

            return groups;
        }
    }
}
