/*
 * Holds one player's Level and XP. PlayerId is a plain column with no foreign key or index.
 */
using System.Text.Json.Serialization;

namespace DeluxeNET.Data
{
    public class progression
    {
        [JsonPropertyName("Id")]
        public long Id { get; set; }

        [JsonPropertyName("PlayerId")]
        public long PlayerId { get; set; }

        [JsonPropertyName("Level")]
        public int Level { get; set; }

        [JsonPropertyName("XP")]
        public int XP { get; set; }
    }
}
