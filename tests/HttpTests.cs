/*
 * Runs the HTTP file server against a temp folder holding a.txt and b.txt, mapped under the name
 * "photos". The tests check file contents, the folder listing, the CORS header, stopping, and a
 * clash on a busy port. Each test instance gets its own folder and port. The server reports each
 * running state through a callback into _running, which the tests take in order.
 */
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace WhisperUI.Tests;

public class HttpTests
{
    private readonly string _folder = Directory.CreateTempSubdirectory().FullName;
    private readonly string _port;
    private readonly BlockingCollection<bool> _running = [];
    private readonly HttpClient _client = new();

    public HttpTests()
    {
        File.WriteAllText(Path.Combine(_folder, "a.txt"), "alpha");
        File.WriteAllText(Path.Combine(_folder, "b.txt"), "beta");
        // Binding to port 0 lets the OS pick a free port; the listener is stopped again so the
        // server can bind that port itself.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        _port = ((IPEndPoint)listener.LocalEndpoint).Port.ToString();
        listener.Stop();
    }

    private HTTP Start(bool useCors)
    {
        var server = new HTTP();
        server.Start(useCors, null, null, new() { ["photos"] = _folder }, null, _running.Add, "127.0.0.1", _port);
        return server;
    }

    private bool NextRunning()
    {
        // Waits up to 30 seconds for the next reported state and fails the test if none arrives.
        Assert.True(_running.TryTake(out var running, TimeSpan.FromSeconds(30)));
        return running;
    }

    private Task<HttpResponseMessage> GetAsync(string path)
    {
        var request = new HttpRequestMessage(HttpMethod.Get, $"http://127.0.0.1:{_port}{path}");
        // The Origin header makes the request cross-origin, so the CORS answer can be checked.
        request.Headers.Add("Origin", "http://example.test");
        return _client.SendAsync(request);
    }

    [Fact]
    public async Task Start_ServesTheFolderAndItsListing_WithCors_UntilStopAsync()
    {
        var server = Start(useCors: true);
        Assert.True(NextRunning());

        var file = await GetAsync("/photos/a.txt");
        Assert.Equal("alpha", await file.Content.ReadAsStringAsync());
        Assert.Equal("*", file.Headers.GetValues("Access-Control-Allow-Origin").Single());
        var listing = await (await GetAsync("/photos/")).Content.ReadAsStringAsync();
        Assert.Contains("a.txt", listing);
        Assert.Contains("b.txt", listing);

        await server.StopAsync();
        Assert.False(NextRunning());
        // Once StopAsync has finished, nothing listens on the port, so the connection itself
        // fails.
        await Assert.ThrowsAsync<HttpRequestException>(() => GetAsync("/photos/a.txt"));
    }

    [Fact]
    public async Task Start_WithoutCors_SendsNoCorsHeader_AndASecondServerOnThePortReportsFalse()
    {
        var server = Start(useCors: false);
        Assert.True(NextRunning());
        Assert.False((await GetAsync("/photos/a.txt")).Headers.Contains("Access-Control-Allow-Origin"));

        Start(useCors: false);
        // The second server cannot bind the busy port and reports false; only the first server is
        // then stopped.
        Assert.False(NextRunning());
        await server.StopAsync();
    }
}
