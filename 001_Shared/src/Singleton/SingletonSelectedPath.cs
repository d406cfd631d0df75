namespace Shared.Singleton
{
    /// <summary>
    /// The photo the user picked last.
    /// </summary>
    public class SingletonSelectedPath
    {
        public static SingletonSelectedPath Instance { get; } = new SingletonSelectedPath();

        public string selectedPhotoPath { get; set; }
    }
}
