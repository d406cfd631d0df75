/*
 * Calls PurchaseService directly against CrossInAppBilling.Current, which each test sets up
 * through CanConnect, Purchases and PurchaseFailure. The constructor gives every test a fresh data
 * folder and a started phone, whose "show" output carries the store's log. Dispose puts the store
 * back to connected, with no purchases and no failure. Assertions read the result model,
 * AppSettings.FullApp and that log.
 */
using System;
using System.Threading.Tasks;
using Phone;
using Plugin.InAppBilling;
using Shared.Enums;
using Shared.FirebaseModels;
using Shared.Models;
using Shared.Services;
using Xamarin.Forms;
using Xunit;

namespace Shared.Tests.Photos
{
    /// <summary>
    /// PurchaseService's rules against the store stand-in, set by each test and reset after.
    /// </summary>
    public class PurchaseServiceTests : IDisposable
    {
        /// <summary>
        /// The same object the app reaches through CrossInAppBilling.Current, so settings made here
        /// are what PurchaseService meets.
        /// </summary>
        readonly InAppBillingStandIn store = CrossInAppBilling.Current;
        readonly PhoneHost phone;

        public PurchaseServiceTests()
        {
            TestData.FreshPhoneDataFolder();
            phone = PhoneHost.Start();
        }

        public void Dispose()
        {
            store.CanConnect = true;
            store.Purchases.Clear();
            store.PurchaseFailure = null;
        }

        /// <summary>
        /// Each call uses a new service and activity indicator, so no state carries between
        /// purchases within a test.
        /// </summary>
        static Task<PurchaseResultsModel> Purchase() => new PurchaseService().PurchaseApplication(new ActivityIndicator(), "test");

        [Theory]
        [InlineData(AppNameEnum.CountdownToTheMouse, AppPriceEnum.productId599, "cttm_wdw_app_purchase599")]
        public async Task ProductIdFollowsTheAppAndPriceTier(AppNameEnum app, AppPriceEnum price, string productId)
        {
            // App and price tier together choose the product id; for example CountdownToTheMouse
            // at productId599 asks for "cttm_wdw_app_purchase599".
            AppSettings.CurrentAppNameEnum = app;
            AppSettings.CurrentAppPriceEnum = price;

            var result = await Purchase();

            // With no purchase and no failure set, the store logs the request as not completed,
            // and nothing is unlocked.
            Assert.Contains($"[store] purchase asked for {productId}: not completed", phone.Run("show"));
            Assert.False(result.Purchased);
            Assert.False(AppSettings.FullApp);
        }

        [Fact]
        public async Task AStoredPurchaseOfThisAppIsReinstatedAndAnotherAppsIsNot()
        {
            AppSettings.CurrentAppNameEnum = AppNameEnum.CountdownToTheBeach;
            store.Purchases.Add(new InAppBillingPurchase { ProductId = "usc_app_purchase299", State = PurchaseState.Purchased });
            // A purchase under another product id is ignored.
            Assert.False((await Purchase()).Purchased);

            // A stored purchase under this app's own product id reinstates it: the result says so
            // and FullApp turns on.
            store.Purchases.Add(new InAppBillingPurchase { ProductId = "beach_app_purchase099", State = PurchaseState.Purchased });
            var result = await Purchase();
            Assert.True(result.Purchased);
            Assert.Equal("You already own this app, your purchase has been reinstated", result.ResponseDialogMessage);
            Assert.True(AppSettings.FullApp);
        }

        [Theory]
        [InlineData(PurchaseError.AlreadyOwned, true, "You already own this app, your purchase has been reinstated")]
        [InlineData(PurchaseError.UserCancelled, false, "Purchase Canceled!")]
        public async Task StoreErrorsDecideTheOutcome(PurchaseError error, bool purchased, string message)
        {
            // The purchase ends with this error; AlreadyOwned counts as owned and unlocks the app,
            // while UserCancelled does not.
            store.PurchaseFailure = error;

            var result = await Purchase();

            Assert.Equal(purchased, result.Purchased);
            Assert.Equal(message, result.ResponseDialogMessage);
            Assert.Equal(purchased, AppSettings.FullApp);
        }

        [Fact]
        public async Task StoreThatCannotConnectSellsNothingAndShowsTheDefaultPrice()
        {
            // With no connection, the purchase fails with a message and the purchase check finds
            // nothing; GetProductDetails leaves the price at $2.99.
            store.CanConnect = false;

            Assert.Equal("Couldn't connect to billing, please try again.", (await Purchase()).ResponseDialogMessage);
            Assert.False(await new PurchaseService().WasItemPurchased());
            await new PurchaseService().GetProductDetails();
            Assert.Equal("$2.99", AppSettings.ProductIdLocalizedPrice);
            Assert.False(AppSettings.FullApp);
        }
    }
}
