/*
 * Define the shapes that Newtonsoft.Json maps server replies onto: a chip library list and an IC
 * update list, each wrapped in a total/value envelope. ChipsLibraryInfo carries ChipInfo records,
 * and each of those holds ICType entries. ICUpdateInfo carries ICInfo records, each describing a
 * DLL along with its driver and decode chips (as ICData) and its software entries (as
 * SoftwareInfo). JsonProperty binds each JSON key, so C# names can differ from the keys, and none
 * of the types holds logic or validation.
 */
using System;
using System.Collections.Generic;

using Newtonsoft.Json;
namespace ICUpdateServer.ModeData
{
    /// <summary>
    /// Envelope for the chip list; Total is taken as sent and is not checked against the count of
    /// ChipInfoList.
    /// </summary>
    public class ChipsLibraryInfo
    {
        [JsonProperty("total")]
        public int Total { get; set; }
        /// <summary>
        /// This is a public field, not a property, and JsonProperty still binds it. The initializer
        /// leaves an empty list, not null, when the reply has no value key.
        /// </summary>
        [JsonProperty("value")]
        public List<ChipInfo> ChipInfoList = new List<ChipInfo>();
    }

    public class ChipInfo
    {
        [JsonProperty("category")]
        public int Type { get; set; }       //1. 物流, 2.条码, 3.机密, 4.门禁, 5.电机, 6.风扇.
        /// <summary>
        /// Timestamps stay as raw strings in this file; no type parses them.
        /// </summary>
        [JsonProperty("createTime")]
        public string CreateTime { get; set; }
        /// <summary>
        /// The decimalDigit key lands in ChipId here, while ICData keeps the same key as
        /// DecimalDigit.
        /// </summary>
        [JsonProperty("decimalDigit")]
        public int ChipId { get; set; }
        [JsonProperty("factoryName")]
        public string FactoryName { get; set; }
        [JsonProperty("id")]
        public int Id { get; set; }
        [JsonProperty("name")]
        public string Name { get; set; }        //芯片型号, 即: SAT210A-TO
        [JsonProperty("rootId")]
        public int RootId { get; set; }
        [JsonProperty("remark")]
        public string Remark { get; set; }
        [JsonProperty("tagId")]
        public int TagId { get; set; }
        [JsonProperty("seriesName")]
        public string SeriesName { get; set; }
        [JsonProperty("uid")]
        public int Uid { get; set; }
        [JsonProperty("updateTime")]
        public string UpdateTime { get; set; }
        [JsonProperty("userId")]
        public string UserId { get; set; }
        /// <summary>
        /// Here icType is an array of objects, whereas ICInfo reads the same key as a single int.
        /// </summary>
        [JsonProperty("icType")]
        public List<ICType> IcType = new List<ICType>();
    }

    public class ICType
    {
        [JsonProperty("category")]
        public int Category { get; set; }   //芯片类型(驱动还是解码)
        [JsonProperty("createTime")]        //创建时间
        public string CreateTime { get; set; }
        [JsonProperty("id")]
        public int Id { get; set; } 
        [JsonProperty("updateTime")]        //更新时间
        public string UpdateTime { get; set; }
        [JsonProperty("name")]
        public string Name { get; set; }        //驱动or解码
    }


    /// <summary>
    /// Same total/value envelope as ChipsLibraryInfo, but it wraps ICInfo records.
    /// </summary>
    public class ICUpdateInfo
    {
        [JsonProperty("total")]
        public int Total { get; set; }
        [JsonProperty("value")]
        public List<ICInfo> ICInfoList = new List<ICInfo>();
    }

    public class ICInfo
    {
        [JsonProperty("chineseIntroduction")]
        public string ChineseIntroduction { get; set; }
        [JsonProperty("englishIntroduction")]
        public string EnglishIntroduction { get; set; }
        [JsonProperty("updateAt")]
        public string UpdateAt { get; set; }
        [JsonProperty("createAt")]
        public string CreateAt { get; set; }
        /// <summary>
        /// The keys dllAddress, dllName and dllVersion map to Address, Name and Version, so these
        /// three describe the DLL, not a chip.
        /// </summary>
        [JsonProperty("dllAddress")]
        public string Address { get; set; }
        [JsonProperty("icType")]      
        public int Type { get; set; }
        [JsonProperty("dllName")]
        public string Name { get; set; }
        [JsonProperty("dllVersion")]
        public string Version { get; set; }
        /// <summary>
        /// DriverIcId and DecodeIcId are plain strings, held alongside the lists below, which carry
        /// ICData entries.
        /// </summary>
        [JsonProperty("driverIcId")]
        public string DriverIcId { get; set; }
        [JsonProperty("status")]
        public int Status { get; set; }
        [JsonProperty("decodeIcId")]
        public string DecodeIcId { get; set; }
        /// <summary>
        /// Both chip lists and SoftwareInfoList start empty, so a missing key yields an empty list
        /// rather than null.
        /// </summary>
        [JsonProperty("driverIcList")]
        public List<ICData> DriverIcList { get; set; } = new List<ICData>();
        [JsonProperty("decodeIcList")]
        public List<ICData> DecodeIcList { get; set; } = new List<ICData>();
        [JsonProperty("id")]
        public int Id { get; set; }
        [JsonProperty("operator")]
        public string Operator { get; set; }
        [JsonProperty("softwareInfo")]
        public List<SoftwareInfo> SoftwareInfoList { get; set; } = new List<SoftwareInfo>();
    }

    public class ICData
    {
        [JsonProperty("decimalDigit")]
        public int DecimalDigit { get; set; }
        [JsonProperty("name")]      //芯片型号, 即: SAT210A-TO
        public string ChipName { get; set; }
    }

    public class SoftwareInfo
    {
        [JsonProperty("dllId")]
        public int DllId { get; set; }
        [JsonProperty("id")]
        public int Id { get; set; }
        [JsonProperty("softwareId")]
        public int SoftwareId { get; set; }
        [JsonProperty("softwareName")]
        public string Name { get; set; }
        [JsonProperty("softwareVersion")]
        public string Version { get; set; }
    }
}
