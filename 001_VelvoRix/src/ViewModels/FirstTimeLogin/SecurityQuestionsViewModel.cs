using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using VelvoRix.DTO;
using VelvoRix.Helpers;
using VelvoRix.Interfaces.ServiceInterfaces;
using VelvoRix.Navigation;
using VelvoRix.ViewModels.BaseViewModels;
using VelvoRix.ViewModels.ResetPassword;
using Xamarin.Forms;

namespace VelvoRix.ViewModels.FirstTimeLogin
{
    /// <summary>
    /// Security Questions View model
    /// </summary>
    /// <seealso cref="VelvoRix.ViewModels.BaseViewModels.ViewModelBase" />
    public class SecurityQuestionsViewModel : ViewModelBase
    {
        #region PRIVATE VARIABLES
        /// <summary>
        /// The current1
        /// </summary>
        SecurityQuestion current1;
        /// <summary>
        /// The current2
        /// </summary>
        SecurityQuestion current2;
        /// <summary>
        /// The current3
        /// </summary>
        SecurityQuestion current3;
        /// <summary>
        /// The current4
        /// </summary>
        SecurityQuestion current4;
        /// <summary>
        /// The current5
        /// </summary>
        SecurityQuestion current5;

        /// <summary>
        /// The security question title
        /// </summary>
        string _securityQuestionTitle;
        /// <summary>
        /// The error message
        /// </summary>
        string _errorMessage;

        /// <summary>
        /// The selected question item1
        /// </summary>
        SecurityQuestion _selectedQuestionItem1;
        /// <summary>
        /// The selected question item2
        /// </summary>
        SecurityQuestion _selectedQuestionItem2;
        /// <summary>
        /// The selected question item3
        /// </summary>
        SecurityQuestion _selectedQuestionItem3;
        /// <summary>
        /// The selected question item4
        /// </summary>
        SecurityQuestion _selectedQuestionItem4;
        /// <summary>
        /// The selected question item5
        /// </summary>
        SecurityQuestion _selectedQuestionItem5;

        /// <summary>
        /// The is security answer valid
        /// </summary>
        bool _isSecurityAnswerValid;
        /// <summary>
        /// The is security answer valid1
        /// </summary>
        bool _isSecurityAnswerValid1;
        /// <summary>
        /// The is security answer valid2
        /// </summary>
        bool _isSecurityAnswerValid2;
        /// <summary>
        /// The is security answer valid3
        /// </summary>
        bool _isSecurityAnswerValid3;
        /// <summary>
        /// The is security answer valid4
        /// </summary>
        bool _isSecurityAnswerValid4;
        /// <summary>
        /// The is security answer valid5
        /// </summary>
        bool _isSecurityAnswerValid5;

        /// <summary>
        /// The answer text1
        /// </summary>
        string _answerText1;
        /// <summary>
        /// The answer text2
        /// </summary>
        string _answerText2;
        /// <summary>
        /// The answer text3
        /// </summary>
        string _answerText3;
        /// <summary>
        /// The answer text4
        /// </summary>
        string _answerText4;
        /// <summary>
        /// The answer text5
        /// </summary>
        string _answerText5;

        /// <summary>
        /// The security questions master list
        /// </summary>
        ObservableCollection<SecurityQuestion> _securityQuestionsMasterList;
        /// <summary>
        /// The security questions list1
        /// </summary>
        ObservableCollection<SecurityQuestion> _securityQuestionsList1;
        /// <summary>
        /// The security questions list2
        /// </summary>
        ObservableCollection<SecurityQuestion> _securityQuestionsList2;
        /// <summary>
        /// The security questions list3
        /// </summary>
        ObservableCollection<SecurityQuestion> _securityQuestionsList3;
        /// <summary>
        /// The security questions list4
        /// </summary>
        ObservableCollection<SecurityQuestion> _securityQuestionsList4;
        /// <summary>
        /// The security questions list5
        /// </summary>
        ObservableCollection<SecurityQuestion> _securityQuestionsList5;
        /// <summary>
        /// The security answer list
        /// </summary>
        ObservableCollection<SecurityAnswerDTO> _securityAnswerList;

        /// <summary>
        /// The is selected item1 changed
        /// </summary>
        bool _isSelectedItem1Changed;
        /// <summary>
        /// The is selected item2 changed
        /// </summary>
        bool _isSelectedItem2Changed;
        /// <summary>
        /// The is selected item3 changed
        /// </summary>
        bool _isSelectedItem3Changed;
        /// <summary>
        /// The is selected item4 changed
        /// </summary>
        bool _isSelectedItem4Changed;
        /// <summary>
        /// The is selected item5 changed
        /// </summary>
        bool _isSelectedItem5Changed;
        #endregion

        #region PUBLIC PROPERTIES
        /// <summary>
        /// Gets or sets the security questions master list.
        /// </summary>
        /// <value>
        /// The security questions master list.
        /// </value>
        public ObservableCollection<SecurityQuestion> SecurityQuestionsMasterList
        {
            // Replacing the collection raises a change notice, but adding or removing items only
            // notifies through the collection itself.
            get => _securityQuestionsMasterList;
            set
            {
                _securityQuestionsMasterList = value;

                OnPropertyChanged(nameof(SecurityQuestionsMasterList));
            }
        }

        /// <summary>
        /// Gets or sets the security answer list.
        /// </summary>
        /// <value>
        /// The security answer list.
        /// </value>
        public ObservableCollection<SecurityAnswerDTO> SecurityAnswerList
        {
            get => _securityAnswerList;
            set
            {
                // SaveCommand assigns a fresh list on every save, so this notice fires once per
                // save attempt.
                _securityAnswerList = value;

                OnPropertyChanged(nameof(SecurityAnswerList));
            }
        }

        /// <summary>
        /// Gets or sets the selected question item1.
        /// </summary>
        /// <value>
        /// The selected question item1.
        /// </value>
        public SecurityQuestion SelectedQuestionItem1
        {
            // The five question selections raise no change notice. A value set here from code will
            // not reach a bound picker, but a picker can still write into it.
            get { return _selectedQuestionItem1; }
            set
            {
                _selectedQuestionItem1 = value;
            }
        }

        /// <summary>
        /// Gets or sets the selected question item2.
        /// </summary>
        /// <value>
        /// The selected question item2.
        /// </value>
        public SecurityQuestion SelectedQuestionItem2
        {
            get { return _selectedQuestionItem2; }
            set
            {
                _selectedQuestionItem2 = value;
            }
        }

        /// <summary>
        /// Gets or sets the selected question item3.
        /// </summary>
        /// <value>
        /// The selected question item3.
        /// </value>
        public SecurityQuestion SelectedQuestionItem3
        {
            get { return _selectedQuestionItem3; }
            set
            {
                _selectedQuestionItem3 = value;
            }
        }

        /// <summary>
        /// Gets or sets the selected question item4.
        /// </summary>
        /// <value>
        /// The selected question item4.
        /// </value>
        public SecurityQuestion SelectedQuestionItem4
        {
            get { return _selectedQuestionItem4; }
            set
            {
                _selectedQuestionItem4 = value;
            }
        }

        /// <summary>
        /// Gets or sets the selected question item5.
        /// </summary>
        /// <value>
        /// The selected question item5.
        /// </value>
        public SecurityQuestion SelectedQuestionItem5
        {
            get { return _selectedQuestionItem5; }
            set
            {
                _selectedQuestionItem5 = value;
            }
        }

        /// <summary>
        /// Gets or sets the security question title.
        /// </summary>
        /// <value>
        /// The security question title.
        /// </value>
        public string SecurityQuestionTitle
        {
            // Raises no change notice, so the title has to be set before the view binds to it.
            get => _securityQuestionTitle;
            set
            {
                _securityQuestionTitle = value;
            }
        }

        /// <summary>
        /// Gets or sets the answer text1.
        /// </summary>
        /// <value>
        /// The answer text1.
        /// </value>
        public string AnswerText1
        {
            get => _answerText1;
            set
            {
                // The answer texts are stored as typed. Trimming and case folding happen only
                // during validation, and even then the stored text is not changed.
                _answerText1 = value;

                OnPropertyChanged(nameof(AnswerText1));
            }
        }

        /// <summary>
        /// Gets or sets the answer text2.
        /// </summary>
        /// <value>
        /// The answer text2.
        /// </value>
        public string AnswerText2
        {
            get => _answerText2;
            set
            {
                _answerText2 = value;

                OnPropertyChanged(nameof(AnswerText2));
            }
        }

        /// <summary>
        /// Gets or sets the answer text3.
        /// </summary>
        /// <value>
        /// The answer text3.
        /// </value>
        public string AnswerText3
        {
            get => _answerText3;
            set
            {
                _answerText3 = value;

                OnPropertyChanged(nameof(AnswerText3));
            }
        }

        /// <summary>
        /// Gets or sets the answer text4.
        /// </summary>
        /// <value>
        /// The answer text4.
        /// </value>
        public string AnswerText4
        {
            get => _answerText4;
            set
            {
                _answerText4 = value;

                OnPropertyChanged(nameof(AnswerText4));
            }
        }

        /// <summary>
        /// Gets or sets the answer text5.
        /// </summary>
        /// <value>
        /// The answer text5.
        /// </value>
        public string AnswerText5
        {
            get => _answerText5;
            set
            {
                _answerText5 = value;

                OnPropertyChanged(nameof(AnswerText5));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is security answer valid.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is security answer valid; otherwise, <c>false</c>.
        /// </value>
        public bool IsSecurityAnswerValid
        {
            // Despite its name, Validate sets this to true when an answer is missing, so the view
            // reads true as "show the error".
            get => _isSecurityAnswerValid;
            set
            {
                _isSecurityAnswerValid = value;

                OnPropertyChanged(nameof(IsSecurityAnswerValid));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is security answer valid1.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is security answer valid1; otherwise, <c>false</c>.
        /// </value>
        public bool IsSecurityAnswerValid1
        {
            // Validate sets this to true when answer 1 is one of the repeated answers or is too
            // short. The numbered flags 2 to 5 follow the same rule for their own slots.
            get => _isSecurityAnswerValid1;
            set
            {
                _isSecurityAnswerValid1 = value;

                OnPropertyChanged(nameof(IsSecurityAnswerValid1));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is security answer valid2.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is security answer valid2; otherwise, <c>false</c>.
        /// </value>
        public bool IsSecurityAnswerValid2
        {
            get => _isSecurityAnswerValid2;
            set
            {
                _isSecurityAnswerValid2 = value;

                OnPropertyChanged(nameof(IsSecurityAnswerValid2));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is security answer valid3.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is security answer valid3; otherwise, <c>false</c>.
        /// </value>
        public bool IsSecurityAnswerValid3
        {
            get => _isSecurityAnswerValid3;
            set
            {
                _isSecurityAnswerValid3 = value;

                OnPropertyChanged(nameof(IsSecurityAnswerValid3));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is security answer valid4.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is security answer valid4; otherwise, <c>false</c>.
        /// </value>
        public bool IsSecurityAnswerValid4
        {
            get => _isSecurityAnswerValid4;
            set
            {
                _isSecurityAnswerValid4 = value;

                OnPropertyChanged(nameof(IsSecurityAnswerValid4));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is security answer valid5.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is security answer valid5; otherwise, <c>false</c>.
        /// </value>
        public bool IsSecurityAnswerValid5
        {
            get => _isSecurityAnswerValid5;
            set
            {
                _isSecurityAnswerValid5 = value;

                OnPropertyChanged(nameof(IsSecurityAnswerValid5));
            }
        }

        /// <summary>
        /// Gets or sets the error message.
        /// </summary>
        /// <value>
        /// The error message.
        /// </value>
        public string ErrorMessage
        {
            get => _errorMessage;
            set
            {
                _errorMessage = value;

                OnPropertyChanged(nameof(ErrorMessage));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is selected item1 changed.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is selected item1 changed; otherwise, <c>false</c>.
        /// </value>
        public bool IsSelectedItem1Changed
        {
            get => _isSelectedItem1Changed;
            set
            {
                _isSelectedItem1Changed = value;

                OnPropertyChanged(nameof(IsSelectedItem1Changed));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is selected item2 changed.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is selected item2 changed; otherwise, <c>false</c>.
        /// </value>
        public bool IsSelectedItem2Changed
        {
            get => _isSelectedItem2Changed;
            set
            {
                _isSelectedItem2Changed = value;

                OnPropertyChanged(nameof(IsSelectedItem2Changed));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is selected item3 changed.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is selected item3 changed; otherwise, <c>false</c>.
        /// </value>
        public bool IsSelectedItem3Changed
        {
            get => _isSelectedItem3Changed;
            set
            {
                _isSelectedItem3Changed = value;

                OnPropertyChanged(nameof(IsSelectedItem3Changed));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is selected item4 changed.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is selected item4 changed; otherwise, <c>false</c>.
        /// </value>
        public bool IsSelectedItem4Changed
        {
            get => _isSelectedItem4Changed;
            set
            {
                _isSelectedItem4Changed = value;

                OnPropertyChanged(nameof(IsSelectedItem4Changed));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is selected item5 changed.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is selected item5 changed; otherwise, <c>false</c>.
        /// </value>
        public bool IsSelectedItem5Changed
        {
            get => _isSelectedItem5Changed;
            set
            {
                _isSelectedItem5Changed = value;

                OnPropertyChanged(nameof(IsSelectedItem5Changed));
            }
        }

        /// <summary>
        /// Gets or sets the reset password service.
        /// </summary>
        /// <value>
        /// The reset password service.
        /// </value>
        public IResetPasswordService ResetPasswordService { get; set; }
        /// <summary>
        /// Gets or sets the save command.
        /// </summary>
        /// <value>
        /// The save command.
        /// </value>
        public ICommand SaveCommand { get; set; }
        #endregion

        #region CONSTRUCTOR
        /// <summary>
        /// Initializes a new instance of the <see cref="SecurityQuestionsViewModel"/> class.
        /// </summary>
        /// <param name="navigator">The navigator.</param>
        /// <param name="resetPasswordService">The reset password service.</param>
        public SecurityQuestionsViewModel(INavigationService navigator, IResetPasswordService resetPasswordService) : base()
        {
            // The navigator and the service come from the container. LocalizationService is used
            // here before anything else is set, so it must already be available from the base
            // class.
            Navigator = navigator;
            ResetPasswordService = resetPasswordService;
            Name = LocalizationService.Translate(LocalizationKeys.VelvoRix_FirstTimeLogin_SecurityQuestions_Header);

            // Both lists start empty, not null. Validate groups SecurityAnswerList, and a null
            // list would throw there.
            SecurityQuestionsMasterList = new ObservableCollection<SecurityQuestion>();
            SecurityAnswerList = new ObservableCollection<SecurityAnswerDTO>();

            // Each save rebuilds the answer list from the current screen state and validates it
            // from scratch. No result from an earlier attempt is carried over.
            SaveCommand = new Command(() =>
            {
                // Every error flag is cleared first, so a slot corrected since the last attempt
                // stops showing as invalid.
                IsSecurityAnswerValid = false;
                IsSecurityAnswerValid1 = false;
                IsSecurityAnswerValid2 = false;
                IsSecurityAnswerValid3 = false;
                IsSecurityAnswerValid4 = false;
                IsSecurityAnswerValid5 = false;

                SecurityAnswerList = new ObservableCollection<SecurityAnswerDTO>();

                // An answer counts only when its text is non-empty and its question is selected. A
                // blank answer or an unselected question drops the entry, and the count check in
                // Validate then reports it as missing.
                if (!(String.IsNullOrEmpty(AnswerText1)) && SelectedQuestionItem1 != null)
                {
                    // AnswerId holds the question's ID, not an answer ID. Validate relies on this
                    // to map a failing answer back to its slot.
                    SecurityAnswerList.Add(new SecurityAnswerDTO { AnswerId = SelectedQuestionItem1.QuestionID, AnswerText = AnswerText1 });
                }

                if (!(String.IsNullOrEmpty(AnswerText2)) && SelectedQuestionItem2 != null)
                {
                    SecurityAnswerList.Add(new SecurityAnswerDTO { AnswerId = SelectedQuestionItem2.QuestionID, AnswerText = AnswerText2 });
                }

                if (!(String.IsNullOrEmpty(AnswerText3)) && SelectedQuestionItem3 != null)
                {
                    SecurityAnswerList.Add(new SecurityAnswerDTO { AnswerId = SelectedQuestionItem3.QuestionID, AnswerText = AnswerText3 });
                }

                if (!(String.IsNullOrEmpty(AnswerText4)) && SelectedQuestionItem4 != null)
                {
                    SecurityAnswerList.Add(new SecurityAnswerDTO { AnswerId = SelectedQuestionItem4.QuestionID, AnswerText = AnswerText4 });
                }

                if (!(String.IsNullOrEmpty(AnswerText5)) && SelectedQuestionItem5 != null)
                {
                    SecurityAnswerList.Add(new SecurityAnswerDTO { AnswerId = SelectedQuestionItem5.QuestionID, AnswerText = AnswerText5 });
                }

                // Validate is async void, so this call returns at its first await and nothing here
                // waits for navigation.
                Validate();
            });
        }
        #endregion

        #region PUBLIC METHODS
        /// <summary>
        /// Validates this instance.
        /// </summary>
        public async void Validate()
        {
            // All checks run inside one try whose catch is empty. Any exception stops validation
            // and navigation without a message.
            try
            {
                // The error message is cleared first because navigation at the end only happens
                // when it is still blank.
                ErrorMessage = string.Empty;

                // Answers are grouped case-insensitively, and only groups of three or more are
                // kept. For example, "blue", "Blue", "BLUE", "cat", "dog" keep the three "blue"
                // entries. Two pairs, such as "a", "A", "b", "B", "c", keep none.
                var myList = SecurityAnswerList.GroupBy(x => x.AnswerText.ToLower()).Where(x => x.Count() > 2).SelectMany(x => x).ToList();

                // Fewer than five collected answers means at least one slot is blank or
                // unselected. This check wins over the other two, so answers are not checked for
                // repeats or length until all five are present.
                if (SecurityAnswerList.Count < 5)
                {
                    ErrorMessage = LocalizationService.Translate(LocalizationKeys.VelvoRix_FirstTimeLogin_SecurityQuestions_Required);
                    // Only the general flag is set here, not a per-slot one, because a missing
                    // entry has no answer to point at.
                    IsSecurityAnswerValid = true;
                }
                else if (myList.Count() >= 3)
                {
                    ErrorMessage = LocalizationService.Translate(LocalizationKeys.VelvoRix_FirstTimeLogin_SecurityQuestions_AnswersIdentical);
                    // Each repeated answer is matched to its slot by comparing its question ID
                    // with each selected question in turn. An ID matching none of slots 1 to 4
                    // falls through to slot 5.
                    foreach (var item in myList)
                    {
                        // Every selected question is dereferenced here. Reaching this branch
                        // requires five collected answers, and each was collected only with its
                        // question selected.
                        if (item.AnswerId == SelectedQuestionItem1.QuestionID)
                        {
                            IsSecurityAnswerValid1 = true;
                        }
                        else if (item.AnswerId == SelectedQuestionItem2.QuestionID)
                        {
                            IsSecurityAnswerValid2 = true;
                        }
                        else if (item.AnswerId == SelectedQuestionItem3.QuestionID)
                        {
                            IsSecurityAnswerValid3 = true;
                        }
                        else if (item.AnswerId == SelectedQuestionItem4.QuestionID)
                        {
                            IsSecurityAnswerValid4 = true;
                        }
                        else
                        {
                            IsSecurityAnswerValid5 = true;
                        }
                    }
                }
                else
                {
                    // Reached only when all five answers are present and none appears three or
                    // more times. Each answer is then checked for length.
                    foreach (var item in SecurityAnswerList)
                    {
                        // The minimum is three characters, counted without trimming. "ab" fails,
                        // while "ab " passes.
                        if (item.AnswerText.Length < 3)
                        {
                            // The same message is set for every short answer, so one message
                            // covers any number of failing slots.
                            ErrorMessage = LocalizationService.Translate(LocalizationKeys.VelvoRix_FirstTimeLogin_SecurityQuestions_LessCharacters);

                            if (item.AnswerId == SelectedQuestionItem1.QuestionID)
                            {
                                IsSecurityAnswerValid1 = true;
                            }
                            else if (item.AnswerId == SelectedQuestionItem2.QuestionID)
                            {
                                IsSecurityAnswerValid2 = true;
                            }
                            else if (item.AnswerId == SelectedQuestionItem3.QuestionID)
                            {
                                IsSecurityAnswerValid3 = true;
                            }
                            else if (item.AnswerId == SelectedQuestionItem4.QuestionID)
                            {
                                IsSecurityAnswerValid4 = true;
                            }
                            else
                            {
                                IsSecurityAnswerValid5 = true;
                            }
                        }
                    }
                }
              

                // A blank message means every check passed. Only then does the flow move on to the
                // password change.
                if (String.IsNullOrWhiteSpace(ErrorMessage))
                {
                    // The security questions page is not removed from the stack here, so back
                    // navigation can return to it.
                    await Navigator.PushAsync<ChangePasswordViewModel>();
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion
    }
}
