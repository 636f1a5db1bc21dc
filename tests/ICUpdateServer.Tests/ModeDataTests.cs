/*
 * Checks how the ModeData models map JSON: three feeds wrapped as an object with total and a value
 * array, and an updated-IC list written and read back as a bare array. Each test compares parsed
 * fields as tuples, which shows renames such as decimalDigit to ChipId and category to Type.
 */
using System.Collections.Generic;

using ICUpdateServer.ModeData;
using Newtonsoft.Json;
using Xunit;

namespace ICUpdateServer.Tests
{
    public class ModeDataTests
    {
        [Fact]
        public void ReadsChipsLibrary()
        {
            // The second chip omits factoryName, seriesName and icType, so partial entries are
            // covered too.
            var info = JsonConvert.DeserializeObject<ChipsLibraryInfo>("""
                {"total":2,"value":[
                  {"category":5,"decimalDigit":2101,"name":"SAT210A-TO","factoryName":"F1","seriesName":"S2",
                   "icType":[{"category":1,"name":"driver"},{"category":2,"name":"decode"}]},
                  {"category":6,"decimalDigit":3300,"name":"SAT330"}]}
                """);

            Assert.Equal(2, info.Total);
            var chip = info.ChipInfoList[0];
            Assert.Equal((5, 2101, "SAT210A-TO", "F1", "S2"), (chip.Type, chip.ChipId, chip.Name, chip.FactoryName, chip.SeriesName));
            Assert.Equal(new[] { (1, "driver"), (2, "decode") }, chip.IcType.ConvertAll(t => (t.Category, t.Name)));
            Assert.Equal((6, 3300), (info.ChipInfoList[1].Type, info.ChipInfoList[1].ChipId));
            // A chip without icType in the JSON yields an empty list rather than null, which lets
            // code enumerate IcType without a null check.
            Assert.Empty(info.ChipInfoList[1].IcType);
        }

        [Fact]
        public void ReadsICUpdateList()
        {
            // Here icType is a single number mapped to Type, while in the chips feed it is an
            // array of objects; dllName, dllVersion and dllAddress land in Name, Version and
            // Address.
            var info = JsonConvert.DeserializeObject<ICUpdateInfo>("""
                {"total":2,"value":[
                  {"dllName":"SAT210.dll","dllVersion":"1.2","dllAddress":"http://h/SAT210.dll","icType":1,"status":1,
                   "driverIcList":[{"decimalDigit":2101,"name":"SAT210A-TO"},{"decimalDigit":2102,"name":"SAT210B"}],
                   "decodeIcList":[{"decimalDigit":3300,"name":"SAT330"},{"decimalDigit":3301,"name":"SAT331"}],
                   "softwareInfo":[{"softwareName":"Tool","softwareVersion":"2.0"},{"softwareName":"Viewer","softwareVersion":"3.1"}]},
                  {"dllName":"SAT330.dll","icType":2}]}
                """);

            Assert.Equal(2, info.Total);
            var ic = info.ICInfoList[0];
            Assert.Equal(("SAT210.dll", "1.2", "http://h/SAT210.dll", 1, 1), (ic.Name, ic.Version, ic.Address, ic.Type, ic.Status));
            // Driver and decode lists share one entry shape, decimalDigit to DecimalDigit and name
            // to ChipName, and keep JSON order.
            Assert.Equal(new[] { (2101, "SAT210A-TO"), (2102, "SAT210B") }, ic.DriverIcList.ConvertAll(d => (d.DecimalDigit, d.ChipName)));
            Assert.Equal(new[] { (3300, "SAT330"), (3301, "SAT331") }, ic.DecodeIcList.ConvertAll(d => (d.DecimalDigit, d.ChipName)));
            Assert.Equal(new[] { ("Tool", "2.0"), ("Viewer", "3.1") }, ic.SoftwareInfoList.ConvertAll(s => (s.Name, s.Version)));
            Assert.Equal(("SAT330.dll", 2), (info.ICInfoList[1].Name, info.ICInfoList[1].Type));
        }

        [Fact]
        public void ReadsProductList()
        {
            var info = JsonConvert.DeserializeObject<ProductInfo>("""
                {"total":2,"value":[{"id":7,"name":"Scanner","valid":1},{"id":8,"name":"Fan","valid":0}]}
                """);

            Assert.Equal(2, info.Total);
            Assert.Equal(new[] { (7, "Scanner", 1), (8, "Fan", 0) }, info.ProductList.ConvertAll(p => (p.ID, p.Name, p.Valid)));
        }

        [Fact]
        public void WritesAndReadsUpdatedICs()
        {
            var updated = new List<HasUpdatedICInfo>
            {
                new HasUpdatedICInfo { ICCode = 2101, ICName = "SAT210A-TO", Version = "1.2", Type = 1 },
                new HasUpdatedICInfo { ICCode = 3300, ICName = "SAT330", Version = "0.9", Type = 2 },
            };

            // Serialization keeps the C# property names ICCode, ICName, Version and Type
            // unchanged, unlike the camel-case keys of the other feeds.
            var json = JsonConvert.SerializeObject(updated);
            Assert.Contains("{\"ICCode\":2101,\"ICName\":\"SAT210A-TO\",\"Version\":\"1.2\",\"Type\":1}", json);
            // Reading the text back must give both entries in order, which pins the format the
            // example's updated kind reads.
            var read = JsonConvert.DeserializeObject<List<HasUpdatedICInfo>>(json);
            Assert.Equal(new[] { (2101, "SAT210A-TO", "1.2", 1), (3300, "SAT330", "0.9", 2) }, read.ConvertAll(u => (u.ICCode, u.ICName, u.Version, u.Type)));
        }
    }
}
