/*
 * Adapts the provisioning web client to the app's DTOs. Each public method swaps a null login for
 * built-in default data, turns it into session credentials and logs in with those plus service
 * credentials. Except for Login, each one then uses the tenant and employee ids from that login
 * result for a follow-up request before copying the response into DTOs. Login and
 * GetClientUIConfiguration send fixed service credentials, while the string and language lookups
 * take them from the login data. One client, pointed at the configured URL, serves every call.
 */
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using Android.Content;
using Plugin.CurrentActivity;
using VelvoRix.Android.Provisioning;
using VelvoRix.DTO;
using VelvoRix.Helpers;
using VelvoRix.Interfaces.ServiceInterfaces;
using Xamarin.Forms;

namespace VelvoRix.Android
{
    public class ProvisioningService : IProvisioningService
    {
        /// <summary>
        /// Created once in the constructor; every public method logs in through it before its own
        /// request, so each call begins with a fresh login.
        /// </summary>
        private readonly Provisioning.Provisioning _serviceProvisioning;
        /// <summary>
        /// Used by every public method whenever its loginDto argument is null.
        /// </summary>
        private ProvisioningLoginDTO defaultLoginDto;

        #region Constructors

        public ProvisioningService()
        {
            _serviceProvisioning = new Provisioning.Provisioning()
            {
                Url = Settings.ProvisioningServiceUri
            };


            // Complete login data including service credentials, so the lookups that read
            // loginDto.ServiceCredentials also work when callers pass null.
            defaultLoginDto= new ProvisioningLoginDTO()
            {
                UserName = "demo.user",
                Password = "<password-hash>",
                ScreenX = 0, 
                ScreenY = 0,
                Tenant_RecordID = new System.Guid("00000000-0000-0000-0000-000000000000"),
                Env = "Wed Jul 27 2016",
                PreferredCulture = "",
                SecurityAnswers = new Dictionary<int, string>(),
                ServiceCredentials = new ProvisioningServiceCredentialsDTO(){
                    Password = "<service-password>",
                    UserName = "<service-username>",
                }
            };

        }


        #endregion

        public ProvisioningLoginInformationDTO Login(ProvisioningLoginDTO loginDto)
        {
            if (loginDto == null) { loginDto = defaultLoginDto; }
            var sessionCredentials = SessionCredentials(loginDto);

            // Fixed service credentials; any ServiceCredentials on loginDto are ignored by this
            // method.
            var serviceCredentials = new ServiceCredentials()
            {
                Username = "<service-username>",
                Password = "<service-password>"
            };

            //send with the caller's login data for initial login info
            var returnValue =_serviceProvisioning.Login(serviceCredentials, sessionCredentials);

            // Returned whether or not the login succeeded; callers tell the outcome from Success,
            // Message, AttemptsExceeded and LastTry.
            return new ProvisioningLoginInformationDTO()
            {
                AttemptsExceeded = returnValue.AttemptsExceeded,
                LastTry = returnValue.LastTry,
                LoadChallenge = returnValue.LoadChallenge,
                Message = returnValue.Message,
                Success = returnValue.Success,
                EmployeeEvent_RecordID = returnValue.EmployeeEvent_RecordID,
                EmployeeID = returnValue.EmployeeID,
                EnvironmentType = returnValue.EnvironmentType,
                Language = returnValue.Language,
                ShowWorkProfile = returnValue.ShowWorkProfile,
                Tenant_RecordID = returnValue.Tenant_RecordID,
                Employee_RecordID=returnValue.Employee_RecordID,
            };
        }

        public ProvisioningClientUIConfigurationTypeDTO GetClientUIConfiguration(ProvisioningLoginDTO loginDto)
        {
            if (loginDto == null) { loginDto = defaultLoginDto; }
            var sessionCredentials = SessionCredentials(loginDto);

            var serviceCredentials = new ServiceCredentials()
            {
                Username = "<service-username>",
                Password = "<service-password>"
            };

            //send with the caller's login data for initial login info
            var validateLogin =_serviceProvisioning.Login(serviceCredentials, sessionCredentials);
            // Depends on the login just above, since the tenant and employee ids it sends,
            // converted to strings, come from that result.
            var returnValue = _serviceProvisioning.GetClientUIConfiguration(serviceCredentials, validateLogin.Tenant_RecordID.ToString(), validateLogin.EmployeeID.ToString());

            // Merges both responses: logo path and currency symbol come from the configuration,
            // and every other field comes from the login result.
            return new ProvisioningClientUIConfigurationTypeDTO()
            {
                LogoImagePath = returnValue.LogoImagePath,
                CurrencySymbol = returnValue.CurrencySymbol,
                AttemptsExceeded = validateLogin.AttemptsExceeded,
                LastTry = validateLogin.LastTry,
                LoadChallenge = validateLogin.LoadChallenge,
                Message = validateLogin.Message,
                Success = validateLogin.Success,
                EmployeeEvent_RecordID = validateLogin.EmployeeEvent_RecordID,
                EmployeeID = validateLogin.EmployeeID,
                EnvironmentType = validateLogin.EnvironmentType,
                Language = validateLogin.Language,
                ShowWorkProfile = validateLogin.ShowWorkProfile,
                Tenant_RecordID = validateLogin.Tenant_RecordID,
                Employee_RecordID=validateLogin.Employee_RecordID
            };
        }

        public IList<CustomResourceStringTypeDTO> GetCustomResourceStringList(ProvisioningLoginDTO loginDto, string language, string[] listOfStrings)
        {
            if (loginDto == null) { loginDto = defaultLoginDto; }
            var sessionCredentials = SessionCredentials(loginDto);

            // Unlike Login, service credentials come from loginDto, so a non-null loginDto without
            // ServiceCredentials throws here.
            var serviceCredentials = new ServiceCredentials()
            {
                Username=loginDto.ServiceCredentials.UserName,
                Password=loginDto.ServiceCredentials.Password
            };

            var loginInfo = _serviceProvisioning.Login(serviceCredentials, sessionCredentials);
            // The record ids go in unconverted from the login result, with language and
            // listOfStrings passed through as given.
            var returnValue = _serviceProvisioning.GetCustomResourceStringList(serviceCredentials, loginInfo.Employee_RecordID, language, loginInfo.Tenant_RecordID, listOfStrings);
            // Each entry becomes a key/value DTO; ToList materialises the projection once, so an
            // empty response gives an empty list and later enumerations do not rerun the lambda.
            return returnValue.Select(x =>
            {
                return new CustomResourceStringTypeDTO()
                {
                    ResourceStringKey = x.ResourceStringKey,
                    ResourceStringValue = x.ResourceStringValue
                };
            }).ToList();
        }

        public IList<UserLanguageTypeDTO> GetValidLanguages(ProvisioningLoginDTO loginDto)
        {
            if (loginDto == null) { loginDto = defaultLoginDto; }

            var sessionCredentials = SessionCredentials(loginDto);

            // Same credential source as GetCustomResourceStringList, with the same requirement
            // that a non-null loginDto carries ServiceCredentials.
            var serviceCredentials = new ServiceCredentials()
            {
                Username = loginDto.ServiceCredentials.UserName,
                Password = loginDto.ServiceCredentials.Password
            };

            var loginInfo = _serviceProvisioning.Login(serviceCredentials, sessionCredentials);
            // Only the employee and tenant ids from the login are sent, and each returned item is
            // copied into a code and name pair below.
            var returnValue = _serviceProvisioning.GetValidLanguages(serviceCredentials, loginInfo.Employee_RecordID, loginInfo.Tenant_RecordID);
            return returnValue.Select(x =>
            {
                return new UserLanguageTypeDTO()
                {
                    LanguageCode = x.LanguageCode,
                    LanguageName = x.LanguageName
                };
            }).ToList();
        }

        /// <summary>
        /// The session part of every provisioning login, taken from the caller's login data.
        /// </summary>
        private static SessionCredentialsMobile SessionCredentials(ProvisioningLoginDTO loginDto)
        {
            // Identity and screen fields are copied as they are, but SecurityAnswers is always
            // sent as an empty array, so this class never forwards loginDto's answers dictionary.
            return new SessionCredentialsMobile()
            {
                Password = loginDto.Password,
                UserName = loginDto.UserName,
                Env = loginDto.Env,
                PreferredCulture = loginDto.PreferredCulture,
                ScreenX = loginDto.ScreenX,
                ScreenY = loginDto.ScreenY,
                SecurityAnswers = new KeyValuePairOfInt32String[] { },
                Tenant_RecordID = loginDto.Tenant_RecordID
            };
        }
    }
}
