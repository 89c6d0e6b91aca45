/*
 * Stores one avatar look as four strings. Because accountId is nullable, an avatar can exist with
 * no account, and no foreign key links it to Accounts.
 */
using System.Text.Json.Serialization;

namespace DeluxeNET.Data
{
    public class avatar
    {
        [JsonPropertyName("Id")]
        public long Id { get; set; }

        [JsonPropertyName("accountId")]
        public long? accountId { get; set; }

        [JsonPropertyName("OutfitSelections")]
        public string OutfitSelections { get; set; } = "";

        [JsonPropertyName("FaceFeatures")]
        public string FaceFeatures { get; set; } = "";

        [JsonPropertyName("SkinColor")]
        public string SkinColor { get; set; } = "";

        [JsonPropertyName("HairColor")]
        public string HairColor { get; set; } = "";
    }
}
