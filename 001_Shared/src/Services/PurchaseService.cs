/*
 * Handles the one-time in-app purchase that unlocks the premium version through the
 * CrossInAppBilling plugin. The constructor picks store product ids for the current platform and
 * app, then selects the one matching the configured price tier. PurchaseApplication buys that id,
 * while WasItemPurchased and GetPurchaseId look for any of the six tier ids among existing
 * purchases. Every success path ends in SetAppToPurchased, which sets AppSettings.FullApp. Each
 * method opens and closes the shared billing connection itself, and GetProductDetails reports the
 * store price through AppSettings rather than its return value.
 */
using Plugin.InAppBilling;
using Shared.Enums;
using Shared.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Shared.Services
{
    public class PurchaseService
    {
        /// <summary>
        /// One id per price tier; a tier that a case does not assign stays null, and some cases
        /// assign an empty string.
        /// </summary>
        string productId099, productId199, productId299, productId399, productId499, productId599;

        /// <summary>
        /// Ids depend on the platform and AppSettings.CurrentAppNameEnum as read here, so an
        /// instance keeps the ids chosen when it was created.
        /// </summary>
        public PurchaseService()
        {
            // iOS uses one set of ids for every app and fills all six tiers.
            if (Device.RuntimePlatform == "iOS")
            {
                productId099 = "cttm_premium_purchase_ios099";
                productId199 = "cttm_premium_purchase_ios199";
                productId299 = "cttm_premium_purchase_ios299";
                productId399 = "cttm_premium_purchase_ios399";
                productId499 = "cttm_premium_purchase_ios499";
                productId599 = "cttm_premium_purchase_ios599";
            }
            else
            {
                // Each app has its own ids elsewhere; an enum value with no case leaves all six
                // fields null.
                switch (AppSettings.CurrentAppNameEnum)
                {
                    // This is the only case that fills the 499 and 599 tiers off iOS.
                    case AppNameEnum.CountdownToTheMouse:
                        productId099 = "udc_app_purchase";
                        productId199 = "cttm_app_purchase199";
                        productId299 = "cttm_app_purchase299";
                        productId399 = "cttm_wdw_app_purchase399";
                        productId499 = "cttm_wdw_app_purchase499";
                        productId599 = "cttm_wdw_app_purchase599";
                        break;
                    case AppNameEnum.CountdownToTheBeach:
                        productId099 = "beach_app_purchase099";
                        productId199 = "beach_app_purchase199";
                        productId299 = "beach_app_purchase299";
                        productId399 = "beach_app_purchase399";
                        break;
                    case AppNameEnum.UniversalStudiosCountdown:
                        productId099 = "usc_app_purchase099";
                        productId199 = "usc_app_purchase199";
                        productId299 = "usc_app_purchase299";
                        productId399 = "usc_app_purchase399";
                        break;
                    case AppNameEnum.CountdownToTheMouseDisneyland:
                        productId099 = "cttmdl_app_purchase099";
                        productId199 = "cttmdl_app_purchase199";
                        productId299 = "cttmdl_app_purchase299";
                        productId399 = "cttmdl_app_purchase399";
                        break;
                    case AppNameEnum.CountdownToTheCruise:
                        productId099 = "cruise_countdown_app_purchase099";
                        productId199 = "cruise_countdown_app_purchase199";
                        productId299 = "cruise_countdown_app_purchase299";
                        productId399 = "cruise_countdown_app_purchase399";
                        break;
                    case AppNameEnum.CountItDown:
                        productId099 = "countdown_purchase099";
                        productId199 = "count_it_down_app_purchase199";
                        productId299 = "countdown_purchase299";
                        productId399 = "countdown_purchase399";
                        break;
                    case AppNameEnum.CountdownToTheWedding:
                        productId099 = "wedding_countdown_app_purchase099";
                        productId199 = "wedding_countdown_app_purchase199";
                        productId299 = "wedding_countdown_app_purchase299";
                        productId399 = "wedding_countdown_app_purchase399";
                        break;
                    // Only some tiers are set, to empty strings; a price tier pointing at any
                    // other tier resolves to null.
                    case AppNameEnum.DisneyTrivia:
                        productId099 = "";
                        productId399 = "";
                        break;
                    case AppNameEnum.ChristmasCountdown:
                        productId099 = "christmas_countdown_app_purchase099";
                        productId199 = "christmas_countdown_app_purchase199";
                        productId299 = "christmas_countdown_app_purchase299";
                        productId399 = "christmas_countdown_app_purchase399";
                        break;
                    case AppNameEnum.BirthdayCountdown:
                        productId099 = "birthday_countdown_app_purchase099";
                        productId199 = "birthday_countdown_app_purchase199";
                        productId299 = "birthday_countdown_app_purchase299";
                        productId399 = "birthday_countdown_app_purchase399";
                        break;
                    case AppNameEnum.CountdownWidgetAndMore:
                        productId099 = "";
                        productId399 = "";
                        break;
                    case AppNameEnum.DisCruiseCountdown:
                        productId099 = "dis_cruise_countdown_app_purchase099";
                        productId199 = "dis_cruise_countdown_app_purchase199";
                        productId299 = "dis_cruise_countdown_app_purchase299";
                        productId399 = "dis_cruise_countdown_app_purchase399";
                        break;
                    case AppNameEnum.HolidayCountdown:
                        productId099 = "holiday_countdown_app_purchase099";
                        productId199 = "holiday_countdown_app_purchase199";
                        productId299 = "holiday_countdown_app_purchase299";
                        productId399 = "holiday_countdown_app_purchase399";
                        break;
                    case AppNameEnum.NewYearCountdown:
                        productId099 = "new_year_countdown_app_purchase099";
                        productId199 = "new_year_countdown_app_purchase199";
                        productId299 = "new_year_countdown_app_purchase299";
                        productId399 = "new_year_countdown_app_purchase399";
                        break;
                    case AppNameEnum.RetirementCountdown:
                        productId399 = "";
                        break;
                    case AppNameEnum.VacationCountdown:
                        productId099 = "vacation_countdown_app_app_purchase099";
                        productId199 = "vacation_countdown_app_app_purchase199";
                        productId299 = "vacation_countdown_app_app_purchase299";
                        productId399 = "vacation_countdown_app_app_purchase399";
                        break;
                }
            }

            // Chooses the id actually sold and priced. An unlisted tier falls back to the 299 id,
            // and a tier the app case did not fill gives null or an empty string.
            switch (AppSettings.CurrentAppPriceEnum)
            {
                case FirebaseModels.AppPriceEnum.productId099:
                    currentAppPriceProductId = productId099;
                    break;
                case FirebaseModels.AppPriceEnum.productId199:
                    currentAppPriceProductId = productId199;
                    break;
                case FirebaseModels.AppPriceEnum.productId299:
                    currentAppPriceProductId = productId299;
                    break;
                case FirebaseModels.AppPriceEnum.productId399:
                    currentAppPriceProductId = productId399;
                    break;
                case FirebaseModels.AppPriceEnum.productId499:
                    currentAppPriceProductId = productId499;
                    break;
                case FirebaseModels.AppPriceEnum.productId599:
                    currentAppPriceProductId = productId599;
                    break;
                default:
                    currentAppPriceProductId = productId299;
                    break;
            }
        }

        /// <summary>
        /// The single id used for purchase and price lookup; fixed once the constructor finishes.
        /// </summary>
        string currentAppPriceProductId;

        /// <summary>
        /// Returns a model the caller shows in a dialog; the activity indicator is shown during the
        /// flow and hidden in finally on every path.
        /// </summary>
        public async Task<PurchaseResultsModel> PurchaseApplication(ActivityIndicator activityIndicator, string purchaseButtonClickedFrom = "Unknown")
        {
            //Track button clicked and from where for time saving overview
            var parameters = new Dictionary<string, string> { { "purchaseButtonClickedFrom", purchaseButtonClickedFrom } };

            // Sends the source label as an analytics event before any billing work, so the event
            // is recorded even when the purchase fails.
            Microsoft.AppCenter.Analytics.Analytics.TrackEvent("purchaseButtonClickedFrom", parameters);

            //Create Purchase results model, default to false, so we can display message in StatePage
            var purchaseModel = new PurchaseResultsModel();

            var client = CrossInAppBilling.Current;

            try
            {

                //Show spinner while waiting for purchase dialog to confirm purchase
                activityIndicator.IsRunning = true;
                activityIndicator.IsVisible = true;

                // Check if already purchased - this can happen when paired with purchases
                if (Device.RuntimePlatform == "Android")
                {
                    // The ownership check runs before ConnectAsync here because WasItemPurchased
                    // connects and then disconnects in its own finally, which would close a
                    // connection opened earlier.
                    var alreadyPurchased = await WasItemPurchased();
                    if (alreadyPurchased)
                    {
                        SetAppToPurchased("Already Owned");
                        purchaseModel.Purchased = true;
                        purchaseModel.ResponseDialogMessage = "You already own this app, your purchase has been reinstated";
                        activityIndicator.IsRunning = false;
                        activityIndicator.IsVisible = false;
                        // Returning inside try still runs finally, which disconnects and hides the
                        // indicator.
                        return purchaseModel;
                    }
                }

                var connected = await client.ConnectAsync(true);

                if (!connected)
                {
                    //Couldn't connect to client, return purchase results model
                    purchaseModel.Purchased = false;
                    purchaseModel.ResponseDialogMessage = "Couldn't connect to billing, please try again.";
                    // The finally block also hides the indicator on this path.
                    return purchaseModel;
                }

                //------------------------------------Purchase
                //Fade out background spinner
                Device.BeginInvokeOnMainThread(() =>
                {
                    // FadeTo animates opacity over 1500 ms and must run on the main thread; it is
                    // not awaited, so the purchase dialog opens while the fade runs.
                    activityIndicator.FadeTo(0, 1500);
                });

                //try purchasing
                var purchase = await CrossInAppBilling.Current.PurchaseAsync(currentAppPriceProductId, ItemType.InAppPurchase);
                //possibility that a null came through.
                if (purchase == null)
                {
                    //not purchased, can happen when failure, or when purchase canceled
                    purchaseModel.Purchased = false;
                    // A null purchase leaves the try without returning, so the method ends at the
                    // final return with Purchased false.
                    purchaseModel.ResponseDialogMessage = "App not purchased, continuing Ad Supported version.";
                }
                else
                {
                    //purchased!
                    SetAppToPurchased("Purchased");

                    purchaseModel.Purchased = true;
                    purchaseModel.ResponseDialogTitle = "Enjoy!";
                    purchaseModel.ResponseDialogMessage = "Thank you for purchasing the premium version of the app!";

                    // Only Android finalizes, using the purchase token; the app is already marked
                    // purchased before this call, and its result does not change the returned
                    // model.
                    if (Device.RuntimePlatform == "Android")
                    {
                        //finalize the purchase on android
                        var consumedItem = await CrossInAppBilling.Current.FinalizePurchaseAsync(purchase.PurchaseToken);
                    }

                    return purchaseModel;
                }
            }
            catch (InAppBillingPurchaseException purchaseEx)
            {
                // AlreadyOwned is treated as a success and restores the premium flag, with the
                // same message as the Android pre-check.
                if (purchaseEx.PurchaseError == PurchaseError.AlreadyOwned)
                {
                    SetAppToPurchased("Already Owned");
                    purchaseModel.Purchased = true;
                    purchaseModel.ResponseDialogMessage = "You already own this app, your purchase has been reinstated";
                    return purchaseModel;
                }
                else if (purchaseEx.PurchaseError == PurchaseError.UserCancelled)
                {
                    purchaseModel.Purchased = false;
                    purchaseModel.ResponseDialogMessage = "Purchase Canceled!";
                    return purchaseModel;
                }
                else
                {
                    //Normal error
                    purchaseModel.Purchased = false;
                    // Other billing errors get the same message as a cancel and reach the final
                    // return after finally runs.
                    purchaseModel.ResponseDialogMessage = "Purchase Canceled!";
                }
            }
            catch (Exception ex)
            {
                //Something else has gone wrong, log it
                Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);

                // Unexpected exceptions are logged to AppCenter Crashes and reported with a
                // generic title and message.
                purchaseModel.Purchased = false;
                purchaseModel.ResponseDialogTitle = "Something went wrong";
                purchaseModel.ResponseDialogMessage = "Please try again!";
                return purchaseModel;
            }
            finally
            {
                //if connected disconnect
                await CrossInAppBilling.Current.DisconnectAsync();
                // Runs after every return above, so billing is disconnected and the indicator
                // hidden even after a failed connect.
                activityIndicator.IsRunning = false;
                activityIndicator.IsVisible = false;
            }

            // Reached for a null purchase and for billing errors other than AlreadyOwned and
            // UserCancelled.
            return purchaseModel;
        }

        /// <summary>
        /// True only when the store lists an in-app purchase in the Purchased state whose id
        /// matches any of this app's six tier ids, so a purchase made at any earlier price tier
        /// counts.
        /// </summary>
        public async Task<bool> WasItemPurchased()
        {
            var billing = CrossInAppBilling.Current;
            try
            {
                var connected = await billing.ConnectAsync(true);
                if (!connected)
                {
                    return false;
                }

                //check purchases

                var purchase = (await billing.GetPurchasesAsync(ItemType.InAppPurchase))?.Where(p => (p.ProductId == productId599 || p.ProductId == productId499 || p.ProductId == productId399 || p.ProductId == productId299 || p.ProductId == productId199 || p.ProductId == productId099) && p.State == PurchaseState.Purchased).FirstOrDefault();

                // Check for null (related to consumption of the product)
                //possibility that a null came through
                if (purchase != null)
                {
                    // Finding a purchase also sets AppSettings.FullApp, so this check doubles as a
                    // restore.
                    SetAppToPurchased("Verified Purchase");
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (InAppBillingPurchaseException purchaseEx)
            {
                // Errors are logged and fall through to return false, so a failed check looks the
                // same to callers as not owning the app.
                Microsoft.AppCenter.Crashes.Crashes.TrackError(purchaseEx);
            }
            catch (Exception ex)
            {
                Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);
            }
            finally
            {
                await billing.DisconnectAsync();
            }
            return false;
        }


        /// <summary>
        /// Returns the matching purchase's Id, "No Key Found" when none matches, or "Couldn't
        /// connect" both when connecting fails and when any exception is caught, so those two
        /// failures look alike to callers.
        /// </summary>
        public async Task<string> GetPurchaseId()
        {
            var billing = CrossInAppBilling.Current;
            try
            {
                var connected = await billing.ConnectAsync(true);
                if (!connected)
                {
                    return "Couldn't connect";
                }

                //check purchases
                var purchase = (await billing.GetPurchasesAsync(ItemType.InAppPurchase))?.Where(p => (p.ProductId == productId599 || p.ProductId == productId499 || p.ProductId == productId399 || p.ProductId == productId299 || p.ProductId == productId199 || p.ProductId == productId099) && p.State == PurchaseState.Purchased).FirstOrDefault();

                // Check for null (related to consumption of the product)
                //possibility that a null came through
                if (purchase != null)
                {
                    return purchase.Id;
                }

                return "No Key Found";

            }
            catch (InAppBillingPurchaseException purchaseEx)
            {
                Microsoft.AppCenter.Crashes.Crashes.TrackError(purchaseEx);
            }
            catch (Exception ex)
            {
                Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);
            }
            finally
            {
                await billing.DisconnectAsync();
            }
            return "Couldn't connect";
        }

        /// <summary>
        /// Every success path funnels here; only AppSettings.FullApp changes, whatever label is
        /// passed.
        /// </summary>
        public void SetAppToPurchased(string typeOfFullApp)
        {
            AppSettings.FullApp = true;
        }

        /// <summary>
        /// The result is delivered through AppSettings.ProductIdLocalizedPrice; the returned string
        /// is always empty.
        /// </summary>
        public async Task<string> GetProductDetails()
        {
            var billing = CrossInAppBilling.Current;

            try
            {
                // Only the current tier's id is queried.
                string[] productIds = new string[] { currentAppPriceProductId };

                var connected = await billing.ConnectAsync(true);

                // On a failed connection, and on any exception below, the stored price becomes a
                // fixed "$2.99" fallback regardless of the configured tier.
                if (!connected)
                {
                    //Couldn't connect
                    AppSettings.ProductIdLocalizedPrice = "$2.99";
                    return string.Empty;
                }

                var products = await billing.GetProductInfoAsync(ItemType.InAppPurchase, productIds);

                // With one id queried the price is set at most once; if the store returns no
                // product, the previously stored price is kept.
                foreach (var product in products)
                {
                    AppSettings.ProductIdLocalizedPrice = product.LocalizedPrice;
                }
            }
            catch (InAppBillingPurchaseException)
            {
                AppSettings.ProductIdLocalizedPrice = "$2.99";
            }
            catch (Exception)
            {
                AppSettings.ProductIdLocalizedPrice = "$2.99";
            }
            finally
            {
                // Disconnect runs on every path, including the early return after a failed
                // connection.
                await billing.DisconnectAsync();
            }

            return string.Empty;
        }
    }
}
