/*
 * Entry point: enables the debug channel when --debug-tcp is passed, then runs App on an X11 Uno
 * host.
 */
using dalnefen.Toolkit14;
using Uno.UI.Hosting;

namespace WhisperUI;

public static class Program
{
    [STAThread]
    public static void Main(string[] args)
    {
        AppGlobalSettings.IsDebuggerTcpEnabled = args.Contains("--debug-tcp");
        UnoPlatformHostBuilder.Create().App(() => new App()).UseX11().Build().Run();
    }
}
