/*
 * End-to-end tests of the claims screens: each test starts the app through the shared Phone
 * helper, signs in, opens a page from the main menu and acts on it as a user would by tapping
 * buttons, typing into entries and answering dialogs. Tests can first rewrite the server's seed
 * JSON to set up a case, then check both what the view models show and what the server stored.
 * Stored reads the server's current claim history through the app's own claims service, so a test
 * can check that a submit or edit reached the server. The form helpers have to run in order: open
 * the form, dismiss its popup, wait for its data, then pick, type and submit.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Globalization;
using Newtonsoft.Json.Linq;
using VelvoRix.DTO;
using VelvoRix.Helpers;
using VelvoRix.Interfaces.ServiceInterfaces;
using VelvoRix.Navigation;
using VelvoRix.ViewModels;
using VelvoRix.ViewModels.Claims;
using Xamarin.Forms;
using Xunit;

namespace VelvoRix.Tests
{
    public class ClaimsTests
    {
        /// <summary>
        /// Fixed bytes used as the attached photo; the first test compares them, base64-encoded,
        /// with what the server stored, and the size test compares them with the attachment's Data.
        /// </summary>
        private static readonly byte[] Photo = { 0xFF, 0xD8, 0xFF, 0xE0, 1, 2, 3, 0xFF, 0xD9 };

        /// <summary>
        /// Phone.Start restarts the server and returns to the login page, so each test begins
        /// signed out on fresh data. A changed seed is loaded by a second restart before signing
        /// in, because a restarted server no longer knows tokens it issued earlier.
        /// </summary>
        private static T Open<T>(PageType pageType, Action<JObject> change = null) where T : class
        {
            Phone.Start();
            if (change != null)
                Phone.RestartServer(change);
            Phone.SignIn("jsmith", "Welcome2024!");
            Phone.Shows<HomeViewModel>();
            // Single throws unless exactly one menu entry has this page type; the entry's own
            // command is run with its name, as tapping it does.
            var entry = App.MainMenu.MenuItems.Single(x => x.PageType == pageType);
            Phone.Do(() => entry.Command.Execute(entry.Name));
            return Phone.Shows<T>();
        }

        /// <summary>
        /// Flattens the groups in display order, so assertions on claim numbers check both grouping
        /// and order within groups.
        /// </summary>
        private static List<ClaimData> Rows(ClaimsSummaryViewModel vm) => vm.GroupedClaimSummeries.SelectMany(g => g).ToList();

        /// <summary>
        /// Goes through the app's claims service on the main thread and flattens years, then
        /// accounts, then records, giving every claim the server now holds, not what a page shows.
        /// </summary>
        private static List<EmployeeClaimRecordDTO> Stored()
        {
            return Phone.Await(Phone.Resolve<IClaimsService>().GetFSAStatementAndClaimHistory)
                .SelectMany(y => y.EmployeeSpendingAccountClaimHistories).SelectMany(h => h.EmployeeClaimRecords).ToList();
        }

        private static ClaimsSummaryViewModel OpenClaims(Action<JObject> change = null)
        {
            var vm = Open<ClaimsSummaryViewModel>(PageType.Claims, change);
            // The list fills asynchronously; waiting for both not busy and a non-empty group list
            // avoids reading a half-loaded summary.
            Assert.True(Phone.WaitFor(() => !vm.IsBusy && vm.GroupedClaimSummeries.Any()));
            return vm;
        }

        /// <summary>
        /// Taps a claim row as its tap gesture does.
        /// </summary>
        private static void TapRow(ClaimData row) => Phone.Do(() => row.ClaimsDetailsCommand.Execute(row.ClaimUniqueId));

        /// <summary>
        /// Waits for the claim form, dismissing its information popup.
        /// </summary>
        private static SubmitClaimViewModel ClaimForm()
        {
            // The form opens with an information alert that must be answered before the form can
            // be used; the message is checked so an error alert is not dismissed by mistake.
            var vm = Phone.Shows<SubmitClaimViewModel>();
            Assert.Equal(Phone.T(LocalizationKeys.VelvoRix_ClaimSubmit_InformationPopup), Phone.Dialog().Message);
            Phone.Answer(Phone.T(LocalizationKeys.VelvoRix_Common_Ok));
            // The form's data loads after the alert; Settle then lets any trailing server call
            // finish before the test types.
            Assert.True(Phone.WaitFor(() => vm.SubmitClaimData != null && !vm.IsBusy && !vm.IsDataLoading));
            Phone.Settle();
            return vm;
        }

        private static SubmitClaimViewModel NewClaim(Action<JObject> change = null)
        {
            OpenClaims(change);
            // The claims summary offers the new-claim page as a button whose text is the
            // translated page name.
            Phone.Tap(Phone.T(LocalizationKeys.VelvoRix_PageName_ClaimSubmit));
            return ClaimForm();
        }

        private static void Pick(string item)
        {
            // The picker is found by its items, so the item text must appear in only one picker or
            // the first match is used.
            var picker = Phone.Elements(Phone.Page).OfType<Picker>().First(p => p.Items.Contains(item));
            Phone.Do(() => picker.SelectedIndex = picker.Items.IndexOf(item));
            // A selection can start a reload, such as an account change replacing the breakdowns,
            // so the helper waits for the form to stop being busy.
            Assert.True(Phone.WaitFor(() => !((SubmitClaimViewModel)Phone.Page.BindingContext).IsBusy));
            Phone.Settle();
        }

        private static Entry AmountEntry => Phone.Page.FindByName<Entry>("SubmitClaimData_ReceiptAmount");

        // The form's entries in order: reason, amount, receipt number, breakdown name, breakdown amount.
        private static Entry ReceiptNumberEntry => Phone.Elements(Phone.Page).OfType<Entry>().ElementAt(2);

        /// <summary>
        /// Single also checks that the page shows exactly one submit button; IsEnabled is read from
        /// this button to test the submit rule.
        /// </summary>
        private static Button SubmitButton => Phone.Elements(Phone.Page).OfType<Button>().Single(b => b.Text == Phone.T(LocalizationKeys.VelvoRix_ClaimSubmit_Submit));

        private static void Attach(byte[] photo, string action)
        {
            // The bytes are written to photo.jpg in the test device folder before the attachment
            // button is tapped, so the file is there when the chosen action is answered.
            File.WriteAllBytes(Path.Combine(Forms.DeviceFolder, "photo.jpg"), photo);
            Phone.Tap(Phone.T(LocalizationKeys.VelvoRix_ClaimSubmit_Attachment));
            // Checks the title first, so the answer goes to the attachment options sheet and not
            // to some other dialog.
            Assert.Equal(Phone.T(LocalizationKeys.VelvoRix_ClaimSubmit_Options), Phone.Dialog().Title);
            Phone.Answer(Phone.T(action));
        }

        [Fact]
        public void SubmittingAClaimWithABreakdownAndAPhotoStoresItAndListsItInTheSummary()
        {
            var vm = NewClaim();
            // Account and claim type come preselected when the form loads; the test relies on
            // these defaults.
            Assert.Equal("Health Spending Account", vm.SubmitClaimData.SelectedSpendingAccount);
            Assert.Equal("Dental care", vm.SubmitClaimData.SelectedClaimNature);
            Pick("Liam Smith");
            Pick("US dollar");
            Pick("Accident");
            // The date picker is found by its name and its Date is set directly, as a user's
            // choice would set it.
            Phone.Do(() => Phone.Page.FindByName<DatePicker>("NullablePicker").Date = new DateTime(2024, 6, 3));
            Phone.Type(ReceiptNumberEntry, "R-2001");
            Phone.Do(() => Phone.Elements(Phone.Page).OfType<Editor>().Single().Text = "Cleaning and x-ray");
            // Opens the add-breakdown popup; its name and amount entries follow the three form
            // entries, giving indices 3 and 4.
            Phone.Tap(Phone.T(LocalizationKeys.VelvoRix_ClaimSubmit_BreakdownNewItem));
            var entries = Phone.Elements(Phone.Page).OfType<Entry>().ToList();
            Phone.Type(entries[3], "X-ray");
            // A mistyped amount leaves the save off instead of failing.
            Phone.Type(entries[4], "45..5");
            Assert.False(vm.SaveBreakdownCommand.CanExecute(null));
            Phone.Type(entries[4], "45.50");
            Phone.Tap(Phone.T(LocalizationKeys.VelvoRix_ClaimSubmit_BreakdownSave));
            // The receipt amount follows the breakdown total; after this save the test expects
            // 45.5 in the amount entry, shown without a trailing zero.
            Assert.Equal("45.5", AmountEntry.Text);
            Attach(Photo, LocalizationKeys.VelvoRix_ClaimSubmit_PickPhoto);
            Assert.Single(vm.Attachments);

            Phone.Tap(Phone.T(LocalizationKeys.VelvoRix_ClaimSubmit_Submit));
            Assert.Equal(Phone.T(LocalizationKeys.VelvoRix_ClaimSubmit_SubmitSuccess), Phone.Dialog().Message);
            Phone.Answer(Phone.T(LocalizationKeys.VelvoRix_Common_Ok));

            var summary = Phone.Shows<ClaimsSummaryViewModel>();
            // The new claim is given number 1005; the wait covers the summary reloading after the
            // success alert.
            Assert.True(Phone.WaitFor(() => !summary.IsBusy && Rows(summary).Any(c => c.ClaimNumber == 1005)));
            var row = Rows(summary).Single(c => c.ClaimNumber == 1005);
            // Within the account group the newest claim number comes first.
            Assert.Equal(new[] { 1005, 1003, 1001 }, summary.GroupedClaimSummeries.Single(g => g.SpendingAccountType == "Health Spending Account").Select(c => c.ClaimNumber));
            // The amount string is the currency name followed by the amount with two decimals, so
            // 45.5 becomes 45.50.
            Assert.Equal(("Liam Smith", "Pending", "US dollar 45.50"), (row.Title, row.Status, row.ReceiptAmountString));
            TapRow(row);
            // A freshly submitted claim is pending, so its details popup offers editing.
            Assert.True(summary.IsPopupOpen && summary.IsClaimEditable);
            // The added breakdown is listed after the two the form started with.
            Assert.Equal(new[] { "Consultation", "Treatment", "X-ray" }, summary.SelectedClaim.Breakdowns.Select(b => b.Name));
            Assert.Equal("US dollar 45.50", summary.SelectedClaim.Breakdowns[2].AmountString);
            Assert.Equal(vm.Attachments[0].Name, summary.SelectedClaim.Attachments.Single().Name);

            var stored = Stored().Single(c => c.ClaimNumber == 1005);
            Assert.Equal(("Dental care", "Liam Smith", "Harbour Dental Clinic", "Accident", "Dentist"),
                (stored.ClaimItem, stored.ClaimantName, stored.Clinic, stored.ExpenseCause, stored.ProviderType));
            Assert.Equal((45.5, "US dollar", "R-2001", "Cleaning and x-ray"), (stored.ReceiptAmount, stored.ReceiptCurrency, stored.ReceiptNumber, stored.AdditionalInfo));
            // Only the date part is checked because the stored value may also carry a time.
            Assert.StartsWith("2024-06-03", stored.ReceiptDate);
            Assert.Equal(Convert.ToBase64String(Photo), stored.Attachments.Single().Document_File);
        }

        [Fact]
        public void TheBreakdownQuestionDeletesOnDeleteAndKeepsTheRowOnCancel()
        {
            var vm = NewClaim();
            // The row is taken before any removal so both taps target the same breakdown.
            var row = vm.Breakdowns[0];
            // Taps the row's cross as its button does.
            void TapCross() => Phone.Do(() => row.RemoveBreakdownCommand.Execute(row.ClaimItemBreakdown_RecordID));
            TapCross();
            // Cancel must leave both rows; only the Delete answer removes the first one.
            Phone.Answer(Phone.T(LocalizationKeys.VelvoRix_Common_Cancel));
            Assert.Equal(new[] { "Consultation", "Treatment" }, vm.Breakdowns.Select(b => b.Name));
            TapCross();
            Phone.Answer(Phone.T(LocalizationKeys.VelvoRix_Common_Delete));
            Assert.Equal(new[] { "Treatment" }, vm.Breakdowns.Select(b => b.Name));
        }

        [Fact]
        public void TheYearPickerRegroupsTheClaimsAndDetailsShowBreakdownsAndAttachments()
        {
            var vm = OpenClaims();
            // Groups come in account order, and the flattened rows list the first account's claims
            // before the second's, each in descending claim number.
            Assert.Equal(new[] { "Health Spending Account", "Wellness Spending Account" }, vm.GroupedClaimSummeries.Select(g => g.SpendingAccountType));
            Assert.Equal(new[] { 1003, 1001, 1004, 1002 }, Rows(vm).Select(c => c.ClaimNumber));
            var years = Phone.Page.FindByName<Picker>("Years");
            // The seed holds two years of claims; the second picker entry is the older year.
            Assert.Equal(2, years.Items.Count);
            Assert.EndsWith("2023", years.Items[1]);

            // Selecting the older year replaces the list with that year's single claim and its
            // single account group.
            Phone.Do(() => years.SelectedIndex = 1);
            var old = Rows(vm).Single();
            Assert.Equal((901, "Health Spending Account"), (old.ClaimNumber, vm.GroupedClaimSummeries.Single().SpendingAccountType));
            TapRow(old);
            Assert.True(vm.IsPopupOpen);
            // The older claim is not pending, so its details are read-only.
            Assert.False(vm.IsClaimEditable);
            Assert.Equal(new[] { "Canadian dollar 60.00", "Canadian dollar 150.00" }, vm.SelectedClaim.Breakdowns.Select(b => b.AmountString));
            // Pins the popup's breakdown list height for this claim's two breakdowns.
            Assert.Equal(60, vm.SelectedClaim.BreakDownHeightRequest);
            Assert.Equal("receipt_0901.jpg", vm.SelectedClaim.Attachments.Single().Name);
            Assert.Contains(Phone.Elements(Phone.Page).OfType<Label>(), l => l.Text == "05/10/2023");
            Phone.Tap(Phone.T(LocalizationKeys.VelvoRix_Common_Ok));
            Assert.False(vm.IsPopupOpen);

            Phone.Do(() => years.SelectedIndex = 0);
            // Returning to the current year restores all four claims.
            Assert.Equal(4, Rows(vm).Count);
            // Only a pending claim offers the edit button; approved and rejected ones do not.
            foreach (var row in Rows(vm))
            {
                TapRow(row);
                Assert.Equal(row.Status == "Pending", vm.IsClaimEditable);
                Assert.Equal(row.ClaimNumber, vm.SelectedClaim.ClaimNumber);
            }
        }

        [Fact]
        public void AYearWithSixClaimsShowsSixRowsAndNoEmptyOnes()
        {
            OpenClaims(data =>
            {
                // Path into the first account's claim records of the first year in the seed, where
                // the extra claims are added.
                var claims = (JArray)data.SelectToken("Employees[0].FSAStatementAndClaimHistory[0].EmployeeSpendingAccountClaimHistories[0].EmployeeClaimRecords");
                foreach (var number in new[] { 1006, 1007 })
                {
                    // Each extra claim is a deep clone of the first with a new record ID and
                    // number, giving six claims in the year.
                    var claim = (JObject)claims[0].DeepClone();
                    claim["RecordID"] = "e10001-cl" + number;
                    claim["ClaimNumber"] = number;
                    claims.Add(claim);
                }
            });
            // Reads the list's realized cells so the check covers what the list renders, not only
            // the bound data.
            var groups = ((ITemplatedItemsView<Cell>)Phone.Page.FindByName<ListView>("groupedClaimSummariesList")).TemplatedItems;
            // Hidden cells are filtered out, so a row that exists but is not visible does not
            // count; the expected sequence then proves six visible rows.
            var shown = Enumerable.Range(0, groups.Count).SelectMany(g => groups.GetGroup(g)).Cast<ViewCell>().Where(c => c.View.IsVisible);
            // The two new, higher numbers come first in their account group, ahead of the existing
            // claims.
            Assert.Equal(new[] { 1007, 1006, 1003, 1001, 1004, 1002 }, shown.Select(c => ((ClaimData)c.BindingContext).ClaimNumber));
            // Receipt dates read in the client's format, day first.
            Assert.Contains("02/05/2024", Phone.Texts(shown.ElementAt(2)));
        }

        [Fact]
        public void AClaimSplitAcrossTwoAccountsIsEditableByTheStatusOfTheLineTapped()
        {
            var vm = OpenClaims(data =>
            {
                var wellness = data.SelectToken("Employees[0].FSAStatementAndClaimHistory[0].EmployeeSpendingAccountClaimHistories[1].EmployeeClaimRecords");
                // 1002 shares its record with 1003 and 1004 with 1001; each line keeps its own status.
                foreach (var (line, record, status) in new[] { (0, "e10001-cl2", "Pending"), (1, "e10001-cl1", "Request for Info") })
                {
                    // Giving a wellness line another claim's RecordID makes two lines share one
                    // record while each keeps its own status.
                    wellness[line]["RecordID"] = record;
                    wellness[line]["Status"] = wellness[line]["LocalizedStatus"] = status;
                }
            });
            Assert.Equal(new[] { 1003, 1001, 1004, 1002 }, Rows(vm).Select(c => c.ClaimNumber));
            foreach (var row in Rows(vm))
            {
                TapRow(row);
                Assert.Equal(row.ClaimNumber, vm.SelectedClaim.ClaimNumber);
                // Editability is expected to follow the tapped line's status, not the status of
                // another line that shares its record.
                Assert.Equal(row.Status != "Approved", vm.IsClaimEditable);
            }
        }

        [Fact]
        public void AClaimListTheAppCannotReadShowsTheLoadError()
        {
            Open<ClaimsSummaryViewModel>(PageType.Claims, data =>
                data.SelectToken("Employees[0].FSAStatementAndClaimHistory[0].EmployeeSpendingAccountClaimHistories[1]")["EmployeeClaimRecords"] = null);
            Assert.Equal(Phone.T(LocalizationKeys.VelvoRix_ClaimDetails_UnableToLoadError), Phone.Dialog().Message);
        }

        [Fact]
        public void ASubmitTheServerMissesIsReportedAndADecimalCommaAmountIsSentAsTyped()
        {
            Open<SubmitClaimViewModel>(PageType.ClaimSubmit);
            ClaimForm();
            Pick("Wellness Spending Account");
            Phone.Type(ReceiptNumberEntry, "R-3002");
            // The culture is thread state seen by code that runs later on this thread, so it is
            // saved and restored in finally even if an assertion fails.
            var culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                // Under de-DE the comma is the decimal separator, so 12,5 is meant as twelve and a
                // half.
                Phone.Type(AmountEntry, "12,5");
                // Stopping the server makes the submit's call fail, which should produce the
                // connection-error alert instead of a success.
                Phone.Server.Stop();
                Phone.Tap(Phone.T(LocalizationKeys.VelvoRix_ClaimSubmit_Submit));
                Assert.Equal(Phone.T(LocalizationKeys.VelvoRix_Common_ConnectionError), Phone.Dialog().Message);
                Phone.Answer(Phone.T(LocalizationKeys.VelvoRix_Common_Ok));
                // Restarting reloads the seed, so only the retried submit stores this receipt
                // number, and Single then finds exactly one claim.
                Phone.RestartServer();
                Phone.Tap(Phone.T(LocalizationKeys.VelvoRix_ClaimSubmit_Submit));
                Assert.Equal(Phone.T(LocalizationKeys.VelvoRix_ClaimSubmit_SubmitSuccess), Phone.Dialog().Message);
                Phone.Answer(Phone.T(LocalizationKeys.VelvoRix_Common_Ok));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
            Phone.Shows<ClaimsSummaryViewModel>();
            // The amount typed with a comma reaches the server as 12.5.
            Assert.Equal(12.5, Stored().Single(c => c.ReceiptNumber == "R-3002").ReceiptAmount);
        }

        [Fact]
        public void AServerBreakdownRowIsGivenAnAmountAndTheSubmittedClaimStoresIt()
        {
            // Recursive JSONPath finds the dental claim item's second breakdown and blanks its
            // amount text.
            var vm = NewClaim(data => data.SelectToken("$..ClaimItems['e10001-dental'].EmployeeClaimItemBreakdowns[1]")["AmountString"] = "");
            // The breakdown list is the one bound to the view model's Breakdowns collection, and
            // its realized cells give access to each row's own controls.
            var rows = ((ITemplatedItemsView<Cell>)Phone.Elements(Phone.Page).OfType<ListView>().Single(l => l.ItemsSource == vm.Breakdowns)).TemplatedItems;
            Entry Amount(int row) => Phone.Elements(((ViewCell)rows[row]).View).OfType<Entry>().Single();
            // Only the visible button with that text is clicked, as in Phone.Tap, but limited to
            // one row's cell.
            void TapRow(int row, string key) => Phone.Do(((IButtonController)Phone.Elements(((ViewCell)rows[row]).View).OfType<Button>()
                .Single(b => b.IsVisible && b.Text == Phone.T(key))).SendClicked);
            // A server breakdown with a zero amount shows 0.00 until edited.
            Assert.Equal(new[] { "Consultation", "0.00" }, Phone.Texts((ViewCell)rows[0]));
            TapRow(0, LocalizationKeys.VelvoRix_ClaimSubmit_BreakdownEdit);
            Phone.Type(Amount(0), "30");
            TapRow(0, LocalizationKeys.VelvoRix_ClaimSubmit_BreakdownSave);
            TapRow(1, LocalizationKeys.VelvoRix_ClaimSubmit_BreakdownEdit);
            Phone.Type(Amount(1), "99");
            TapRow(1, LocalizationKeys.VelvoRix_ClaimSubmit_BreakdownCancel);
            // Only the saved 30 counts toward the receipt amount; the cancelled 99 is discarded.
            Assert.Equal("30", AmountEntry.Text);
            // After save and cancel both rows leave edit mode and hide their amount entries.
            Assert.False(Amount(0).IsVisible || Amount(1).IsVisible);
            // A row whose amount text the server left empty takes the popup's edit too.
            TapRow(1, LocalizationKeys.VelvoRix_ClaimSubmit_BreakdownEdit);
            Phone.Tap(Phone.T(LocalizationKeys.VelvoRix_ClaimSubmit_BreakdownNewItem));
            var entries = Phone.Elements(Phone.Page).OfType<Entry>().ToList();
            Phone.Type(entries[3], "Treatment");
            Phone.Type(entries[4], "15");
            Phone.Tap(Phone.T(LocalizationKeys.VelvoRix_ClaimSubmit_BreakdownSave));
            // The total is now 30 plus 15, giving 45.
            Assert.Equal("45", AmountEntry.Text);

            Phone.Type(ReceiptNumberEntry, "R-2002");
            Phone.Tap(Phone.T(LocalizationKeys.VelvoRix_ClaimSubmit_Submit));
            Phone.Answer(Phone.T(LocalizationKeys.VelvoRix_Common_Ok));
            Phone.Shows<ClaimsSummaryViewModel>();
            // The stored claim keeps the breakdown names with the amounts entered on the phone.
            Assert.Equal(new[] { ("Consultation", 30.0), ("Treatment", 15.0) },
                Stored().Single(c => c.ClaimNumber == 1005).EmployeeClaimItemBreakdowns.Select(b => (b.Name, b.Amount)));
        }

        [Fact]
        public void EditingAPendingClaimUpdatesTheStoredClaim()
        {
            // An afternoon receipt time is read and sent back in 24-hour form.
            var summary = OpenClaims(data => data.SelectToken("$..EmployeeClaimRecords[?(@.RecordID == 'e10001-cl2')]")["ReceiptDate"] = "2024-05-02 16:30:00");
            // Counting first lets the end of the test prove the edit updated the existing claim
            // rather than adding one.
            var count = Stored().Count;
            TapRow(Rows(summary).Single(c => c.ClaimNumber == 1003));
            // The details popup's edit button uses the translated Edit text that the About Me
            // preferences also use.
            Phone.Tap(Phone.T(LocalizationKeys.VelvoRix_AboutMe_Preferences_Edit));
            var vm = ClaimForm();
            // Edit mode loads the claim into the form asynchronously; waiting for the claim type
            // to match ensures the claim's values, not the defaults, are in place.
            Assert.True(Phone.WaitFor(() => vm.IsPageInEditMode && !vm.IsDataLoading && vm.SubmitClaimData.SelectedClaimNature == "Vision care"));
            Phone.Settle();
            var form = vm.SubmitClaimData;
            Assert.Equal(("Health Spending Account", "Emma Smith", "Canadian dollar", "Optometrist", "85"),
                (form.SelectedSpendingAccount, form.SelectedClaimReceiver, form.SelectedReceiptCurrency, form.SelectedProviderType, AmountEntry.Text));

            Phone.Type(AmountEntry, "95.25");
            Pick("Bay Street Vision Centre");
            Phone.Tap(Phone.T(LocalizationKeys.VelvoRix_ClaimSubmit_Submit));
            Phone.Answer(Phone.T(LocalizationKeys.VelvoRix_Common_Ok));
            Phone.Shows<ClaimsSummaryViewModel>();

            var stored = Stored();
            // Same count and same RecordID mean the claim was updated in place and kept its
            // number.
            Assert.Equal(count, stored.Count);
            var claim = stored.Single(c => c.RecordID == "e10001-cl2");
            Assert.Equal((1003, 95.25, "Emma Smith", "Vision care", "Bay Street Vision Centre"), (claim.ClaimNumber, claim.ReceiptAmount.Value, claim.ClaimantName, claim.ClaimItem, claim.Clinic));
            Assert.Equal("2024-05-02 16:30:00", claim.ReceiptDate);
        }

        [Fact]
        public void AnEmptyAmountKeepsTheClaimFromBeingSubmitted()
        {
            Open<SubmitClaimViewModel>(PageType.ClaimSubmit);
            var vm = ClaimForm();
            var count = Stored().Count;
            var breakdowns = (ITemplatedItemsView<Cell>)Phone.Elements(Phone.Page).OfType<ListView>().First();
            // The default account's form starts with two breakdown rows.
            Assert.Equal(2, breakdowns.TemplatedItems.Count);
            Pick("Wellness Spending Account");
            // Switching to the wellness account empties the breakdown list, and the form's other
            // choices switch to that account's values.
            Assert.Empty(breakdowns.TemplatedItems);
            var form = vm.SubmitClaimData;
            Assert.Equal(("Wellness Spending Account", "Fitness", "John Smith", "$ 440.00", "Membership"),
                (form.SelectedSpendingAccount, form.SelectedClaimNature, form.SelectedClaimReceiver, form.CurrentBalanceString, form.SelectedExpenseCause));
            Assert.False(vm.SubmitClaimConfig.ShowClinics);
            Phone.Type(ReceiptNumberEntry, "R-3001");
            Assert.True(string.IsNullOrEmpty(AmountEntry.Text));
            // With no amount, submit is disabled; the tap that follows must show no dialog and
            // store nothing.
            Assert.False(SubmitButton.IsEnabled);
            Phone.Tap(Phone.T(LocalizationKeys.VelvoRix_ClaimSubmit_Submit));
            Assert.Empty(Forms.Dialogs);
            Assert.Equal(count, Stored().Count);

            Phone.Type(AmountEntry, "12.345");
            // The entry keeps at most two decimal places, so 12.345 shows as 12.34, and a valid
            // amount enables submit again.
            Assert.Equal("12.34", AmountEntry.Text);
            Assert.True(SubmitButton.IsEnabled);
            Phone.Type(AmountEntry, "");
            // Clearing the amount disables submit again.
            Assert.False(SubmitButton.IsEnabled);
        }

        [Fact]
        public void APhotoOverTheSizeLimitIsRefusedWithTheLimitMessage()
        {
            var vm = NewClaim();
            // The limit is 2097152 bytes, 2 × 1024 × 1024, reported in the message as 2 MB.
            Assert.Equal(2097152, vm.SubmitClaimData.AttachmentMaxFileSize);
            // 2,200,000 bytes is over the limit, so the photo is refused and nothing is attached.
            Attach(new byte[2200000], LocalizationKeys.VelvoRix_ClaimSubmit_TakePhoto);
            Assert.Equal(Phone.T(LocalizationKeys.VelvoRix_ClaimSubmit_MaxFileSizeError) + " 2 MB", Phone.Dialog().Message);
            Phone.Answer(Phone.T(LocalizationKeys.VelvoRix_Common_Ok));
            Assert.Empty(vm.Attachments);

            Attach(Photo, LocalizationKeys.VelvoRix_ClaimSubmit_TakePhoto);
            Assert.Empty(Forms.Dialogs);
            Assert.Equal(Photo, vm.Attachments.Single().Data);
            // 1,600,000 bytes is under the limit and is added as a second attachment, with no
            // alert.
            Attach(new byte[1600000], LocalizationKeys.VelvoRix_ClaimSubmit_TakePhoto);
            Assert.Empty(Forms.Dialogs);
            Assert.Equal(2, vm.Attachments.Count);
        }

        [Fact]
        public void TheStatementShowsBalancesAccrualsAndEligibleBenefits()
        {
            var vm = Open<FsaStatementViewModel>(PageType.FsaStatement);
            // The statement loads asynchronously; the wait ends once accounts are present.
            Assert.True(Phone.WaitFor(() => !vm.IsBusy && vm.EmployeeSpendingAccounts.Any()));
            var hsa = vm.EmployeeSpendingAccounts[0];
            var wsa = vm.EmployeeSpendingAccounts[1];
            Assert.Equal(2, vm.EmployeeSpendingAccounts.Count);
            // Balances are shown as formatted currency strings with thousands separators and two
            // decimals.
            Assert.Equal(("Health Spending Account", "$1,295.00", "$1,500.00", "$120.00", "$85.00"),
                (hsa.Name, hsa.AvailableBalance, hsa.InitialBalance, hsa.SpentClaims, hsa.PendingClaims));
            Assert.Equal(("Wellness Spending Account", "$440.00", "$60.00"), (wsa.Name, wsa.AvailableBalance, wsa.SpentClaims));
            Assert.Equal("Annual allocation $1,500.00", hsa.EmployeeSpendingAccountAccruals.Select(x => x.AccrualType + " " + x.AmountString).Single());
            Assert.Equal(35, hsa.AccrualsListHeight);
            // Only the first account starts expanded; tapping the second one's header expands it.
            Assert.True(hsa.IsExpanded);
            Assert.False(wsa.IsExpanded);
            Phone.Do(() => wsa.ExpandCommand.Execute(null));
            Assert.True(wsa.IsExpanded);

            // The account is passed as the parameter, and the test expects it to become the
            // popup's selected record.
            Phone.Do(() => hsa.OpenPopupCommand.Execute(hsa));
            Assert.True(vm.IsPopupOpen);
            Assert.Same(hsa, vm.SelectedRecord);
            var dental = hsa.Benefits[0];
            Assert.Equal(new[] { "Dental care", "Vision care" }, hsa.Benefits.Select(b => b.Name));
            var claimants = new[] { LocalizationKeys.VelvoRix_FSAStatement_ClaimantType_Employee, LocalizationKeys.VelvoRix_FSAStatement_ClaimantType_Spouse,
                LocalizationKeys.VelvoRix_FSAStatement_ClaimantType_DomesticPartner, LocalizationKeys.VelvoRix_FSAStatement_ClaimantType_Child };
            // The claimant types are the translations joined with a comma and a space, in this
            // order.
            Assert.Equal(string.Join(", ", claimants.Select(Phone.T)), dental.ClaimantType);
            Assert.Equal(("Cleanings, fillings and orthodontics.", "Up to the available balance"), (dental.Description, dental.Limit));
            // The first benefit starts expanded (200) and the second collapsed (44): 244 is over 200, so 245.
            Assert.Equal(245, vm.BenefitsPopupDynamicHeight);
            Phone.Do(() => dental.ExpandBenefitCommand.Execute(null));
            // With the first benefit collapsed too, the popup height is 44 plus 44, which is 88
            // and gets no adjustment.
            Assert.Equal(88, vm.BenefitsPopupDynamicHeight);
            Phone.Tap(Phone.T(LocalizationKeys.VelvoRix_Common_Ok));
            Assert.False(vm.IsPopupOpen);
        }
    }
}
