// Phone stand-in: the device's side of the app's platform contracts. Each prints
// what it was asked and does the device's plain part.
using System;
using System.IO;
using System.Threading.Tasks;
using Shared.Enums;
using Shared.Interfaces;
using Xamarin.Essentials;

namespace Phone;

public sealed class PhoneSave : ISave
{
    // Writes the PDF to the app's Documents folder.
    public async Task SavePdf(MemoryStream stream)
    {
        var folder = Path.Combine(FileSystem.AppDataDirectory, "Documents");
        Directory.CreateDirectory(folder);
        var path = Path.Combine(folder, "PackingList.pdf");
        await File.WriteAllBytesAsync(path, stream.ToArray());
        Console.WriteLine("[phone] saved PDF: " + path);
    }
}

public sealed class PhoneShare : IXamarinEssentialsShare
{
    public Task ShareAppStoreListing() => Share.RequestAsync(new ShareTextRequest("the app's store listing", "Share App"));

    public Task ShareBlogPost(ShareTextRequest shareRequest) => Share.RequestAsync(shareRequest);
}

public sealed class PhoneWidget : IUpdateWidget
{
    public void AddWidgetToHomeScreen(string usersWigetChoice) => Console.WriteLine("[phone] add widget to home screen: " + usersWigetChoice);

    public void UpdateDaysLeft() => Console.WriteLine("[phone] widget: update days left");

    public void UpdateBackgroundPicture() => Console.WriteLine("[phone] widget: update background picture");

    public void UpdateWidgetColor() => Console.WriteLine("[phone] widget: update colour");

    public void CheckForUpdate() => Console.WriteLine("[phone] check for update: the app is up to date");

    public void CreateFormattedToast(string toastMessage) => Console.WriteLine("[phone] toast: " + toastMessage);

    public bool WidgetIsInUse() => false;
}

public sealed class PhoneRewardedAd : IRewardedAd
{
    public bool IsLoaded => true;

    public void InitializeRewardVideo(AdRewardedTypeEnum adType) => Console.WriteLine("[phone] rewarded ad loaded: " + adType);

    public Task<bool> StartRewardedVideoAd()
    {
        Console.WriteLine("[phone] rewarded ad shown and watched");
        return Task.FromResult(true);
    }
}
