/*
 * Holds one saved state of a sub-room: the data blob, description, asset id, saver and time. It
 * belongs to its room by RoomId, with cascade delete. It is also the CurrentSave of the sub-room
 * named by SubRoomId, which is unique, so each sub-room has at most one row through that key.
 */
using System.Text.Json.Serialization;

namespace DeluxeNET.Data
{
    public class SubRoomSave
    {
        public long Id { get; set; }

        [JsonPropertyName("RoomId")]
        public long RoomId { get; set; }

        public Room Room { get; set; } = null!;

        [JsonPropertyName("SubRoomId")]
        public int SubRoomId { get; set; }

        public SubRoom SubRoom { get; set; } = null!;

        [JsonPropertyName("SubRoomDataSaveId")]
        public int SubRoomDataSaveId { get; set; }

        [JsonPropertyName("DataBlob")]
        public string DataBlob { get; set; } = "";

        [JsonPropertyName("Description")]
        public string Description { get; set; } = "";

        [JsonPropertyName("UnityAssetId")]
        public string UnityAssetId { get; set; } = "";

        [JsonPropertyName("SavedByAccountId")]
        public int SavedByAccountId { get; set; }

        [JsonPropertyName("CreatedAt")]
        public DateTime CreatedAt { get; set; }
    }
}
