/*
 * Tests snake_case serialization of a Diamond, and deserialization of an empty object through the
 * default-value contract resolver.
 */
using MivaLor.ArrowAndHeart.Entity;
using MivaLor.Common;
using MivaLor.DiamondScanner.Entity;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Linq;
using Xunit;

namespace MivaLor.Tests;

public class JsonTests
{
    [Fact]
    public void ToSnakeCaseJson_WritesSnakeCaseKeysAndLeavesNullsOut()
    {
        var json = JObject.Parse(JsonHelper.ToSnakeCaseJson(new Diamond { Shape = "BR", ImageFileBasePath = "/img" }));

        // HalfCircle is written though it is never set, while the null ImageFiles list is left
        // out, and the keys must come in exactly this order.
        Assert.Equal(new[] { "shape", "image_file_base_path", "half_circle" }, json.Properties().Select(p => p.Name));
        Assert.Equal("/img", (string)json["image_file_base_path"]);
        // A null object yields an empty string, not the JSON literal null.
        Assert.Equal("", JsonHelper.ToSnakeCaseJson<Diamond>(null));
    }

    [Fact]
    public void DefaultValueContractResolver_ReadsMissingValueTypesAsZero()
    {
        var settings = new JsonSerializerSettings { ContractResolver = new DefaultValueContractResolver() };

        var input = JsonConvert.DeserializeObject<RayTracingInput>("{}", settings);

        Assert.Equal(0, input.Width);
        Assert.Equal(0, input.Height);
        Assert.Null(input.Obj);
    }
}
