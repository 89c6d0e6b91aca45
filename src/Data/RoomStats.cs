/*
 * Keeps a room's cheer, favorite, visitor and visit counts in one row per room, which a unique
 * RoomId index enforces. The row is deleted when its room is.
 */
using System.Text.Json.Serialization;

namespace DeluxeNET.Data
{
    public class RoomStats
    {
        public long Id { get; set; }

        [JsonPropertyName("RoomId")]
        public long RoomId { get; set; }

        public Room Room { get; set; } = null!;

        [JsonPropertyName("CheerCount")]
        public int CheerCount { get; set; }

        [JsonPropertyName("FavoriteCount")]
        public int FavoriteCount { get; set; }

        [JsonPropertyName("VisitorCount")]
        public int VisitorCount { get; set; }

        [JsonPropertyName("VisitCount")]
        public int VisitCount { get; set; }
    }
}
