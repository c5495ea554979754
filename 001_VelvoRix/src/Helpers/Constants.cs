/*
 * Holds string keys, status labels, response codes and numeric or action constants shared across
 * the app. Most key strings equal their own field names, so renaming a field does not change the
 * stored text.
 */
using System;
namespace VelvoRix.Helpers
{
    public static class Constants
    {
        public static readonly string LastLoginUsername = "LastLoginUsername";

        public static readonly string FingerprintAuthenticationEnabled = "FingerprintAuthenticationEnabled";

        public static readonly string AccessToken = "AccessToken";

        public static readonly string TokenType = "TokenType";

        public static readonly string TokenExpiresIn = "TokenExpiresIn";

        public static readonly string LastLogin = "LastLogin";

        public static readonly string EncryptedPassword = "EncryptedPassword";

        public static readonly string PIN = "PIN";

        public static readonly string AppColorScheme = "AppColorScheme";

        public static readonly string AppLogoUrl = "AppLogoUrl";

        /// <summary>
        /// Unlike the keys above, this value does not match its field name; it is the literal text
        /// "Authorization".
        /// </summary>
        public static readonly string AuthorizationHeaderName = "Authorization";

        public static readonly string LastLoginPin = "LastLoginPin";

        /// <summary>
        /// The values are set explicitly and are not contiguous (906 is absent), so they must be
        /// compared as numbers, not by position.
        /// </summary>
        public enum WrongSecurityAnswersResponseCode
        {
            VelvoRix_SecurityQuestions_InvalidSecurityAnswer = 905,
            VelvoRix_SecurityQuestions_MaximumAttemptWarning = 907,
            VelvoRix_SecurityQuestions_ContactCustService = 908

        }
        /// <summary>
        /// By their wording, the three messages line up with the three codes above: an invalid
        /// answer, the last-attempt warning and the contact-customer-service case.
        /// </summary>
        public class WrongSecurityAnswers
        {
            public static readonly string Error_InvalidSecurityAnswersFirstTry = "Incorrect answers were provided. Please enter the correct answers.";
            public static readonly string Error_InvalidSecurityAnswersLastTry = "Invalid answers were provided. Last attempt. Account will be locked !";
            public static readonly string Error_InvalidSecurityAnswersLocked = "Please contact customer service.";
        }

        public class ClaimStatus
        {
            public static readonly string Pending = "Pending";
            public static readonly string Approved = "Approved";
            public static readonly string Rejected = "Rejected";
            public static readonly string NotApproved = "NotApproved";
            /// <summary>
            /// This value contains spaces and a different capitalisation from its field name, so
            /// text comparisons must use "Request for Info" exactly.
            /// </summary>
            public static readonly string RequestforInfo = "Request for Info";
            public static readonly string Closed = "Closed";
        }

        /// <summary>
        /// No explicit values are given, so the members are 0, 1 and 2 in declared order.
        /// Reordering them changes their numbers.
        /// </summary>
        public enum BiometricPromptStatus
        {
            BiometricPrompt_No,
            BiometricPrompt_Yes,
            BiometricPrompt_RemindLater
        }

        public const int DELAY_BETWEEN_LOG_MESSAGES = 120000;// 2min
        public const int SERVICE_RUNNING_NOTIFICATION_ID = 10000;

        /// <summary>
        /// Distinct integers identify the two platforms. Code comparing against them depends on
        /// these exact values.
        /// </summary>
        public const int IOS_DEVICE = 1;
        public const int ANDROID_DEVICE = 2;

        public const string SERVICE_STARTED_KEY = "has_service_been_started";
        public const string BROADCAST_MESSAGE_KEY = "broadcast_message";
        /// <summary>
        /// The broadcast action and the four service actions below share one dotted prefix. They
        /// are const, so they can be used in switch cases and attribute arguments.
        /// </summary>
        public const string NOTIFICATION_BROADCAST_ACTION = "ServicesDemo3.Notification.Action";

        public const string ACTION_START_SERVICE = "ServicesDemo3.action.START_SERVICE";
        public const string ACTION_STOP_SERVICE = "ServicesDemo3.action.STOP_SERVICE";
        public const string ACTION_RESTART_TIMER = "ServicesDemo3.action.RESTART_TIMER";
        public const string ACTION_MAIN_ACTIVITY = "ServicesDemo3.action.MAIN_ACTIVITY";
    }
}
