/*
 * Runs DiamondRayTracing in each of its four forms (instance and static, sync and async) on a
 * one-triangle OBJ model in a temporary folder, then checks the failure reported when the model
 * file is absent.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using MivaLor.ArrowAndHeart;
using MivaLor.ArrowAndHeart.Entity;
using Xunit;

namespace MivaLor.Tests;

public class RayTracingTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance for each test, so every test gets its own folder, and Dispose
    /// removes that folder with all its contents.
    /// </summary>
    private readonly string _folder = Directory.CreateTempSubdirectory("mivalor-").FullName;

    public void Dispose() => Directory.Delete(_folder, true);

    /// <summary>
    /// Output names carry a per-call prefix, so the four renders in one test write separate files
    /// instead of overwriting each other.
    /// </summary>
    private RayTracingInput Input(string obj, string name) => new RayTracingInput
    {
        Obj = Path.Combine(_folder, obj),
        Heart = Path.Combine(_folder, name + "-heart.bmp"),
        Arrow = Path.Combine(_folder, name + "-arrow.bmp"),
        Width = 64,
        Height = 32
    };

    [Fact]
    public async Task EveryRenderCall_WritesHeartAndArrowImages()
    {
        File.WriteAllText(Path.Combine(_folder, "model.obj"), "v 0 0 0\nv 1 0 0\nv 0 1 0\nf 1 2 3\n");
        var calls = new (string Name, Func<RayTracingInput, Task<RayTracingResult>> Render)[]
        {
            ("render", input => Task.FromResult(new DiamondRayTracing(input).Render())),
            ("render-async", input => new DiamondRayTracing(input).RenderAsync()),
            ("static", input => Task.FromResult(DiamondRayTracing.RenderStatic(input))),
            ("static-async", DiamondRayTracing.RenderStaticAsync),
        };

        foreach (var call in calls)
        {
            RayTracingInput input = Input("model.obj", call.Name);
            RayTracingResult result = await call.Render(input);

            Assert.Equal("SUCCESS", result.Status);
            foreach (string image in new[] { input.Heart, input.Arrow })
            {
                byte[] bmp = File.ReadAllBytes(image);
                // A BMP header stores the width as an Int32 at byte 18 and the height at byte 22,
                // so this confirms the requested 64 by 32 size was used.
                Assert.Equal((64, 32), (BitConverter.ToInt32(bmp, 18), BitConverter.ToInt32(bmp, 22)));
            }
        }
    }

    [Fact]
    public void Render_WithoutTheModel_Fails()
    {
        RayTracingResult result = DiamondRayTracing.RenderStatic(Input("missing.obj", "missing"));

        Assert.Equal("FAIL", result.Status);
        Assert.StartsWith("obj not found: ", result.Meassage);
    }
}
