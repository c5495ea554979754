/*
 * Supplies translated UI text: a static list of key/value resource strings serves every lookup,
 * filled first with built-in English defaults and later replaced by strings fetched from the
 * server. Construction reads three endpoint addresses from Settings and appends the defaults.
 * Initialize stores the chosen language, posts every LocalizationKeys value to the server, swaps
 * in the returned list, re-appends the defaults behind it and asks each page on the navigation
 * stack to refresh. Translate scans the list for an exact key match and falls back to the key
 * itself. Each request method sets the inherited Uri and authorization header on the instance just
 * before sending, so that state reflects whichever call ran last.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;
using VelvoRix.DTO;
using VelvoRix.Helpers;
using VelvoRix.Interfaces;
using VelvoRix.Interfaces.ServiceInterfaces;
using Xamarin.Forms;

namespace VelvoRix.Services
{
    /// <summary>
    /// Builds on RestService for the authorization header, the Uri it targets and the generic
    /// request helpers. The translation table itself is a static member, so every instance reads
    /// and writes the same list.
    /// </summary>
    public class LocalizationService : RestService, ILocalizationService
    {
        /// <summary>
        /// Shared by all instances and by static callers. Order matters: Translate returns the
        /// first matching entry, so an entry placed earlier wins over a later one with the same
        /// key. The setter lets Initialize swap in a new list outright, and the initializer makes
        /// sure a list exists before the first constructor appends defaults.
        /// </summary>
        public static IList<CustomResourceStringTypeDTO> CustomResourceStringTypeDtos { get; set; } =
            new List<CustomResourceStringTypeDTO>();

        /// <summary>
        /// Target of GetValidLanguages. Like the two addresses below, it is read when the method
        /// runs, not copied at construction, so assigning a new Uri later redirects the next call.
        /// </summary>
        public Uri ValidLanguagesUri { get; set; }

        /// <summary>
        /// Target of GetCustomResourcesStringTypes, which posts the requested key list here.
        /// </summary>
        public Uri CustomResourceStringsUri { get; set; }

        /// <summary>
        /// Target of SavePreferredLanguage.
        /// </summary>
        public Uri SavePreferredLanguageUri { get; set; }

        /// <summary>
        /// Leaves the instance with its three endpoints set and the shared list holding the
        /// built-in defaults, so Translate gives English text even before Initialize runs. Each
        /// construction appends another full copy of the defaults to the static list. Lookups still
        /// return the first copy, so results stay the same while the list grows.
        /// </summary>
        public LocalizationService()
        {
            // The Uri(string) constructor throws UriFormatException when the setting is not an
            // absolute address and ArgumentNullException when it is null, so a bad setting fails
            // construction before any default is added.
            ValidLanguagesUri =
                new Uri(Settings.LocalizationServiceValidLanguagesUri);
            CustomResourceStringsUri =
                new Uri(Settings.LocalizationServiceCustomResourceStringsUri);
            SavePreferredLanguageUri =
                new Uri(Settings.LocalizationServiceSavePreferredLanguageUri);

            // Runs after all three addresses parse, so a failed parse above leaves the shared list
            // untouched.
            AddDefaultTranslations();
        }

        /// <summary>
        /// Pushes a refresh to every page currently on the main page's navigation stack so bound
        /// text picks up new translations. Each page's BindingContext must implement IViewModel: a
        /// context of another type, or a null one, throws and stops the loop part way, leaving
        /// later pages unrefreshed.
        /// </summary>
        public void NotyfyTranslationChanged()
        {
            // Only the navigation stack is walked, so pages shown through the modal stack are not
            // visited. Application.Current and its MainPage must already be set when this runs.
            foreach (var page in Application.Current.MainPage.Navigation.NavigationStack)
                ((IViewModel)page.BindingContext).TranslationChanged();
        }

        /// <summary>
        /// Posts the user's language choice to the save endpoint as a JSON string body. The
        /// response is discarded, so this method reports no status to its caller.
        /// </summary>
        public async Task SavePreferredLanguage(string languageKey)
        {
            // The header is added, then Uri is switched, then the post is sent; both of the first
            // two steps change instance state that the other request methods also set.
            AddAuthorizationHeader();
            Uri = SavePreferredLanguageUri;
            // Wrapping the key in double quotes turns it into a JSON string literal: for the key
            // en-GB the argument becomes the seven characters "en-GB", quotes included.
            await PostGenericDataAsJson("\"" + languageKey + "\"");
        }

        /// <summary>
        /// Asks the server for translations of every key declared on LocalizationKeys and returns
        /// them as a fresh list. A non-success status yields an empty list rather than an
        /// exception, so Initialize then ends up with only the built-in defaults. Exceptions raised
        /// while posting or parsing propagate unchanged to the caller.
        /// </summary>
        public async Task<List<CustomResourceStringTypeDTO>> GetCustomResourcesStringTypes()
        {
            AddAuthorizationHeader();
            var customResourceStringRequestDto = new CustomResourceStringRequestDTO();
            // Reads every field of LocalizationKeys through reflection, non-public ones included,
            // passing null as the target, so each field must be static and hold a non-null value;
            // an instance field or a null value throws before any request is sent. Each value
            // becomes one requested key through ToString.
            var keys = typeof(LocalizationKeys).GetRuntimeFields().Select(x => x.GetValue(null).ToString()).ToArray();
            // Starts empty so a non-success response returns an empty list instead of null.
            var result = new List<CustomResourceStringTypeDTO>();
            try
            {
                // Falls back to false when App.ClientUiConfig is null, so the request always
                // carries a definite value for the flag.
                var enableDateFormatByRole = false;
                if (App.ClientUiConfig != null)
                {
                    enableDateFormatByRole = App.ClientUiConfig.EnableDateFormatByRole;
                }
                customResourceStringRequestDto.Keys = keys;
                customResourceStringRequestDto.EnableDateFormatByRole = enableDateFormatByRole;
                // Uri is switched right before the post because SavePreferredLanguage and
                // GetValidLanguages point the same inherited property at other endpoints.
                Uri = CustomResourceStringsUri;
                var response = await PostGenericDataAsJson(customResourceStringRequestDto);
                // Only a success status is parsed. For any other status the empty list from above
                // is returned, and the caller cannot tell a failed request from a server that sent
                // no strings.
                if (response.IsSuccessStatusCode)
                {
                    // Json.NET maps the body onto the DTO list. A body of [] yields an empty list,
                    // and a malformed body throws and is passed on by the catch below.
                    result = Newtonsoft.Json.JsonConvert.DeserializeObject<List<CustomResourceStringTypeDTO>>(
                        await response.Content.ReadAsStringAsync());
                }
            }
            catch (Exception)
            {
                throw;
            }

            return result;
        }

        /// <summary>
        /// Fetches the languages the user may pick from, with the same inherited authorization
        /// header. There is no local status check here, so what happens on failure is whatever
        /// GetGenericData does.
        /// </summary>
        public async Task<List<UserLanguageTypeDTO>> GetValidLanguages()
        {
            Uri = ValidLanguagesUri;
            AddAuthorizationHeader();
            return await GetGenericData<List<UserLanguageTypeDTO>>();
        }

        /// <summary>
        /// Looks up display text for a key. The match is exact and ordinal, so case and separators
        /// must agree: asking for VelvoRix.common.ok misses VelvoRix.Common.Ok. A miss returns the
        /// key unchanged, which shows the raw key in the UI instead of a blank. Each call scans the
        /// list from the start.
        /// </summary>
        public string Translate(string key)
        {
            // FirstOrDefault takes the earliest entry, so after Initialize a server value placed
            // ahead of the defaults overrides the default for the same key; if the server returns
            // VelvoRix.Common.Ok as Okay, Translate yields Okay, not Ok.
            var item = CustomResourceStringTypeDtos.FirstOrDefault(x => x.ResourceStringKey == key);

            // A null key only matches entries whose own key is null; otherwise null comes back as
            // the result.
            if (item == null)
                return key;

            // The stored value is returned as is, even when it is empty or null.
            return item.ResourceStringValue;
        }

        /// <summary>
        /// Switches the app to a language: stores it, reloads strings from the server, restores the
        /// defaults, then refreshes open pages. The steps are awaited in order. If the fetch
        /// throws, the language setting has already changed while the old list and pages stay as
        /// they were.
        /// </summary>
        public async Task Initialize(string language)
        {
            // Stored before the fetch, so it is already updated when the request runs and stays
            // updated even if the fetch fails.
            Settings.AppLanguage = language;

            // Replaces the shared list reference rather than adding to it, which also drops any
            // repeated default copies appended by earlier constructions.
            CustomResourceStringTypeDtos =
                await GetCustomResourcesStringTypes();
            // Defaults go after the server entries, so they only answer keys the server left out;
            // server text wins because Translate takes the first match.
            AddDefaultTranslations();
            // Runs last so pages redraw against the complete list; running it before the defaults
            // are added would show raw keys for strings the server omitted.
            NotyfyTranslationChanged();
        }

        /// <summary>
        /// Appends the built-in English fallback entries to the shared list without checking for
        /// existing keys, so calling it twice stores every key twice. Keys are plain strings:
        /// dotted segments only group them for readers and Translate never splits them, so
        /// VelvoRix.ClaimSubmit.Limit.NA is unrelated to VelvoRix.ClaimSubmit.Limit.
        /// </summary>
        private void AddDefaultTranslations()
        {
            // Login form strings. Several values reappear below under other keys, such as Username
            // in the reset password group; each key is looked up on its own, so changing one value
            // leaves the others alone.
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey = "VelvoRix.LoginForm.Username",
                ResourceStringValue = "Username"
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey = "VelvoRix.LoginForm.EnterPin",
                ResourceStringValue = "Enter your pin"
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey = "VelvoRix.LoginForm.Title",
                ResourceStringValue = "Mailbox"
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey = "VelvoRix.LoginForm.Delete",
                ResourceStringValue = "Are you sure you want to delete?"
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey = "VelvoRix.LoginForm.EnterUsernameAndPass",
                ResourceStringValue = "Please enter username and password"
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey = "VelvoRix.LoginForm.EnterUsername",
                ResourceStringValue = "Please enter username"
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey = "VelvoRix.LoginForm.EnterPassword",
                ResourceStringValue = "Please enter password"
            });
            // Upper-case captions such as LOGIN are stored in that case; this class applies no
            // casing of its own.
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey = "VelvoRix.LoginForm.LoginButton",
                ResourceStringValue = "LOGIN"
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey = "VelvoRix.LoginForm.Password",
                ResourceStringValue = "Password"
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey = "VelvoRix.LoginForm.PlaceYourFinger",
                ResourceStringValue = "Place Your Finger"
            });
            // A Common key placed among the login entries; placement has no effect on lookup other
            // than the order among entries with equal keys.
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey = "VelvoRix.Common.LoadingPopupText",
                ResourceStringValue = "Loading..."
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey = "VelvoRix.LoginForm.ForgotPassword",
                ResourceStringValue = "Forgot Password?"
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey = "VelvoRix.LoginForm.SignInWithTouchID",
                ResourceStringValue = "Sign in with Touch ID"
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey = "VelvoRix.LoginForm.PasswordExpired",
                ResourceStringValue = "Your password has expired."
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey = "VelvoRix.LoginForm.PasswordExpiredDetails",
                ResourceStringValue = "Please enter a new password to reset it."
            });
            // Longer values are split across source lines only for readability; the stored value
            // is one string.
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey = "VelvoRix.LoginForm.SuccessfulReset",
                ResourceStringValue =
                    "Successful password reset. Please login with your new password."
            });
            // Sits among login form keys but carries a ConfirmIdentity prefix; only the full key
            // text matters for lookup.
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey = "VelvoRix.ConfirmIdentity.TempPassPrompt",
                ResourceStringValue =
                    "An email containing your temporary password has been sent."
            });
            // This value ends with a full stop while the reset password variant further down does
            // not; the two keys are independent, so each keeps its own punctuation.
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.LoginForm.PasswordsNotMatchingError",
                ResourceStringValue =
                    "Passwords do not match."
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.LoginForm.NewPassword",
                ResourceStringValue =
                    "New Password"
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.LoginForm.ConfirmNewPassword",
                ResourceStringValue =
                    "Confirm New Password"
            });
            // RESET is also stored under VelvoRix.ResetPassword.ResetButton; as separate keys, the
            // server can supply a different translation for each.
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.LoginForm.ResetPassword",
                ResourceStringValue =
                    "RESET"
            });
            //Reset Password Form language keys and values in english by default
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.ResetPassword.Instructions",
                ResourceStringValue =
                    "Instructions"
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.ResetPassword.InstructionsAuthText",
                ResourceStringValue =
                    "Please enter your client PIN and username to reset your current password."
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.ResetPassword.WrongDataError",
                ResourceStringValue =
                    "Wrong username and/or pin."
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.ResetPassword.InstructionsResetText",
                ResourceStringValue =
                    "Please enter your new password."
            });
            // An AboutMe key placed inside the reset password group; the group comments are
            // reading aids only and do not scope keys.
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.AboutMe.Personal.LegalName",
                ResourceStringValue =
                    "Legal Name"
            });
            // Repeats New Password from the login form group under its own key.
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.ResetPassword.NewPassword",
                ResourceStringValue =
                    "New Password"
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.ResetPassword.ConfirmNewPassword",
                ResourceStringValue =
                    "Confirm New Password"
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.ResetPassword.PasswordsNotMatchingError",
                ResourceStringValue =
                    "Passwords do not match"
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.ResetPassword.Username",
                ResourceStringValue =
                    "Username"
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.ResetPassword.PIN",
                ResourceStringValue =
                    "PIN"
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.ResetPassword.SubmitButton",
                ResourceStringValue =
                    "SUBMIT"
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.ResetPassword.ResetButton",
                ResourceStringValue =
                    "RESET"
            });

            //Confirm Security Questions
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.SecurityQuestions.Title",
                ResourceStringValue =
                    "Security Questions"
            });
            // The value contains typographic quotation marks around the link text; they are kept
            // exactly as typed and returned verbatim.
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.SecurityQuestions.Details",
                ResourceStringValue =
                    "For your protection, please help to answer/verify your security questions. If you have not set up security questions, please click the link below “Forgot your security questions?” and follow directions on the next screen."
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.SecurityQuestions.QuestionLabel",
                ResourceStringValue =
                    "Question"
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.SecurityQuestions.PlaceholderSelect",
                ResourceStringValue =
                    "Select"
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.SecurityQuestions.AnswerLabel",
                ResourceStringValue =
                    "Answer"
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.SecurityQuestions.PlaceholderRequired",
                ResourceStringValue =
                    "Required"
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.SecurityQuestions.SubmitButton",
                ResourceStringValue =
                    "SUBMIT"
            });
            // Ok, Error and Cancel sit under the Common prefix; VelvoRix.MaintenanceBanner.Header
            // further down also maps to Error but under a separate key.
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.Common.Ok",
                ResourceStringValue =
                    "Ok"
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.Common.Error",
                ResourceStringValue =
                    "Error"
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.Common.Cancel",
                ResourceStringValue =
                    "Cancel"
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.PageName.Login",
                ResourceStringValue =
                    "Login"
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.PageName.ResetPassword",
                ResourceStringValue =
                    "Reset Password"
            });
            // VelvoRix.PageName.SecurityQuestions maps to Security info while
            // VelvoRix.SecurityQuestions.Title maps to Security Questions, so swapping the two
            // keys changes the text shown.
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.PageName.SecurityQuestions",
                ResourceStringValue =
                    "Security info"
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.SecurityQuestions.ForgotAnswers",
                ResourceStringValue =
                    "Forgot your security answers?"
            });
            // The base key and its five level keys are separate entries; a level such as
            // VelvoRix.ResetPassword.PasswordStrength.Weak is not reached through the base key and
            // must be asked for in full.
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.ResetPassword.PasswordStrength",
                ResourceStringValue =
                    "Password Strength"
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.ResetPassword.PasswordStrength.VeryWeak",
                ResourceStringValue =
                    "Very Weak"
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.ResetPassword.PasswordStrength.Weak",
                ResourceStringValue =
                    "Weak"
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.ResetPassword.PasswordStrength.Medium",
                ResourceStringValue =
                    "Medium"
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.ResetPassword.PasswordStrength.Strong",
                ResourceStringValue =
                    "Strong"
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.ResetPassword.PasswordStrength.VeryStrong",
                ResourceStringValue =
                    "Very Strong"
            });
            // Confirm Identity 

            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.ConfirmIdentity.Header",
                ResourceStringValue =
                    "Confirm Identity"
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.ConfirmIdentity.InstructionsText",
                ResourceStringValue =
                    "Please confirm your identity to start resetting your password."
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.ConfirmIdentity.DOB",
                ResourceStringValue =
                    "Date of Birth"
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.ConfirmIdentity.EmployeeNumber",
                ResourceStringValue =
                    "Employee Number"
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey = "VelvoRix.ConfirmIdentity.GovernmentID",
                ResourceStringValue =
                    "Government ID"
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey = "VelvoRix.ConfirmIdentity.EmployeeID",
                ResourceStringValue =
                    "Employee ID"
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.ConfirmIdentity.SubmitButton",
                ResourceStringValue =
                    "SUBMIT INFORMATION"
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.FirstTimeLogin.SecurityQuestions.Title",
                ResourceStringValue =
                    "Answer Security Questions"
            });
            // The (1/3) step counter is part of the literal text; the change password and employee
            // benefits headers below carry (2/3) and (3/3) the same way, so reordering the steps
            // means editing all three values.
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.FirstTimeLogin.SecurityQuestions.Header",
                ResourceStringValue =
                    "New User First Sign-in(1/3)"
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.FirstTimeLogin.SecurityQuestions.PlaceHolder",
                ResourceStringValue =
                    "Select a question..."
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.FirstTimeLogin.SecurityAnswers.PlaceHolder",
                ResourceStringValue =
                    "Type your answer here..."
            });
            // The number five lives only in this text; nothing in this class counts or enforces
            // how many answers are given.
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.FirstTimeLogin.SecurityQuestions.Required",
                ResourceStringValue =
                    "You must answer five security questions."
            });
            // The figure 3 here is text only; this class compares no answers.
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.FirstTimeLogin.SecurityQuestions.AnswersIdentical",
                ResourceStringValue =
                    "There are more than 3(include 3) answers are identical."
            });
            // Likewise the 2 is text only; this class checks no answer length.
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.FirstTimeLogin.SecurityQuestions.LessCharacters",
                ResourceStringValue =
                    "The answer must be longer than 2 characters!."
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.FirstTimeLogin.SecurityQuestions.Save",
                ResourceStringValue =
                    "Save"
            });

            //Change Passowrd

            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.FirstTimeLogin.ChangePassword.Header",
                ResourceStringValue =
                    "New User First Sign-in(2/3)"
            });

            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.FirstTimeLogin.ChangePassword.Title",
                ResourceStringValue =
                    "Change Password"
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.FirstTimeLogin.ChangePassword.Instructions",
                ResourceStringValue =
                    "Your new Password should have at least:"
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.FirstTimeLogin.ChangePassword.Save",
                ResourceStringValue =
                    "Save & Next"
            });
            // One string holding four numbered rules separated by semicolons. It is stored and
            // returned whole with no splitting here, and the special characters listed are plain
            // text, not a pattern this class applies.
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.FirstTimeLogin.ChangePassword.Requirement",
                ResourceStringValue =
                    "1.Minimum eight characters;2.One character has to be numeric;3.One character in upper case and one lower case;4.One of these special characters(!@#$%&)"
            });
            // Worded differently from the two PasswordsNotMatchingError entries above, since each
            // key carries its own text.
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.FirstTimeLogin.ChangePassword.ErrorMessage",
                ResourceStringValue =
                    "New password and Confirm password does not match."
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.FirstTimeLogin.ChangePassword.MinimumValidationErrorMessage",
                ResourceStringValue =
                    "Password should met the above criteria."
            });

            //Change Password Successfull
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.FirstTimeLogin.ChangePasswordSuccess.Title",
                ResourceStringValue =
                    "Change Password - Success"
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.FirstTimeLogin.ChangePasswordSuccess.CongratsMessage",
                ResourceStringValue =
                    "Congratulations!"
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.FirstTimeLogin.ChangePasswordSuccess.ActivationMessage",
                ResourceStringValue =
                    "Your password has been successfully activated."
            });
            // Ends mid-phrase with no trailing space or punctuation, so any text shown after it
            // must supply its own spacing.
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.FirstTimeLogin.ChangePasswordSuccess.BenefitsMessage",
                ResourceStringValue =
                    "You can now start selecting your"
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.FirstTimeLogin.ChangePasswordSuccess.Benefits",
                ResourceStringValue =
                    "Benefits."
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.FirstTimeLogin.ChangePasswordSuccess.Start",
                ResourceStringValue =
                    "Start"
            });
            // The 5 seconds are part of the text only; this class sets no timer, so changing a
            // redirect delay does not update this message.
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.FirstTimeLogin.ChangePasswordSuccess.AutoRedirectMessage",
                ResourceStringValue =
                    "You will be automatically redirected in 5 secs."
            });

            //EmployeeBenefits
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.FirstTimeLogin.EmployeeBenefits.Header",
                ResourceStringValue =
                    "New User First Sign-in(3/3)"
            });

            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.FirstTimeLogin.EmployeeBenefits.Title",
                ResourceStringValue =
                    "Select Benefits"
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.FirstTimeLogin.EmployeeBenefits.Message",
                ResourceStringValue =
                    "We may contact you from time to time with service updates about your employee benefits programme."
            });
            // Even the longest values are single strings; any line wrapping is left to whatever
            // displays them.
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.FirstTimeLogin.EmployeeBenefits.Description",
                ResourceStringValue =
                    "In addition we would like to send very occassionally about other products and services that are available to you as part of your employment benefits programme. Please select 'no' below if you do not want to receive this information. You can change your mind at any time about being contacted about these other products and services by updating the preferences in your profile."
            });
            // The three consent entries differ only in their channel wording; each has its own key
            // so each can be translated separately.
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.FirstTimeLogin.EmployeeBenefits.PrefferedEmail",
                ResourceStringValue =
                    "I agree to receive email to my preffered email address from DORLERIA."
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.FirstTimeLogin.EmployeeBenefits.PostalAddress",
                ResourceStringValue =
                    "I agree to receive postal mail to my home address from DORLERIA."
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.FirstTimeLogin.EmployeeBenefits.PrefferedPhone",
                ResourceStringValue =
                    "I agree to receive phone calls to my preffered number from DORLERIA."
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.FirstTimeLogin.EmployeeBenefits.Continue",
                ResourceStringValue =
                    "Continue"
            });
            // Same Save value as VelvoRix.FirstTimeLogin.SecurityQuestions.Save, kept under a
            // separate key.
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.FirstTimeLogin.EmployeeBenefits.Save",
                ResourceStringValue =
                    "Save"
            });

            //Security Settings 
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.FirstTimeLogin.SecuritySettings.Header",
                ResourceStringValue =
                    "Security Settings Update"
            });
            // Ends with the word on and no trailing space, so any text appended after it needs its
            // own separator.
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.FirstTimeLogin.SecuritySettings.LoginInformation",
                ResourceStringValue =
                    "Your last login was on"
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.FirstTimeLogin.SecuritySettings.TermsInformation",
                ResourceStringValue =
                    "Since then the cookies policy, terms and conditions have changed."
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.FirstTimeLogin.SecuritySettings.TermsDescription",
                ResourceStringValue =
                    "By checking this i agree with terms and condition of the site. Know more about"
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.FirstTimeLogin.SecuritySettings.TermsLink",
                ResourceStringValue =
                    "terms and conditions."
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.FirstTimeLogin.SecuritySettings.CookieDescription",
                ResourceStringValue =
                    "By checking this i agree with cookie policy of the site. Know more about"
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.FirstTimeLogin.SecuritySettings.CookieLink",
                ResourceStringValue =
                    "cookie policy."
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.FirstTimeLogin.SecuritySettings.Next",
                ResourceStringValue =
                    "Next"
            });
            // A step-specific error message; VelvoRix.Common.Error above is a separate key with
            // its own value.
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.FirstTimeLogin.SecuritySettings.Error",
                ResourceStringValue =
                    "Please accept cookie policy and terms & conditions to continue."
            });

            //Terms and Condition 

            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.FirstTimeLogin.SecuritySettings.TermsContent.Header",
                ResourceStringValue =
                    "Terms & Conditions"
            });

            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.FirstTimeLogin.SecuritySettings.CookieNotice.Header",
                ResourceStringValue =
                    "Cookie Notice Policy"
            });

            //Device supported 


            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.DeviceUnsupportedTitle",
                ResourceStringValue =
                    "Device not supported"
            });

            // The two DeviceUnsupported keys have no screen segment, unlike most entries; lookup
            // is by the exact string either way.
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey =
                    "VelvoRix.DeviceUnsupportedMessage",
                ResourceStringValue =
                    "You cannot access the app on a rooted or jailbroken device."
            });

            // Several claim submission values below keep a trailing colon, so the colon arrives
            // with the translation returned by Translate.
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey = "VelvoRix.ClaimSubmit.ClaimDescription",
                ResourceStringValue = "Claim Description"
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey = "VelvoRix.ClaimSubmit.Description",
                ResourceStringValue = "Description:"
            });
            
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey = "VelvoRix.ClaimSubmit.Taxable",
                ResourceStringValue = "Taxable:"
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey = "VelvoRix.ClaimSubmit.ClaimantType",
                ResourceStringValue = "Claimant Type:"
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey = "VelvoRix.ClaimSubmit.Limit",
                ResourceStringValue = "Limit:"
            });
            // This key uses underscores, unlike its dotted neighbours. Because matching is exact,
            // callers must ask for VelvoRix_ClaimSubmit_BalanceFor with underscores or they get
            // the raw key back.
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey = "VelvoRix_ClaimSubmit_BalanceFor",
                ResourceStringValue = "Balance For:"
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey = "VelvoRix.ClaimSubmit.Limit.NA",
                ResourceStringValue = "N/A"
            });
            // The default is the generic words Error Message, so more specific wording for this
            // key has to come from the server entries, which take precedence.
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey = "VelvoRix.PrivacyPolicy.ErrorMessage",
                ResourceStringValue = "Error Message"
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey = "VelvoRix.PrivacyPolicy.Accept",
                ResourceStringValue = "Accept"
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey = "VelvoRix.PrivacyPolicy.Decline",
                ResourceStringValue = "Decline"
            });
            // AboutMe preference labels: the bare Mail, Email and Contact keys and their Home and
            // Work suffixes are all distinct entries.
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey = "VelvoRix.AboutMe.Preferences.Mail",
                ResourceStringValue = "Mail"
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey = "VelvoRix.AboutMe.Preferences.Mail.Home",
                ResourceStringValue = "Postal mail to my home address"
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey = "VelvoRix.AboutMe.Preferences.Mail.Work",
                ResourceStringValue = "Postal mail to my work address"
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey = "VelvoRix.AboutMe.Preferences.Email",
                ResourceStringValue = "Email"
            });
            // Email.Home and Contact.Home store the same value, as do the two Work keys; editing
            // one pair does not affect the other.
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey = "VelvoRix.AboutMe.Preferences.Email.Home",
                ResourceStringValue = "(Home) -"
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey = "VelvoRix.AboutMe.Preferences.Email.Work",
                ResourceStringValue = "(Work) -"
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey = "VelvoRix.AboutMe.Preferences.Contact",
                ResourceStringValue = "Contact"
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey = "VelvoRix.AboutMe.Preferences.Contact.Home",
                ResourceStringValue = "(Home) -"
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey = "VelvoRix.AboutMe.Preferences.Contact.Work",
                ResourceStringValue = "(Work) -"
            });
            // Starts in lower case; the stored casing is returned unchanged.
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey = "VelvoRix.AboutMe.Preferences.Contact.NoDetails",
                ResourceStringValue = "contact information not provided. please update it."
            });

            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey = "VelvoRix.AboutMe.Preferences.Edit",
                ResourceStringValue = "Edit"
            });

            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey = "VelvoRix.AboutMe.Preferences.SavePreferences",
                ResourceStringValue = "Save Preferences"
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey = "VelvoRix.AboutMe.Preferences.Close",
                ResourceStringValue = "Close"
            });

            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey = "VelvoRix.AboutMe.Preferences.Marketing",
                ResourceStringValue = "Marketing"
            });

            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey = "VelvoRix.AboutMe.Preferences.Email.NoDetails",
                ResourceStringValue = "Email information not provided. please update it."
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey = "VelvoRix.AboutMe.Preferences.Marketing.NoDetails",
                ResourceStringValue = "Marketing information not provided. please update it."
            });

            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey = "VelvoRix.ClaimDetails.ExpenseCause",
                ResourceStringValue = "Expense Cause"
            });

            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey = "VelvoRix.ConfirmIdentity.WrongInfoError",
                ResourceStringValue = "Wrong info, could not reset password."
            });

            // This class never calls Translate itself, so its own request failures do not produce
            // this message.
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey = "VelvoRix.Common.ConnectionError",
                ResourceStringValue = "Looks like you're having network issues. Check your internet connection and try again."
            });

            // Shares the value Error with VelvoRix.Common.Error but is a separate key.
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey = "VelvoRix.MaintenanceBanner.Header",
                ResourceStringValue = "Error"
            });

            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey = "VelvoRix.MaintenanceBanner.Body",
                ResourceStringValue = "This\u00A0site is currently unavailable due to scheduled maintenance."
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey = "VelvoRix.SecurityQuestions.InvalidSecurityAnswer",
                ResourceStringValue = "Incorrect answers were provided.Please enter the correct answers."
            });

            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey = "VelvoRix.SecurityQuestions.MaximumAttemptWarning",
                ResourceStringValue = "Invalid answers were provided.Last attempt.Account will be locked!"
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey = "VelvoRix.SecurityQuestions.ContactCustService",
                ResourceStringValue = "Please contact customer service."
            });

            // Fingerprint prompt strings: a header, a body and three button captions, each under
            // its own key.
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey = "VelvoRix.FingerprintPrompt.Header",
                ResourceStringValue = "One touch log on"
            });

            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey = "VelvoRix.FingerprintPrompt.Body",
                ResourceStringValue = "Unlock the ELMEVEX Mobile App with your fingerprint"
            });

            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey = "VelvoRix.FingerprintPrompt.YesButton",
                ResourceStringValue = "Yes please"
            });

            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey = "VelvoRix.FingerprintPrompt.NoButton",
                ResourceStringValue = "No thanks"
            });

            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey = "VelvoRix.FingerprintPrompt.RemindLaterButton",
                ResourceStringValue = "Remind Me Next Time"
            });

            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey = "VelvoRix.FingerprintAuthenticationPopup.Header",
                ResourceStringValue = "Sign in"
            });

            // Uses a typographic apostrophe in Let’s, returned verbatim.
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey = "VelvoRix.FingerprintAuthenticationPopup.Body",
                ResourceStringValue = "Let’s confirm you are authorized"
            });

            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey = "VelvoRix.FingerprintAuthenticationPopup.PlaceFinger",
                ResourceStringValue = "Touch Sensor"
            });


            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey = "VelvoRix.ClaimSummary.ProviderType",
                ResourceStringValue = "Provider Type"
            });

            // The three enrolment event keys map to different captions and are looked up
            // independently.
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey = "VelvoRix.EnrolmentEligibilities.CurrentEvent",
                ResourceStringValue = "Update Your Benefits"
            });

            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey = "VelvoRix.EnrolmentEligibilities.JoinerEvent",
                ResourceStringValue = "Make Benefit Selections"
            });

            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey = "VelvoRix.EnrolmentEligibilities.RenewalEvent",
                ResourceStringValue = "Update Existing Benefits"
            });
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey = "VelvoRix.Notifications.Search",
                ResourceStringValue = "Search"
            });
            // Last default. An entry added after it whose key matches an earlier one would never
            // be returned by Translate, since the first match wins.
            CustomResourceStringTypeDtos.Add(new CustomResourceStringTypeDTO
            {
                ResourceStringKey = "VelvoRix.Benefit.Other",
                ResourceStringValue = "Other"
            });
        }
    }
}
