/*
 * Reads a JSON file into one of four ModeData models, chosen by the first argument, and prints it
 * to the console using Newtonsoft.Json. It prints the total and then one line per entry. It
 * returns 1 with a usage line when arguments are missing or the kind is unknown, otherwise 0.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using ICUpdateServer.ModeData;
using Newtonsoft.Json;

// Reads FILE into the model of KIND and prints it.
string[] kinds = { "chips", "ics", "products", "updated" };
// Both checks run before any file access, so an unknown kind such as "chip" exits with code 1
// without reading FILE.
if (args.Length < 2 || !kinds.Contains(args[0]))
{
    Console.WriteLine("usage: dotnet run --project example -- chips|ics|products|updated FILE");
    return 1;
}
var json = File.ReadAllText(args[1]);
switch (args[0])
{
    case "chips":
        var chips = JsonConvert.DeserializeObject<ChipsLibraryInfo>(json);
        Console.WriteLine($"total: {chips.Total}");
        foreach (var c in chips.ChipInfoList)
            Console.WriteLine($"ChipId={c.ChipId} Name={c.Name} Type={c.Type} FactoryName={c.FactoryName} SeriesName={c.SeriesName} IcType=[{string.Join(", ", c.IcType.Select(t => t.Name))}]");
        break;
    case "ics":
        var ics = JsonConvert.DeserializeObject<ICUpdateInfo>(json);
        Console.WriteLine($"total: {ics.Total}");
        foreach (var i in ics.ICInfoList)
            Console.WriteLine($"Name={i.Name} Version={i.Version} Address={i.Address} Type={i.Type} Status={i.Status} Driver=[{string.Join(", ", i.DriverIcList.Select(d => d.ChipName))}] Decode=[{string.Join(", ", i.DecodeIcList.Select(d => d.ChipName))}] Software=[{string.Join(", ", i.SoftwareInfoList.Select(s => s.Name + " " + s.Version))}]");
        break;
    case "products":
        var products = JsonConvert.DeserializeObject<ProductInfo>(json);
        Console.WriteLine($"total: {products.Total}");
        foreach (var p in products.ProductList)
            Console.WriteLine($"ID={p.ID} Name={p.Name} Valid={p.Valid}");
        break;
    // Unlike the other kinds, this input is a bare JSON array rather than an object with a total,
    // so no total line is printed.
    case "updated":
        foreach (var u in JsonConvert.DeserializeObject<List<HasUpdatedICInfo>>(json))
            Console.WriteLine($"ICCode={u.ICCode} ICName={u.ICName} Version={u.Version} Type={u.Type}");
        break;
}
return 0;
