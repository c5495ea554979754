// Stands in for SlideOverKit: headless, the menu only tracks whether it is shown.
using System;

namespace SlideOverKit
{
    [Flags]
    public enum MenuOrientation
    {
        TopToBottom = 1,
        BottomToTop = 2,
        LeftToRight = 4,
        RightToLeft = 8
    }

    public class SlideMenuView : global::Xamarin.Forms.ContentView
    {
        /// <summary>
        /// Orientation and IsFullScreen are stored but never used, since no menu is placed or
        /// drawn.
        /// </summary>
        public MenuOrientation MenuOrientations { get; set; }

        public bool IsFullScreen { get; set; }

        public bool IsShown { get; internal set; }

        public void HideWithoutAnimations()
        {
            IsShown = false;
        }
    }

    public class MenuContainerPage : global::Xamarin.Forms.ContentPage
    {
        public SlideMenuView SlideMenu { get; set; }

        public void ShowMenu()
        {
            if (SlideMenu != null)
            {
                SlideMenu.IsShown = true;
            }
        }

        public void HideMenu()
        {
            if (SlideMenu != null)
            {
                SlideMenu.IsShown = false;
            }
        }
    }
}
