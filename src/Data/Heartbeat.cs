/*
 * Records one presence report per row: status, platform, device, app version and online flag. It
 * also holds an optional link to a RoomInstance, which is cleared when that instance is deleted.
 */
namespace DeluxeNET.Data
{
    public class Heartbeat
    {
        public long Id { get; set; }
        public long PlayerId { get; set; }
        public int StatusVisibility { get; set; }
        public int Platform { get; set; }
        public int DeviceClass { get; set; }
        public long? RoomInstanceId { get; set; }
        public RoomInstance? RoomInstance { get; set; }
        public int VrMovementMode { get; set; }
        public DateTime LastOnline { get; set; }
        public bool IsOnline { get; set; }
        public string AppVersion { get; set; } = "";
    }
}
