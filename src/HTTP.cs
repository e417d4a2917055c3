using dalnefen.Toolkit14;
using Microsoft.AspNetCore.Routing;
using System.Collections.Concurrent;
using System.Diagnostics.Metrics;
using System.Security.Cryptography;
using System.Text.Json;


namespace WhisperUI;

public class HTTP
{
    /// <summary>
    /// ConcurrentBag allows adds from several threads without a lock, but it keeps no order.
    /// </summary>
    private ConcurrentBag<FileMonitor> fileMonitors = [];

    public async Task StopAsync()
    {
    }

    /// <summary>
    /// ListenIP and Port are passed as strings, and IsRunnning is a callback that takes a running
    /// flag.
    /// </summary>
    public void Start(bool UseCors, IMessageHub _messageHub, ISMSAppSettings appSettings, Dictionary<string, string> Folders, ICustomEvent CustomEvent, Action<bool> IsRunnning, string ListenIP,  string Port)
    {
       
    }
}
