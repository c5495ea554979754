/*
 * Runs a claim-submission form in two modes: creating a new claim and editing an existing one. It
 * holds the picker data, receipt fields, attachments and an editable list of amount breakdowns.
 * LoadData, the two picker handlers and an incoming ClaimData message each fetch claim information
 * from IClaimsService and hand it to BuildClaimViewModel, which rebuilds SubmitClaimData and
 * SubmitClaimConfig. The flags _canChangePicker, IsDataLoading and IsBusy are shared guards that
 * keep picker events and repeat loads from re-entering while a rebuild runs. Save deletes removed
 * server attachments, then submits the DTO built by BuildSubmitClaimDto.
 */
using System;
using System.Threading.Tasks;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;
using VelvoRix.Navigation;
using VelvoRix.Services;
using VelvoRix.DTO;
using VelvoRix.Interfaces.ServiceInterfaces;
using VelvoRix.ViewModels.Claims;
using VelvoRix.ViewModels.Home;
using VelvoRix.ViewModels.SubmitClaim;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using VelvoRix.ViewModels.BaseViewModels;
using System.Text;
using VelvoRix.Helpers;
using Newtonsoft.Json;
using System.Globalization;
using TimeZoneInfo = System.TimeZoneInfo;

namespace VelvoRix.ViewModels
{
	public class SubmitClaimViewModel : SaveViewModel
	{
		/// <summary>
		/// Bound attachment list. AttachmentHeightRequest is derived from its count, and
		/// BuildSubmitClaimDto sends only entries that have no Document_RecordID.
		/// </summary>
		public ObservableCollection<Attachment> Attachments { get; set; } = new ObservableCollection<Attachment>();

		/// <summary>
		/// CalculateReceiptAmount sums these rows into SubmitClaimData.ReceiptAmount. The row
		/// commands find rows by ClaimItemBreakdown_RecordID, so each row needs a distinct non-null
		/// ID. RefreshBreakdown and the edit-mode message handler replace this collection object
		/// rather than clearing it, so bindings learn of the new instance only through
		/// OnPropertyChanged(nameof(Breakdowns)).
		/// </summary>
		public ObservableCollectionFast<BreakdownItem> Breakdowns { get; set; } = new ObservableCollectionFast<BreakdownItem>();

		/// <summary>
		/// Backing fields for the breakdown popup's name and amount inputs. Their setters also
		/// refresh SaveBreakdownCommand's CanExecute.
		/// </summary>
		string _breakdownName;
		string _breakdownAmount;

		public bool IsClaimReceiptCurrencyReadOnly
        {
            get => _isClaimReceiptCurrencyReadOnly;
            set
            {
                _isClaimReceiptCurrencyReadOnly = value;
                OnPropertyChanged(nameof(IsClaimReceiptCurrencyReadOnly));
            }
        }

        /// <summary>
        /// After each BuildClaimViewModel this mirrors SubmitClaimConfig.ShowBreakdownSection.
        /// CreateBreakDownWhenEmpty copies it onto every row it creates, so it must be assigned
        /// before that call.
        /// </summary>
        public bool IsBreakDownFromGI
        {
            get => _isBreakDownFromGI;
            set
            {
                _isBreakDownFromGI = value;
                OnPropertyChanged(nameof(IsBreakDownFromGI));
            }
        }
		
		
        /// <summary>
        /// BuildClaimViewModel sets this to 70 per claim receiver, so three receivers give 210.
        /// </summary>
        public double ClaimDetailHeight
	    {
		    get => _claimDetailHeight;
		    set
		    {
			    _claimDetailHeight = value;
			    OnPropertyChanged(nameof(ClaimDetailHeight));
		    }
	    }

	    public ObservableCollection<ISubmitClaimDetails> SubmitClaimItemsList { get; set; } = new ObservableCollection<ISubmitClaimDetails>();

        /// <summary>
        /// While this is true, the SpendingAccountChanged and ClaimNatureChanged commands ignore
        /// picker values. Selections made in code during a rebuild therefore do not start another
        /// fetch. It is a plain auto-property and raises no change notification.
        /// </summary>
        public bool IsDataLoading { get; set; } = true;

	    private double _claimDetailHeight;

	    private bool _showClaimsDescriptionHeader;
	    public bool ShowClaimsDescriptionHeader
	    {
		    get => _showClaimsDescriptionHeader;
		    set
		    {
			    _showClaimsDescriptionHeader = value;
			    OnPropertyChanged(nameof(ShowClaimsDescriptionHeader));
		    }
	    }

	    private bool _showDescription;
	    public bool ShowDescription
	    {
		    get => _showDescription;
		    set
		    {
			    _showDescription = value;
			    OnPropertyChanged(nameof(ShowDescription));
		    }
	    }

	    private bool _showTaxable;
	    public bool ShowTaxable
	    {
		    get => _showTaxable;
		    set
		    {
			    _showTaxable = value;
			    OnPropertyChanged(nameof(ShowTaxable));
		    }
	    }

	    private bool _showClaimantType;
	    public bool ShowClaimantType
	    {
		    get => _showClaimantType;
		    set
		    {
			    _showClaimantType = value;
			    OnPropertyChanged(nameof(ShowClaimantType));
		    }
	    }

	    private bool _showLimit;
	    public bool ShowLimit
	    {
		    get => _showLimit;
		    set
		    {
			    _showLimit = value;
			    OnPropertyChanged(nameof(ShowLimit));
		    }
	    }

	    private bool _showClaimsBalance;
	    public bool ShowClaimsBalance
	    {
		    get => _showClaimsBalance;
		    set
		    {
			    _showClaimsBalance = value;
			    OnPropertyChanged(nameof(ShowClaimsBalance));
		    }
	    }

	    /// <summary>
	    /// Allows 50 per attachment, so three attachments give 150. The value is computed on read,
	    /// so every add or remove is followed by
	    /// OnPropertyChanged(nameof(AttachmentHeightRequest)).
	    /// </summary>
	    public int AttachmentHeightRequest
	    {
		    get
		    {
			    if (Attachments == null)
			    {
				    return 0;
			    }
			    return Attachments.Count * 50;
		    }
	    }

	    public ISubmitClaimDetails SelectedClaimItem { get; set; }

        private bool _isBreakDownFromGI = false;
        /// <summary>
        /// When this is true, both picker handlers return at once. LoadData sets it and leaves it
        /// set. Each handler sets it for its own run and clears it in finally, and the message
        /// handler clears it after its LoadData.
        /// </summary>
        private bool _canChangePicker = false;
        private bool _isClaimReceiptCurrencyReadOnly;
        /// <summary>
        /// This field is static, so all instances share it. The constructor resets it to 0, and
        /// BuildClaimViewModel shows its load-error alert only while it is 0, which allows at most
        /// one such alert between constructions.
        /// </summary>
        public static int Counter = 0;


        /// <summary>
        /// Every attachment the user removes is recorded here. Save later asks the server to delete
        /// only those that carry a Document_RecordID, which are the ones loaded from an existing
        /// claim.
        /// </summary>
        private List<Attachment> DeletedAttachment = new List<Attachment>();

        public SubmitClaimViewModel(INavigationService navigator, IClaimsService claimsService)
        {
            Navigator = navigator;
            ClaimsService = claimsService;

            BreakdownExpanded = true;
            ShowClaimsDescriptionHeader = true;
            IsPageInEditMode = false; 
            IsClaimReceiptCurrencyReadOnly = !App.ClientUiConfig.ClaimReceiptCurrencyReadOnly;
            IsDataLoading = true;
            // Resets the shared counter so the load-error alert in BuildClaimViewModel can appear
            // again for this page.
            Counter = 0;
            // Both picker commands skip blank values and any value that arrives while
            // IsDataLoading is true, which covers selections set in code during loading.
            SpendingAccountChanged = new Command(selectedSpendingAccountString =>
            {
	            if (!string.IsNullOrWhiteSpace((string)selectedSpendingAccountString) && !IsDataLoading)
	            {
                    GetClaimInfoOnSpendingAccountChanged((string)selectedSpendingAccountString);
                }
            });

            ClaimNatureChanged = new Command(selectedClaimNature =>
            {
	            if (!string.IsNullOrWhiteSpace((string)selectedClaimNature) && !IsDataLoading)
	            {
                    GetClaimInfoOnClaimNatureChanged((string)selectedClaimNature);
                }
            });

            // The CanExecute delegate is re-evaluated only when ChangeCanExecute is called, which
            // happens after attachment adds and removes. Validity is therefore checked again when
            // the command actually runs.
            SubmitClaimCommand = new Command(async () => 
            {
	            if (AreFieldsValid())
	            {
		            await Save();
                }
            }, AreFieldsValid);

            RemoveAttachmentCommand = new Command<string>(
                fileName => RemoveAttachment(fileName));

            // Every toggle clears the popup inputs. The amount "0" keeps SaveBreakdownCommand
            // disabled until CanSaveBreakdown sees both a name and a positive amount.
            OpenCloseBreakdownPopupCommand = new Command(() => {
                IsPopupOpen = !IsPopupOpen;
                BreakdownName = string.Empty;
                BreakdownAmount = "0";
                OnPropertyChanged(nameof(IsPopupOpen));
            });

            ExpandCollapseBreakdownCommand = new Command(() => {
                BreakdownExpanded = !BreakdownExpanded;
                OnPropertyChanged(nameof(BreakdownExpanded));
            });

            // The popup's save runs SaveBreakdown, gated by CanSaveBreakdown. The row-level
            // commands below each take a breakdown's ClaimItemBreakdown_RecordID as their
            // parameter.
            SaveBreakdownCommand = new Command(() => { SaveBreakdown(); }, CanSaveBreakdown);

            EditBreakdownCommand = new Command<string>(
                breakdownName => EditBreakdown(breakdownName));

            SaveNewBreakdownCommand = new Command<string>(
                breakdownName => SaveNewBreakdown(breakdownName));

            CancelBreakdownCommand = new Command<string>(
                breakdownName => CancelBreakdown(breakdownName));

            RemoveBreakdownCommand = new Command<string>(
                breakdownName => RemoveBreakdown(breakdownName));
            
            // Handles a ClaimData sent from the Application under an empty message name. A
            // non-null claim loads the form in create mode first, then turns on edit mode and
            // copies the claim's values over it. IsDataLoading stays true while the fields are
            // assigned, so picker commands fired by those assignments are ignored. Any exception
            // is swallowed, and the finally still clears IsDataLoading.
            MessagingCenter.Subscribe<Xamarin.Forms.Application, ClaimData>(this, string.Empty, async (sender, arg) =>
			{
				try
				{
                    if (arg != null)
					{
                        IsPageInEditMode = false;
                        await LoadData();
                        // LoadData leaves _canChangePicker true. Clearing it here lets the
                        // ClaimNatureChanged call at the end of this branch reach
                        // GetClaimInfoOnClaimNatureChanged.
                        _canChangePicker = false;
                        IsPageInEditMode = true;
                        // GetClaimInfoOnClaimNatureChanged reads this flag before its first await.
                        // The breakdowns and expense cause filled in below therefore survive the
                        // nature reload that call triggers.
                        IsDataPopulatingFromClaimSummary = true;
                        IsDataLoading = true;

                        // BuildSubmitClaimDto sends this RecordID only while IsPageInEditMode is
                        // true.
                        SubmitClaimData.RecordID = arg.RecordID;
						// Set the current spending account
						SubmitClaimData.SelectedSpendingAccount = arg.Name;

						// Set the claim receiver name
						SubmitClaimData.SelectedClaimReceiver = arg.ClaimantName;

						// Set the clinic name		
						SubmitClaimData.SelectedClinic = arg.Clinic;
                        
                        // Set the receipt payment currency	
						SubmitClaimData.SelectedReceiptCurrency = SubmitClaimData.ReceiptCurrencies.FirstOrDefault(x => x.Value.Contains(arg.ReceiptCurrency)).Value;

						// Set the additional details
						SubmitClaimData.Details = arg.AdditionalInfo;

                        // Populate the attachments
                        if(arg.Attachments != null)
						{
                            // Attachments[i] is paired with arg.Attachments[i], so this relies on
                            // Attachments being empty beforehand. Each loaded attachment gets its
                            // display name and extension from its document fields, plus the shared
                            // remove command. It also gets the claim ID, which Save passes to
                            // RemoveAttachment if the attachment is deleted.
                            for(int i = 0; i < arg.Attachments.Count; i++)
							{
                                Attachments.Add(arg.Attachments[i]);
                                Attachments[i].Name = arg.Attachments[i].Document_File_Name;
                                Attachments[i].Extension = arg.Attachments[i].Document_File_Ext;
                                Attachments[i].RemoveAttachmentCommand = RemoveAttachmentCommand;
                                Attachments[i].ClaimId = arg.RecordID;
                            }
						}

                        // A cause of the form "cause - reason" is split on '-'. For example,
                        // "Other - glasses" gives EditClaimExpenseCause "Other" and
                        // PleaseSpecifyValue "glasses". Any text after a second '-' is dropped.
                        if(arg.ExpenseCause.Contains("-"))
						{
                            _ContainsPleaseSpecify = arg.ExpenseCause;
                            EditClaimExpenseCause = arg.ExpenseCause.Split('-')[0]?.Trim();
                            SubmitClaimData.PleaseSpecifyValue = arg.ExpenseCause.Split('-')[1]?.Trim();
                        }
                        else{
                            EditClaimExpenseCause = arg.ExpenseCause;
                        }

                        // Populate the breakdowns
						if (Breakdowns != null)	
                        {
                            // A fresh collection makes index i line up with arg.Breakdowns[i]
                            // below. The height restarts at 0 and grows by 80 per row.
                            Breakdowns = new ObservableCollectionFast<BreakdownItem>();
                            BreakdownsHeightRequest = 0;
                            for (int i = 0; i < arg.Breakdowns.Count; i++) // Use arg.Breakdowns.Count as the count
							    { 	
                                    double value = 0;
                                    // An amount that does not parse keeps only the text after its
                                    // first space, so "USD 12.50" becomes "12.50". With no space,
                                    // IndexOf returns -1 and Substring(0) keeps the whole string.
                                    if (!double.TryParse(arg.Breakdowns[i].AmountString, out value))
								 	{
                                        arg.Breakdowns[i].AmountString = arg.Breakdowns[i].AmountString.Substring((arg.Breakdowns[i].AmountString.IndexOf(' ') + 1));
								 	}
									Breakdowns.Add(arg.Breakdowns[i]);
									Breakdowns[i].AppTheme = AppTheme;
									Breakdowns[i].LocalizationService = LocalizationService;
                                    Breakdowns[i].ShowDeleteButton = SubmitClaimConfig.ShowBreakdownSection;
									Breakdowns[i].EditBreakdownCommand = EditBreakdownCommand;
									Breakdowns[i].SaveBreakdownCommand = SaveNewBreakdownCommand;
									Breakdowns[i].CancelBreakdownCommand = CancelBreakdownCommand;
									Breakdowns[i].RemoveBreakdownCommand = RemoveBreakdownCommand;
									// Rows without an ID get a new GUID so that the ID lookups in
									// EditBreakdown, SaveNewBreakdown, CancelBreakdown and
									// RemoveBreakdown can find them.
									Breakdowns[i].ClaimItemBreakdown_RecordID = arg.Breakdowns[i].ClaimItemBreakdown_RecordID ?? Guid.NewGuid().ToString();
                                    // The Dummy copies act as the row's edit buffer.
                                    // SaveNewBreakdown copies them back into Amount and Name, and
                                    // CancelBreakdown leaves them unapplied.
                                    Breakdowns[i].DummyAmount = Convert.ToString(Breakdowns[i].Amount);
                                    Breakdowns[i].DummyName = Breakdowns[i].Name;
                                    BreakdownsHeightRequest += 80;
							    }
                        }

						Breakdowns.RiseCollectionChanged();
						OnPropertyChanged(nameof(EditingBreakdown));
						OnPropertyChanged(nameof(Breakdowns));
                        OnPropertyChanged(nameof(BreakdownsHeightRequest));
                        
						// Set the other full details information
						SubmitClaimData.ReceiptDate = arg.ReceiptDate;
						SubmitClaimData.ReceiptNumber = arg.ReceiptNumber;
						SubmitClaimData.ReceiptAmount = arg.ReceiptAmount.ToString();
						EditClaimantName = arg.ClaimantName;
						EditReceiptCurrency = arg.ReceiptCurrency;
						EditClaimReceiptNumber = arg.ReceiptNumber;
						EditClaimReceiptAmount = arg.ReceiptAmount.ToString();
						EditClaimReceiptDate = arg.ReceiptDate;
                        EditClaimNature = arg.ClaimItem;
                        SubmitClaimData.SelectedClaimNature = arg.ClaimItem; // Must populate the SPENDING ACCOUNT Benefit from where the user submitted the claim
						EditProviderType = arg.ProviderType;
						// The 2000 ms busy pause runs before IsDataLoading is cleared, so picker
						// changes raised by the assignments above are still ignored during it.
						IsBusy = true;
                        await Task.Delay(2000);
                        IsBusy = false;
						IsDataLoading = false;
                        // Runs through the ClaimNatureChanged command that BuildClaimViewModel put
                        // on SubmitClaimData. With IsDataLoading now false, it calls the async
                        // void GetClaimInfoOnClaimNatureChanged. That method checks
                        // IsDataPopulatingFromClaimSummary before its first await, so resetting
                        // the flag on the next line does not affect the check.
                        SubmitClaimData.ClaimNatureChanged.Execute(EditClaimNature);
                        IsDataPopulatingFromClaimSummary = false;
					}
					else
					{
                        // A null payload loads a blank claim in create mode.
                        IsPageInEditMode = false;
                        await LoadData();
						IsBusy = false;
						_canChangePicker = false;
                    }
                }
                catch(Exception e)
                {

                }
                finally
                {
                    IsDataLoading = false;
                }
            });

			// This needs a home menu item with PageType.ClaimSubmit. If FirstOrDefault returns
			// null, reading .Name throws inside the constructor.
			Settings.SelectedMenuName = App.HomePageMenu.MenuItems.FirstOrDefault(x => x.PageType == PageType.ClaimSubmit).Name;

            Init(PageType.ClaimSubmit);
        }

        /// <summary>
        /// Removes the first attachment whose Name equals fileName and records it in
        /// DeletedAttachment for Save. With duplicate names, only the first one goes. With no
        /// match, nothing is recorded and Remove receives null, which removes nothing. Exceptions
        /// are swallowed.
        /// </summary>
        public void RemoveAttachment(string fileName)
        {
	        try
	        {
                Attachment removedAttachment = new Attachment();
                for (int i = 0; i < Attachments.Count; i++)
				{
                    if (Attachments[i].Name.Equals(fileName))
                    {
                        removedAttachment = Attachments[i];
                        DeletedAttachment.Add(removedAttachment);
                        break;
                    }
                }

		        Attachments.Remove(Attachments.FirstOrDefault(i => i.Name == fileName));
		        OnPropertyChanged(nameof(Attachments));
                OnPropertyChanged(nameof(AttachmentHeightRequest));
                ((Command) SubmitClaimCommand).ChangeCanExecute();
	        }
	        catch(Exception)
	        {

	        }
        }

        /// <summary>
        /// Only one row may be in edit mode, so every other row is switched back to display mode
        /// first. The ID must exist in Breakdowns; otherwise SelectedBreakdown is null and the
        /// following assignments throw, with no try to catch it. Setting EditingBreakdown makes the
        /// popup's SaveBreakdown update this row instead of adding a new one.
        /// </summary>
        public void EditBreakdown(string breakdownID)
        {
	        foreach (var item in Breakdowns)
	        {
		        if (!item.IsDisplayMode)
		        {
                    item.IsDisplayMode = true;
                    item.IsEditMode = false;
		        }
	        }

            SelectedBreakdown = Breakdowns.FirstOrDefault(i => i.ClaimItemBreakdown_RecordID == breakdownID);
            // Reloading the Dummy buffer from the committed values discards anything left over
            // from an earlier cancelled edit.
            SelectedBreakdown.DummyAmount = Convert.ToString(SelectedBreakdown.Amount);
            SelectedBreakdown.DummyName = SelectedBreakdown.Name;
            SelectedBreakdown.IsEditMode = true;
            SelectedBreakdown.IsDisplayMode = false;

            //Set the popup fields
            BreakdownName = SelectedBreakdown.Name;
            BreakdownAmount = SelectedBreakdown.Amount.ToString();
            EditingBreakdown = true;

            // Let the UI know
            OnPropertyChanged(nameof(BreakdownName));
            OnPropertyChanged(nameof(BreakdownAmount));
            OnPropertyChanged(nameof(EditingBreakdown));
        }

        public void SaveNewBreakdown(string breakdownID)
        {
            SelectedBreakdown = Breakdowns.FirstOrDefault(i => i.ClaimItemBreakdown_RecordID == breakdownID);
            SelectedBreakdown.Amount = Convert.ToDouble(SelectedBreakdown.DummyAmount);
            SelectedBreakdown.AmountString = $"{SelectedBreakdown.Amount:N}";
            SelectedBreakdown.Name = SelectedBreakdown.DummyName;
            SelectedBreakdown.IsEditMode = false;
            SelectedBreakdown.IsDisplayMode = true;
            CalculateReceiptAmount();
        }

        /// <summary>
        /// Only returns the row to display mode. Name and Amount keep their committed values, and
        /// the Dummy buffer is overwritten by the next EditBreakdown.
        /// </summary>
        public void CancelBreakdown(string breakdownID)
        {
            SelectedBreakdown = Breakdowns.FirstOrDefault(i => i.ClaimItemBreakdown_RecordID == breakdownID);
            SelectedBreakdown.IsEditMode = false;
            SelectedBreakdown.IsDisplayMode = true;
        }

        /// <summary>
        /// This is async void, so callers cannot await it. The confirmation appears on the top page
        /// of the main navigation stack. On Delete, the first row with the ID is removed and the
        /// height shrinks by 80. The total is recomputed either way, so a cancel leaves it
        /// unchanged.
        /// </summary>
        public async void RemoveBreakdown(string breakdownID)
        {
            var result = await App.Current.MainPage.Navigation.NavigationStack.Last().DisplayAlert(LocalizationService.Translate(LocalizationKeys.VelvoRix_ClaimSubmit_BreakdownDeleteAlert), LocalizationService.Translate(LocalizationKeys.VelvoRix_ClaimSubmit_BreakdownDeletePrompt), LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Delete), LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Cancel));
            if (result)
            {
                Breakdowns.Remove(Breakdowns.FirstOrDefault(x => x.ClaimItemBreakdown_RecordID == breakdownID));
                BreakdownsHeightRequest -= 80;
                OnPropertyChanged(nameof(Breakdowns));
                OnPropertyChanged(nameof(BreakdownsHeightRequest));
            }
            
            CalculateReceiptAmount();
        }

        /// <summary>
        /// Runs three checks in order: count limit, allowed extensions, then size. The first
        /// failure shows its alert and the attachment is not added. The alerts are not awaited. Any
        /// exception, such as one from a null Data array, is swallowed.
        /// </summary>
        public void AddAttachment(Attachment attachment)
        {
	        try
	        {
                // With the limit null the cap is 5, so once five attachments exist a sixth is
                // refused. BuildClaimViewModel also sets the limit to 5 when the claim item has
                // none.
                if (Attachments.Count >= (SubmitClaimData.AttachmentMaxFileInputsCount ?? 5))
                {
                    App.Current.MainPage.Navigation.NavigationStack.Last().DisplayAlert(LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Error), LocalizationService.Translate(LocalizationKeys.VelvoRix_ClaimSubmit_MaxNumberOfAttachementsError) + SubmitClaimData.AttachmentMaxFileInputsCount, LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Ok));
                }
                else if (!string.IsNullOrEmpty(SubmitClaimData.AttachmentAllowedFileExtensions) && !SubmitClaimData.AttachmentAllowedFileExtensions.Contains(attachment.Extension))
                {
                    App.Current.MainPage.Navigation.NavigationStack.Last().DisplayAlert(LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Error), LocalizationService.Translate(LocalizationKeys.VelvoRix_ClaimSubmit_NotAllowedFileExtensionError) + SubmitClaimData.AttachmentAllowedFileExtensions, LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Ok));
                }
                else if (attachment.Data.Length > (SubmitClaimData.AttachmentMaxFileSize ?? 10485760))
                {
                    App.Current.MainPage.Navigation.NavigationStack.Last().DisplayAlert(LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Error), string.Format(LocalizationService.Translate(LocalizationKeys.VelvoRix_ClaimSubmit_MaxFileSizeError) + " " + ((SubmitClaimData.AttachmentMaxFileSize ?? 10485760) / 1024 / 1024) + " MB"), LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Ok));
                }
                else
                {
                    // The new attachment gets the shared remove command. SubmitClaimCommand is
                    // then refreshed because AreFieldsValid may require at least one attachment.
                    attachment.RemoveAttachmentCommand = RemoveAttachmentCommand;
                    Attachments.Add(attachment);
                    OnPropertyChanged(nameof(Attachments));
                    OnPropertyChanged(nameof(AttachmentHeightRequest));
                    ((Command)SubmitClaimCommand).ChangeCanExecute();
                }
			}
			catch (Exception e)
            {

			}
        }

        /// <summary>
        /// These are plain auto-properties, so every change to them is followed by an explicit
        /// OnPropertyChanged.
        /// </summary>
        public bool BreakdownExpanded { get; set; }
        public bool IsPopupOpen { get; set; }
        public bool EditingBreakdown { get; set; }

        private int _breakdownsHeightRequest;
        /// <summary>
        /// Allows 80 per row and is kept by hand. It is added to per row on load and add, reduced
        /// by 80 on remove, and reset to 0 whenever the collection is replaced; three rows give
        /// 240.
        /// </summary>
        public int BreakdownsHeightRequest
        {
	        get => _breakdownsHeightRequest;
	        set
            {
                _breakdownsHeightRequest = value;
                OnPropertyChanged(nameof(BreakdownsHeightRequest));
            }
        }

        /// <summary>
        /// Both popup input setters call ChangeCanExecute so the save button enables as soon as
        /// CanSaveBreakdown is satisfied.
        /// </summary>
        public string BreakdownName
        {
	        get => _breakdownName;
	        set
            {
                _breakdownName = value;
                OnPropertyChanged(nameof(BreakdownName));
                ((Command)(SaveBreakdownCommand)).ChangeCanExecute();
            }
        }

        public string BreakdownAmount
        {
	        get => _breakdownAmount;
	        set
            {
                _breakdownAmount = value;
                OnPropertyChanged(nameof(BreakdownAmount));
                ((Command)(SaveBreakdownCommand)).ChangeCanExecute();
            }
        }



        public ICommand SubmitClaimCommand { get; set; }
        public ICommand SpendingAccountChanged { get; set; }
        public ICommand ClaimNatureChanged { get; set; }
        public ICommand RemoveAttachmentCommand { get; set; }
        public ICommand EditBreakdownCommand { get; set; }
        public ICommand SaveNewBreakdownCommand { get; set; }
        public ICommand CancelBreakdownCommand { get; set; }
        public ICommand RemoveBreakdownCommand { get; set; }
        public ICommand SaveBreakdownCommand { get; set; }
        public ICommand OpenPopupCommand { get; set; }
        public ICommand ClosePopupCommand { get; set; }
        public ICommand OpenCloseBreakdownPopupCommand { get; set; }
        public ICommand ExpandCollapseBreakdownCommand { get; set; }

        /// <summary>
        /// In create mode every build replaces this with a new instance. In edit mode it survives
        /// rebuilds, which is why its dictionaries are filled with duplicate-key checks.
        /// </summary>
        public SubmitClaimData SubmitClaimData { get; set; }
        
        /// <summary>
        /// The Edit* properties hold values from the claim being edited. In edit mode,
        /// BuildClaimViewModel reads them to restore the receipt fields and selections after a
        /// reload.
        /// </summary>
        public DateTime? EditClaimReceiptDate { get; set; }
        public string EditClaimReceiptAmount { get; set; }
        public string EditClaimReceiptNumber { get; set; }
        public string EditClaimNature { get; set; }
        public string EditProviderType { get; set; }
        public string EditClaimExpenseCause { get; set; }
        /// <summary>
        /// Stores the Claim Expense Cause that contains "-".
        /// </summary>
        public string _ContainsPleaseSpecify { get; set; }
        public string EditClaimantName { get; set; }
        public string EditReceiptCurrency { get; set; }

        public APIResultDTO<ClaimInfoDTO> ApiResultDto { get; set; }
        public AttachmentsDTO RemoveAttachmentDTO { get; set; }
        public List<AttachmentsDTO> AttachmentDTO { get; set; }

        public ICommand ExpandDetailsCommand { get; set; }


        public IClaimsService ClaimsService { get; set; }
        public SubmitClaimConfig SubmitClaimConfig { get; set; }

        /// <summary>
        /// Decides whether BuildClaimViewModel starts from a new SubmitClaimData or restores the
        /// Edit* values. It also decides whether BuildSubmitClaimDto sends a RecordID.
        /// </summary>
        public bool IsPageInEditMode { get; set; }
        /// <summary>
        /// Defaults to the current time. BuildClaimViewModel replaces it with the employee's
        /// time-warp date when one exists and copies it into the new receipt date.
        /// </summary>
        DateTime? _TimeWarpDate = DateTime.Now;
        public DateTime? TimeWarpDate {
	        get => _TimeWarpDate;
	        set { _TimeWarpDate = value;
                OnPropertyChanged(nameof(TimeWarpDate));
	        }
        }

        public bool IsDateTimeFormatHasAMPM { get; set; }

        public bool IsDataPopulatingFromClaimSummary { get; set; }

        /// <summary>
        /// Each config-driven rule passes automatically when its flag is off or SubmitClaimConfig
        /// is null. For example, with ShowDocumentAttachment true but RequireDocumentAttachment
        /// false, zero attachments still pass. A non-empty ReceiptAmount and a ReceiptDate are
        /// always required. A reason is required when the chosen expense cause collects one.
        /// ReceiptAmount is only checked for emptiness here; BuildSubmitClaimDto parses it.
        /// </summary>
        public bool AreFieldsValid()
        {
	        var valid = false;

	        if (SubmitClaimData != null)
	        {
		        var attachmentIsValid =
			        SubmitClaimConfig != null && SubmitClaimConfig.ShowDocumentAttachment &&
			        SubmitClaimConfig.RequireDocumentAttachment
				        ? Attachments.Count > 0
				        : true;
		        var clinicIsValid = SubmitClaimConfig != null && SubmitClaimConfig.ShowClinics
			        ? !string.IsNullOrEmpty(SubmitClaimData.SelectedClinic) &&
			          !string.IsNullOrWhiteSpace(SubmitClaimData.SelectedClinic)
			        : true;
		        var receiptNumberIsValid =
			        SubmitClaimConfig != null && SubmitClaimConfig.ShowReceiptNumber
				        ? !string.IsNullOrEmpty(SubmitClaimData.ReceiptNumber) &&
				          !string.IsNullOrWhiteSpace(SubmitClaimData.ReceiptNumber)
				        : true;
				var selectedExpenseCauseRequiresReasonIsValid =
				SubmitClaimData != null && SubmitClaimData.IsOtherSelected
					? !string.IsNullOrEmpty(SubmitClaimData.PleaseSpecifyValue) &&
					  !string.IsNullOrWhiteSpace(SubmitClaimData.PleaseSpecifyValue)
					: true;

					
		        valid = SubmitClaimData != null
		                && attachmentIsValid
		                && clinicIsValid
		                && receiptNumberIsValid
		                && selectedExpenseCauseRequiresReasonIsValid
		                && !string.IsNullOrEmpty(SubmitClaimData.ReceiptAmount)
		                && SubmitClaimData.ReceiptDate != null;
	        }

	        return valid;
        }

        /// <summary>
        /// Requires a non-empty name and an amount that parses to more than 0. The inputs "0", "-3"
        /// and "abc" all keep the save button disabled.
        /// </summary>
        public bool CanSaveBreakdown()
        {
            return !string.IsNullOrEmpty(BreakdownName) && !string.IsNullOrWhiteSpace(BreakdownAmount) && double.TryParse(BreakdownAmount, out var amount) && amount > 0;
        }

        public void SaveBreakdown()
        {
            try
            {
				if (EditingBreakdown)
				{
					double value = 0;
                    foreach (var item in Breakdowns)
					{
						if (item.ClaimItemBreakdown_RecordID == SelectedBreakdown.ClaimItemBreakdown_RecordID)
                        {
                            // Try parse if value is not double
                            if (!double.TryParse(item.AmountString, out value))
							{
                                item.Name = BreakdownName;
                                var claimCurrency = item.AmountString.Split(' ')[0];
                                item.Amount = !string.IsNullOrWhiteSpace(BreakdownAmount) ? Convert.ToDouble(BreakdownAmount) : 0;
                                item.AmountString = $"{item.Amount:N}";
                            }
                            else
							{
                                item.Name = BreakdownName;
                                item.Amount = !string.IsNullOrWhiteSpace(BreakdownAmount) ? Convert.ToDouble(BreakdownAmount) : 0;
                                item.AmountString = $"{item.Amount:N}";
                            }
                            
						}
					}
				}
				else
				{
                    var breakdownItem = new BreakdownItem()
                    {
                        Name = BreakdownName,
                        DummyName = BreakdownName,
                        Amount = !string.IsNullOrWhiteSpace(BreakdownAmount) ? Convert.ToDouble(BreakdownAmount) : 0,
                        DummyAmount = !string.IsNullOrWhiteSpace(BreakdownAmount) ? BreakdownAmount : "0",
                        AppTheme = AppTheme,
                        LocalizationService = LocalizationService,
                        ShowDeleteButton = SubmitClaimConfig.ShowBreakdownSection,
						EditBreakdownCommand = EditBreakdownCommand,
                        RemoveBreakdownCommand = RemoveBreakdownCommand,
                        SaveBreakdownCommand = SaveNewBreakdownCommand,
                        CancelBreakdownCommand = CancelBreakdownCommand,
                        ClaimItemBreakdown_RecordID = Guid.NewGuid().ToString()
                    };

                    // Any property change on the new row raises a collection change so the list
                    // view redraws the row.
                    breakdownItem.PropertyChanged += (s, e)  =>
                    {
						Breakdowns.RiseCollectionChanged();
					};
                    Breakdowns.Add(breakdownItem);
                    BreakdownsHeightRequest += 80;
				}

                // BreakdownName null and amount "0" make CanSaveBreakdown false again, so the next
                // popup opens with saving disabled.
                IsPopupOpen = false;
                BreakdownName = null;
                BreakdownAmount = "0";
                EditingBreakdown = false;
                OnPropertyChanged(nameof(EditingBreakdown));
                OnPropertyChanged(nameof(IsPopupOpen));
                OnPropertyChanged(nameof(BreakdownName));
                OnPropertyChanged(nameof(BreakdownAmount));
                OnPropertyChanged(nameof(Breakdowns));
                OnPropertyChanged(nameof(BreakdownsHeightRequest));
                CalculateReceiptAmount();
            }
            catch(Exception e)
            {

            }
        }

        /// <summary>
        /// Sets the receipt amount to the sum of every row's Amount; 10.5 plus 4.25 gives "14.75"
        /// and an empty list gives "0". ToString uses the current culture, so a comma decimal can
        /// appear, which BuildSubmitClaimDto converts to '.' before parsing. The new value is
        /// broadcast under "SubmitClaimData_ReceiptAmount". While SubmitClaimData is null, the sum
        /// is discarded.
        /// </summary>
        private void CalculateReceiptAmount()
        {
            double totalBreakDownAmount = 0.0;

            foreach (var item in Breakdowns)
            {
                totalBreakDownAmount = totalBreakDownAmount + item.Amount;
            }
            
            if(SubmitClaimData != null)
            {
                SubmitClaimData.ReceiptAmount = totalBreakDownAmount.ToString();
                MessagingCenter.Send(Application.Current, "SubmitClaimData_ReceiptAmount", SubmitClaimData.ReceiptAmount);
            }
        }

        /// <summary>
        /// Swaps in an empty collection and zero height only when rows exist. The spending-account
        /// handler calls it every time, and the nature handler calls it outside summary population.
        /// Exceptions are swallowed.
        /// </summary>
        private void RefreshBreakdown()
        {
            try
            {
                if(Breakdowns != null && Breakdowns.Count > 0)
                { 
                    Breakdowns = new ObservableCollectionFast<BreakdownItem>();
                    BreakdownsHeightRequest = 0;
                    OnPropertyChanged(nameof(Breakdowns));
                    OnPropertyChanged(nameof(BreakdownsHeightRequest));
                }
            }
            catch (Exception e)
            {
                
            }
        }

        /// <summary>
        /// Starts as an empty item so it is non-null before the first lookup. EditBreakdown sets
        /// it, and SaveBreakdown's edit branch matches rows against its ID.
        /// </summary>
        public BreakdownItem SelectedBreakdown { get; set; } = new BreakdownItem();

        /// <summary>
        /// Returns at once while IsBusy is set, so a call during a save or picker reload is
        /// dropped. A failed fetch or build is swallowed, and IsBusy is always cleared in finally.
        /// _canChangePicker is left true, so picker handlers stay inert until a caller clears it,
        /// as the message handler does.
        /// </summary>
        public override async Task LoadData()
        {
            if (IsBusy)
            {
	            return;
            }

            try
            {
                IsBusy = true;
                ApiResultDto = await ClaimsService.GetClaimInformation();

                _canChangePicker = true;
                IsDataLoading = true;
                await BuildClaimViewModel(ApiResultDto.Result);
                IsDataLoading = false;
            }
            catch (Exception e)
            {
	         
                return;
            }finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Turns one ClaimInfoDTO into the form's picker contents, defaults and display config.
        /// Create mode starts from a new SubmitClaimData, while edit mode keeps the existing one
        /// and restores values from the Edit* properties. Most selections reset to the first entry
        /// or the default item, so callers set specific choices after it returns. Any failure goes
        /// to the catch, which can alert and close the page.
        /// </summary>
        private async Task BuildClaimViewModel(ClaimInfoDTO claimInfoDto)
        {
            try
            {
                // fetch employee info
                EmployeeInformationService employeeInformationService = new EmployeeInformationService();
				// Employee information supplies the time-warp date used as the default receipt
				// date.
				var employeeInformation = await employeeInformationService.GetEmployeeInformation();

				OpenPopupCommand = new Command(() => {
                    IsPopupOpen = true;
                    OnPropertyChanged(nameof(IsPopupOpen));
                });

                ClosePopupCommand = new Command(() => {
                    IsPopupOpen = false;
                    OnPropertyChanged(nameof(IsPopupOpen));
                });

                if (!IsPageInEditMode)
                {
                    // The new SubmitClaimData carries the picker commands, so later picker changes
                    // reach the two handlers in this class.
                    SubmitClaimData = new SubmitClaimData
                    {
                        SubmitClaimCommand = SubmitClaimCommand,
                        SpendingAccountChanged = SpendingAccountChanged,
                        ClaimNatureChanged = ClaimNatureChanged,
                        CurrencySymbol = App.ClientUiConfig.CurrencySymbol,
                        SetCurrencyName =
                            claimInfoDto.ClaimCurrency != null ? claimInfoDto.ClaimCurrency.Name : string.Empty,
                    };
                    
					// The time-warp string is parsed with the invariant culture. When it is blank,
					// the receipt date defaults to the current time.
					if(!string.IsNullOrWhiteSpace(employeeInformation.TimeWarpDate))
					{
                        TimeWarpDate = Convert.ToDateTime(employeeInformation.TimeWarpDate, CultureInfo.InvariantCulture);
                        SubmitClaimData.ReceiptDate = TimeWarpDate;
                    }
					else
					{
                        TimeWarpDate = DateTime.Now;
                        SubmitClaimData.ReceiptDate = TimeWarpDate;
                    }
                    SubmitClaimData.ReceiptNumber = string.Empty;
                    SubmitClaimData.ReceiptAmount = string.Empty;
                }
                else
                {
	                // In edit mode the receipt fields come back from the values captured by the
	                // message handler.
	                SubmitClaimData.ReceiptDate  = EditClaimReceiptDate;
	                SubmitClaimData.ReceiptNumber = EditClaimReceiptNumber;
	                SubmitClaimData.ReceiptAmount = EditClaimReceiptAmount;
                }
				
                // Must be built before CreateBreakDownWhenEmpty, which reads ShowBreakdownSection
                // for every row. ShowBreakdownSection is true only when a claim item exists,
                // collects a breakdown and does not use a static one. For example, collect true
                // with static true shows the breakdown header but gives rows without a delete
                // button.
                SubmitClaimConfig = new SubmitClaimConfig()
                {
                    //Attachments
                    ShowDocumentAttachment = App.ClientUiConfig.DocumentAttachmentDisplay,
                    RequireDocumentAttachment = App.ClientUiConfig.RequireDocumentAttachment,

                    ShowFSABalance = !App.ClientUiConfig.HideFSABalance,
                    ShowDocumentAttachmentFileMaxSize = App.ClientUiConfig.ClaimFileMaxSizeDisplay,
                    ShowDocumentAttachmentFileMaxCount = App.ClientUiConfig.ClaimFileMaxCountDisplay,
                    ShowDocumentAttachmentFileExtension = App.ClientUiConfig.ClaimFileExtensionDisplay,
                    ShowReceiptNumber = App.ClientUiConfig.ClaimReceiptNumberDisplay,
                    ShowIncludeTaxIndicator = App.ClientUiConfig.ClaimIncludeTaxDisplay,
                    ShowBreakdownSection = claimInfoDto.ExistingClaimItem != null ? claimInfoDto.ExistingClaimItem.CollectItemBreakdown ? !claimInfoDto.ExistingClaimItem.UseStaticItemBreakdown : false : false,
                    ShowBreakdownSectionHeader = claimInfoDto.ExistingClaimItem != null ? claimInfoDto.ExistingClaimItem.CollectItemBreakdown : false,
                    ShowClinics = claimInfoDto.ExistingClaimItem != null ? claimInfoDto.ExistingClaimItem.ClaimType_RecordID == 2 : false // ONLY SHOW CLINIC IF THE CLAIM TYPE IS MEDICAL
                };

                // nameof yields just "ShowBreakdownSectionHeader", so this notification is raised
                // on the view model. Bindings on SubmitClaimConfig itself are refreshed at the end
                // of the method.
                OnPropertyChanged(nameof(SubmitClaimConfig.ShowBreakdownSectionHeader));

                // Breakdown rows already present in edit mode are updated to match the newly built
                // config.
                IsBreakDownFromGI = SubmitClaimConfig.ShowBreakdownSection;
                
				if(IsPageInEditMode)
				{
                    if (Breakdowns != null && Breakdowns.Count > 0)
                    {
                        foreach (var item in Breakdowns)
                        {
                            item.ShowDeleteButton = SubmitClaimConfig.ShowBreakdownSection;
                            item.IsBreakDownFromGI = SubmitClaimConfig.ShowBreakdownSection;
                        }
                    }
				}
					

				ShowTaxable = App.ClientUiConfig.ClaimSubmitTaxableDisplay;
				ShowDescription = App.ClientUiConfig.ClaimSubmitDescriptionDisplay;
				ShowClaimantType = App.ClientUiConfig.ClaimSubmitClaimantTypeDisplay;
				ShowLimit = App.ClientUiConfig.ClaimSubmitLimitDisplay;
				ShowClaimsBalance = App.ClientUiConfig.ClaimIndividualBalanceDisplay;

				// The description header is hidden only when all four of these toggles are off.
				// The individual balance toggle does not take part.
				if (!App.ClientUiConfig.ClaimSubmitDescriptionDisplay &&
				    !App.ClientUiConfig.ClaimSubmitClaimantTypeDisplay &&
				    !App.ClientUiConfig.ClaimSubmitTaxableDisplay &&
				    !App.ClientUiConfig.ClaimSubmitLimitDisplay)
				{
					ShowClaimsDescriptionHeader = false;
				}
				// The balance counts as unlimited when its flag is set or when InitialBalance
				// equals Settings.UnlimitedBalance. With no balance object, it is false.
				SubmitClaimData.IsUnlimitedBalance =
					claimInfoDto.CurrentSpendingAccountBalance?.IsUnlimitedBalance ?? false;
                if(claimInfoDto.CurrentSpendingAccountBalance != null && claimInfoDto.CurrentSpendingAccountBalance.InitialBalance == Settings.UnlimitedBalance)
				{
					SubmitClaimData.IsUnlimitedBalance =  true;
				}
                SubmitClaimData.ClaimItem_RecordID = claimInfoDto.ExistingClaimItem?.RecordID;

                // Keys are balance RecordIDs. The ContainsKey guard matters in edit mode, where
                // the dictionary persists across rebuilds.
                foreach (var acc in claimInfoDto.SpendingAccounts)
                {
                    if (!SubmitClaimData.SpendingAccounts.ContainsKey(acc.EmployeeSpendingAccountBalance.RecordID))
                    {
                        SubmitClaimData.SpendingAccounts.Add(
							acc.EmployeeSpendingAccountBalance
							   .RecordID,
							acc.Name);
                    }
                }

                // Fills only an empty list, so rows from the claim summary or from the user
                // survive a rebuild.
                CreateBreakDownWhenEmpty(claimInfoDto);

                // Claim natures are cleared on every build. A single nature without a description
                // hides the description column for the whole form.
                SubmitClaimData.ClaimDescriptionDetails = new List<ClaimDescriptionDetails>();
                SubmitClaimData.ClaimNatures.Clear();
                foreach (var natr in claimInfoDto.SpendingAccountBenefits)
                {
                    SubmitClaimData.ClaimNatures.Add(natr.RecordID, natr.Name);

					if (string.IsNullOrWhiteSpace(natr.Description))
					{
						ShowDescription = false;
					}

					SubmitClaimData.ClaimDescriptionDetails.Add(new ClaimDescriptionDetails()
                    {
                        Parent_RecordID = natr.Parent_RecordID,
                        Name = natr.Name,
                        Decsription = natr.Description,
                        IsTaxable = natr.IsTaxable,
                        IncludeEE = natr.IncludeEE,
                        IncludeCH = natr.IncludeCH,
                        IncludeDP = natr.IncludeDP,
                        IncludeOT = natr.IncludeOT,
                        IncludeSP = natr.IncludeSP,
                        EmployeeSpendingAccountBenefitClaimLimits = natr.EmployeeSpendingAccountBenefitClaimLimits
                    });
                }

                // Edit mode keeps EditClaimNature only if it is still in the list. Otherwise, and
                // always in create mode, the first nature is chosen.
                if (SubmitClaimData.ClaimNaturesStrings != null && SubmitClaimData.ClaimNaturesStrings.Count > 0)
                { 
                    if(IsPageInEditMode)
                    {
                        if (!string.IsNullOrWhiteSpace(EditClaimNature) && SubmitClaimData.ClaimNaturesStrings.Any(x => x == EditClaimNature))
                        {
                            SubmitClaimData.SelectedClaimNature = EditClaimNature;
                        }
                        else
                        {
                            SubmitClaimData.SelectedClaimNature = SubmitClaimData.ClaimNaturesStrings[0];
                        }
                    }
                    else
                    {
                        SubmitClaimData.SelectedClaimNature = SubmitClaimData.ClaimNaturesStrings[0];
                    }
                }

                // Always selects the first account. The picker handlers and the message handler
                // set the intended account after this method returns.
                SubmitClaimData.SelectedSpendingAccount = SubmitClaimData.SpendingAccountsStrings.Count > 0
                    ? SubmitClaimData.SpendingAccountsStrings[0]
                    : string.Empty;

                // Subitems are refreshed only when a claim item is present. In edit mode without
                // one, the previous subitems remain.
                if (claimInfoDto.ExistingClaimItem != null)
                {
                    SubmitClaimData.ClaimSubitems.Clear();
                    foreach (var cs in claimInfoDto.ExistingClaimItem.ClaimSubItems)
                    {
                        SubmitClaimData.ClaimSubitems.Add(cs.RecordID, cs.Name);
                    }

                    SubmitClaimData.SelectedClaimSubitem = SubmitClaimData.ClaimSubitemStrings.Count > 0
                        ? SubmitClaimData.ClaimSubitemStrings[0]
                        : string.Empty;
                }

                // Receivers are rebuilt and deduplicated by claimant RecordID. Create mode picks
                // the first receiver; edit mode picks EditClaimantName. BuildSubmitClaimDto later
                // matches that name against FullName.
                SubmitClaimData.ClaimReceivers = new List<ClaimAdditionalDetails>();
				if (claimInfoDto.ExistingClaimItem != null && claimInfoDto.ExistingClaimItem.Claimants != null && claimInfoDto.ExistingClaimItem.Claimants.Count > 0)
				{
                    foreach (var claimant in claimInfoDto.ExistingClaimItem.Claimants)
					{
                        if (SubmitClaimData.ClaimReceivers.Where(x => x.Parent_RecordID == claimant.RecordID).Count() == 0)
						{
                            SubmitClaimData.ClaimReceivers.Add(new ClaimAdditionalDetails(claimant.RecordID, LocalizationService.Translate(LocalizationKeys.VelvoRix_ClaimSubmit_BalanceFor) + " " + claimant.FirstName + " " + claimant.LastName, claimant.LimitBalance, SubmitClaimData.CurrencySymbol, claimant.FirstName + " " + claimant.LastName));
                        }
                    }
				}

				if (!IsPageInEditMode)
				{
                    SubmitClaimData.SelectedClaimReceiver = SubmitClaimData.ClaimReceiversStrings.Count > 0 ? SubmitClaimData.ClaimReceiversStrings[0] : string.Empty;
                }
				else
				{
                    SubmitClaimData.SelectedClaimReceiver = EditClaimantName;
                }

                SubmitClaimData.ReceiptCurrencies.Clear();
				foreach (var cur in claimInfoDto.Currencies)
                {
                    SubmitClaimData.ReceiptCurrencies.Add(cur.RecordID, cur.Name);
                }
                // In create mode ClaimCurrency falls back to the first listed currency, and the
                // selection is matched by RecordID. In edit mode the first currency whose name
                // contains EditReceiptCurrency is chosen. No match yields a default pair whose
                // Value is null.
                if (!IsPageInEditMode)
				{
					claimInfoDto.ClaimCurrency ??= claimInfoDto.Currencies?.FirstOrDefault();
                    SubmitClaimData.SelectedReceiptCurrency = SubmitClaimData.ReceiptCurrencies
																	.FirstOrDefault(
																		x => x.Key == claimInfoDto.ClaimCurrency.RecordID)
																	.Value;
                }
				else
				{
                    SubmitClaimData.SelectedReceiptCurrency = SubmitClaimData.ReceiptCurrencies
																	.FirstOrDefault(
																		x => x.Value.Contains(EditReceiptCurrency))
																	.Value;
                }


                // Clinics are added without clearing and deduplicated by RecordID. The selection
                // always resets to the first clinic, or to empty when there is none.
                foreach (var clinic in claimInfoDto.NetworkClinics)
                {
                    if (!SubmitClaimData.Clinics.ContainsKey(clinic.RecordID))
                    {
                        SubmitClaimData.Clinics.Add(
                            clinic.RecordID,
                            clinic.Name);
                    }
                }

                SubmitClaimData.SelectedClinic = SubmitClaimData.ClinicsStrings.Count > 0
                    ? SubmitClaimData.ClinicsStrings[0]
                    : string.Empty;

                SubmitClaimData.ProviderTypes.Clear();
                foreach (var type in claimInfoDto.ProviderTypes)
                {
                    SubmitClaimData.ProviderTypes.Add(type.RecordID, type.Name);
                }

                // The default provider rule: if any provider is flagged IsDefault, its Name is
                // used, falling back to the first string only when that Name is null. If none is
                // flagged, the result is an empty string, not the first entry. Edit mode keeps
                // EditProviderType when it is listed.
                if (SubmitClaimData.ProviderTypeStrings != null && SubmitClaimData.ProviderTypeStrings.Count > 0)
                {
                    if(IsPageInEditMode)
                    {
                        if(!string.IsNullOrWhiteSpace(EditProviderType) && SubmitClaimData.ProviderTypeStrings.Any(x => x == EditProviderType))
                        {
                            SubmitClaimData.SelectedProviderType = EditProviderType;
                        }
                        else
						{
                            SubmitClaimData.SelectedProviderType = SubmitClaimData.ProviderTypeStrings.Count > 0 ? claimInfoDto.ProviderTypes.FirstOrDefault(x => x.IsDefault) == null ? string.Empty : claimInfoDto.ProviderTypes.FirstOrDefault(x => x.IsDefault).Name ?? SubmitClaimData.ProviderTypeStrings[0] : string.Empty;
                        }
                    }
					else
					{
                        SubmitClaimData.SelectedProviderType = SubmitClaimData.ProviderTypeStrings.Count > 0 ? claimInfoDto.ProviderTypes.FirstOrDefault(x => x.IsDefault) == null ? string.Empty : claimInfoDto.ProviderTypes.FirstOrDefault(x => x.IsDefault).Name ?? SubmitClaimData.ProviderTypeStrings[0] : string.Empty;
                    }
                }

                // Expense causes are rebuilt on every call. On Android a " " placeholder is added
                // first to ExpenseCauseStrings but not to ExpenseCauses, so positions in the two
                // lists differ by one on that platform.
                SubmitClaimData.ExpenseCauses = new List<ExpenseCauseDTO>();
                SubmitClaimData.ExpenseCauseStrings = new List<string>();

				if (!IsPageInEditMode)
				{
                    if (Device.RuntimePlatform.ToLower() == "Android".ToLower())
					{
                        SubmitClaimData.ExpenseCauseStrings.Add(" ");
					}
                    foreach (var cus in claimInfoDto.ExpenseCauses)
                    {
					    if (SubmitClaimData.ExpenseCauses.FirstOrDefault(x => x.RecordID == cus.RecordID) == null)
					    {
						    SubmitClaimData.ExpenseCauses.Add(cus);
						    SubmitClaimData.ExpenseCauseStrings.Add(cus.Name);
					    }
				    }
                }
                else
                {
                    // In edit mode the causes come from a second fetch keyed by the current
                    // account and nature IDs. Both names must match entries in
                    // ApiResultDto.Result; otherwise a null reference goes to the catch. The
                    // Android placeholder is added only when no cause is being edited.
                    EmployeeSpendingAccountDTO selectedSpendingAcc = ApiResultDto.Result.SpendingAccounts.FirstOrDefault(x => x.Name == SubmitClaimData.SelectedSpendingAccount);
                    EmployeeSpendingAccountBenefitDTO selectedNature = ApiResultDto.Result.SpendingAccountBenefits.FirstOrDefault(x => x.Name == SubmitClaimData.SelectedClaimNature);
					APIResultDTO<ClaimInfoDTO> response = await ClaimsService.GetClaimInformation(selectedSpendingAcc.EmployeeSpendingAccountBalance.RecordID, selectedNature.RecordID);


                    if (response.Result.ExpenseCauses.Count > 0)
                    {
                        if (string.IsNullOrWhiteSpace(EditClaimExpenseCause) && Device.RuntimePlatform.ToLower() == "Android".ToLower())
                        {
                            SubmitClaimData.ExpenseCauseStrings.Add(" ");
                        }
                        
                        foreach (var cus in response.Result.ExpenseCauses)
                        {
                            if (SubmitClaimData.ExpenseCauses.FirstOrDefault(x => x.RecordID == cus.RecordID) == null)
                            {
                                SubmitClaimData.ExpenseCauses.Add(cus);
                                SubmitClaimData.ExpenseCauseStrings.Add(cus.Name);
                            }
                        }
                    }
                }                
                
                if (!IsPageInEditMode)
                {
                    // Create mode picks the default cause's Name, or the first string when that
                    // Name is null. When no cause is flagged as default or the list is empty, the
                    // selection becomes "-".
                    if (!string.IsNullOrEmpty(SubmitClaimData.ExpenseCauseStrings.Count > 0 ? SubmitClaimData.ExpenseCauses.FirstOrDefault(x => x.IsDefault) == null ? string.Empty : SubmitClaimData.ExpenseCauses.FirstOrDefault(x => x.IsDefault).Name ?? SubmitClaimData.ExpenseCauseStrings[0] : string.Empty))
                    {
                        SubmitClaimData.SelectedExpenseCause = SubmitClaimData.ExpenseCauseStrings.Count > 0 ? SubmitClaimData.ExpenseCauses.FirstOrDefault(x => x.IsDefault) == null ? string.Empty : SubmitClaimData.ExpenseCauses.FirstOrDefault(x => x.IsDefault).Name ?? SubmitClaimData.ExpenseCauseStrings[0] : string.Empty;
                    }
                    else
					{
                        SubmitClaimData.SelectedExpenseCause = "-"; 
                    }
                }
                else
				{
                    // Edit mode keeps EditClaimExpenseCause unless it is blank and a default cause
                    // exists.
                    if (!string.IsNullOrWhiteSpace(SubmitClaimData.ExpenseCauseStrings.Count > 0 ? SubmitClaimData.ExpenseCauses.FirstOrDefault(x => x.IsDefault) == null ? string.Empty : SubmitClaimData.ExpenseCauses.FirstOrDefault(x => x.IsDefault).Name ?? SubmitClaimData.ExpenseCauseStrings[0] : string.Empty) && string.IsNullOrWhiteSpace(EditClaimExpenseCause))
                    {
                        SubmitClaimData.SelectedExpenseCause = SubmitClaimData.ExpenseCauseStrings.Count > 0 ? SubmitClaimData.ExpenseCauses.FirstOrDefault(x => x.IsDefault) == null ? string.Empty : SubmitClaimData.ExpenseCauses.FirstOrDefault(x => x.IsDefault).Name ?? SubmitClaimData.ExpenseCauseStrings[0] : string.Empty;
                    }
                    else
                    {
						SubmitClaimData.SelectedExpenseCause = EditClaimExpenseCause;
                    }
                   
                }

                // Enable or disable the Please Specify Reason
                // depending on the Expense Cause selected.
                if (!string.IsNullOrWhiteSpace(SubmitClaimData.SelectedExpenseCause) && SubmitClaimData.ExpenseCauses != null && SubmitClaimData.ExpenseCauses.Count > 0)
                {
                    // IsOtherSelected mirrors the selected cause's CollectReason. "-" or an
                    // unknown name gives false. When it is true, AreFieldsValid requires
                    // PleaseSpecifyValue.
                    ExpenseCauseDTO currectSelectedExpenseCause = SubmitClaimData.ExpenseCauses.Where(x => x.Name == SubmitClaimData.SelectedExpenseCause).FirstOrDefault();
                    if (currectSelectedExpenseCause != null)
                    {
                        SubmitClaimData.IsOtherSelected = currectSelectedExpenseCause.CollectReason;
                    }
                    else
                    {
                        SubmitClaimData.IsOtherSelected = false;
                    }
                }
                else
                {
                    SubmitClaimData.IsOtherSelected = false;
                }

                // nameof yields "SelectedExpenseCause", so this notification is raised on the view
                // model rather than on SubmitClaimData.
                OnPropertyChanged(nameof(SubmitClaimData.SelectedExpenseCause));

                SubmitClaimData.IncludeTax = false;
                SubmitClaimData.AttachmentAllowedFileExtensions = claimInfoDto.ExistingClaimItem?.AttachmentAllowedFileExtensions;
                // Without claim-item values, the attachment limits fall back to 5 files and
                // 2097152 bytes, which AddAttachment reports as 2 MB.
                SubmitClaimData.AttachmentMaxFileInputsCount = claimInfoDto.ExistingClaimItem?.AttachmentMaxFileInputsCount ?? 5;
                SubmitClaimData.AttachmentMaxFileSize = claimInfoDto.ExistingClaimItem?.AttachmentMaxFileSize ?? 2097152;
                // Without a balance object the current balance is 0. An unlimited balance replaces
                // the display string with the localized unlimited text.
                SubmitClaimData.CurrentBalance = claimInfoDto.CurrentSpendingAccountBalance?.AvailableBalance ?? 0;
                if (SubmitClaimData.IsUnlimitedBalance)
                {
                    SubmitClaimData.CurrentBalanceString = LocalizationService.Translate(LocalizationKeys.VelvoRix_ClaimDetails_Unlimited);
                }

                if(SubmitClaimData.ClaimReceivers != null)
                {
					ClaimDetailHeight = 70 * SubmitClaimData.ClaimReceivers.Count;
				}

                if(string.IsNullOrWhiteSpace(SubmitClaimData.Limit))
				{
                    SubmitClaimData.Limit = LocalizationService.Translate(LocalizationKeys.VelvoRix_ClaimSubmit_Limit_NA);
                }

                // These final notifications make bindings re-read the whole rebuilt data and
                // config objects at once.
                OnPropertyChanged(nameof(SubmitClaimData));
                OnPropertyChanged(nameof(SubmitClaimConfig));
                OnPropertyChanged(nameof(AttachmentHeightRequest));
            }
            catch (Exception e)
            {
                // Shows an alert only for the first failure since Counter was last reset, and not
                // for messages containing that certificate-path exception text. After the alert,
                // the page is removed from the navigation stack. Every other failure is silent.
                if (Counter == 0 && !e.Message.Contains("java.security.cert.CertPathValidatorException"))
                {
                    Counter++;
                    await App.Current.MainPage.Navigation.NavigationStack.Last().DisplayAlert(LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Error), LocalizationService.Translate(LocalizationKeys.VelvoRix_ClaimDetails_UnableToLoadError), LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Ok));
                    Navigator.RemoveFormStack<SubmitClaimViewModel>();
                }
            }
        }

        /// <summary>
        /// Copies server breakdowns into Breakdowns only when the local list is empty, the claim
        /// item collects breakdowns and the server list is non-empty. Each row gets the row
        /// commands, a new GUID when its ID is missing, and display flags from the current config.
        /// The height grows by 80 per row.
        /// </summary>
        private void CreateBreakDownWhenEmpty(ClaimInfoDTO claimInfoDto)
        {
            if(Breakdowns != null && Breakdowns.Count == 0 && claimInfoDto.ExistingClaimItem.CollectItemBreakdown && claimInfoDto.EmployeeClaimItemBreakdowns != null && claimInfoDto.EmployeeClaimItemBreakdowns.Count > 0)
			{
                foreach (var item in claimInfoDto.EmployeeClaimItemBreakdowns)
				{
                    string currency = item.AmountString;
                    double value = 0;
                    // An unparsable AmountString keeps the text after its first space, so "USD
                    // 12.50" becomes "12.50". That text is stored as AmountString, while Amount
                    // comes from the server's number.
                    if(!double.TryParse(item.AmountString, out value))
					{
                        currency = item.AmountString.Substring((item.AmountString.IndexOf(' ') + 1));
                    }
                    Breakdowns.Add(new BreakdownItem()
                    {
                        Name = item.Name,
                        DummyName = item.Name,
                        Amount = item.Amount,
                        ClaimItemBreakdown_RecordID = item.ClaimItemBreakdown_RecordID ?? Guid.NewGuid().ToString(),
                        Parent_RecordID = item.Parent_RecordID,
                        ShowDeleteButton = SubmitClaimConfig.ShowBreakdownSection,
                        RecordID = item.RecordID,
                        IsBreakDownFromGI = IsBreakDownFromGI,
                        AppTheme = AppTheme,
                        LocalizationService = LocalizationService,
                        EditBreakdownCommand = EditBreakdownCommand,
                        RemoveBreakdownCommand = RemoveBreakdownCommand,
                        SaveBreakdownCommand = SaveNewBreakdownCommand,
                        CancelBreakdownCommand = CancelBreakdownCommand,
                        DummyAmount = Convert.ToString(item.Amount),
                        AmountString = currency
                    });
                    // Increment breakdown height request
                    BreakdownsHeightRequest += 80;
                }

                Breakdowns.RiseCollectionChanged();
				OnPropertyChanged(nameof(Breakdowns));
                OnPropertyChanged(nameof(BreakdownsHeightRequest));
            }
        }

        /// <summary>
        /// This is async void. _canChangePicker both skips calls made during LoadData and blocks
        /// re-entry. It clears the breakdowns, refetches for the chosen account, rebuilds, then
        /// reselects that account because BuildClaimViewModel resets to the first one. The name
        /// must exist in the last result; otherwise the null reference is swallowed. The finally
        /// always clears the guard and IsBusy.
        /// </summary>
        public async void GetClaimInfoOnSpendingAccountChanged(string selectedSpendingAccountName)
        {
	        if (_canChangePicker)
	        {
		        return;
	        }

	        try
	        {
                //Refresh the breakdown list if the remove the spending account to create new claim
                RefreshBreakdown();

                _canChangePicker = true;
                IsBusy = true;
                EmployeeSpendingAccountDTO selectedSpendingAccount = ApiResultDto.Result.SpendingAccounts
			        .FirstOrDefault(x => x.Name == selectedSpendingAccountName);

		        ApiResultDto =
			        await ClaimsService.GetClaimInformation(selectedSpendingAccount.EmployeeSpendingAccountBalance.RecordID);

                IsDataLoading = true;
                await BuildClaimViewModel(ApiResultDto.Result);
		        SubmitClaimData.SelectedSpendingAccount = selectedSpendingAccount.Name;
		        OnPropertyChanged(nameof(SubmitClaimData));
                IsDataLoading = false;

            }
	        catch(Exception e)
	        {
                
	        }
	        finally
	        {
		        _canChangePicker = false;
		        IsBusy = false;
            }
        }

        /// <summary>
        /// Makes two fetches. The account-only result is used to find the nature's RecordID by
        /// name, and the account-plus-nature call then supplies nature-specific data such as
        /// expense causes. During summary population the breakdowns and EditClaimExpenseCause are
        /// kept. In edit mode the nature is stored in EditClaimNature so that BuildClaimViewModel
        /// keeps it selected.
        /// </summary>
        public async void GetClaimInfoOnClaimNatureChanged(string selectedClaimNatureName)
        {
	        if (_canChangePicker)
	        {
		        return;
	        }

            try
            {
                //Refresh the breakdown list if the remove the spending account to create new claim
                if (!IsDataPopulatingFromClaimSummary)
                {
                    RefreshBreakdown();
                    EditClaimExpenseCause = string.Empty;
                }

                _canChangePicker = true;
                IsBusy = true;
                IsDataLoading = true;

                EmployeeSpendingAccountDTO selectedSpendingAccount = ApiResultDto.Result.SpendingAccounts
			        .FirstOrDefault(x => x.Name == SubmitClaimData.SelectedSpendingAccount);

		        ApiResultDto =
			        await ClaimsService.GetClaimInformation(selectedSpendingAccount.EmployeeSpendingAccountBalance.RecordID);

                EmployeeSpendingAccountBenefitDTO selectedClaimNature = ApiResultDto.Result.SpendingAccountBenefits.FirstOrDefault(x => x.Name == selectedClaimNatureName);
                ApiResultDto =
			        await ClaimsService.GetClaimInformation(selectedSpendingAccount.EmployeeSpendingAccountBalance.RecordID, selectedClaimNature.RecordID);

                if (IsPageInEditMode)
				{
                    EditClaimNature = selectedClaimNatureName;
                }
               await BuildClaimViewModel(ApiResultDto.Result);
               
		        SubmitClaimData.SelectedSpendingAccount = selectedSpendingAccount.Name;
                SubmitClaimData.SelectedClaimNature = selectedClaimNature.Name;
                OnPropertyChanged(nameof(SubmitClaimData));
                IsDataLoading = false;
            }
	        catch(Exception e)
	        {

	        }
	        finally
	        {
		        _canChangePicker = false;
		        IsBusy = false;
		        IsDataLoading = false;
            }
        }

        /// <summary>
        /// Maps each displayed selection back to its key by a value lookup. A selection with no
        /// match leaves that ID unset. Any exception, such as an unparsable ReceiptAmount, makes
        /// this return null.
        /// </summary>
        public SubmitClaimDTO BuildSubmitClaimDto()
        {
	        try
	        {
		        // IncurredAmount replaces ',' with '.' and parses with the invariant culture, so
		        // "14,75" becomes 14.75. ReceiptDate uses a 24-hour pattern. TimeZoneOffset is the
		        // negated base UTC offset in minutes, so UTC+2 gives -120; BaseUtcOffset leaves
		        // out daylight saving.
		        var SubmitClaimDto = new SubmitClaimDTO
		        {
					RecordID = IsPageInEditMode ? SubmitClaimData.RecordID : null,
					AdditionalInfo = SubmitClaimData.Details,
                    IncurredAmount = double.Parse(SubmitClaimData.ReceiptAmount.Replace(',', '.'), CultureInfo.InvariantCulture),
					ReceiptDate = SubmitClaimData.ReceiptDate?.ToString("yyyy-MM-dd HH:mm:ss"),
					ReceiptNumber = SubmitClaimData.ReceiptNumber,
					ExpenseCauseReason = SubmitClaimData.IsOtherSelected ? SubmitClaimData.PleaseSpecifyValue : string.Empty,
					TimeZoneOffset = -System.Convert.ToInt32(TimeZoneInfo.Local.BaseUtcOffset.TotalMinutes),
		        };

				if (SubmitClaimData.ClaimNatures.Any(x => x.Value == SubmitClaimData.SelectedClaimNature))
		        {
			        SubmitClaimDto.ClaimItem_RecordID = SubmitClaimData.ClaimNatures
				        .FirstOrDefault(x => x.Value == SubmitClaimData.SelectedClaimNature).Key;
		        }

		        if (SubmitClaimData.ClaimSubitems.Any(x => x.Value == SubmitClaimData.SelectedClaimSubitem))
		        {
			        SubmitClaimDto.ClaimSubItem_RecordID = SubmitClaimData.ClaimSubitems
				        .FirstOrDefault(x => x.Value == SubmitClaimData.SelectedClaimSubitem).Key;
		        }

		        // Receivers are matched on FullName, the plain name, rather than on the balance
		        // label built in BuildClaimViewModel.
		        if (SubmitClaimData.ClaimReceivers.Any(x => x.FullName == SubmitClaimData.SelectedClaimReceiver))
		        {
			        SubmitClaimDto.Claimant_RecordID = SubmitClaimData.ClaimReceivers.FirstOrDefault(x => x.FullName == SubmitClaimData.SelectedClaimReceiver)
				                                           .Parent_RecordID;
		        }

		        SubmitClaimDto.ClinicName = SubmitClaimData.SelectedClinic;

		        if (SubmitClaimData.Clinics.Any(x => x.Value == SubmitClaimData.SelectedClinic))
		        {
			        SubmitClaimDto.Clinic_RecordID = SubmitClaimData.Clinics
				        .FirstOrDefault(x => x.Value == SubmitClaimData.SelectedClinic).Key;
		        }

		        if (SubmitClaimData.SpendingAccounts.Any(x => x.Value == SubmitClaimData.SelectedSpendingAccount))
		        {
			        SubmitClaimDto.EmployeeSpendingAccount_RecordID = SubmitClaimData.SpendingAccounts
				        .FirstOrDefault(x => x.Value == SubmitClaimData.SelectedSpendingAccount).Key;
		        }

		        if (SubmitClaimData.ProviderTypes.Any(x => x.Value == SubmitClaimData.SelectedProviderType))
		        {
			        SubmitClaimDto.ProviderType_RecordID = SubmitClaimData.ProviderTypes
				        .FirstOrDefault(x => x.Value == SubmitClaimData.SelectedProviderType).Key;
		        }

		        if (SubmitClaimData.ReceiptCurrencies.Any(x => x.Value == SubmitClaimData.SelectedReceiptCurrency))
		        {
			        SubmitClaimDto.IncurredAmountCurrency_RecordID = SubmitClaimData.ReceiptCurrencies
				        .FirstOrDefault(x => x.Value == SubmitClaimData.SelectedReceiptCurrency).Key;
		        }

                if (SubmitClaimData.ExpenseCauses.Any(x => x.Name == SubmitClaimData.SelectedExpenseCause))
		        {
			        var selectedExpenseCauseDto =
				        SubmitClaimData.ExpenseCauses.FirstOrDefault(x =>
					        x.Name == SubmitClaimData.SelectedExpenseCause);

			        SubmitClaimDto.ExpenseCause_RecordID = selectedExpenseCauseDto.RecordID;
				}

		        // The tax flag is sent only when the include-tax indicator is shown.
		        if (SubmitClaimConfig.ShowIncludeTaxIndicator)
		        {
			        SubmitClaimDto.IncurredAmountIncludedTax = SubmitClaimData.IncludeTax;
		        }

                // Only attachments without a Document_RecordID are sent, base64-encoded; ones
                // already stored on the server are skipped. The content type is fixed whatever the
                // extension, and null Data becomes an empty string.
                if (Attachments.Any())
                {
                    SubmitClaimDto.Attachments = new List<AttachmentsDTO>();
                    foreach (var item in Attachments)
                    {
                        if(string.IsNullOrWhiteSpace(item.Document_RecordID))
						{
                            SubmitClaimDto.Attachments.Add(new AttachmentsDTO()
                            {
                                FileName = item.Name,
                                FileExtension = item.Extension,
                                ContentType = "image/jpeg",
                                Data = item.Data != null ? Convert.ToBase64String(item.Data) : string.Empty
                            });
                        }
                    }
                }

                // Every breakdown row is sent with its ID, including GUIDs generated locally.
                if (Breakdowns.Any())
                {
                    SubmitClaimDto.EmployeeClaimItemBreakdowns = new List<EmployeeClaimItemBreakdownDTO>();
                    foreach (var item in Breakdowns)
                    {
                        SubmitClaimDto.EmployeeClaimItemBreakdowns.Add(new EmployeeClaimItemBreakdownDTO()
                        {
                            Name = item.Name,
                            Amount = item.Amount,
                            ClaimItemBreakdown_RecordID = item.ClaimItemBreakdown_RecordID
                        });
                    }
                }

                return SubmitClaimDto;
            }
	        catch(Exception e)
	        {
		        return null;
	        }
        }

        /// <summary>
        /// Returns when IsBusy is set. Deletions for removed server attachments go out first, one
        /// at a time, and then the claim is submitted. On success it alerts, pushes the claims
        /// summary and removes this page from the stack. Any exception, including one from reading
        /// the response, shows the connection-error alert. IsBusy is cleared in finally.
        /// </summary>
        public override async Task Save()
        {
	        if (IsBusy)
	        {
		        return;
	        }

	        try
	        {
                IsBusy = true;

                if (DeletedAttachment.Any())
                {
                    for(int i = 0; i < DeletedAttachment.Count; i++)
					{
                        var attachment = DeletedAttachment[i];
                        // Only attachments with a Document_RecordID exist on the server. Newly
                        // added ones were simply dropped from the local list.
                        if(!string.IsNullOrWhiteSpace(attachment.Document_RecordID))
						{
                            RemoveAttachmentDTO = await ClaimsService.RemoveAttachment(attachment.ClaimId, attachment.Document_RecordID);
                        }
                    }
				}

                var response = await ClaimsService.SubmitClaim(BuildSubmitClaimDto());
                if(response.Result.DidSave)
                {
                    IsBusy = false;

                    // Analytics
                    AnalyticsHelper.LogEvent("Claims", Settings.UserId, "ClaimsSucess");

                    await App.Current.MainPage.Navigation.NavigationStack.Last().DisplayAlert(string.Empty, LocalizationService.Translate(LocalizationKeys.VelvoRix_ClaimSubmit_SubmitSuccess), LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Ok));
                    await Navigator.PushAsync<ClaimsSummaryViewModel>();
                    Navigator.RemoveFormStack<SubmitClaimViewModel>();
                }
                else
                {
                    IsBusy = false;
                    // The failure event logs the username's bytes after running them through
                    // CryptoServiceManager.Decrypt and converting them back to text, whereas the
                    // success event logs Settings.UserId.
                    byte[] base64EncodedBytes = System.Text.Encoding.UTF8.GetBytes(Settings.Username);
					byte[] encryptedValue = App.CryptoServiceManager.Decrypt(base64EncodedBytes);
					AnalyticsHelper.LogEvent("Claims", Encoding.UTF8.GetString(encryptedValue, 0, encryptedValue.Length), "ClaimsFail");
                    // On failure all error messages are joined with ", ". An empty list would make
                    // Aggregate throw, and the catch then shows the connection error.
                    await App.Current.MainPage.Navigation.NavigationStack.Last().DisplayAlert(string.Empty, response.Result.ErrorMessages.Aggregate((current, next) => current + ", " + next), LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Ok));
                }
	        }
	        catch(Exception e)
	        {
                await App.Current.MainPage.Navigation.NavigationStack.Last().DisplayAlert(LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Error), LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_ConnectionError), LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Ok));
	        }
	        finally
	        {
                IsBusy = false;
	        }
        }
    }
}
