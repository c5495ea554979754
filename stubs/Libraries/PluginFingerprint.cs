// Stands in for Plugin.Fingerprint: CrossFingerprint.Current is the phone's sensor. A request waits in
// FingerprintSensor until whoever drives the device answers it (recognised, not recognised or cancelled), as the
// alerts wait in Forms.Dialogs. The Android dialog fragment is in stubs/Android/Packages/Fingerprint.cs.
using System;
using System.Threading.Tasks;
using Plugin.Fingerprint.Abstractions;

namespace Plugin.Fingerprint.Abstractions
{
    public enum FingerprintAuthenticationResultStatus
    {
        Unknown,
        Succeeded,
        Failed,
        Canceled
    }

    public class FingerprintAuthenticationResult
    {
        public FingerprintAuthenticationResultStatus Status { get; set; }
        public bool Authenticated => Status == FingerprintAuthenticationResultStatus.Succeeded;
    }

    public interface IFingerprint
    {
        Task<FingerprintAuthenticationResult> AuthenticateAsync(string reason);
    }
}

namespace Plugin.Fingerprint
{
    public static class CrossFingerprint
    {
        private static Type _dialogFragmentType;

        public static IFingerprint Current { get; } = new FingerprintSensor();

        /// <summary>
        /// The head's dialog fragment (a Plugin.Fingerprint.Dialog.FingerprintDialogFragment).
        /// </summary>
        public static void SetDialogFragmentType<TFragment>() where TFragment : class
        {
            _dialogFragmentType = typeof(TFragment);
        }
    }

    /// <summary>
    /// The sensor: one request at a time, kept until it is answered or cancelled.
    /// </summary>
    public class FingerprintSensor : IFingerprint
    {
        private TaskCompletionSource<FingerprintAuthenticationResult> _request;

        /// <summary>
        /// The text of the request waiting for a finger; null when none waits.
        /// </summary>
        public string Reason { get; private set; }

        /// <summary>
        /// A request still waiting is cancelled by the new one.
        /// </summary>
        public Task<FingerprintAuthenticationResult> AuthenticateAsync(string reason)
        {
            Answer(FingerprintAuthenticationResultStatus.Canceled);
            _request = new TaskCompletionSource<FingerprintAuthenticationResult>();
            Reason = reason;
            return _request.Task;
        }

        public void Answer(FingerprintAuthenticationResultStatus status)
        {
            var request = _request;
            _request = null;
            Reason = null;
            request?.TrySetResult(new FingerprintAuthenticationResult { Status = status });
        }
    }
}
