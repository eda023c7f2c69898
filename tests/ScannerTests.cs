/*
 * Covers the Scanner lifecycle against a temporary folder with two tiny image files. The tests
 * cover a normal run, a run on a missing folder, a run fed raw JSON, refusal of a second
 * concurrent run followed by cancel and dispose, and the numeric values and descriptions of
 * DetectionStatus.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using MivaLor.Common;
using MivaLor.DiamondScanner;
using MivaLor.DiamondScanner.Entity;
using MivaLor.DiamondScanner.Enum;
using Xunit;

namespace MivaLor.Tests;

// One class for every detection test: the engine stand-in's cancel flag is process-wide.
public class ScannerTests : IDisposable
{
    private readonly string _images = Directory.CreateTempSubdirectory("mivalor-").FullName;

    public ScannerTests()
    {
        File.WriteAllBytes(Path.Combine(_images, "Cam0_0_66.bmp"), new byte[] { 0x42, 0x4D });
        File.WriteAllBytes(Path.Combine(_images, "Cam1_0_22.bmp"), new byte[] { 0x42, 0x4D });
    }

    public void Dispose() => Directory.Delete(_images, true);

    [Fact]
    public async Task DetectAsync_ReturnsAndStoresTheEngineReply()
    {
        var scanner = new Scanner(new Diamond { Shape = "BR", ImageFileBasePath = _images });

        DiaResult result = await scanner.DetectAsync();

        Assert.Equal("SUCCESS", result.Status);
        Assert.Equal("BR", result.Shape);
        Assert.Equal(DetectionStatus.Complete, scanner.Status);
        Assert.Contains("\"Status\":\"SUCCESS\"", scanner.Result);
        Assert.Same(result, scanner.DiaResult);

        // The next run uses the path changed through scanner.Diamond. A missing folder comes back
        // as an IMAGE_NOT_FOUND status rather than an exception, and the status still reads
        // Complete.
        scanner.Diamond.ImageFileBasePath = Path.Combine(_images, "missing");
        Assert.Equal("IMAGE_NOT_FOUND", (await scanner.DetectAsync()).Status);
        Assert.Equal(DetectionStatus.Complete, scanner.Status);
    }

    [Fact]
    public async Task DetectAsyncByJsonStr_SendsTheJsonUnchanged()
    {
        var scanner = new Scanner(new Diamond());
        // Backslashes are doubled so that a Windows temp path stays valid inside the JSON string
        // literal.
        string json = "{\"shape\": \"Oval\", \"image_file_base_path\": \"" + _images.Replace("\\", "\\\\") + "\", \"image_files\": [\"Cam1_0_22.bmp\"]}";

        // An empty string yields a DETECTING_RESULT_ISNULL result instead of throwing, and that
        // result is still stored on the scanner.
        DiaResult empty = await scanner.DetectAsyncByJsonStr("");
        Assert.Equal(ErrorKeys.DETECTING_RESULT_ISNULL, empty.Status);
        Assert.Same(empty, scanner.DiaResult);

        DiaResult result = await scanner.DetectAsyncByJsonStr(json);
        Assert.Equal("Oval", result.Shape);
        Assert.Same(result, scanner.DiaResult);
    }

    [Fact]
    public async Task CancelAndDispose_StopTheEngineAndASecondRunIsRefused()
    {
        // Fifty copies of one file give the run enough work that the second call and the cancel
        // arrive while it is still detecting.
        var diamond = new Diamond { Shape = "BR", ImageFileBasePath = _images, ImageFiles = Enumerable.Repeat("Cam0_0_66.bmp", 50).ToArray() };
        var scanner = new Scanner(diamond);

        Task<DiaResult> run = scanner.DetectAsync();
        // A second DetectAsync during a run throws InvalidOperationException, with the DETECTING
        // key as its message.
        var refused = await Assert.ThrowsAsync<InvalidOperationException>(() => scanner.DetectAsync());
        Assert.Equal(ErrorKeys.DETECTING, refused.Message);
        await Task.Delay(100);
        scanner.Cancel();
        scanner.Dispose();

        // The cancelled run completes with USER_CANCLE instead of throwing, and Result carries the
        // CANCELED text.
        Assert.Equal(ErrorKeys.USER_CANCLE, (await run).Status);
        Assert.Equal(DetectionStatus.Cancel, scanner.Status);
        Assert.Contains("CANCELED", scanner.Result);
    }

    [Fact]
    public void TestClassMain_OnlyBuildsAScanner()
    {
        TestClass.Main(Array.Empty<string>());
    }

    [Fact]
    public void DetectionStatus_HasTheValuesAndDescriptions()
    {
        // Cancel and Fail are the only negative values: NotStart 0, Detecting 1, Complete 2,
        // Cancel -2, Fail -1.
        Assert.Equal((0, 1, 2, -2, -1), ((int)DetectionStatus.NotStart, (int)DetectionStatus.Detecting, (int)DetectionStatus.Complete, (int)DetectionStatus.Cancel, (int)DetectionStatus.Fail));
        Assert.All(Enum.GetNames<DetectionStatus>(), name => Assert.NotNull(typeof(DetectionStatus).GetField(name)!.GetCustomAttribute<DescriptionAttribute>()));
    }
}
