using Shared.Enums;
using System.Collections.Generic;
using System.Linq;

namespace Shared.Models
{
    /// <summary>
    /// One section of the menu: a heading and its entries.
    /// </summary>
    public class HamburgerMenuItemListModel : List<HamburgerMenuItem>
    {
        public HamburgerMenuItemListModel(string heading, params MainPageMenuEnum[] menuIDs)
            : base(menuIDs.Select(id => new HamburgerMenuItem(id)))
        {
            Heading = heading;
        }

        public string Heading { get; }
    }
}
