/*
 * Serves local folders over plain HTTP with directory listings, mounting each folder under its own
 * URL prefix. Start builds and launches the server without awaiting it and reports the running
 * state through the IsRunning callback. StopAsync shuts it down, and calling it again is a no-op.
 */
using dalnefen.Toolkit14;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Routing;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.FileProviders;
using System.Collections.Concurrent;
using System.Diagnostics.Metrics;
using System.Security.Cryptography;
using System.Text.Json;


namespace WhisperUI;

public class HTTP
{
    private ConcurrentBag<FileMonitor> fileMonitors = [];
    private WebApplication _server;

    /// <summary>
    /// Clearing _server after disposal makes repeated calls and calls made before Start harmless.
    /// </summary>
    public async Task StopAsync()
    {
        if (_server is null)
            return;
        await _server.StopAsync();
        await _server.DisposeAsync();
        _server = null;
    }

    /// <summary>
    /// ListenIP and Port are passed as strings, and IsRunning is a callback that takes a running
    /// flag.
    /// </summary>
    public void Start(bool UseCors, IMessageHub _messageHub, ISMSAppSettings appSettings, Dictionary<string, string> Folders, ICustomEvent CustomEvent, Action<bool> IsRunning, string ListenIP,  string Port)
    {
        var builder = WebApplication.CreateSlimBuilder();
        builder.WebHost.UseUrls($"http://{ListenIP}:{Port}");
        builder.Services.AddDirectoryBrowser();
        if (UseCors)
            builder.Services.AddCors(options => options.AddDefaultPolicy(policy => policy.AllowAnyOrigin()));

        var server = builder.Build();
        // UseCors must come before the file servers so their responses get the CORS headers.
        if (UseCors)
            server.UseCors();
        // Folders maps URL prefix to disk folder, so {"media": "D:\\Videos"} serves and lists
        // D:\Videos at /media.
        foreach (var (path, folder) in Folders)
        {
            server.UseFileServer(new FileServerOptions
            {
                RequestPath = "/" + path,
                FileProvider = new PhysicalFileProvider(folder),
                EnableDirectoryBrowsing = true,
            });
        }
        server.Lifetime.ApplicationStarted.Register(() => IsRunning(true));
        server.Lifetime.ApplicationStopped.Register(() => IsRunning(false));

        _server = server;
        // Start returns before the server is up. A faulted start never fires ApplicationStarted,
        // so the continuation reports false instead.
        server.StartAsync().ContinueWith(start =>
        {
            if (start.IsFaulted)
                IsRunning(false);
        });
    }
}
