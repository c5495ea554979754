/*
 * Checks the Benefits, Rewards and Total Rewards dashboard pages against the stub server's
 * employee data. The tests edit that data through RestartServer: the benefits matrix, client UI
 * flags, allocations and TRS instance, and one test stops the server outright. The Open helper
 * reaches each page through the side menu and, by default, waits for its load. The other helpers
 * tap rows by their bound item and read the texts of the benefit allocation popup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using OxyPlot.Series;
using VelvoRix.Helpers;
using VelvoRix.Navigation;
using VelvoRix.ViewModels;
using VelvoRix.ViewModels.BaseViewModels;
using VelvoRix.Views;
using VelvoRix.Views.Utils;
using Xamarin.Forms;
using Xunit;

namespace VelvoRix.Tests
{
    public class BenefitsRewardsTests
    {
        [Fact]
        public void BenefitsRewardsAndTheDashboardShowTheEmployeesStatementFromTheServer()
        {
            Phone.Start();
            Phone.SignIn("jsmith", "Welcome2024!");
            Phone.Shows<HomeViewModel>();
            var benefits = Open<BenefitsViewModel>(PageType.Benefits);

            // Health opens with its lines; Life and disability opens when its header is tapped.
            Assert.Equal(new[] { "Health", "Medical", "Dental", "Life and disability" }, benefits.BenefitsList.Select(b => b.Title));
            // Index 3 is the Life and disability header; tapping it adds its two lines after it,
            // from index 4 on.
            TapRow("BenefitsList", benefits.BenefitsList[3]);
            Assert.Equal(new[] { "Basic life", "Long term disability" }, benefits.BenefitsList.Skip(4).Select(b => b.Title));
            var medical = benefits.BenefitsList[1];
            // The expected cost is company funded plus employee paid: 127.50 + 42.50 = 170.00.
            Assert.Equal(new[] { "Medical", "Family", Phone.T(LocalizationKeys.VelvoRix_Benefit_CompanyFunded), "$127.50", Phone.T(LocalizationKeys.VelvoRix_Benefit_YouPay), "$42.50",
                Phone.T(LocalizationKeys.VelvoRix_Benefit_CostOfBenefit), "$170.00" }, Phone.Texts(RowCell("BenefitsList", medical)));
            // The chart data lists the employee's share before the employer's.
            Assert.Equal(new[] { 42.5, 127.5 }, medical.ChartBenefitsData.Select(c => c.ItemValue));
            Assert.Same(BenefitsViewModel.CustomChartPalette, medical.ChartPalette);
            var life = benefits.BenefitsList[4];
            // Two times the 72,000 base salary gives the 144,000 coverage shown.
            Assert.Equal(new[] { "Basic life", "2x salary", "$144,000.00" }, Phone.Texts(RowCell("BenefitsList", life)).Take(3));

            // Basic life's popup lists its beneficiaries, Medical's its covered dependants.
            TapRow("BenefitsList", life);
            Assert.True(benefits.IsPopupOpen);
            Assert.Equal(new[] { Phone.T(LocalizationKeys.VelvoRix_Benefit_PrimaryBeneficiaries), "Emma Smith|60%", "Liam Smith|40%",
                Phone.T(LocalizationKeys.VelvoRix_Benefit_ContingentBeneficiaries), "Estate of John Smith|100%" }, Allocations());
            // The popup's height adds 44 for each of its two section headers and 70 for each of
            // its three named rows: 88 + 210 = 298.
            Assert.Equal(2 * 44 + 3 * 70, benefits.DynamicAllocationListHeight);
            Phone.Tap(Phone.T(LocalizationKeys.VelvoRix_Common_Ok));
            Assert.False(benefits.IsPopupOpen);
            TapRow("BenefitsList", medical);
            Assert.Equal(new[] { Phone.T(LocalizationKeys.VelvoRix_Benefit_Dependants), "Emma Smith", "Liam Smith" }, Allocations());
            Phone.Tap(Phone.T(LocalizationKeys.VelvoRix_Common_Ok));
            // Index 5 is long term disability; it has no allocation in the stub data, so its tap
            // opens no popup.
            TapRow("BenefitsList", benefits.BenefitsList[5]);
            Assert.False(benefits.IsPopupOpen);

            // Rewards: one row and one slice per line group, and their total.
            var rewards = Open<RewardsViewModel>(PageType.Rewards);
            Assert.Equal(new[] { "Cash compensation $78,500.00", "Benefits $2,250.00", "Other rewards $4,100.00" }, rewards.Rewards.Select(r => r.ItemName + " " + r.ItemValueString));
            // The first label on the page is the total: 78,500 + 2,250 + 4,100 = 84,850.
            Assert.Equal("$84,850.00", Phone.Elements(Phone.Page).OfType<Label>().First().Text);
            var plot = Phone.Elements(Phone.Page).OfType<OxyPlot.Xamarin.Forms.PlotView>().Single();
            var slices = ((PieSeries)plot.Model.Series.Single()).Slices;
            Assert.Equal(new[] { 78500.0, 2250, 4100 }, slices.Select(s => s.Value));
            // The slice colours are compared as hex strings with the opaque "ff" alpha prefix
            // removed from ToString's output.
            Assert.Equal(new[] { "#1e05fc", "#07e024", "#fa7202" }, slices.Select(s => s.Fill.ToString().Replace("#ff", "#")));
            TapRow("RewardsList", rewards.Rewards[0]);
            // Expanding cash compensation puts its two components right after it and pushes
            // Benefits to index 3.
            Assert.Equal(new[] { "Cash compensation $78,500.00", "Base salary $72,000.00", "Annual bonus $6,500.00", "Benefits $2,250.00" }, rewards.Rewards.Take(4).Select(r => r.ItemName + " " + r.ItemValueString));
            // Five rows (three groups and two components) at 65 each give 325.
            Assert.Equal(5 * 65, rewards.RewardsListHeight);
            TapRow("RewardsList", rewards.Rewards[0]);
            // The second tap collapses the group again, taking its two component rows back out.
            Assert.Equal(3, rewards.Rewards.Count);

            // The dashboard: one open tile per tab group; a tap closes it, another opens it.
            Phone.Tap(Phone.T(LocalizationKeys.VelvoRix_Rewards_Dashboard));
            var dashboard = Phone.Shows<TRSDashboardViewModel>();
            Assert.True(Phone.WaitFor(() => !dashboard.IsBusy));
            Assert.Equal(new[] { "Cash compensation|Cash compensation you received this year.|True", "Benefits|Benefits you received this year.|True",
                "Other rewards|Other rewards you received this year.|True" }, dashboard.TRSDashboards.Select(d => d.Name + "|" + d.Details + "|" + d.IsExpanded));
            var tile = dashboard.TRSDashboards[1];
            TapRow("SpendingList", tile);
            Assert.False(tile.IsExpanded);
            // A collapsed tile shows only its name.
            Assert.Equal(new[] { "Benefits" }, Phone.Texts(RowCell("SpendingList", tile)));
            TapRow("SpendingList", tile);
            Assert.True(tile.IsExpanded);
            Assert.Empty(Forms.Dialogs);
        }

        [Fact]
        public void AnEmployeeWithNoBenefitsSeesTheEmptyMessage()
        {
            // Every line is without coverage and neither always shown nor awaiting evidence.
            Phone.Start();
            Phone.RestartServer(data =>
            {
                // The JSONPath recursive descent finds every Benefit object anywhere in the
                // matrix, whatever category or line group it sits in.
                foreach (var benefit in Matrix(data).SelectTokens("..Benefit").OfType<JObject>())
                    benefit["IsNoCoverage"] = true;
            });
            Phone.SignIn("jsmith", "Welcome2024!");
            Phone.Shows<HomeViewModel>();
            var vm = Open<BenefitsViewModel>(PageType.Benefits);

            Assert.True(vm.IsEmpty);
            Assert.Empty(vm.BenefitsList);
            // With nothing to show, the list view is hidden, and the not-available label that is a
            // direct child of a Grid is shown instead.
            Assert.False(Phone.Page.FindByName<ListView>("BenefitsList").IsVisible);
            Assert.True(Phone.Elements(Phone.Page).OfType<Label>().Single(l => l.Text == Phone.T(LocalizationKeys.VelvoRix_Benefit_NA) && l.Parent is Grid).IsVisible);
            Assert.Empty(Forms.Dialogs);
        }

        [Fact]
        public void TheMatrixKeepsLinesByCoverageMergesGroupsAndFormatsInTheClientsCurrency()
        {
            Phone.Start();
            Phone.RestartServer(data =>
            {
                // This pattern sets a period as the thousands separator and a comma for decimals,
                // as the formatted amounts below show.
                data["ClientUIConfig"]["CurrencyFormat"] = "1.234.567,89";
                var matrix = Matrix(data);
                var life = (JObject)matrix.SelectToken("Categories[0].LineGroups[1]");
                // Evidence of insurability asked for 200000 on a volume of 144000.
                life.SelectToken("LineOrLinesets[0].Line.Benefit")["EOIInformation"] = new JObject { ["EmployeeVolume"] = 200000 };
                // Disability shows last year's cost, and is allocated with nobody named yet.
                var ltd = life.SelectToken("LineOrLinesets[1].Line");
                // The previous benefit starts as a copy of the current one, so only its employee
                // cost differs.
                ltd["PreviousBenefit"] = ltd["Benefit"].DeepClone();
                ltd["PreviousBenefit"]["EmployeeCost"] = 25;
                ((JArray)data.SelectToken("Employees[0].Allocation")).Add(new JObject { ["Line_RecordID"] = "line-ltd", ["AllocationBeneficiaries"] = new JArray() });
                // A second category's Health group, with a vision line that is always shown though not covered.
                var vision = matrix.SelectToken("Categories[0].LineGroups[0]").DeepClone();
                vision["LineOrLinesets"] = new JArray(vision["LineOrLinesets"][0]);
                vision["LineOrLinesets"][0]["DisplayOrder"] = 0;
                vision["LineOrLinesets"][0]["Line"]["Name"] = "Vision";
                vision["LineOrLinesets"][0]["Line"]["Benefit"]["IsNoCoverage"] = true;
                vision["LineOrLinesets"][0]["Line"]["Benefit"]["AlwaysIncludeInSummary"] = true;
                ((JArray)matrix["Categories"]).Add(new JObject { ["LineGroups"] = new JArray(vision) });
            });
            Phone.SignIn("jsmith", "Welcome2024!");
            Phone.Shows<HomeViewModel>();
            var vm = Open<BenefitsViewModel>(PageType.Benefits);

            // The second category's Health group merges into the first one under a single Health
            // header, and Vision comes first in it.
            Assert.Equal(new[] { "Health", "Vision", "Medical", "Dental", "Life and disability" }, vm.BenefitsList.Select(b => b.Title));
            Assert.Equal("$170,00", vm.BenefitsList[2].CostOfBenefitString);
            TapRow("BenefitsList", vm.BenefitsList[4]);
            // The amount asked for by evidence of insurability, less the current volume, gives the
            // shown volume: 200,000 − 144,000 = 56,000.
            Assert.Equal("$ 56.000,00", vm.BenefitsList[5].EmployeeVolumeString);
            var ltd = vm.BenefitsList[6];
            // All three costs come from the previous benefit: employer 0 and employee 25, which
            // sum to 25.
            Assert.Equal(new[] { "$0,00", "$25,00", "$25,00" }, new[] { ltd.EmployerCostString, ltd.EmployeeCostString, ltd.CostOfBenefitString });

            // Allocated with nobody named: the popup opens on its not-available text.
            TapRow("BenefitsList", ltd);
            Assert.True(vm.IsPopupOpen && vm.AreBenefitsAndDependantsEmpty);
            // The popup's not-available label is the one not placed directly in a Grid, which sets
            // it apart from the page's empty-list label with the same text.
            Assert.True(Phone.Elements(Phone.Page).OfType<Label>().Single(l => l.Text == Phone.T(LocalizationKeys.VelvoRix_Benefit_NA) && !(l.Parent is Grid)).IsVisible);
            // With no rows the popup list has no height.
            Assert.Equal(0, vm.DynamicAllocationListHeight);
        }

        [Fact]
        public void RewardsCountOnlyGroupsInTheStatementAndTheDashboardOnlyTabs()
        {
            Phone.Start();
            Phone.RestartServer(data =>
            {
                var instance = data.SelectToken("Employees[0].TRSData.TRSInstanceInfo[0]");
                // Turning off the total-reward percentage empties the slice label format, as
                // checked below.
                instance["DisplayTotalRewardPercentage"] = false;
                // Group 1, Benefits, is left out of the statement and is not a dashboard tab;
                // group 2 loses its header.
                instance["TRSLineGroupInfoType"][1]["IsIncludedInTRS"] = false;
                instance["TRSLineGroupInfoType"][1]["Tab"] = false;
                instance["TRSLineGroupInfoType"][2]["Header"] = "";
            });
            Phone.SignIn("jsmith", "Welcome2024!");
            Phone.Shows<HomeViewModel>();
            var rewards = Open<RewardsViewModel>(PageType.Rewards);

            Assert.Equal(new[] { "Cash compensation", "Other rewards" }, rewards.Rewards.Select(r => r.ItemName));
            // Without Benefits the total is 78,500 + 4,100 = 82,600.
            Assert.Equal("$82,600.00", rewards.SumTextString);
            var pie = (PieSeries)rewards.RewardsChartModel.Series.Single();
            Assert.Equal(2, pie.Slices.Count);
            Assert.Equal("", pie.OutsideLabelFormat);

            // The "other" tab with neither header nor footer is described by its components.
            Phone.Tap(Phone.T(LocalizationKeys.VelvoRix_Rewards_Dashboard));
            var dashboard = Phone.Shows<TRSDashboardViewModel>();
            Assert.True(Phone.WaitFor(() => !dashboard.IsBusy));
            Assert.Equal(new[] { "Cash compensation", "Other rewards" }, dashboard.TRSDashboards.Select(d => d.Name));
            // Without a header (and with no footer), the tab's details are built as one HTML
            // paragraph per component, giving its name in bold and then its description.
            Assert.Equal("<p><strong>Pension contributions</strong><br />Pension contributions paid by Northwind Traders.</p>"
                + "<p><strong>Wellness account</strong><br />Wellness account paid by Northwind Traders.</p>", dashboard.TRSDashboards[1].Details);
        }

        [Fact]
        public void WhenTheServerCannotBeReachedBenefitsAndRewardsSayTheyCouldNotLoad()
        {
            Phone.Start();
            Phone.SignIn("jsmith", "Welcome2024!");
            Phone.Shows<HomeViewModel>();
            // With the server stopped every load fails, so both pages are opened without waiting
            // for a finished load.
            Phone.Server.Stop();
            try
            {
                var benefits = Open<BenefitsViewModel>(PageType.Benefits, false);
                Assert.Equal(Phone.T(LocalizationKeys.VelvoRix_Common_Error) + ": " + Phone.T(LocalizationKeys.VelvoRix_Benefit_UnableToLoadError), Phone.Dialog().Title + ": " + Phone.Dialog().Message);
                Phone.Answer(Phone.T(LocalizationKeys.VelvoRix_Common_Ok));
                // A failed load ends busy state but does not set IsEmpty, so the empty-benefits
                // message does not stand in for the error.
                Assert.False(benefits.IsBusy || benefits.IsEmpty);

                var rewards = Open<RewardsViewModel>(PageType.Rewards, false);
                Assert.Equal(Phone.T(LocalizationKeys.VelvoRix_Rewards_UnableToLoadError), Phone.Dialog().Message);
                Phone.Answer(Phone.T(LocalizationKeys.VelvoRix_Common_Ok));
                Assert.False(rewards.IsBusy || rewards.IsDataAvailable);
            }
            finally
            {
                // The server restart sits in finally so the tests after this one find a running
                // server even if an assertion fails.
                Phone.RestartServer();
            }
        }

        /// <summary>
        /// Reaches the benefits matrix of the first employee in the stub data.
        /// </summary>
        private static JToken Matrix(JObject data) => data.SelectToken("Employees[0].BenefitsMatrix");

        // Opens the side menu's entry for this page as a finger would and waits for its load.
        private static T Open<T>(PageType pageType, bool loaded = true) where T : LoadViewModel
        {
            Phone.OpenMenu(pageType);
            var vm = Phone.Shows<T>();
            // Callers expecting a failed load pass false and check the dialog themselves.
            if (loaded)
            {
                Assert.True(Phone.WaitFor(() => !vm.IsBusy));
                Phone.Settle();
            }
            return vm;
        }

        /// <summary>
        /// Looks up the list by name on the page itself, then maps the item to its rendered
        /// ViewCell through the templated items' global index.
        /// </summary>
        private static ViewCell RowCell(string list, object item)
        {
            var items = ((ITemplatedItemsView<Cell>)Phone.Page.FindByName<ListView>(list)).TemplatedItems;
            return (ViewCell)items[items.GetGlobalIndexOfItem(item)];
        }

        // Taps the row of this item as a finger would.
        private static void TapRow(string list, object item)
        {
            var view = RowCell(list, item).View;
            // Single fails the test unless the row has exactly one tap recognizer.
            Phone.Do(() => view.GestureRecognizers.OfType<TapGestureRecognizer>().Single().SendTapped(view));
        }

        // The rows of the allocations popup, a row's texts joined by "|".
        private static IEnumerable<string> Allocations()
        {
            var list = Phone.Elements(Phone.Page).OfType<AllocationsListView>().Single();
            var cells = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
            // Reads every templated cell of the popup's list by index, including the section
            // header rows.
            return Enumerable.Range(0, cells.Count).Select(i => string.Join("|", Phone.Texts((ViewCell)cells[i])));
        }
    }
}
