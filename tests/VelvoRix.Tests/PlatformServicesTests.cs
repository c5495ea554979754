using System;
using System.Linq;
using System.Text;
using Firebase.Analytics;
using VelvoRix.DTO;
using VelvoRix.Helpers;
using VelvoRix.ViewModels;
using Xamarin.Forms;
using Xunit;
using Xunit.Abstractions;

namespace VelvoRix.Tests
{
    public class PlatformServicesTests
    {
        private readonly ITestOutputHelper _out;
        public PlatformServicesTests(ITestOutputHelper o) { _out = o; }

        [Fact]
        public void Explore()
        {
            Phone.Start();
            Phone.SignIn("jsmith", "Welcome2024!");
            Phone.Shows<HomeViewModel>();
            var m = App.ProvisioningServiceManager;
            try { var l = m.Login(null); _out.WriteLine("login " + l.Success + " " + l.Message + " " + l.Tenant_RecordID + " " + l.EmployeeID); } catch (Exception e) { _out.WriteLine("login: " + e); }
            try { var c = m.GeClientUiConfiguration(null); _out.WriteLine("cfg " + c.Success + " " + c.CurrencySymbol + " " + c.LogoImagePath); } catch (Exception e) { _out.WriteLine("cfg: " + e); }
            try { var s = m.GetCustomResourceStringList(null, "fr-ca", new[] { "VelvoRix.Common.Ok" }); _out.WriteLine("str " + string.Join(",", s.Select(x => x.ResourceStringKey + "=" + x.ResourceStringValue))); } catch (Exception e) { _out.WriteLine("str: " + e); }
            try { var s = m.GetValidLanguages(null); _out.WriteLine("lang " + string.Join(",", s.Select(x => x.LanguageCode + "=" + x.LanguageName))); } catch (Exception e) { _out.WriteLine("lang: " + e); }
            AnalyticsHelper.LogEvent("Claims", Settings.UserId, "ClaimsSucess");
            AnalyticsHelper.SetUserProperty("User", Settings.Username);
            var fa = FirebaseAnalytics.GetInstance(null);
            _out.WriteLine("events " + string.Join(";", fa.Events.Select(e => e.Name)) + " props " + string.Join(";", fa.UserProperties.Select(p => p.Key + "=" + p.Value)));
            _out.WriteLine("user " + Settings.Username + " pin " + Settings.PIN + " pw " + Application.Current.Properties[Constants.EncryptedPassword]);
            _out.WriteLine("userid " + Settings.UserId);
        }
    }
}
