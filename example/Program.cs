using System;
using MivaLor.DiamondScanner;
using MivaLor.DiamondScanner.Entity;
using Newtonsoft.Json;

// dotnet run --project example -- <image folder> <shape>
if (args.Length < 2)
{
    Console.Error.WriteLine("usage: dotnet run --project example -- <image folder> <shape>");
    return 1;
}

var scanner = new Scanner(new Diamond { ImageFileBasePath = args[0], Shape = args[1] });
DiaResult result = await scanner.DetectAsync();
Console.WriteLine(JsonConvert.SerializeObject(result, Formatting.Indented));
return 0;
