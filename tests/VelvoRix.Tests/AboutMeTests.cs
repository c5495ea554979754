/*
 * Drives the About me page end to end through the Phone test harness, the same way for every test:
 * start the app, sign in, optionally rewrite the stub server's data first with RestartServer, then
 * open the page from the side menu. The tests check what the AboutMeViewModel holds and what the
 * rendered list cells show. They tap rows, radio options and switches the way a finger would.
 * Stored reads the contact preferences straight back from the server, so a save is checked against
 * what the server kept, not only against what the view model shows.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;
using VelvoRix.Helpers;
using VelvoRix.Navigation;
using VelvoRix.Stubs.Server;
using VelvoRix.ViewModels;
using VelvoRix.ViewModels.AboutMe;
using VelvoRix.Views;
using Xamarin.Forms;
using Xunit;

namespace VelvoRix.Tests
{
    public class AboutMeTests
    {
        [Fact]
        public void AboutMeShowsTheEmployeesDetailsAndSavesContactPreferencesReadBackOnTheNextVisit()
        {
            Phone.Start();
            Phone.SignIn("jsmith", "Welcome2024!");
            Phone.Shows<HomeViewModel>();
            var vm = OpenAboutMe();

            // Personal details start expanded; contact and work expand under their headers.
            var personal = (PersonalItem)vm.PersonalItemsList[0];
            var details = Assert.IsType<PersonalDetailsViewModel>(vm.PersonalItemsList[1]);
            Assert.Equal(new[] { "John", "Smith", "Male" }, new[] { details.FirstName, details.LastName, details.Gender });
            Assert.Equal(new DateTime(1985, 4, 12), details.DateOfBirth);
            // Opening contact and work, then tapping the personal header, leaves exactly one
            // details row of each of those two kinds in the list, and none for personal.
            TapRow("PersonalDetailsList", vm.PersonalItemsList.OfType<PersonalItem>().Single(p => p.Type == "Contact"));
            TapRow("PersonalDetailsList", vm.PersonalItemsList.OfType<PersonalItem>().Single(p => p.Type == "Work"));
            TapRow("PersonalDetailsList", personal);
            Assert.False(personal.IsExpanded);
            Assert.DoesNotContain(details, vm.PersonalItemsList);
            var contact = vm.PersonalItemsList.OfType<ContactDetailsViewModel>().Single();
            Assert.Equal("12 Harbour Street|Toronto|M5J 2N8|416-555-0142|john.smith@northwind.example",
                string.Join("|", contact.HomeAddress, contact.Town, contact.ZipCode, contact.PersonalPhone, contact.BusinessEmail));
            var work = vm.PersonalItemsList.OfType<WorkDetailsViewModel>().Single();
            // The base salary string carries the client's currency formatting, here a dollar sign,
            // thousands separator and two decimals.
            Assert.Equal("E10001|Monthly|Salaried|$72,000.00", string.Join("|", work.EmployeeId, work.PayrollGroup, work.PayType, work.BaseSalaryString));
            Assert.Equal(new DateTime(2016, 3, 1), work.HireDate);

            // Dependants: the first is open; tapping Liam opens him, tapping Emma closes her.
            Phone.Tap(Phone.T(LocalizationKeys.VelvoRix_AboutMe_Dependant_Header));
            // With dependants present the not-available label beside the list stays hidden.
            Assert.False(Label("DependantsList", Phone.T(LocalizationKeys.VelvoRix_AboutMe_Dependant_NA)).IsVisible);
            var emma = (PersonHeaderModel)vm.Dependants[0];
            var liam = vm.Dependants.OfType<PersonHeaderModel>().Single(d => d.PersonalDetails.FirstName == "Liam");
            Assert.Equal("Spouse|Married", emma.Person.Relationship + "|" + emma.Person.PersonalDetails.DepandantMaritalStatus);
            TapRow("DependantsList", liam);
            TapRow("DependantsList", emma);
            // Only one dependant stays open after the two taps, so the list begins with the first
            // header, the second header and the second header's own details row.
            Assert.Equal(new IPerson[] { emma, liam, liam.Person }, vm.Dependants.Take(3));
            Assert.Equal("Child|Single", liam.Person.Relationship + "|" + liam.Person.PersonalDetails.DepandantMaritalStatus);

            // Only the two dependants marked with the round icon count as beneficiaries here;
            // other entries in the list are left out by the filter.
            Assert.Equal(new[] { "Emma", "Liam" }, vm.Beneficiaries.OfType<PersonHeaderModel>().Where(b => b.RoundIconVisiblity).Select(b => b.PersonalDetails.FirstName));
            var line = (PersonHeaderModel)vm.BeneficiaryAllocation[0];
            Assert.Equal("Basic life", line.PersonalDetails.LineName);
            // The primary beneficiary text joins each name with its percentage, and the two shares
            // add to 100.
            Assert.Equal("Emma Smith [60%], Liam Smith [40%]", line.Person.PersonalDetails.PrimeryBeneficiary);

            // Preferences as stored: home mail, home e-mail, work phone.
            Phone.Tap(Phone.T(LocalizationKeys.VelvoRix_AboutMe_Preferences_Header));
            Assert.Equal(Phone.T(LocalizationKeys.VelvoRix_AboutMe_Preferences_Mail_Home), vm.EmployeeMailPreference);
            // The contact preference text is the localized "work" label followed by the number it
            // refers to.
            Assert.Equal(Phone.T(LocalizationKeys.VelvoRix_AboutMe_Preferences_Contact_Work) + " 416-555-0100", vm.EmployeeContactPreference);
            Phone.Tap(Phone.T(LocalizationKeys.VelvoRix_AboutMe_Preferences_Edit));
            // Picking work mail and home phone replaces the stored home-mail and work-phone
            // choices; the e-mail choice is left as it is.
            TapOption(vm.PostalWorkMailCommand);
            TapOption(vm.HomePhoneCommand);
            // Finds the postal mail switch: the one that is enabled and off and whose row starts
            // with the localized "Mail" label.
            var postal = Phone.Elements(Phone.Page).OfType<Switch>().Single(s => s.IsEnabled && s.GetValue(Switch.IsToggledProperty) is bool b && !b
                && ((StackLayout)s.Parent).Children.OfType<Label>().First().Text == Phone.T(LocalizationKeys.VelvoRix_AboutMe_Preferences_Mail));
            Phone.Do(() => postal.IsToggled = true);
            Phone.Tap(Phone.T(LocalizationKeys.VelvoRix_AboutMe_Preferences_SavePreferences));
            // Saving ends edit mode, so the view model is back to display state before the server
            // is read.
            Assert.False(vm.IsPageInEditMode);

            var stored = Stored();
            // The expected values follow from the taps: home address false because work mail was
            // chosen, home phone true, home e-mail unchanged at true, postal mail true from the
            // switch, and phone calls false.
            Assert.Equal(new[] { false, true, true, true, false }, new[] { (bool)stored["HomeAddressPreferred"], (bool)stored["HomePhonePreferred"],
                (bool)stored["HomeEmailPreferred"], (bool)stored["ReceivePostalMail"], (bool)stored["ReceivePhoneCalls"] });
            Assert.Equal("john.smith@mail.example", (string)stored["HomeEmail"]);

            // The next visit reads them back.
            Phone.Do(() => Phone.Page.Navigation.PopAsync());
            Phone.Shows<HomeViewModel>();
            vm = OpenAboutMe();
            Phone.Tap(Phone.T(LocalizationKeys.VelvoRix_AboutMe_Preferences_Header));
            Assert.Equal(Phone.T(LocalizationKeys.VelvoRix_AboutMe_Preferences_Mail_Work), vm.EmployeeMailPreference);
            Assert.Equal(Phone.T(LocalizationKeys.VelvoRix_AboutMe_Preferences_Contact_Home) + " 416-555-0142", vm.EmployeeContactPreference);
            Assert.Equal(Phone.T(LocalizationKeys.VelvoRix_AboutMe_Preferences_Email_Home) + " john.smith@mail.example", vm.EmployeeEmailPreference);
            Assert.True(vm.PostalAddressChecked);
            // Forms.Dialogs staying empty shows that no error dialog opened during the whole flow.
            Assert.Empty(Forms.Dialogs);
        }

        [Fact]
        public void AnEmployeeWithoutDependantsOrBeneficiariesSeesTheEmptyListMessages()
        {
            Phone.Start();
            // RestartServer applies the edit to the stub data before sign-in, so the app loads the
            // changed employee.
            Phone.RestartServer(data =>
            {
                data["Employees"][0]["Dependent"] = new JArray();
                data["Employees"][0]["Beneficiary"] = new JArray();
                // Only the allocation's effective stamp changes here, so the allocation list keeps
                // its line even with no beneficiaries.
                data["Employees"][0]["Allocation"][0]["RecordEffective"] = "2024-01-01 13:30:00";
            });
            Phone.SignIn("jsmith", "Welcome2024!");
            Phone.Shows<HomeViewModel>();
            var vm = OpenAboutMe();

            Assert.Empty(vm.Dependants);
            // The empty flag tracks the empty Dependants list; the not-available label below is
            // what that flag makes visible.
            Assert.True(vm.IsDependantsListEmpty);
            Phone.Tap(Phone.T(LocalizationKeys.VelvoRix_AboutMe_Dependant_Header));
            Assert.True(Label("DependantsList", Phone.T(LocalizationKeys.VelvoRix_AboutMe_Dependant_NA)).IsVisible);
            Phone.Tap(Phone.T(LocalizationKeys.VelvoRix_AboutMe_Beneficiary_Header));
            Assert.True(Label("BeneficiariesList", Phone.T(LocalizationKeys.VelvoRix_AboutMe_Beneficiary_NA)).IsVisible);
            // Allocations are separate from beneficiaries, so emptying the beneficiary list does
            // not make the allocation section empty.
            Assert.False(vm.IsBeneficiaryAllocationListEmpty);
            Assert.NotEmpty(vm.PersonalItemsList);
            Assert.Empty(Forms.Dialogs);
        }

        [Fact]
        public void TheClientsDisplayFlagsHideWhatTheyHide()
        {
            Phone.Start();
            // Turning off five of the client's display flags, and storing home phone as the
            // preference, lets one sign-in check every hidden part.
            Phone.RestartServer(data =>
            {
                var config = data["ClientUIConfig"];
                config["ProfileWorkInfoDisplay"] = false;
                config["ProfileBeneficiariesInfoDisplay"] = false;
                config["ProfilePersonalPhoneDisplay"] = false;
                config["ProfileGenderDisplay"] = false;
                config["ProfileDependentBirthDateDisplay"] = false;
                data["Employees"][0]["ContactPreferences"]["HomePhonePreferred"] = true;
            });
            Phone.SignIn("jsmith", "Welcome2024!");
            Phone.Shows<HomeViewModel>();
            var vm = OpenAboutMe();

            var buttons = Phone.Elements(Phone.Page).OfType<Button>().ToList();
            Assert.False(buttons.Single(b => b.Text == Phone.T(LocalizationKeys.VelvoRix_AboutMe_Beneficiary_Header)).IsVisible);
            Assert.False(buttons.Single(b => b.Text == Phone.T(LocalizationKeys.VelvoRix_AboutMe_BeneficiaryAllocation_Header)).IsVisible);
            var workHeader = vm.PersonalItemsList.OfType<PersonalItem>().Single(p => p.Type == "Work");
            // The work header row stays in the list, but its cell's view is invisible.
            Assert.False(Cell("PersonalDetailsList", workHeader).View.IsVisible);
            var contactHeader = vm.PersonalItemsList.OfType<PersonalItem>().Single(p => p.Type == "Contact");
            TapRow("PersonalDetailsList", contactHeader);
            var shown = Phone.Texts(Cell("PersonalDetailsList", contactHeader.Item));
            // With the personal phone hidden, the contact details still show the work number and
            // never the personal one.
            Assert.Contains("416-555-0100", shown);
            Assert.DoesNotContain("416-555-0142", shown);
            // Index 1 is the personal details row; with the gender flag off, its cell shows no
            // gender text.
            Assert.DoesNotContain("Male", Phone.Texts(Cell("PersonalDetailsList", vm.PersonalItemsList[1])));
            // Index 1 of Dependants is the first dependant's details row under its open header;
            // its cell keeps the relationship but not the birth date.
            var emma = Phone.Texts(Cell("DependantsList", vm.Dependants[1]));
            Assert.Contains("Spouse", emma);
            Assert.DoesNotContain("23/08/1987", emma);

            // With the personal phone hidden, a stored home phone preference shows no choice.
            Phone.Tap(Phone.T(LocalizationKeys.VelvoRix_AboutMe_Preferences_Header));
            // The phone option group is still shown, but the stored home-phone choice maps to no
            // visible option, so neither radio is checked and no contact text is built.
            Assert.True(vm.ShowPhone);
            Assert.False(vm.IsHomePhoneChecked || vm.IsWorkPhoneChecked);
            Assert.Null(vm.EmployeeContactPreference);
        }

        [Fact]
        public void ClosingTheEditDiscardsTheChoicesAndAChosenOptionStaysChosen()
        {
            Phone.Start();
            // With home address not preferred on the server, the mail preference starts on work,
            // which lets the test tell a kept choice from a discarded one.
            Phone.RestartServer(data => data["Employees"][0]["ContactPreferences"]["HomeAddressPreferred"] = false);
            Phone.SignIn("jsmith", "Welcome2024!");
            Phone.Shows<HomeViewModel>();
            var vm = OpenAboutMe();
            Phone.Tap(Phone.T(LocalizationKeys.VelvoRix_AboutMe_Preferences_Header));
            Phone.Tap(Phone.T(LocalizationKeys.VelvoRix_AboutMe_Preferences_Edit));

            TapOption(vm.PostalHomeMailCommand);
            TapOption(vm.HomeEmailCommand);
            Assert.True(vm.IsHomeEmailChecked);
            // The e-mail options behave as radio buttons: choosing work clears home.
            TapOption(vm.WorkEmailCommand);
            Assert.False(vm.IsHomeEmailChecked);
            Assert.True(vm.IsWorkEmailChecked);
            // Close leaves edit mode without saving, so the view model's checks return to the
            // values it loaded.
            Phone.Tap(Phone.T(LocalizationKeys.VelvoRix_AboutMe_Preferences_Close));

            Assert.False(vm.IsPageInEditMode);
            Assert.True(vm.IsHomeEmailChecked);
            Assert.Equal(Phone.T(LocalizationKeys.VelvoRix_AboutMe_Preferences_Email_Home) + " john.smith@mail.example", vm.EmployeeEmailPreference);
            // The server still holds home e-mail, which shows Close sent nothing.
            Assert.True((bool)Stored()["HomeEmailPreferred"]);

            // A later save without changes stores the server's choices, not the discarded ones.
            Assert.Equal(Phone.T(LocalizationKeys.VelvoRix_AboutMe_Preferences_Mail_Work), vm.EmployeeMailPreference);
            Phone.Tap(Phone.T(LocalizationKeys.VelvoRix_AboutMe_Preferences_Edit));
            // Saving right after Edit sends the reloaded values; if the discarded home-mail tap
            // had stuck, HomeAddressPreferred would be stored as true.
            Phone.Tap(Phone.T(LocalizationKeys.VelvoRix_AboutMe_Preferences_SavePreferences));
            Assert.False((bool)Stored()["HomeAddressPreferred"]);
        }

        /// <summary>
        /// Opens About me from the side menu and waits until loading ends. WaitFor returning false
        /// fails the test, and Settle lets the rendered cells catch up with the lists.
        /// </summary>
        private static AboutMeViewModel OpenAboutMe()
        {
            Phone.OpenMenu(PageType.AboutMe);
            var vm = Phone.Shows<AboutMeViewModel>();
            Assert.True(Phone.WaitFor(() => !vm.IsBusy));
            Phone.Settle();
            return vm;
        }

        /// <summary>
        /// Maps a bound item to its rendered ViewCell through the list's templated items, using the
        /// item's global index. It fails if the item is not in the list, for example when a
        /// collapsed section has removed its row.
        /// </summary>
        private static ViewCell Cell(string list, object item)
        {
            var items = ((ITemplatedItemsView<Cell>)List(list)).TemplatedItems;
            return (ViewCell)items[items.GetGlobalIndexOfItem(item)];
        }

        // Taps the row of this item in the list as a finger would.
        private static void TapRow(string list, object item)
        {
            var view = Cell(list, item).View;
            // Single fails the test if the row has no tap recognizer or has more than one.
            Phone.Do(() => view.GestureRecognizers.OfType<TapGestureRecognizer>().Single().SendTapped(view));
        }

        // Taps the preference option (a row with a radio image) bound to this command.
        private static void TapOption(System.Windows.Input.ICommand command)
        {
            // Single fails the test unless exactly one view on the page has a tap recognizer bound
            // to this command.
            var row = Phone.Elements(Phone.Page).OfType<View>().Single(v => v.GestureRecognizers.OfType<TapGestureRecognizer>().Any(g => g.Command == command));
            Phone.Do(() => row.GestureRecognizers.OfType<TapGestureRecognizer>().Single().SendTapped(row));
        }

        /// <summary>
        /// The About me lists sit inside the AboutMeTabControl, so they are looked up by name
        /// within it and not on the page.
        /// </summary>
        private static ListView List(string name) => Phone.Elements(Phone.Page).OfType<AboutMeTabControl>().Single().FindByName<ListView>(name);

        // The label with this text beside the named list (the empty-list messages share texts).
        private static Label Label(string list, string text)
        {
            var parent = List(list).Parent;
            // Only direct children of the list's parent count, so the other list's label with the
            // same text is never picked.
            return Phone.Elements(parent).OfType<Label>().Single(l => l.Parent == parent && l.Text == text);
        }

        /// <summary>
        /// Reads the saved contact preferences from the server over HTTP with a plain WebClient,
        /// outside the app's own services. It sends the token type and access token the app keeps
        /// in Settings, so it needs a signed-in session.
        /// </summary>
        private static JObject Stored()
        {
            using (var client = new WebClient())
            {
                client.Headers[HttpRequestHeader.Authorization] = Settings.TokenType + " " + Settings.AccessToken;
                return JObject.Parse(client.DownloadString(Phone.BaseUri + "/Employee/ContactPreferences"));
            }
        }
    }
}
