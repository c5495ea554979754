/*
 * Slide-out menu that fills its list, company name and background image from an IMainMenu held in
 * a bindable property. It does this both when that property receives a non-null value and when the
 * binding context changes. The menu orientation is LeftToRight when the device flow direction is
 * right-to-left and RightToLeft otherwise, and its size is set per platform. Picking an entry runs
 * that entry's command with its name.
 */
using VelvoRix.Navigation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvoRix.Views
{
    public partial class SliderMenu : SlideOverKit.SlideMenuView
    {
        public static readonly BindableProperty MenuModelProperty = BindableProperty.Create(
            nameof(MenuModel),
            typeof(IMainMenu),
            typeof(SliderMenu),
            null,
            BindingMode.TwoWay,
            null, null, null,
            (bindable, value) =>
            {
                var _menu = (SliderMenu)bindable;

                if (value != null)
                {
                    // Assigning null first forces the list to rebind even when the same collection
                    // instance is assigned again.
                    _menu.MainMenuList.ItemsSource = null;
                    _menu.MainMenuList.ItemsSource = ((IMainMenu)value)?.MenuItems;
                    _menu.CompanyName.Text = ((IMainMenu)value)?.CompanyName;
                    _menu.BackgroundImage.Source = ((IMainMenu)value)?.BackgroundImageSource;
                }

                // This lambda is the coerceValue argument of BindableProperty.Create, so returning
                // value unchanged stores it as given. The UI updates happen as a side effect of
                // coercion.
                return value;
            });

        public IMainMenu MenuModel
        {
            get => (IMainMenu)GetValue(MenuModelProperty);
            set => SetValue(MenuModelProperty, value);
        }
        public SliderMenu()
        {
            InitializeComponent();

            if (Device.FlowDirection == FlowDirection.RightToLeft)
            {
                MenuOrientations = SlideOverKit.MenuOrientation.LeftToRight;
            }
            else
            {
                MenuOrientations = SlideOverKit.MenuOrientation.RightToLeft;
            }

            if (Device.RuntimePlatform == "iOS")
            {
                HeightRequest = App.DisplayScreenHeight;
            }
            else
            {
                IsFullScreen = true;
            }

            BindingContextChanged += (s, e) =>
            {
                if (MenuModel != null)
                {
                    MainMenuList.ItemsSource = MenuModel.MenuItems;
                    CompanyName.Text = MenuModel.CompanyName;
                    BackgroundImage.Source = MenuModel.BackgroundImageSource;
                }
            };
        }

        private void MainMenuList_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            var item = (MainMenuItem)e.SelectedItem;

            if (item != null)
            {
                // Logout entries keep the menu open while their command runs; every other entry
                // hides the menu, without animation, before its command runs.
                if (item.PageType != PageType.Logout)
                {
                    HideWithoutAnimations();
                }

                item.Command.Execute(item.Name);
            }

            // Clearing the selection lets the same entry be tapped again. It raises ItemSelected
            // once more with a null item, which the null check above ignores.
            MainMenuList.SelectedItem = null;
        }
    }
}
