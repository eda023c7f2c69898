/*
 * Scans an image folder for one shape, prints the detection result as indented JSON and, given a
 * third argument, renders heart and arrow bitmaps from that model.
 */
using System;
using MivaLor.ArrowAndHeart;
using MivaLor.ArrowAndHeart.Entity;
using MivaLor.DiamondScanner;
using MivaLor.DiamondScanner.Entity;
using Newtonsoft.Json;

// dotnet run --project example -- <image folder> <shape> [<model.obj>]
if (args.Length < 2)
{
    Console.Error.WriteLine("usage: dotnet run --project example -- <image folder> <shape> [<model.obj>]");
    return 1;
}

var scanner = new Scanner(new Diamond { ImageFileBasePath = args[0], Shape = args[1] });
DiaResult result = await scanner.DetectAsync();
Console.WriteLine(JsonConvert.SerializeObject(result, Formatting.Indented));

if (args.Length > 2)
{
    // Renders heart.bmp and arrow.bmp into the current folder.
    RayTracingResult render = DiamondRayTracing.RenderStatic(new RayTracingInput { Obj = args[2], Heart = "heart.bmp", Arrow = "arrow.bmp" });
    Console.WriteLine($"{render.Status} {render.Meassage}");
}
// Reached whatever the scan or render status is, so only too few arguments give a nonzero exit
// code.
return 0;
