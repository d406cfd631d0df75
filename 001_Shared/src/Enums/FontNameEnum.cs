/*
 * Lists selectable font families, each with a Description holding the family name as written with
 * spaces, such as "Bubblegum Sans" for BubblegumSans, while single-word families repeat the member
 * name. Members run alphabetically by that name with implicit values, 0 for Akronim through 48 for
 * VastShadow. Adding a font anywhere but the end shifts the value of every member after it, which
 * changes which font a given number maps to.
 */
using System.ComponentModel;

namespace Shared.Enums
{
    public enum FontNameEnum
    {
        [Description("Akronim")]
        Akronim,
        [Description("Barrio")]
        Barrio,
        [Description("Bubblegum Sans")]
        BubblegumSans,
        [Description("Caesar Dressing")]
        CaesarDressing,
        [Description("Ceviche One")]
        CevicheOne,
        [Description("Chewy")]
        Chewy,
        [Description("Codystar")]
        Codystar,
        [Description("Dancing Script")]
        DancingScript,
        [Description("Erica One")]
        EricaOne,
        [Description("Ewert")]
        Ewert,
        [Description("Faster One")]
        FasterOne,
        [Description("Freckle Face")]
        FreckleFace,
        [Description("Fredoka One")]
        FredokaOne,
        [Description("Frijole")]
        Frijole,
        [Description("Goldman")]
        Goldman,
        [Description("Griffy")]
        Griffy,
        [Description("Hanalei")]
        Hanalei,
        [Description("Happy Monkey")]
        HappyMonkey,
        [Description("Henny Penny")]
        HennyPenny,
        [Description("Irish Grover")]
        IrishGrover,
        [Description("Lemon")]
        Lemon,
        [Description("Lobster")]
        Lobster,
        [Description("Modak")]
        Modak,
        [Description("Molle")]
        Molle,
        [Description("Monoton")]
        Monoton,
        /// <summary>
        /// MrDafoe and MrsSheppards differ by one letter in both name and title, so a prefix match
        /// on "Mr" finds both.
        /// </summary>
        [Description("Mr Dafoe")]
        MrDafoe,
        [Description("Mrs Sheppards")]
        MrsSheppards,
        [Description("Mystery Quest")]
        MysteryQuest,
        [Description("New Rocker")]
        NewRocker,
        [Description("Notable")]
        Notable,
        [Description("Oi")]
        Oi,
        [Description("Permanent Marker")]
        PermanentMarker,
        [Description("Rakkas")]
        Rakkas,
        [Description("Rammetto One")]
        RammettoOne,
        [Description("Sancreek")]
        Sancreek,
        [Description("Sarina")]
        Sarina,
        /// <summary>
        /// The title keeps the abbreviation as "Sedgwick Ave", with no period.
        /// </summary>
        [Description("Sedgwick Ave")]
        SedgwickAve,
        [Description("Sevillana")]
        Sevillana,
        [Description("Seymour One")]
        SeymourOne,
        [Description("Shalimar")]
        Shalimar,
        [Description("Slackey")]
        Slackey,
        [Description("Sofia")]
        Sofia,
        [Description("Sonsie One")]
        SonsieOne,
        [Description("Spicy Rice")]
        SpicyRice,
        [Description("Spirax")]
        Spirax,
        [Description("Trade Winds")]
        TradeWinds,
        [Description("Unifraktur Cook")]
        UnifrakturCook,
        [Description("Varela Round")]
        VarelaRound,
        /// <summary>
        /// Last member, value 48; it has no trailing comma, so appending a font needs one added
        /// here.
        /// </summary>
        [Description("Vast Shadow")]
        VastShadow
    }
}
