namespace Shared.Models
{
    /// <summary>
    /// The help texts the app shows.
    /// </summary>
    public static class HelpModel
    {
        const string AppHelp =
            "The main page counts down to your date. Open the menu with the Menu button. " +
            "Set Date And Time changes the date and time you count down to. " +
            "The switches in the menu show or hide the control panel, switch between the new and the old look " +
            "(the new look counts down to the time as well as the date) and between one ring (days) and " +
            "four rings (days, hours, minutes and seconds).";

        /// <summary>
        /// The help text for a topic; every topic shows the app's help, the only text there is.
        /// </summary>
        public static string GetHelpDetails(string helpTopic)
        {
            return AppHelp;
        }
    }
}
