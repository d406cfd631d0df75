using System;
using System.IO;
using SQLite;
using Xamarin.Essentials;

namespace Shared
{
    /// <summary>
    /// The app's local stores: its database, settings row and photo folders.
    /// </summary>
    public static class ClassCustomAppBase
    {
        // A 1x1 white PNG: the blank placeholder art the photo folder starts with.
        private const string BlankPhoto = "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAIAAACQd1PeAAAADElEQVR4nGP4//8/AAX+Av4N70a4AAAAAElFTkSuQmCC";

        private static LocalSQLiteSetting localSQLiteSetting;

        public static AppDatabase AppDatabase { get; } = new AppDatabase();

        /// <summary>
        /// The settings row, read from the database on first use.
        /// </summary>
        public static LocalSQLiteSetting LocalSQLiteSetting
        {
            get
            {
                if (localSQLiteSetting == null)
                {
                    using (var db = new SQLiteConnection(AppDatabase.DatabasePath))
                    {
                        db.CreateTable<LocalSQLiteSetting>();
                        localSQLiteSetting = db.Find<LocalSQLiteSetting>(1) ?? new LocalSQLiteSetting();
                    }
                }
                return localSQLiteSetting;
            }
        }

        /// <summary>
        /// The folder the app keeps its photos in; the first use fills it with blank placeholders.
        /// </summary>
        public static string PhotosFolder
        {
            get
            {
                var folder = Path.Combine(FileSystem.AppDataDirectory, "Photos");
                if (!Directory.Exists(folder))
                {
                    Directory.CreateDirectory(folder);
                    for (int i = 1; i <= 4; i++)
                        File.WriteAllBytes(Path.Combine(folder, $"Photo{i}.png"), Convert.FromBase64String(BlankPhoto));
                }
                return folder;
            }
        }

        /// <summary>
        /// The phone's pictures folder, where the photo gallery finds the user's own pictures.
        /// </summary>
        public static string PhonePicturesFolder
        {
            get
            {
                var folder = Path.Combine(FileSystem.AppDataDirectory, "Pictures");
                Directory.CreateDirectory(folder);
                return folder;
            }
        }

        public static class CreatorLabelText
        {
            /// <summary>
            /// Where the picked photo is copied for the widget to show.
            /// </summary>
            public static string CreatorImageFile => Path.Combine(FileSystem.AppDataDirectory, "CreatorImage.png");
        }
    }
}
