/*
 * Items of a main-page menu, each carrying a Description with the text shown for it. Values are
 * implicit, 0 for PlanningResources through 25 for SetDateAndTime, so inserting or moving a member
 * renumbers all later ones.
 */
using System.ComponentModel;

namespace Shared.Enums
{
    public enum MainPageMenuEnum
    {
        [Description("Planning Resources")]
        PlanningResources,

        [Description("Disney News")]
        DisneyNews,

        [Description("Packing List")]
        PackingList,

        [Description("Select Photos")]
        SelectPhotos,

        [Description("Full Screen Slideshow")]
        FullScreenSlideshow,

        [Description("Settings")]
        Settings,

        [Description("Share App Download Link")]
        Share,

        [Description("Check For Update")]
        CheckForUpdate,

        /// <summary>
        /// Shown as "Contact Me", which is not a wording of the member name.
        /// </summary>
        [Description("Contact Me")]
        EmailDeveloper,

        [Description("Add Widget To Home Screen")]
        AddWidgetToHomeScreen,

        [Description("App Help")]
        AppHelp,

        [Description("Ask A Question")]
        AskAQuestion,

        [Description("Trivia")]
        Trivia,

        [Description("Report A Bug")]
        ReportABug,

        [Description("Request A Feature")]
        RequestAFeature,

        /// <summary>
        /// From here the UnlockPremium members show titles unrelated to their names: this one reads
        /// "Beta Tester" and UnlockPremiumForFreeShare reads "Spread The Word", so match on the
        /// attribute, not the name.
        /// </summary>
        [Description("Beta Tester")]
        UnlockPremiumForFreeBeta,

        [Description("Share Mini Widget")]
        ShareMiniWidget,

        [Description("Spread The Word")]
        UnlockPremiumForFreeShare,

        [Description("Subscribe To YouTube")]
        UnlockPremiumYouTubeSubscribe,

        [Description("Follow Us On Instagram")]
        UnlockPremiumInstagramFollow,

        [Description("Vote For Next Feature")]
        VoteForNextFeature,

        [Description("Weather")]
        Weather,

        [Description("Rides")]
        Rides,

        [Description("Choose Color")]
        ChooseAppColor,

        [Description("Videos")]
        Videos,

        [Description("Set Date And Time")]
        SetDateAndTime
    }
}
