using dalnefen.Toolkit14;
using Xunit;

namespace WhisperUI.Tests;

/// <summary>
/// Starts the app itself, Program.Main with --debug-tcp, on the X11 host of this process (DISPLAY
/// names the X server), once for every test of the "App" collection.
/// </summary>
public sealed class AppHost
{
    public AppHost()
    {
        new Thread(() => Program.Main(["--debug-tcp"])) { IsBackground = true }.Start();
        Assert.True(SpinWait.SpinUntil(() => GlobalApp.Window != null, TimeSpan.FromMinutes(1)), "the app did not open its window");
    }

    public Task<T> RunAtUI<T>(Func<Task<T>> action)
    {
        var result = new TaskCompletionSource<T>();
        IOC.RunAtUI(async () =>
        {
            try
            {
                result.SetResult(await action());
            }
            catch (Exception e)
            {
                result.SetException(e);
            }
        });
        return result.Task;
    }

    public Task<T> RunAtUI<T>(Func<T> action) => RunAtUI(() => Task.FromResult(action()));

    public Task<SnapSwapPageViewModel> ViewModel() =>
        RunAtUI(() => (SnapSwapPageViewModel)((FrameworkElement)((Window)GlobalApp.Window).Content).DataContext);
}

[CollectionDefinition("App")]
public class AppCollection : ICollectionFixture<AppHost>
{
}
