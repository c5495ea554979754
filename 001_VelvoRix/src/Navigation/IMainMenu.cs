/*
 * Data a main menu binds to: its entries, the company name, logo and background images, and a
 * notification count.
 */
using System.Collections.Generic;
using VelvoRix.DTO;
using Xamarin.Forms;

namespace VelvoRix.Navigation
{
    public interface IMainMenu
    {
        ICollection<MainMenuItem> MenuItems { get; set; }

        string CompanyName { get; set; }

        ImageSource LogoImageSource { get; set; }

        ImageSource BackgroundImageSource { get; set; }

        int NotificationsCount { get; set; }
    }
}
