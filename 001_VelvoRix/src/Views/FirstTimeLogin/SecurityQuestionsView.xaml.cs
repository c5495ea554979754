/*
 * Drives a page of five pickers from which the user chooses five different security questions,
 * keeping each picker's list free of the questions chosen in the other four. A master list is
 * built once, from App.SecurityQuestionsChoices when it and its Questions exist or else from ten
 * built-in questions. The list is then renumbered so each question has a unique ID from 1 upward.
 * When a picker's selection changes, its handler detaches the other four handlers and rebuilds
 * those four pickers' lists from the master list, leaving out IDs chosen elsewhere and restoring
 * each picker's own choice by ID. It then reattaches the handlers and copies all five selections
 * into the SecurityQuestionsViewModel held as BindingContext.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using VelvoRix.ViewModels.FirstTimeLogin;
using VelvoRix.ViewModels.ResetPassword;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using VelvoRix.Views.CustomControls;
using System.Linq;


namespace VelvoRix.Views.FirstTimeLogin
{
	public partial class SecurityQuestionsView : ContentPage
    {
        
        /// <summary>
        /// Holds every question the pickers may offer, in display order. LoadData fills it and
        /// every filter pass only reads it, building fresh copies for the pickers. After
        /// renumbering, its QuestionID values run 1..N, which lets the filters tell a real choice
        /// from the -1 they use for an empty picker.
        /// </summary>
        private ObservableCollection<SecurityQuestion> SecurityQuestionsMasterList = new ObservableCollection<SecurityQuestion>();

		public SecurityQuestionsView ()
		{
			// InitializeComponent creates the pickers declared in XAML, so it must run before
			// LoadData, which assigns their ItemsSource and attaches their handlers.
			InitializeComponent();
            LoadData();
        }

        /// <summary>
        /// Loads the security questions data.
        /// </summary>
        public void LoadData()
        {
            // Uses the app-supplied question texts when both the choices object and its Questions
            // collection exist. Every one gets ID 0 here and receives its real ID from the
            // renumbering loop below. An empty Questions collection also takes this branch and
            // leaves all five pickers with nothing to show.
            if(App.SecurityQuestionsChoices != null && App.SecurityQuestionsChoices.Questions != null)
            {
                foreach(string question in App.SecurityQuestionsChoices.Questions)
                {
                    SecurityQuestionsMasterList.Add(new SecurityQuestion { QuestionID = 0, QuestionText = question});
                }
            }
            else
            {
                // Fallback set used when no app-supplied questions are available. The IDs 10 to 19
                // given here are overwritten by the renumbering below, becoming 1 to 10 in this
                // same order.
                SecurityQuestionsMasterList.Add(new SecurityQuestion { QuestionID = 10, QuestionText = "Where were you born?" });
                SecurityQuestionsMasterList.Add(new SecurityQuestion { QuestionID = 11, QuestionText = "What is your mother's maiden name?" });
                SecurityQuestionsMasterList.Add(new SecurityQuestion { QuestionID = 12, QuestionText = "What is your father's middle name?" });
                SecurityQuestionsMasterList.Add(new SecurityQuestion { QuestionID = 13, QuestionText = "What was the name of your primary school?" });
                SecurityQuestionsMasterList.Add(new SecurityQuestion { QuestionID = 14, QuestionText = "What was the name of your secondary school?" });
                SecurityQuestionsMasterList.Add(new SecurityQuestion { QuestionID = 15, QuestionText = "What was the name of your favorite teacher?" });
                SecurityQuestionsMasterList.Add(new SecurityQuestion { QuestionID = 16, QuestionText = "What was the name of your first pet?" });
                SecurityQuestionsMasterList.Add(new SecurityQuestion { QuestionID = 17, QuestionText = "What is your favorite colour?" });
                SecurityQuestionsMasterList.Add(new SecurityQuestion { QuestionID = 18, QuestionText = "What is your favorite film of book?" });
                SecurityQuestionsMasterList.Add(new SecurityQuestion { QuestionID = 19, QuestionText = "Who is your favorite author?" });
            }
            

            /// Changing the question ids to start with 1
            for (int count = 0; count < SecurityQuestionsMasterList.Count; count++)
            {
                // Each question's ID becomes its position plus one, so the third question becomes
                // 3 whichever branch filled the list. The filters match selections only by ID, so
                // these IDs must be unique. Starting at 1 also keeps every real ID apart from the
                // -1 that stands for no selection.
                SecurityQuestionsMasterList[count].QuestionID = count + 1;
            }

            // Temporary lists so that the selected item is only deleted from that list and not the master list.
            List<SecurityQuestion> securityQuestionsListOne = new List<SecurityQuestion>();
            // Five separate lists are built so that each picker can later be given its own
            // filtered list without affecting the others.
            List<SecurityQuestion> securityQuestionsListTwo = new List<SecurityQuestion>();
            List<SecurityQuestion> securityQuestionsListThree = new List<SecurityQuestion>();
            List<SecurityQuestion> securityQuestionsListFour = new List<SecurityQuestion>();
            List<SecurityQuestion> securityQuestionsListFive = new List<SecurityQuestion>();

            // Each picker receives its own new SecurityQuestion instances carrying the same ID and
            // text, so no picker shares item objects with another picker or with the master list.
            foreach (var item in SecurityQuestionsMasterList)
            {
                securityQuestionsListOne.Add(new SecurityQuestion { QuestionID = item.QuestionID, QuestionText = item.QuestionText });
                securityQuestionsListTwo.Add(new SecurityQuestion { QuestionID = item.QuestionID, QuestionText = item.QuestionText });
                securityQuestionsListThree.Add(new SecurityQuestion { QuestionID = item.QuestionID, QuestionText = item.QuestionText });
                securityQuestionsListFour.Add(new SecurityQuestion { QuestionID = item.QuestionID, QuestionText = item.QuestionText });
                securityQuestionsListFive.Add(new SecurityQuestion { QuestionID = item.QuestionID, QuestionText = item.QuestionText });
            }

            // Setting the Picker's item source
            pkSecurityQuestion1.ItemsSource = securityQuestionsListOne;
            pkSecurityQuestion2.ItemsSource = securityQuestionsListTwo;
            pkSecurityQuestion3.ItemsSource = securityQuestionsListThree;
            pkSecurityQuestion4.ItemsSource = securityQuestionsListFour;
            // All five lists are assigned before any SelectedIndexChanged handler is attached
            // below, so these assignments cannot start a filter pass while some pickers still have
            // no list. Each call of LoadData appends to the master list and attaches the handlers
            // again.
            pkSecurityQuestion5.ItemsSource = securityQuestionsListFive;

            // Event Handlers for selected index changed.
            pkSecurityQuestion1.SelectedIndexChanged += PkSecurityQuestion1_SelectedIndexChanged;
            pkSecurityQuestion2.SelectedIndexChanged += PkSecurityQuestion2_SelectedIndexChanged;
            pkSecurityQuestion3.SelectedIndexChanged += PkSecurityQuestion3_SelectedIndexChanged;
            pkSecurityQuestion4.SelectedIndexChanged += PkSecurityQuestion4_SelectedIndexChanged;
            pkSecurityQuestion5.SelectedIndexChanged += PkSecurityQuestion5_SelectedIndexChanged;
        }

        /// <summary>
        /// Copies the current SelectedItem of every picker into the matching SelectedQuestionItem1
        /// to SelectedQuestionItem5 of the view model, passing null for a picker with nothing
        /// selected. BindingContext must already hold a SecurityQuestionsViewModel when any picker
        /// changes, or the cast fails. The items passed are per-picker copies, so the view model
        /// gets each ID and text but never the master list's instances.
        /// </summary>
        private void SetBindingContextProperties()
        {
            ((SecurityQuestionsViewModel)this.BindingContext).SelectedQuestionItem1 = (SecurityQuestion)pkSecurityQuestion1.SelectedItem;

            ((SecurityQuestionsViewModel)this.BindingContext).SelectedQuestionItem2 = (SecurityQuestion)pkSecurityQuestion2.SelectedItem;

            ((SecurityQuestionsViewModel)this.BindingContext).SelectedQuestionItem3 = (SecurityQuestion)pkSecurityQuestion3.SelectedItem;

            ((SecurityQuestionsViewModel)this.BindingContext).SelectedQuestionItem4 = (SecurityQuestion)pkSecurityQuestion4.SelectedItem;

            ((SecurityQuestionsViewModel)this.BindingContext).SelectedQuestionItem5 = (SecurityQuestion)pkSecurityQuestion5.SelectedItem;
        }

        /// <summary>
        /// Runs when picker 5 changes. The other four pickers' lists are rebuilt so that none
        /// offers picker 5's new choice, and then all five selections go to the view model. Picker
        /// 5's own list is left as it is, because nothing else has changed.
        /// </summary>
        private void PkSecurityQuestion5_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Removing event handlers to avoid Exception -InvalidOperationException: Cannot change ItemsSource when SelectedIndex is set.
            // This exception is thrown because SelectedIndex changes set the ItemsSource of other Picker properties.
            pkSecurityQuestion1.SelectedIndexChanged -= PkSecurityQuestion1_SelectedIndexChanged;
            pkSecurityQuestion2.SelectedIndexChanged -= PkSecurityQuestion2_SelectedIndexChanged;
            pkSecurityQuestion3.SelectedIndexChanged -= PkSecurityQuestion3_SelectedIndexChanged;
            pkSecurityQuestion4.SelectedIndexChanged -= PkSecurityQuestion4_SelectedIndexChanged;

            // Each filter replaces a picker's ItemsSource and SelectedIndex, which raises that
            // picker's SelectedIndexChanged. With the handlers detached, that event does not start
            // a nested filter pass that would rebuild the lists again, including picker 5's.
            FilterSecurityQuestion1();
            FilterSecurityQuestion2();
            FilterSecurityQuestion3();
            FilterSecurityQuestion4();

            // Re-adding all the event handlers when the ItemssSource is set, so that further changes can be detected.
            pkSecurityQuestion1.SelectedIndexChanged += PkSecurityQuestion1_SelectedIndexChanged;
            pkSecurityQuestion2.SelectedIndexChanged += PkSecurityQuestion2_SelectedIndexChanged;
            pkSecurityQuestion3.SelectedIndexChanged += PkSecurityQuestion3_SelectedIndexChanged;
            pkSecurityQuestion4.SelectedIndexChanged += PkSecurityQuestion4_SelectedIndexChanged;

            // Called last so the view model receives the selections as re-set on the rebuilt
            // lists, not the instances from the lists they replaced.
            SetBindingContextProperties();
        }

        /// <summary>
        /// Same pattern as the picker 5 handler, here for picker 4. Pickers 1, 2, 3 and 5 are
        /// rebuilt around its new choice, while picker 4's own handler stays attached because
        /// picker 4 is not touched.
        /// </summary>
        private void PkSecurityQuestion4_SelectedIndexChanged(object sender, EventArgs e)
        {
         
            // Removing event handlers to avoid Exception -InvalidOperationException: Cannot change ItemsSource when SelectedIndex is set.
            // This exception is thrown because SelectedIndex changes set the ItemsSource of other Picker properties.
            pkSecurityQuestion1.SelectedIndexChanged -= PkSecurityQuestion1_SelectedIndexChanged;
            pkSecurityQuestion2.SelectedIndexChanged -= PkSecurityQuestion2_SelectedIndexChanged;
            pkSecurityQuestion3.SelectedIndexChanged -= PkSecurityQuestion3_SelectedIndexChanged;
            pkSecurityQuestion5.SelectedIndexChanged -= PkSecurityQuestion5_SelectedIndexChanged;

            // Each filter reads the current selections of all five pickers, so picker 4's new
            // choice is already excluded from each of these lists.
            FilterSecurityQuestion1();
            FilterSecurityQuestion2();
            FilterSecurityQuestion3();
            FilterSecurityQuestion5();

            // Re-adding all the event handlers when the ItemssSource is set, so that further changes can be detected.
            pkSecurityQuestion1.SelectedIndexChanged += PkSecurityQuestion1_SelectedIndexChanged;
            pkSecurityQuestion2.SelectedIndexChanged += PkSecurityQuestion2_SelectedIndexChanged;
            pkSecurityQuestion3.SelectedIndexChanged += PkSecurityQuestion3_SelectedIndexChanged;
            pkSecurityQuestion5.SelectedIndexChanged += PkSecurityQuestion5_SelectedIndexChanged;

            SetBindingContextProperties();
        }

        /// <summary>
        /// Same pattern for picker 3. Pickers 1, 2, 4 and 5 are detached, rebuilt without picker
        /// 3's new choice and reattached.
        /// </summary>
        private void PkSecurityQuestion3_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Removing event handlers to avoid Exception -InvalidOperationException: Cannot change ItemsSource when SelectedIndex is set.
            // This exception is thrown because SelectedIndex changes set the ItemsSource of other Picker properties.
            pkSecurityQuestion1.SelectedIndexChanged -= PkSecurityQuestion1_SelectedIndexChanged;
            pkSecurityQuestion2.SelectedIndexChanged -= PkSecurityQuestion2_SelectedIndexChanged;
            pkSecurityQuestion4.SelectedIndexChanged -= PkSecurityQuestion4_SelectedIndexChanged;
            pkSecurityQuestion5.SelectedIndexChanged -= PkSecurityQuestion5_SelectedIndexChanged;

            FilterSecurityQuestion1();
            FilterSecurityQuestion2();
            FilterSecurityQuestion4();
            FilterSecurityQuestion5();

            // Re-adding all the event handlers when the ItemssSource is set, so that further changes can be detected.
            pkSecurityQuestion1.SelectedIndexChanged += PkSecurityQuestion1_SelectedIndexChanged;
            pkSecurityQuestion2.SelectedIndexChanged += PkSecurityQuestion2_SelectedIndexChanged;
            pkSecurityQuestion4.SelectedIndexChanged += PkSecurityQuestion4_SelectedIndexChanged;
            pkSecurityQuestion5.SelectedIndexChanged += PkSecurityQuestion5_SelectedIndexChanged;

            SetBindingContextProperties();
        }

        /// <summary>
        /// Same pattern for picker 2. Pickers 1, 3, 4 and 5 are detached, rebuilt without picker
        /// 2's new choice and reattached.
        /// </summary>
        private void PkSecurityQuestion2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Removing event handlers to avoid Exception -InvalidOperationException: Cannot change ItemsSource when SelectedIndex is set.
            // This exception is thrown because SelectedIndex changes set the ItemsSource of other Picker properties.
            pkSecurityQuestion1.SelectedIndexChanged -= PkSecurityQuestion1_SelectedIndexChanged;
            pkSecurityQuestion3.SelectedIndexChanged -= PkSecurityQuestion3_SelectedIndexChanged;
            pkSecurityQuestion4.SelectedIndexChanged -= PkSecurityQuestion4_SelectedIndexChanged;
            pkSecurityQuestion5.SelectedIndexChanged -= PkSecurityQuestion5_SelectedIndexChanged;

            FilterSecurityQuestion1();
            FilterSecurityQuestion3();
            FilterSecurityQuestion4();
            FilterSecurityQuestion5();

            // Re-adding all the event handlers when the ItemssSource is set, so that further changes can be detected.
            pkSecurityQuestion1.SelectedIndexChanged += PkSecurityQuestion1_SelectedIndexChanged;
            pkSecurityQuestion3.SelectedIndexChanged += PkSecurityQuestion3_SelectedIndexChanged;
            pkSecurityQuestion4.SelectedIndexChanged += PkSecurityQuestion4_SelectedIndexChanged;
            pkSecurityQuestion5.SelectedIndexChanged += PkSecurityQuestion5_SelectedIndexChanged;

            SetBindingContextProperties();
        }

        /// <summary>
        /// Same pattern for picker 1. Pickers 2 to 5 are detached, rebuilt without picker 1's new
        /// choice and reattached.
        /// </summary>
        private void PkSecurityQuestion1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Removing event handlers to avoid Exception -InvalidOperationException: Cannot change ItemsSource when SelectedIndex is set.
            // This exception is thrown because SelectedIndex changes set the ItemsSource of other Picker properties.
            pkSecurityQuestion2.SelectedIndexChanged -= PkSecurityQuestion2_SelectedIndexChanged;
            pkSecurityQuestion3.SelectedIndexChanged -= PkSecurityQuestion3_SelectedIndexChanged;
            pkSecurityQuestion4.SelectedIndexChanged -= PkSecurityQuestion4_SelectedIndexChanged;
            pkSecurityQuestion5.SelectedIndexChanged -= PkSecurityQuestion5_SelectedIndexChanged;

            FilterSecurityQuestion2();
            FilterSecurityQuestion3();
            FilterSecurityQuestion4();
            FilterSecurityQuestion5();

            // Re-adding all the event handlers when the ItemssSource is set, so that further changes can be detected.
            pkSecurityQuestion2.SelectedIndexChanged += PkSecurityQuestion2_SelectedIndexChanged;
            pkSecurityQuestion3.SelectedIndexChanged += PkSecurityQuestion3_SelectedIndexChanged;
            pkSecurityQuestion4.SelectedIndexChanged += PkSecurityQuestion4_SelectedIndexChanged;
            pkSecurityQuestion5.SelectedIndexChanged += PkSecurityQuestion5_SelectedIndexChanged;

            SetBindingContextProperties();
        }



        /// <summary>
        /// Filters the questions.
        /// </summary>
        private void FilterSecurityQuestion1()
        {
            // Rebuilds picker 1's list to hold every master question except those selected in
            // pickers 2 to 5, then restores picker 1's own selection by ID. -1 marks both an empty
            // picker and no match, since real IDs start at 1.
            int selectedIndex = -1;
            List<SecurityQuestion> securityQuestionsListOne = new List<SecurityQuestion>();

            // Checks to safetguad from Null References
            int selectedQuestionIdOne = (SecurityQuestion)pkSecurityQuestion1.SelectedItem != null ? ((SecurityQuestion)pkSecurityQuestion1.SelectedItem).QuestionID : -1;
            int selectedQuestionIdTwo = (SecurityQuestion)pkSecurityQuestion2.SelectedItem != null ? ((SecurityQuestion)pkSecurityQuestion2.SelectedItem).QuestionID : -1;
            int selectedQuestionIdThree = (SecurityQuestion)pkSecurityQuestion3.SelectedItem != null ? ((SecurityQuestion)pkSecurityQuestion3.SelectedItem).QuestionID : -1;
            int selectedQuestionIdFour = (SecurityQuestion)pkSecurityQuestion4.SelectedItem != null ? ((SecurityQuestion)pkSecurityQuestion4.SelectedItem).QuestionID : -1;
            int selectedQuestionIdFive = (SecurityQuestion)pkSecurityQuestion5.SelectedItem != null ? ((SecurityQuestion)pkSecurityQuestion5.SelectedItem).QuestionID : -1;

            // Picker 1's own ID goes in as the current selection rather than as a filter, so its
            // own choice stays available in its list.
            FetchFilterSecurityQuestions(securityQuestionsListOne, selectedQuestionIdTwo, selectedQuestionIdThree, selectedQuestionIdFour, selectedQuestionIdFive, selectedQuestionIdOne,ref selectedIndex);


            // Setting the picker ItemSource
            pkSecurityQuestion1.ItemsSource = securityQuestionsListOne;
            // ItemsSource is replaced first and SelectedIndex is then set against the new list. A
            // -1 leaves the picker showing no selection.
            pkSecurityQuestion1.SelectedIndex = selectedIndex;

        }


        /// <summary>
        /// Same as FilterSecurityQuestion1, for picker 2: its list leaves out the questions chosen
        /// in pickers 1, 3, 4 and 5 and keeps its own.
        /// </summary>
        private void FilterSecurityQuestion2()
        {
            int selectedIndex = -1;

            List<SecurityQuestion> securityQuestionsListTwo = new List<SecurityQuestion>();
            int selectedQuestionIdOne = (SecurityQuestion)pkSecurityQuestion1.SelectedItem != null ? ((SecurityQuestion)pkSecurityQuestion1.SelectedItem).QuestionID : -1;
            int selectedQuestionIdTwo = (SecurityQuestion)pkSecurityQuestion2.SelectedItem != null ? ((SecurityQuestion)pkSecurityQuestion2.SelectedItem).QuestionID : -1;
            int selectedQuestionIdThree = (SecurityQuestion)pkSecurityQuestion3.SelectedItem != null ? ((SecurityQuestion)pkSecurityQuestion3.SelectedItem).QuestionID : -1;
            int selectedQuestionIdFour = (SecurityQuestion)pkSecurityQuestion4.SelectedItem != null ? ((SecurityQuestion)pkSecurityQuestion4.SelectedItem).QuestionID : -1;
            int selectedQuestionIdFive = (SecurityQuestion)pkSecurityQuestion5.SelectedItem != null ? ((SecurityQuestion)pkSecurityQuestion5.SelectedItem).QuestionID : -1;

            // The four other pickers' IDs fill the four filter parameters, and picker 2's own ID
            // goes last as the one to reselect.
            FetchFilterSecurityQuestions(securityQuestionsListTwo, selectedQuestionIdOne, selectedQuestionIdThree, selectedQuestionIdFour, selectedQuestionIdFive, selectedQuestionIdTwo,ref selectedIndex);


            // Setting the picker ItemSource
            pkSecurityQuestion2.ItemsSource = securityQuestionsListTwo;
            pkSecurityQuestion2.SelectedIndex = selectedIndex;
        }

        /// <summary>
        /// Same as FilterSecurityQuestion1, for picker 3: its list leaves out the questions chosen
        /// in pickers 1, 2, 4 and 5.
        /// </summary>
        private void FilterSecurityQuestion3()
        {
            int selectedIndex = -1;
            List<SecurityQuestion> securityQuestionsListThree = new List<SecurityQuestion>();

            int selectedQuestionIdOne = (SecurityQuestion)pkSecurityQuestion1.SelectedItem != null ? ((SecurityQuestion)pkSecurityQuestion1.SelectedItem).QuestionID : -1;
            int selectedQuestionIdTwo = (SecurityQuestion)pkSecurityQuestion2.SelectedItem != null ? ((SecurityQuestion)pkSecurityQuestion2.SelectedItem).QuestionID : -1;
            int selectedQuestionIdThree = (SecurityQuestion)pkSecurityQuestion3.SelectedItem != null ? ((SecurityQuestion)pkSecurityQuestion3.SelectedItem).QuestionID : -1;
            int selectedQuestionIdFour = (SecurityQuestion)pkSecurityQuestion4.SelectedItem != null ? ((SecurityQuestion)pkSecurityQuestion4.SelectedItem).QuestionID : -1;
            int selectedQuestionIdFive = (SecurityQuestion)pkSecurityQuestion5.SelectedItem != null ? ((SecurityQuestion)pkSecurityQuestion5.SelectedItem).QuestionID : -1;

            FetchFilterSecurityQuestions(securityQuestionsListThree, selectedQuestionIdOne, selectedQuestionIdTwo, selectedQuestionIdFour, selectedQuestionIdFive, selectedQuestionIdThree,ref selectedIndex);

            // Setting the picker ItemSource
            pkSecurityQuestion3.ItemsSource = securityQuestionsListThree;
            pkSecurityQuestion3.SelectedIndex = selectedIndex;
        }

        /// <summary>
        /// Same as FilterSecurityQuestion1, for picker 4: its list leaves out the questions chosen
        /// in pickers 1, 2, 3 and 5.
        /// </summary>
        private void FilterSecurityQuestion4()
        {
            int selectedIndex = -1;
            List<SecurityQuestion> securityQuestionsListFour = new List<SecurityQuestion>();
            int selectedQuestionIdOne = (SecurityQuestion)pkSecurityQuestion1.SelectedItem != null ? ((SecurityQuestion)pkSecurityQuestion1.SelectedItem).QuestionID : -1;
            int selectedQuestionIdTwo = (SecurityQuestion)pkSecurityQuestion2.SelectedItem != null ? ((SecurityQuestion)pkSecurityQuestion2.SelectedItem).QuestionID : -1;
            int selectedQuestionIdThree = (SecurityQuestion)pkSecurityQuestion3.SelectedItem != null ? ((SecurityQuestion)pkSecurityQuestion3.SelectedItem).QuestionID : -1;
            int selectedQuestionIdFour = (SecurityQuestion)pkSecurityQuestion4.SelectedItem != null ? ((SecurityQuestion)pkSecurityQuestion4.SelectedItem).QuestionID : -1;
            int selectedQuestionIdFive = (SecurityQuestion)pkSecurityQuestion5.SelectedItem != null ? ((SecurityQuestion)pkSecurityQuestion5.SelectedItem).QuestionID : -1;

            FetchFilterSecurityQuestions(securityQuestionsListFour, selectedQuestionIdOne, selectedQuestionIdTwo, selectedQuestionIdThree, selectedQuestionIdFive, selectedQuestionIdFour,ref selectedIndex);

            // Setting the picker ItemSource
            pkSecurityQuestion4.ItemsSource = securityQuestionsListFour;
            pkSecurityQuestion4.SelectedIndex = selectedIndex;
        }


        /// <summary>
        /// Same as FilterSecurityQuestion1, for picker 5: its list leaves out the questions chosen
        /// in pickers 1 to 4.
        /// </summary>
        private void FilterSecurityQuestion5()
        {
            int selectedIndex = -1;
            List<SecurityQuestion> securityQuestionsListFive = new List<SecurityQuestion>();
            int selectedQuestionIdOne = (SecurityQuestion)pkSecurityQuestion1.SelectedItem != null ? ((SecurityQuestion)pkSecurityQuestion1.SelectedItem).QuestionID : -1;
            int selectedQuestionIdTwo = (SecurityQuestion)pkSecurityQuestion2.SelectedItem != null ? ((SecurityQuestion)pkSecurityQuestion2.SelectedItem).QuestionID : -1;
            int selectedQuestionIdThree = (SecurityQuestion)pkSecurityQuestion3.SelectedItem != null ? ((SecurityQuestion)pkSecurityQuestion3.SelectedItem).QuestionID : -1;
            int selectedQuestionIdFour = (SecurityQuestion)pkSecurityQuestion4.SelectedItem != null ? ((SecurityQuestion)pkSecurityQuestion4.SelectedItem).QuestionID : -1;
            int selectedQuestionIdFive = (SecurityQuestion)pkSecurityQuestion5.SelectedItem != null ? ((SecurityQuestion)pkSecurityQuestion5.SelectedItem).QuestionID : -1;

            // Here the filter IDs are pickers 1 to 4 in order, and picker 5's own ID is passed as
            // the one to reselect.
            FetchFilterSecurityQuestions(securityQuestionsListFive, selectedQuestionIdOne, selectedQuestionIdTwo, selectedQuestionIdThree, selectedQuestionIdFour, selectedQuestionIdFive, ref selectedIndex);

            // Setting the picker ItemSource
            pkSecurityQuestion5.ItemsSource = securityQuestionsListFive;
            pkSecurityQuestion5.SelectedIndex = selectedIndex;
        }


        /// <summary>
        /// Fetch the filtered SecurityQuestions from the master list
        /// </summary>
        /// <param name="securityQuestionsList">Security questions list which needs to be filled</param>
        /// <param name="filterQuestionIdFirst">Id of the first question</param>
        /// <param name="filterQuestionIdSecond">Id of the second question</param>
        /// <param name="filterQuestionIdThird">Id of the third question</param>
        /// <param name="filterQuestionFourth">Id of the fourth question</param>
        /// <param name="currentSelectedQuestionId">The currently selected question id</param>
        /// <param name="selectedIndex">the selected index to be found</param>
        private void FetchFilterSecurityQuestions(List<SecurityQuestion> securityQuestionsList, int filterQuestionIdFirst, int filterQuestionIdSecond, int filterQuestionIdThird, int filterQuestionFourth, int currentSelectedQuestionId, ref int selectedIndex)
        {
            // Reset first so that an unselected or missing current ID yields -1, whatever value
            // the caller passed in.
            selectedIndex = -1;

            // Filterig the Master Security Questions, so that we don't have the same questions being selected in more than 1 combo.
            foreach (var item in SecurityQuestionsMasterList)
            {
                // A question is kept only if it matches none of the four other pickers' IDs, and
                // the -1 from an empty picker matches nothing. Example: with IDs 1 to 10, picker 1
                // on 3, picker 2 on 5 and the rest empty, rebuilding picker 2 compares against 3,
                // -1, -1, -1 and keeps the nine questions 1, 2, 4, 5, 6, 7, 8, 9, 10.
                if (filterQuestionIdFirst != item.QuestionID && filterQuestionIdSecond != item.QuestionID && filterQuestionIdThird != item.QuestionID && filterQuestionFourth != item.QuestionID)
                {
                    // New copies again, so every rebuild gives the picker item instances that no
                    // other list holds.
                    securityQuestionsList.Add(new SecurityQuestion { QuestionID = item.QuestionID, QuestionText = item.QuestionText });
                }
            }

            // Selecting the item here to avoid the picker to crash and thorwing an error when setting the ItemsSource
            if (currentSelectedQuestionId != -1)
                for (int count = 0; count < securityQuestionsList.Count; count++)
                {
                    // Finds the current choice's position in the new list by ID, because the old
                    // SelectedItem instance is not in this freshly built list. In the example
                    // above, ID 5 sits at index 3, so picker 2 is re-set to index 3. If no item
                    // has the ID, selectedIndex stays -1.
                    if (securityQuestionsList[count].QuestionID == currentSelectedQuestionId)
                    {
                        selectedIndex = count;
                        // The loop stops at the first match, which is the only one when the master
                        // IDs are unique.
                        break;
                    }
                }
        }
    }
}
