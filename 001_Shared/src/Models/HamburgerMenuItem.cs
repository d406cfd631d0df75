using Shared.Enums;
using System;
using System.ComponentModel;
using System.Reflection;

namespace Shared.Models
{
    /// <summary>
    /// One menu entry: what it is, the text shown (the Description of its id) and what a tap runs.
    /// </summary>
    public class HamburgerMenuItem
    {
        public HamburgerMenuItem(MainPageMenuEnum mainPageMenuID)
        {
            MainPageMenuID = mainPageMenuID;
        }

        public MainPageMenuEnum MainPageMenuID { get; }

        public string Title =>
            typeof(MainPageMenuEnum).GetField(MainPageMenuID.ToString()).GetCustomAttribute<DescriptionAttribute>().Description;

        public Action MenuAction { get; set; }
    }
}
