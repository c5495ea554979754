namespace VelvoRix.Native
{
    /// <summary>
    /// Platform hook for checking device integrity and for ending the process.
    /// </summary>
    public interface IDeviceInfo
    {
        /// <summary>
        /// This method is intended to tell us if an Android or an iOS devices was rooted or Jailbreak.
        ///
        ///Return true if the device was Rooted or Jailbreak and flase if is not.
        /// </summary>
        bool CheckIfDeviceRooted();
        /// <summary>
        /// Force closing the app 
        /// </summary>
        void CloseApp();

    }
}
