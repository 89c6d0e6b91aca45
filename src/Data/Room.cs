/*
 * Describes one room, stored in the Rooms table and sent as JSON under the exact names in the
 * attributes. Its child rows sit in separate tables that point back by RoomId. Roles and SubRooms
 * are one-to-many, Stats is one-to-one, and deleting the room cascades to all of them. Ints such
 * as State, Accessibility and WarningMask are stored as plain columns, and their meanings are not
 * defined here.
 */
using System.Text.Json.Serialization;

namespace DeluxeNET.Data
{
    public class Room
    {
        /// <summary>
        /// EF treats RoomId as the key because it is the class name plus Id, and the Rooms table
        /// makes it auto-increment.
        /// </summary>
        [JsonPropertyName("RoomId")]
        public long RoomId { get; set; }

        [JsonPropertyName("Name")]
        public string Name { get; set; } = "";

        [JsonPropertyName("Description")]
        public string Description { get; set; } = "";

        [JsonPropertyName("ImageName")]
        public string ImageName { get; set; } = "";

        [JsonPropertyName("CreatorAccountId")]
        public int CreatorAccountId { get; set; }

        [JsonPropertyName("State")]
        public int State { get; set; }

        [JsonPropertyName("Accessibility")]
        public int Accessibility { get; set; }

        [JsonPropertyName("SupportsLevelVoting")]
        public bool SupportsLevelVoting { get; set; }

        [JsonPropertyName("IsRRO")]
        public bool IsRRO { get; set; }

        [JsonPropertyName("IsDorm")]
        public bool IsDorm { get; set; }

        [JsonPropertyName("CloningAllowed")]
        public bool CloningAllowed { get; set; }

        [JsonPropertyName("SupportsScreens")]
        public bool SupportsScreens { get; set; }

        [JsonPropertyName("SupportsWalkVR")]
        public bool SupportsWalkVR { get; set; }

        [JsonPropertyName("SupportsTeleportVR")]
        public bool SupportsTeleportVR { get; set; }

        [JsonPropertyName("SupportsVRLow")]
        public bool SupportsVRLow { get; set; }

        [JsonPropertyName("SupportsQuest2")]
        public bool SupportsQuest2 { get; set; }

        [JsonPropertyName("SupportsMobile")]
        public bool SupportsMobile { get; set; }

        [JsonPropertyName("SupportsJuniors")]
        public bool SupportsJuniors { get; set; }

        [JsonPropertyName("MinLevel")]
        public int MinLevel { get; set; }

        [JsonPropertyName("WarningMask")]
        public int WarningMask { get; set; }

        [JsonPropertyName("CustomWarning")]
        public string CustomWarning { get; set; } = "";

        [JsonPropertyName("DisableMicAutoMute")]
        public bool DisableMicAutoMute { get; set; }

        [JsonPropertyName("DisableRoomComments")]
        public bool DisableRoomComments { get; set; }

        [JsonPropertyName("EncryptVoiceChat")]
        public bool EncryptVoiceChat { get; set; }

        [JsonPropertyName("LoadScreenLocked")]
        public bool LoadScreenLocked { get; set; }

        [JsonPropertyName("IsDeveloperOwned")]
        public bool IsDeveloperOwned { get; set; }

        [JsonPropertyName("MaxPlayerCalculationMode")]
        public int MaxPlayerCalculationMode { get; set; }

        [JsonPropertyName("MaxPlayers")]
        public int MaxPlayers { get; set; }

        [JsonPropertyName("Version")]
        public int Version { get; set; }

        [JsonPropertyName("CreatedAt")]
        public DateTime CreatedAt { get; set; }

        /// <summary>
        /// Has no table of its own: the roomsAdd migration stores the whole list in one longtext
        /// Tags column.
        /// </summary>
        [JsonPropertyName("Tags")]
        public List<string> Tags { get; set; } = new();

        /// <summary>
        /// Starts as an empty list, so a new room can be saved with no roles. The list holds rows
        /// only once they are loaded or assigned.
        /// </summary>
        [JsonPropertyName("Roles")]
        public List<RoomRole> Roles { get; set; } = new();

        /// <summary>
        /// The `null!` means there is no value until the stats are loaded or set. The unique RoomId
        /// index on RoomStats allows at most one row per room.
        /// </summary>
        [JsonPropertyName("Stats")]
        public RoomStats Stats { get; set; } = null!;

        [JsonPropertyName("SubRooms")]
        public List<SubRoom> SubRooms { get; set; } = new();
    }
}
