/*
 * Checks that the app opens on a themed, translated login page and that a view can be built for
 * every view model registered in the Autofac container. View model types are found from the
 * container's registrations, and each view is built through the generic IViewFactory.Resolve
 * called by reflection. Every view must be bound to its own view model type, have each XAML-named
 * field set and have content.
 */
using System.Linq;
using System.CodeDom.Compiler;
using System.Reflection;
using Autofac;
using VelvoRix.Helpers;
using VelvoRix.Interfaces;
using VelvoRix.Interfaces.ServiceInterfaces;
using VelvoRix.ViewModels;
using VelvoRix.Views;
using Xamarin.Forms;
using Xunit;

namespace VelvoRix.Tests
{
    public class StartTests
    {
        [Fact]
        public void OpeningTheAppShowsTheTranslatedThemedLoginPage()
        {
            var page = Phone.Start();

            var vm = Assert.IsType<LoginViewModel>(page.BindingContext);
            Assert.Same(page, ((NavigationPage)Application.Current.MainPage).RootPage);
            Assert.NotNull(App.Theme);
            Assert.Same(App.Theme, vm.AppTheme);
            var texts = Phone.Elements(page).OfType<Button>().Select(b => b.Text).ToList();
            Assert.Contains(vm.LocalizationService.Translate(LocalizationKeys.VelvoRix_LoginForm_LoginButton), texts);
            // The raw key must not appear as button text, which shows the text went through
            // translation.
            Assert.DoesNotContain(LocalizationKeys.VelvoRix_LoginForm_LoginButton, texts);
        }

        [Fact]
        public void EveryRegisteredViewLoadsItsXamlAndIsBoundToItsViewModel()
        {
            Phone.Start();
            Phone.SignIn("jsmith", "Welcome2024!");
            Phone.Shows<HomeViewModel>();
            // The password-reset pages read the questions that the reset's first step loaded.
            App.SecurityInfo = Phone.Await(Phone.Resolve<IResetPasswordService>().GetSecuritySettingsAndQuestions);
            var factory = Phone.Resolve<IViewFactory>();
            // Collects the concrete IViewModel types registered as services, with Distinct because
            // one type can appear under several registrations.
            var registered = Phone.Resolve<IComponentContext>().ComponentRegistry.Registrations
                .SelectMany(r => r.Services.OfType<Autofac.Core.TypedService>()).Select(s => s.ServiceType)
                .Where(t => typeof(IViewModel).IsAssignableFrom(t) && !t.IsInterface).Distinct().ToList();
            // The lower bound makes the test fail if discovery finds fewer view models than it
            // should.
            Assert.True(registered.Count >= 28);
            // The generic one-parameter overload is taken by reflection because the view model
            // types are known only at run time, and null is passed as its argument.
            var resolve = typeof(IViewFactory).GetMethods().Single(m => m.Name == "Resolve" && m.GetParameters().Length == 1
                && m.GetParameters()[0].ParameterType.IsGenericType);

            foreach (var viewModelType in registered)
            {
                Page view = null;
                Phone.Do(() => view = (Page)resolve.MakeGenericMethod(viewModelType).Invoke(factory, new object[] { null }));
                Assert.IsType(viewModelType, view.BindingContext);
                // Fields marked GeneratedCode are the ones generated for named XAML elements, so a
                // null one means the page's XAML was not loaded.
                var named = view.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                    .Where(f => f.GetCustomAttribute<GeneratedCodeAttribute>() != null).ToList();
                Assert.All(named, f => Assert.True(f.GetValue(view) != null, view.GetType().Name + "." + f.Name));
                Assert.True(view is ContentPage content && content.Content != null, view.GetType().Name + " has no content");
            }
            // Timers the pages started (the password-success page moves on after 5 seconds) run now.
            Forms.Elapse(System.TimeSpan.FromSeconds(6));
            Phone.Settle();
        }
    }
}
