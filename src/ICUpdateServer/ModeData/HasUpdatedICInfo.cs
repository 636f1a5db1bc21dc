/*
 * Holds one IC's code, name, version and type; its JSON keys match the C# names exactly, unlike
 * the camelCase keys elsewhere.
 */
using System;

using Newtonsoft.Json;

namespace ICUpdateServer.ModeData
{
    public class HasUpdatedICInfo
    {
        [JsonProperty("ICCode")]
        public int ICCode { get; set; }
        [JsonProperty("ICName")]
        public string ICName { get; set; }
        [JsonProperty("Version")]
        public string Version { get; set; }
        [JsonProperty("Type")]
        public int Type { get; set; }
    }
}
