// Stands in for Plugin.Permissions: every permission answers with one status that the device driver or a test sets (Granted by default).
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Plugin.Permissions.Abstractions;

namespace Plugin.Permissions.Abstractions
{
    public enum Permission
    {
        Unknown,
        Camera,
        Photos,
        Storage
    }

    public enum PermissionStatus
    {
        Denied,
        Disabled,
        Granted,
        Restricted,
        Unknown
    }

    public interface IPermissions
    {
        Task<PermissionStatus> CheckPermissionStatusAsync(Permission permission);

        Task<Dictionary<Permission, PermissionStatus>> RequestPermissionsAsync(params Permission[] permissions);
    }
}

namespace Plugin.Permissions
{
    public static class CrossPermissions
    {
        public static IPermissions Current
        {
            get { return PermissionsImplementation.Current; }
        }
    }

    public class PermissionsImplementation : IPermissions
    {
        public static PermissionsImplementation Current { get; } = new PermissionsImplementation();

        /// <summary>What every check and request answers.</summary>
        public PermissionStatus Status { get; set; } = PermissionStatus.Granted;

        public Task<PermissionStatus> CheckPermissionStatusAsync(Permission permission)
        {
            return Task.FromResult(Status);
        }

        public Task<Dictionary<Permission, PermissionStatus>> RequestPermissionsAsync(params Permission[] permissions)
        {
            return Task.FromResult(permissions.Distinct().ToDictionary(p => p, p => Status));
        }

        /// <summary>The Android head forwards its grant results here; requests are answered at once, so nothing waits on them.</summary>
        public void OnRequestPermissionsResult<T>(int requestCode, string[] permissions, T[] grantResults)
        {
        }
    }
}
