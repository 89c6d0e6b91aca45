/*
 * Records one live copy of a room's sub-room, with its network location, capacity and state flags.
 * Name carries a non-unique index, and Heartbeats lists the presence rows whose RoomInstanceId
 * points here.
 */
using Microsoft.EntityFrameworkCore;

namespace DeluxeNET.Data
{
    [Index(nameof(Name))]
    public class RoomInstance
    {
        public long RoomInstanceId { get; set; }
        public long RoomId { get; set; }
        public long SubRoomId { get; set; }
        public string Name { get; set; } = "";
        public int RoomInstanceType { get; set; }
        public string Location { get; set; } = "";
        public string PhotonRegion { get; set; } = "";
        public string PhotonRegionId { get; set; } = "";
        public string PhotonRoomId { get; set; } = "";
        public int MaxCapacity { get; set; }
        public bool IsFull { get; set; }
        public bool IsInProgress { get; set; }
        public bool IsPrivate { get; set; }
        public int MatchmakingPolicy { get; set; }
        public List<Heartbeat> Heartbeats { get; set; } = new();
    }
}
