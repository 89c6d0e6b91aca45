/*
 * Gives one account a Role and an InvitedRole in one room. RoomId links the row to Room.Roles, and
 * the row is deleted along with its room.
 */
using System.Text.Json.Serialization;

namespace DeluxeNET.Data
{
    public class RoomRole
    {
        public long Id { get; set; }

        [JsonPropertyName("RoomId")]
        public long RoomId { get; set; }

        public Room Room { get; set; } = null!;

        [JsonPropertyName("AccountId")]
        public int AccountId { get; set; }

        [JsonPropertyName("Role")]
        public int Role { get; set; }

        [JsonPropertyName("InvitedRole")]
        public int InvitedRole { get; set; }
    }
}
