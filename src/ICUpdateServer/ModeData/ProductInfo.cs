/*
 * Maps a product list reply: a total/value envelope whose value array becomes OneProductInfo
 * entries with id, name and an int valid flag.
 */
using System.Collections.Generic;

using Newtonsoft.Json;
namespace ICUpdateServer.ModeData
{
    public class ProductInfo
    {
        [JsonProperty("total")]
        public int Total { get; set; }
        /// <summary>
        /// The initializer leaves an empty list when value is absent.
        /// </summary>
        [JsonProperty("value")]
        public List<OneProductInfo> ProductList = new List<OneProductInfo>();
    }

    public class OneProductInfo
    {
        [JsonProperty("id")]
        public int ID { get; set; }
        [JsonProperty("name")]
        public string Name { get; set; }
        [JsonProperty("valid")]
        public int Valid { get; set; }
    }
}
