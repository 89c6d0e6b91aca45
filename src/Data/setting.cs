/*
 * Stores one key and value pair. Because roomsAdd makes accountId nullable in the table, a setting
 * can belong to no account.
 */
using System.Text.Json.Serialization;

namespace DeluxeNET.Data
{
    public class setting
    {
        [JsonPropertyName("Id")]
        public long Id { get; set; }

        [JsonPropertyName("accountId")]
        public long? accountId { get; set; }

        [JsonPropertyName("Key")]
        public string Key { get; set; } = "";

        [JsonPropertyName("Value")]
        public string Value { get; set; } = "";
    }
}
