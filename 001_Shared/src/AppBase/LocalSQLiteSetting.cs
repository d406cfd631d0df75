using SQLite;

namespace Shared
{
    /// <summary>
    /// The app's settings row in the local database.
    /// </summary>
    public class LocalSQLiteSetting
    {
        [PrimaryKey]
        public int Id { get; set; } = 1;

        /// <summary>
        /// Two photos were unlocked by watching an ad.
        /// </summary>
        public bool UnlockTwoPhotos { get; set; }

        public void Save()
        {
            using (var db = new SQLiteConnection(AppDatabase.DatabasePath))
            {
                db.CreateTable<LocalSQLiteSetting>();
                db.InsertOrReplace(this);
            }
        }
    }
}
