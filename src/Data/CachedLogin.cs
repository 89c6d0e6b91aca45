/*
 * Stores one login per CachedLogins row, tying an accountId to a platform and platformId along
 * with the last login time and a password flag. The JSON names match the camelCase property names.
 */
using System.Text.Json.Serialization;

namespace DeluxeNET.Data
{
    public class CachedLogin
    {
        [JsonPropertyName("Id")]
        public long Id { get; set; }

        [JsonPropertyName("accountId")]
        public long accountId { get; set; }

        [JsonPropertyName("lastLoginTime")]
        public DateTime lastLoginTime { get; set; }

        [JsonPropertyName("platform")]
        public int platform { get; set; }

        [JsonPropertyName("platformId")]
        public string platformId { get; set; } = "";

        [JsonPropertyName("requirePassword")]
        public bool requirePassword { get; set; }
    }
}
