/*
 * Starts the UI: on launch it stores the UI thread's dispatcher for IOC.RunAtUI, then opens a
 * window showing the SnapSwap page and publishes it as GlobalApp.Window.
 */
using dalnefen.Toolkit14;
using Microsoft.UI.Dispatching;

namespace WhisperUI;

public partial class App : Application
{
    public App()
    {
        InitializeComponent();
    }

    protected override void OnLaunched(LaunchActivatedEventArgs args)
    {
        IOC.UIDispatcher = DispatcherQueue.GetForCurrentThread();
        var window = new Window { Title = "WhisperUI", Content = new SnapSwapPage() };
        GlobalApp.Window = window;
        window.Activate();
    }
}
