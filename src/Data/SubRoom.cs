/*
 * Describes one part of a room: its scene id, sandbox flag, player limit and access. It belongs to
 * its Room by RoomId and is deleted with that room.
 */
using System.Text.Json.Serialization;

namespace DeluxeNET.Data
{
    public class SubRoom
    {
        [JsonPropertyName("SubRoomId")]
        public int SubRoomId { get; set; }

        [JsonPropertyName("RoomId")]
        public long RoomId { get; set; }

        public Room Room { get; set; } = null!;

        [JsonPropertyName("Name")]
        public string Name { get; set; } = "";

        [JsonPropertyName("UnitySceneId")]
        public string UnitySceneId { get; set; } = "";

        [JsonPropertyName("IsSandbox")]
        public bool IsSandbox { get; set; }

        [JsonPropertyName("MaxPlayers")]
        public int MaxPlayers { get; set; }

        [JsonPropertyName("Accessibility")]
        public int Accessibility { get; set; }

        /// <summary>
        /// Filled through the one-to-one set up in AppDbContext, whose key is
        /// SubRoomSave.SubRoomId.
        /// </summary>
        [JsonPropertyName("CurrentSave")]
        public SubRoomSave CurrentSave { get; set; } = null!;

        /// <summary>
        /// A separate relationship from CurrentSave. By convention it uses the shadow column
        /// SubRoomId1 on SubRoomSaves, not SubRoomId.
        /// </summary>
        public List<SubRoomSave> SubRoomSaves { get; set; } = new();
    }
}
