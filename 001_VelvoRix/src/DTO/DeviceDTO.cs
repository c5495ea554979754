/*
 * Records a device token and channel ID with an integer device type.
 */
namespace VelvoRix.DTO
{
    public class DeviceDTO: TrackedDTO
    {
        public string DeviceToken { get; set; }
        public string ChannelID { get; set; }
        public int DeviceType { get; set; }
    }
}
