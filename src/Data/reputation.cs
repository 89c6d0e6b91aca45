/*
 * Keeps one account's reputation: a cheerful flag, a float Noteriety score, the selected cheer and
 * one count per kind of cheer. JsonPropertyName sets only the JSON name and EF names columns after
 * the properties, so the Noteriety spelling must stay for existing columns to match.
 */
using System.Text.Json.Serialization;

namespace DeluxeNET.Data
{
    public class reputation
    {
        [JsonPropertyName("Id")]
        public long Id { get; set; }

        [JsonPropertyName("accountId")]
        public long accountId { get; set; }

        [JsonPropertyName("IsCheerful")]
        public bool IsCheerful { get; set; }

        [JsonPropertyName("Noteriety")]
        public float Noteriety { get; set; }

        [JsonPropertyName("SelectedCheer")]
        public int SelectedCheer { get; set; }

        [JsonPropertyName("CheerHelpful")]
        public int CheerHelpful { get; set; }

        [JsonPropertyName("CheerGeneral")]
        public int CheerGeneral { get; set; }

        [JsonPropertyName("CheerGreatHost")]
        public int CheerGreatHost { get; set; }

        [JsonPropertyName("CheerSportsman")]
        public int CheerSportsman { get; set; }

        [JsonPropertyName("CheerCredit")]
        public int CheerCredit { get; set; }

        [JsonPropertyName("CheerCreative")]
        public int CheerCreative { get; set; }
    }
}
