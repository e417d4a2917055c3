/*
 * End-to-end tests of the SnapSwap screen. Each test opens its own connection to the app's debug
 * channel and sends text commands (reset, source, target, process, status), each answered by one
 * line. It then waits for a JSON event giving the outcome and reads the view model on the UI
 * thread. Test photos are 16x16 single-color PNGs written to the temp folder.
 */
using System.Net.Sockets;
using System.Text.Json;
using SkiaSharp;
using Xunit;

namespace WhisperUI.Tests;

/// <summary>
/// Drives the running app's SnapSwap screen through its debug channel on 127.0.0.1:19230.
/// </summary>
[Collection("App")]
public sealed class SnapSwapTests : IDisposable
{
    private readonly AppHost _app;
    private readonly TcpClient _client = new("127.0.0.1", 19230);
    private readonly StreamReader _reader;
    private readonly StreamWriter _writer;

    public SnapSwapTests(AppHost app)
    {
        _app = app;
        _reader = new StreamReader(_client.GetStream());
        _writer = new StreamWriter(_client.GetStream()) { AutoFlush = true };
    }

    public void Dispose() => _client.Dispose();

    private async Task<string> SendAsync(string line)
    {
        await _writer.WriteLineAsync(line);
        // Reads the single answer line of the command just sent.
        return await _reader.ReadLineAsync();
    }

    private async Task<JsonElement> NextEventAsync()
    {
        string line;
        // Lines not starting with '{' are skipped, and each read is limited to 30 seconds.
        do
            line = await _reader.ReadLineAsync().AsTask().WaitAsync(TimeSpan.FromSeconds(30));
        while (!line.StartsWith('{'));
        return JsonDocument.Parse(line).RootElement;
    }

    private static string MakePhoto(SKColor color)
    {
        var path = Path.Combine(Path.GetTempPath(), $"{Guid.NewGuid()}.png");
        using var bitmap = new SKBitmap(16, 16);
        bitmap.Erase(color);
        using var data = bitmap.Encode(SKEncodedImageFormat.Png, 100);
        File.WriteAllBytes(path, data.ToArray());
        return path;
    }

    [Fact]
    public async Task Process_SwapsThePhotos_AndShowsTheResult()
    {
        // The reset is expected to answer "0".
        Assert.Equal("0", await SendAsync("reset"));
        await SendAsync("source " + MakePhoto(SKColors.Red));
        await SendAsync("target " + MakePhoto(SKColors.Blue));
        await SendAsync("process");

        // The outcome arrives as a broadcast event of type "done" carrying the output path.
        var done = await NextEventAsync();
        Assert.Equal("done", done.GetProperty("type").GetString());
        var output = done.GetProperty("output").GetString();
        Assert.True(File.Exists(output));
        var viewModel = await _app.ViewModel();
        // After success the result must be visible and the status text empty.
        Assert.Equal((output, Visibility.Visible, ""),
            await _app.RunAtUI(() => (viewModel.ResultPath, viewModel.ResultVisibility, viewModel.StatusText)));
        Assert.Equal("0", await SendAsync("status"));
    }

    [Fact]
    public async Task Process_WithAMissingTarget_ShowsTheFailure_AndResetClearsThePaths()
    {
        // A fresh GUID name in the temp folder is a path no file has been written to, so the swap
        // has a missing target.
        var target = Path.Combine(Path.GetTempPath(), $"{Guid.NewGuid()}.png");
        await SendAsync("reset");
        await SendAsync("source " + MakePhoto(SKColors.Red));
        await SendAsync("target " + target);
        await SendAsync("process");

        // A missing target ends in an "error" event, and the status text must name the failing
        // path.
        Assert.Equal("error", (await NextEventAsync()).GetProperty("type").GetString());
        var viewModel = await _app.ViewModel();
        var status = await _app.RunAtUI(() => viewModel.StatusText);
        Assert.StartsWith("Swap failed: ", status);
        Assert.Contains(target, status);

        await SendAsync("reset");
        // Reset must clear the source, target and result paths to null.
        Assert.Equal((null, null, null), await _app.RunAtUI(() => (viewModel.SourcePath, viewModel.TargetPath, viewModel.ResultPath)));
    }
}
