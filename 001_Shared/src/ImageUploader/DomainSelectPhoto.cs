namespace Shared.ImageUploader
{
    /// <summary>
    /// One photo the user can pick: its file, and whether it is loaded asynchronously.
    /// </summary>
    public class DomainSelectPhoto
    {
        public string Path { get; set; }

        public bool Async { get; set; }
    }
}
