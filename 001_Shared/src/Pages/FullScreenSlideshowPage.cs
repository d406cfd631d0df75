using System;
using System.Collections.Generic;
using Shared.Singleton;
using Xamarin.Forms;

namespace Shared.Pages
{
    /// <summary>
    /// Shows the slideshow photos one after another, each for the interval set on the photo page.
    /// </summary>
    public class FullScreenSlideshowPage : ContentPage
    {
        private readonly Image photo = new Image { Aspect = Aspect.AspectFit };
        private List<SlideShowPicture> pictures;
        private int pictureIndex;

        // Counts the timers started; a timer stops once a newer one starts or the page goes away.
        private int timerRuns;

        public FullScreenSlideshowPage()
        {
            Title = "Full Screen Slideshow";
            BackgroundColor = Color.Black;
            Content = photo;
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();

            // Before the slideshow was ever turned on, it shows every photo.
            await ClassCustomAppBase.AppDatabase.CreateSlideShowPictureFirstTime();
            pictures = await ClassCustomAppBase.AppDatabase.GetSlideShowPictures();
            if (pictures.Count == 0)
                return;

            pictureIndex = 0;
            photo.Source = pictures[0].Path;

            int timerRun = ++timerRuns;
            Device.StartTimer(TimeSpan.FromSeconds(SingletonSlideshow.Instance.SlideShowNextItemTimeInterval), () =>
            {
                if (timerRun != timerRuns)
                    return false;

                pictureIndex = (pictureIndex + 1) % pictures.Count;
                photo.Source = pictures[pictureIndex].Path;
                return true;
            });
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            timerRuns++;
        }
    }
}
