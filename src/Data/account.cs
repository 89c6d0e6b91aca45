/*
 * Holds the profile data of one account: names, images, bio, junior and platform fields, and
 * creation time. EF takes accountId as the key because it is the class name plus Id, and the
 * Accounts table generates it. Renaming a property changes its column name, while the attribute
 * keeps the JSON name fixed.
 */
using System.Text.Json.Serialization;

namespace DeluxeNET.Data
{
    public class account
    {
        [JsonPropertyName("accountId")]
        public long accountId { get; set; }

        [JsonPropertyName("username")]
        public string username { get; set; } = "";

        [JsonPropertyName("displayName")]
        public string displayName { get; set; } = "";

        [JsonPropertyName("profileImage")]
        public string profileImage { get; set; } = "";

        [JsonPropertyName("bannerImage")]
        public string bannerImage { get; set; } = "";

        [JsonPropertyName("bio")]
        public string bio { get; set; } = "";

        [JsonPropertyName("isJunior")]
        public bool isJunior { get; set; }

        [JsonPropertyName("platforms")]
        public int platforms { get; set; }

        [JsonPropertyName("personalPronouns")]
        public int personalPronouns { get; set; }

        [JsonPropertyName("identityFlags")]
        public int identityFlags { get; set; }

        [JsonPropertyName("createdAt")]
        public DateTime createdAt { get; set; }

        [JsonPropertyName("isMetaPlatformBlocked")]
        public bool isMetaPlatformBlocked { get; set; }
    }
}
