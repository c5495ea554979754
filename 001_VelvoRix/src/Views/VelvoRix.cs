/*
 * Code-behind for several Xamarin.Forms pages: each one loads its XAML, looks up its named
 * controls and reacts to its bound view model. On the pages that derive from BaseContentPage, a
 * new binding context hides the slide menu and may wire up view-model events. On appearing, these
 * pages mark their menu item selected, may start a data load, and give the shared main menu model
 * to the slider through InitializeMenu. The claims and FSA pages scroll their lists after a
 * selection or collection change, the home page builds a two-column tile grid from the home menu
 * items, and the login page shows or hides a loading overlay in response to a message.
 */
namespace VelvoRix.Views
{
	using System;
	using System.Linq;
	using System.ComponentModel;
	using System.Net.Http;
	using global::Xamarin.Forms;
	using global::Xamarin.Forms.Xaml;
	using SlideOverKit;
	using VelvoRix.ViewModels;
	using VelvoRix;
	using VelvoRix.Interfaces;
	using VelvoRix.Navigation;
	using VelvoRix.ViewModels.BaseViewModels;
	using VelvoRix.ViewModels.Claims;
	using VelvoRix.ViewModels.Home;
	using VelvoRix.Views.CustomControls;
	using Telerik.XamarinForms.Chart;

	/// <summary>
	/// Page for claim summaries grouped by year, with a year picker, a popup inside a scroll view
	/// and lists of attachments and breakdowns; the picker handler casts the binding context to
	/// ClaimsSummaryViewModel without a check.
	/// </summary>
	[global::Xamarin.Forms.Xaml.XamlFilePathAttribute("Views\\ClaimsSummaryView.xaml")]
	public class ClaimsSummaryView : BaseContentPage
	{
		/// <summary>
		/// Year picker whose SelectedIndex is used as an index into the view model's
		/// BenifitYearsDisplay list.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
		private  CustomPickerForBackground Years;
		
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
		private  global::Xamarin.Forms.ListView groupedClaimSummariesList;
		
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
		private  global::Xamarin.Forms.ScrollView PopupScroll;
		
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
		private  global::Xamarin.Forms.ListView lvBreakDowns;
		
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
		private  global::Xamarin.Forms.ListView lvAttachments;
		
		/// <summary>
		/// Handlers are attached only after InitializeComponent, because lvAttachments and Years
		/// stay null until it has looked them up by name.
		/// </summary>
		public ClaimsSummaryView()
		{
            InitializeComponent ();
            this.BindingContextChanged += (s, e) =>
            {
                // The pattern match skips a null context and any context that does not raise
                // PropertyChanged, so the popup-scroll handler is wired only to observable view
                // models.
                if (this.BindingContext is INotifyPropertyChanged bc)
                {
                    bc.PropertyChanged += ViewModel_PropertyChanged;

                    this.HideMenu();
                }
            };
            this.lvAttachments.ItemSelected += LvAttachments_ItemSelected;
            this.Years.SelectedIndexChanged += this.yearsPickerSelectedIndexChanged;
        }
        /// <summary>
        /// Clears the selection as soon as an attachment row is picked, so the row is not left
        /// highlighted and tapping the same row again raises ItemSelected again.
        /// </summary>
        private void LvAttachments_ItemSelected(
            object sender, SelectedItemChangedEventArgs e)
        {
            // Setting SelectedItem to null raises this event a second time with a null item; this
            // check makes that second call do nothing.
            if (e.SelectedItem != null)
            {
                lvAttachments.SelectedItem = null;
            }
        }

        /// <summary>
        /// Marks this page's menu item as selected, runs LoadDataCommand only when the context is a
        /// LoadViewModel, and then gives the slider its menu model; any exception from these steps
        /// is caught here.
        /// </summary>
        protected override void OnAppearing()
        {
            try
            {
                base.OnAppearing();

                (this.BindingContext as IViewModel)?.SetSelectedMenuItem();
                (this.BindingContext as LoadViewModel)?.LoadDataCommand.Execute(null);
                InitializeMenu();
            }
            catch (Exception ex)
            {
            }
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Whenever IsPopupOpen changes, the popup's scroll view jumps to its top without
            // animation, so the popup starts at its first content.
            if (e.PropertyName == "IsPopupOpen")
            {
                PopupScroll.ScrollToAsync(0, 0, animated: false);
            }
        }

        public void yearsPickerSelectedIndexChanged(object sender, EventArgs e)
        {
            // Does nothing until summaries have loaded and at least one exists; otherwise the year
            // list and the grouped data are not ready to index.
            if (((ClaimsSummaryViewModel)this.BindingContext).ClaimsSummaries != null && ((ClaimsSummaryViewModel)this.BindingContext).ClaimsSummaries.Count != 0)
            {
                ((ClaimsSummaryViewModel)this.BindingContext).SelectedItem = ((ClaimsSummaryViewModel)this.BindingContext).BenifitYearsDisplay[Years.SelectedIndex];
                ((ClaimsSummaryViewModel)this.BindingContext).OrderClaimsBasedOnYear();
                // The 50 ms timer delays the scroll until after OrderClaimsBasedOnYear has
                // regrouped the data; returning false makes the timer fire only once.
                Device.StartTimer(TimeSpan.FromMilliseconds(50), () =>
                {
                    try
                    {
                        // Scrolls to the first item of the first group, which is the top of the
                        // reordered list; if there is no first group or it is empty, the indexer
                        // throws and the catch leaves the list where it is.
                        groupedClaimSummariesList.ScrollTo(((ClaimsSummaryViewModel)this.BindingContext).GroupedClaimSummeries[0][0], ((ClaimsSummaryViewModel)this.BindingContext).GroupedClaimSummeries[0], ScrollToPosition.Start, true);
                    }
                    catch (Exception ex)
                    {
                    }
                    return false;
                });
            }
        }
            /// <summary>
            /// Pull-to-refresh handler that only sets IsPullToRefreshEnabled back to true.
            /// </summary>
            private void groupedClaimSummariesList_Refreshing(object sender, EventArgs e)
		{
			groupedClaimSummariesList.IsPullToRefreshEnabled = true;
		}

		/// <summary>
		/// Loads the page's XAML and then fills each named-control field through FindByName; it has
		/// to run before any of those fields is used.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
		private void InitializeComponent() {
			global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(ClaimsSummaryView));
			Years = global::Xamarin.Forms.NameScopeExtensions.FindByName<CustomPickerForBackground>(this, "Years");
			groupedClaimSummariesList = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.ListView>(this, "groupedClaimSummariesList");
			PopupScroll = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.ScrollView>(this, "PopupScroll");
			lvBreakDowns = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.ListView>(this, "lvBreakDowns");
			lvAttachments = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.ListView>(this, "lvAttachments");
		}
	}
}
namespace VelvoRix.Views
{
	using System;
	using System.Linq;
	using System.ComponentModel;
	using global::Xamarin.Forms;
	using global::Xamarin.Forms.Xaml;
	using ViewModels.BaseViewModels;
	using VelvoRix.Interfaces;
	using VelvoRix.Navigation;
	using VelvoRix.ViewModels;
	using VelvoRix.Views.CustomControls;
	using VelvoRix.ViewModels.Home;

	/// <summary>
	/// Page for correspondence documents, with a search entry and a delete toolbar item that is
	/// looked up by its ClassId.
	/// </summary>
	[global::Xamarin.Forms.Xaml.XamlFilePathAttribute("Views\\CorrespondenceDocumentsView.xaml")]
	public class CorrespondenceDocumentsView : BaseContentPage
	{
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
		private global::Xamarin.Forms.RelativeLayout HomeLayout;
		
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
		private  CustomEntry SearchEntry;

		public Point LastTapedPoint { get; set; }

		/// <summary>
		/// Toolbar item whose ClassId is "deletetoolbaritem"; OnAppearing looks it up the first
		/// time it is needed.
		/// </summary>
		public ToolbarItem DeleteToolbarItem { get; set; }

		public CorrespondenceDocumentsView()
		{
            InitializeComponent ();
            this.BindingContextChanged += (s, e) =>
            {
                // Any non-null context hides the slide menu; unlike the claims page, this page
                // subscribes to no view-model events.
                if (this.BindingContext != null)
                {
                    this.HideMenu();
                }
            };
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            (this.BindingContext as IViewModel)?.SetSelectedMenuItem();
            InitializeMenu();

            // The lookup runs only while the property is still null, so it is searched for once;
            // if no item has that ClassId, it stays null and the search runs again on the next
            // appearance.
            if (this.DeleteToolbarItem == null)
            {
                this.DeleteToolbarItem = this.ToolbarItems.FirstOrDefault(x => x.ClassId == "deletetoolbaritem");
            }
        }

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
		private void InitializeComponent() {
			global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(CorrespondenceDocumentsView));
			HomeLayout = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.RelativeLayout>(this, "HomeLayout");
			SearchEntry = global::Xamarin.Forms.NameScopeExtensions.FindByName<CustomEntry>(this, "SearchEntry");
		}
	}
}
namespace VelvoRix.Views
{
	using System;
	using global::Xamarin.Forms;
	using global::Xamarin.Forms.Xaml;
	using SlideOverKit;
	using VelvoRix.Interfaces;

	/// <summary>
	/// Base for pages with a slide-out menu; it creates a SliderMenu in its constructor, so
	/// SlideMenu is set before any derived constructor runs.
	/// </summary>
	public class BaseContentPage : MenuContainerPage
	{
		public BaseContentPage()
		{
			this.SlideMenu = new SliderMenu();
		}

		/// <summary>
		/// Toggles the slide menu: hides it if it is shown, and shows it otherwise.
		/// </summary>
		protected void OnToolbarButtonClick(object sender, EventArgs e)
		{
			if (this.SlideMenu.IsShown)
			{
				this.HideMenu();
			}
			else
			{
				this.ShowMenu();
			}
		}

		/// <summary>
		/// Gives the slider App.MainMenu as its model on every call; the cast relies on the
		/// constructor having stored a SliderMenu in SlideMenu.
		/// </summary>
		protected void InitializeMenu()
		{
			(this.SlideMenu as SliderMenu).MenuModel = App.MainMenu;
		}
	}
}
namespace VelvoRix.Views
{
	using System;
	using System.Linq;
	using global::Xamarin.Forms;
	using global::Xamarin.Forms.Xaml;
	using ViewModels;
	using ViewModels.BaseViewModels;
	using VelvoRix.Interfaces;
	using VelvoRix.Navigation;
	using VelvoRix.ViewModels.Claims;
	using VelvoRix.Views.CustomControls;

	/// <summary>
	/// Page for spending accounts and their benefits; it keeps the selected account and the
	/// selected benefit in view by scrolling two lists.
	/// </summary>
	[global::Xamarin.Forms.Xaml.XamlFilePathAttribute("Views\\FsaStatementView.xaml")]
	public class FsaStatementView : BaseContentPage
	{
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
		private  global::Xamarin.Forms.ListView SpendingList;
		
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
		private global::Xamarin.Forms.ListView BenefitsListView;
		
		public FsaStatementView()
		{
            InitializeComponent ();

            // Requires an FsaStatementViewModel, because it subscribes both to changes in the
            // accounts collection and to property changes.
            this.BindingContextChanged += (s, e) =>
            {
                if (this.BindingContext != null)
                {
                    ((FsaStatementViewModel)this.BindingContext).EmployeeSpendingAccounts.CollectionChanged += EmployeeSpendingAccounts_CollectionChanged;
                    ((System.ComponentModel.INotifyPropertyChanged)this.BindingContext).PropertyChanged += FsaStatementView_PropertyChanged;
                    this.HideMenu();
                }
            };
        }

        private void FsaStatementView_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // When the selected benefit changes, the page starts listening to the selected
            // record's Benefits collection, so the benefits list can scroll once those items
            // change.
            if (e.PropertyName == "SelectedBenefit")
            {
                ((FsaStatementViewModel)this.BindingContext).SelectedRecord.Benefits.CollectionChanged += Benefits_CollectionChanged;
            }
        }

        private void Benefits_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Scrolls without animation to the selected benefit, but only if it is a BenefitRecord
            // and the record's benefit list is not empty.
            if (this.BindingContext is FsaStatementViewModel vm)
            {
                if (vm.SelectedBenefit is BenefitRecord selected && vm.SelectedRecord.Benefits.Any())
                {
                    BenefitsListView.ScrollTo(selected, ScrollToPosition.Start, false);
                }
            }
        }

        /// <summary>
        /// Same order of steps as the claims page: select the menu item, start the load if the
        /// context supports it, then set up the menu model.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            (this.BindingContext as IViewModel)?.SetSelectedMenuItem();
            (this.BindingContext as LoadViewModel)?.LoadDataCommand.Execute(null);
            InitializeMenu();
        }

        private void EmployeeSpendingAccounts_CollectionChanged(
            object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (this.BindingContext is FsaStatementViewModel vm)
            {
                // After the accounts collection changes, the list scrolls to the selected record,
                // but only if it is a SpendingAccountRecord and at least one account exists.
                if (vm.SelectedRecord is SpendingAccountRecord selected && vm.EmployeeSpendingAccounts.Any())
                {
                    SpendingList.ScrollTo(selected, ScrollToPosition.Start, false);
                }
            }
        }

        /// <summary>
        /// Pull-to-refresh handler that only sets IsPullToRefreshEnabled back to true.
        /// </summary>
        private void SpendingList_Refreshing(object sender, EventArgs e)
		{
			SpendingList.IsPullToRefreshEnabled = true;
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
		private void InitializeComponent() {
			global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(FsaStatementView));
			SpendingList = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.ListView>(this, "SpendingList");
			BenefitsListView = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.ListView>(this, "BenefitsListView");
		}
	}
}
namespace VelvoRix.Views
{
	using System;
	using System.Linq;
	using global::Xamarin.Forms;
	using global::Xamarin.Forms.Xaml;
	using ViewModels;
	using ViewModels.BaseViewModels;
	using ViewModels.Claims;
	using VelvoRix.Interfaces;
	using VelvoRix.Navigation;
	using ViewModels.Home;

	/// <summary>
	/// Home page that shows the home menu as a grid of tappable tiles and rebuilds that grid each
	/// time its data reloads.
	/// </summary>
	[global::Xamarin.Forms.Xaml.XamlFilePathAttribute("Views\\HomeView.xaml")]
	public class HomeView : BaseContentPage
	{
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
		private  global::Xamarin.Forms.AbsoluteLayout HomeLayout;
		
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
		private  global::Xamarin.Forms.ScrollView scrollView;
		
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
		private  global::Xamarin.Forms.CarouselView CarouselView;
		
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
		private  global::Xamarin.Forms.Label NameLabel;
		
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
		private global::Xamarin.Forms.StackLayout GridStack;
		
		/// <summary>
		/// Last size handled by OnSizeAllocated; both start at 0, so the first allocation with a
		/// nonzero size is always processed.
		/// </summary>
		private double _width;
		private double _height;

		public HomeView()
		{
            InitializeComponent ();
            // Clears the shared landscape flag each time a home page is constructed.
            App.IsLandspace = false;

            NavigationPage.SetHasBackButton(this, false);

            // Besides hiding the menu, each context change subscribes RefreshEvent, which requires
            // the context to be a HomeViewModel.
            this.BindingContextChanged += (s, e) =>
            {
                if (this.BindingContext != null)
                {
                    this.HideMenu();
                    ((HomeViewModel)this.BindingContext).RefreshEvent += HomeView_RefreshEvent;
                }
            };
        }

        /// <summary>
        /// Reloads the data on request, sets IsSelected on the menu items to match the view model's
        /// PageType, and rebuilds the tile grid.
        /// </summary>
        private async void HomeView_RefreshEvent()
        {
            try
            {
                ((HomeViewModel)this.BindingContext).IsDataLoaded = false;
                await ((HomeViewModel)this.BindingContext)?.LoadDataAsync();

                (this.BindingContext as IViewModel)?.SetSelectedMenuItem();
                // Sets IsSelected to true only on the menu items whose PageType equals the view
                // model's PageType, and to false on all the others.
                foreach (var menu in ((HomeViewModel)this.BindingContext).MainMenu.MenuItems)
                {
                    menu.IsSelected = menu.PageType == ((HomeViewModel)this.BindingContext).PageType;
                }

                // Removes the previous grid first, so that CreateLayout does not stack a second
                // grid under the old one.
                if (GridStack.Children.Count > 0)
                    GridStack.Children.Clear();

                InitializeMenu();
                CreateLayout();
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Runs the same reload-and-rebuild sequence each time the page appears, so the tiles
        /// always follow the current App.HomePageMenu.
        /// </summary>
        protected override async void OnAppearing()
        {

            try
            {
                base.OnAppearing();
                await ((HomeViewModel)this.BindingContext)?.LoadDataAsync();
                (this.BindingContext as IViewModel)?.SetSelectedMenuItem();
                foreach (var menu in ((HomeViewModel)this.BindingContext).MainMenu.MenuItems)
                {
                    menu.IsSelected = menu.PageType == ((HomeViewModel)this.BindingContext).PageType;
                }

                if (GridStack.Children.Count > 0)
                    GridStack.Children.Clear();

                InitializeMenu();
                CreateLayout();

                // On iOS, if the landscape flag is set, it is cleared and an "orientation" message
                // is sent with Application.Current as the sender.
                if (Device.RuntimePlatform == Device.iOS && App.IsLandspace)
                {
                    App.IsLandspace = false;
                    MessagingCenter.Send(Application.Current, "orientation");

                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Builds a grid with two equal star-width columns and one 125-unit row for every two menu
        /// items, puts one framed tile in each cell in order, and adds the grid to GridStack.
        /// </summary>
        public void CreateLayout()
        {
            Grid grid = new Grid();

            grid.RowSpacing = 0;
            grid.ColumnSpacing = 0;

            grid.RowDefinitions = new RowDefinitionCollection();
            grid.ColumnDefinitions = new ColumnDefinitionCollection();
            int gRcount = 0;
            int count = App.HomePageMenu.MenuItems.Count;
            // The row count is count divided by two, rounded up: 6 items give 3 rows, and 5 items
            // also give 3 rows.
            if (count % 2 == 0)
            {
                gRcount = count / 2;
            }
            else
            {
                gRcount = (count / 2) + 1;
            }
            for (int i = 0; i < gRcount; i++)
            {
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(125, GridUnitType.Absolute) });
            }
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            int itemsCount = 0;
            for (int r = 0; r < gRcount; r++)
            {
                for (int c = 0; c < 2; c++)
                {
                    // With an odd count, the loop stops before the second column of the last row,
                    // so that cell stays empty; for 5 items, cell (row 2, column 1) is empty.
                    if (itemsCount >= count)
                        break;
                    // Tiles are placed across each row first: item 0 goes to (row 0, column 0),
                    // item 1 to (row 0, column 1) and item 2 to (row 1, column 0).
                    var product = App.HomePageMenu.MenuItems.ToList()[itemsCount];
                    itemsCount += 1;

                    AbsoluteLayout layout = new AbsoluteLayout();

                    Frame frame = new Frame()
                    {
                        BackgroundColor = Color.Transparent,
                        CornerRadius = 0,
                        BorderColor = Color.LightGray,
                        HasShadow = false,
                        Padding = 0.25,
                        Content = layout
                    };

                    var image = new Image()
                    {
                        Source = product.IconSource,
                        Aspect = Aspect.AspectFit,
                    };

                    var label = new Label()
                    {
                        Text = product.Name,
                        FontSize = 15,
                        TextColor = Color.Black,
                        LineBreakMode = LineBreakMode.TailTruncation,
                        Opacity = 0.54,
                        HorizontalTextAlignment = TextAlignment.Center
                    };

                    // Proportional bounds: the label is centred across the tile, placed 15% down,
                    // uses the full width and 30% of the height; the image is centred and uses 30%
                    // of each dimension.
                    AbsoluteLayout.SetLayoutBounds(label, new Rectangle(0.5, 0.15, 1, 0.3));
                    AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.All);
                    AbsoluteLayout.SetLayoutBounds(image, new Rectangle(0.5, 0.5, 0.3, 0.3));
                    AbsoluteLayout.SetLayoutFlags(image, AbsoluteLayoutFlags.All);
                    layout.Children.Add(label);
                    layout.Children.Add(image);

                    TapGestureRecognizer tapGestureRecognizer = new TapGestureRecognizer
                    {
                        NumberOfTapsRequired = 1,//it is optional
                        Command = new Command(() =>
                        {
                            // A tap runs the menu item's own Command, with the item's Name as the
                            // parameter.
                            product.Command.Execute(product.Name);
                        })
                    };

                    frame.GestureRecognizers.Add(tapGestureRecognizer);

                    // Grid.Children.Add takes the column before the row.
                    grid.Children.Add(frame, c, r);
                }
            }
            GridStack.Children.Add(grid);

        }

        /// <summary>
        /// Changes the layout height only when the allocated size actually changes, and remembers
        /// the new size in _width and _height.
        /// </summary>
        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            if (width != _width || height != _height)
            {
                _width = width;
                _height = height;

                // In landscape, HeightRequest is the layout's current width scaled by the
                // width-to-height ratio: width 800 and height 400 with HomeLayout.Width 800 give
                // 1600; in portrait it is simply the page height.
                if (width > height)
                { 
                    HomeLayout.HeightRequest = HomeLayout.Width * width / height;
                }
                else
                {
                    HomeLayout.HeightRequest = height;
                }
            }
        }


		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
		private void InitializeComponent() {
			global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(HomeView));
			HomeLayout = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.AbsoluteLayout>(this, "HomeLayout");
			scrollView = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.ScrollView>(this, "scrollView");
			CarouselView = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.CarouselView>(this, "CarouselView");
			NameLabel = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Label>(this, "NameLabel");
			GridStack = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.StackLayout>(this, "GridStack");
		}
	}
}
namespace VelvoRix.Views
{
	using System;
	using System.Linq;
	using global::Xamarin.Forms;
	using global::Xamarin.Forms.Xaml;
	using ViewModels.BaseViewModels;
	using VelvoRix.ViewModels;
	using VelvoRix.Views.CustomControls;
	using System.ComponentModel;

	/// <summary>
	/// Login page built directly on ContentPage, so it has no slide menu; it hides its navigation
	/// bar and blocks the back button.
	/// </summary>
	[global::Xamarin.Forms.Xaml.XamlFilePathAttribute("Views\\LoginView.xaml")]
	public class LoginView : global::Xamarin.Forms.ContentPage
	{
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
		private  CustomEntry UserNameEntry;
		
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
		private  CustomEntry PasswordEntry;
		
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
		private  global::Xamarin.Forms.StackLayout slLoading;
		
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
		private global::Xamarin.Forms.ActivityIndicator aiLoading;
		
		public LoginView()
		{
            InitializeComponent ();
            App.IsLandspace = false;


            NavigationPage.SetHasNavigationBar(this, false);

            this.BindingContextChanged += LoginView_BindingContextChanged;
        }

        /// <summary>
        /// Removes itself the first time a non-null context arrives; it does nothing else.
        /// </summary>
        private void LoginView_BindingContextChanged(object sender, EventArgs e)
        {
            if(this.BindingContext != null)
            {
                this.BindingContextChanged -= LoginView_BindingContextChanged;
            }
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            // Waits for CheckIfActive to finish before subscribing to the "Fingerprint" message,
            // and casts the context to LoginViewModel without a check.
            await ((LoginViewModel)this.BindingContext).CheckIfActive();
            MessagingCenter.Subscribe<Application, bool>(this, "Fingerprint", (sender, args) =>
            {
                // The message's bool shows or hides the loading overlay and starts or stops its
                // activity indicator at the same time.
                slLoading.IsVisible = args;
                aiLoading.IsRunning = args;
            });
            if (Device.RuntimePlatform == Device.iOS && App.IsLandspace)
            {
                App.IsLandspace = false;
                MessagingCenter.Send(Application.Current, "orientation");

            }
        }
        /// <summary>
        /// Returning true tells the platform the back press was handled, so the hardware back
        /// button does not leave the login page.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            return true;
        }

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
		private void InitializeComponent() {
			global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(LoginView));
			UserNameEntry = global::Xamarin.Forms.NameScopeExtensions.FindByName<CustomEntry>(this, "UserNameEntry");
			PasswordEntry = global::Xamarin.Forms.NameScopeExtensions.FindByName<CustomEntry>(this, "PasswordEntry");
			slLoading = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.StackLayout>(this, "slLoading");
			aiLoading = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.ActivityIndicator>(this, "aiLoading");
		}
	}
}
