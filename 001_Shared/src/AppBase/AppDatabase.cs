using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using SQLite;
using Xamarin.Essentials;

namespace Shared
{
    /// <summary>
    /// The app's local SQLite database in the data folder.
    /// </summary>
    public class AppDatabase
    {
        public static string DatabasePath => Path.Combine(FileSystem.AppDataDirectory, "AppDatabase.db3");

        /// <summary>
        /// Fills the slideshow with every photo the first time it is turned on; once filled it is
        /// left as it is.
        /// </summary>
        public async Task CreateSlideShowPictureFirstTime()
        {
            var db = new SQLiteAsyncConnection(DatabasePath);
            await db.CreateTableAsync<SlideShowPicture>();

            // One transaction, so two pages turning it on together fill it once.
            await db.RunInTransactionAsync(connection =>
            {
                if (connection.Table<SlideShowPicture>().Count() == 0)
                    connection.InsertAll(Directory.GetFiles(ClassCustomAppBase.PhotosFolder).OrderBy(f => f).Select(f => new SlideShowPicture { Path = f }), false);
            });
        }

        public async Task<List<SlideShowPicture>> GetSlideShowPictures()
        {
            var db = new SQLiteAsyncConnection(DatabasePath);
            await db.CreateTableAsync<SlideShowPicture>();
            return await db.Table<SlideShowPicture>().OrderBy(p => p.Id).ToListAsync();
        }
    }

    /// <summary>
    /// One photo of the widget slideshow.
    /// </summary>
    public class SlideShowPicture
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        public string Path { get; set; }
    }
}
