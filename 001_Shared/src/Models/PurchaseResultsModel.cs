namespace Shared.Models
{
    /// <summary>
    /// Outcome of a purchase attempt and the dialog that tells the user.
    /// </summary>
    public class PurchaseResultsModel
    {
        public bool Purchased { get; set; }

        public string ResponseDialogTitle { get; set; } = string.Empty;

        public string ResponseDialogMessage { get; set; }
    }
}
