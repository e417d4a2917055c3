/*
 * Runs a one-shot face swap page. The user picks a source image and a target image. The swap
 * command starts a native inference engine on a worker thread the first time it is needed, runs
 * one swap into a file in the app's local cache, and exposes that file as ResultPath. The path
 * setters re-announce every derived boolean and Visibility property, so bindings alone switch the
 * view between placeholders, previews and the result. When a global setting allows it, a local TCP
 * server accepts text commands that set paths, start a swap or reset, each marshalled onto the UI
 * thread.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Windows.Storage;
using dalnefen.Toolkit14;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml;
using Microsoft.UI.Dispatching;
using System.Runtime.InteropServices;
using System.Resources;
using Windows.Media.Playback;
using Windows.Media.Core;

namespace WhisperUI;

public class SnapSwapPageViewModel : ViewModelBase
{
    /// <summary>
    /// Both commands ignore their parameter. The debug server is set up at construction, but only
    /// when the global setting enables it.
    /// </summary>
    public SnapSwapPageViewModel()
    {
        // The returned Task is discarded; RunSwapAsync reports its own failures in StatusText.
        SwapCommand  = new(_ =>
        {
            RunSwapAsync();
        });
        ResetCommand = new(_ =>
        {
            ResetAll();
        });

        TryStartDebugTcpServer();
    }

    #region 文件路径

    private string _sourcePath;
    public string SourcePath
    {
        get => _sourcePath;
        // Every path setter calls RaiseVisibilityChanged after Set, so setting a path to null or
        // empty brings its placeholder back and turns CanSwap false.
        set { Set(nameof(SourcePath), ref _sourcePath, value); RaiseVisibilityChanged(); }
    }

    private string _targetPath;
    public string TargetPath
    {
        get => _targetPath;
        set { Set(nameof(TargetPath), ref _targetPath, value); RaiseVisibilityChanged(); }
    }

    private string _resultPath;
    public string ResultPath
    {
        get => _resultPath;
        set { Set(nameof(ResultPath), ref _resultPath, value); RaiseVisibilityChanged(); }
    }

    #endregion

    #region 引擎初始化

    /// <summary>
    /// Both flags stay set for the life of this instance, so InitEngineAsync returns at once after
    /// the first outcome, and a failed engine is not retried unless a new view model is created.
    /// </summary>
    private bool _initialized;
    private bool _initFailed;

    private async Task<bool> InitEngineAsync()
    {
        if (_initialized) return true;
        if (_initFailed) return false;

        StatusText = XamarinExtension.Translate(LocalizationUI.SnapSwap_StatusLoading);

        // The native calls run on a thread-pool thread so model loading does not block the UI.
        // Detector name and score are set before init, and models are read from a models folder
        // beside the application binaries.
        var result = await Task.Run(() =>
        {
            var modelDir = Path.Combine(AppContext.BaseDirectory, "models");
            FaceFusionInterop.facefusion_set_detector("yoloface");
            FaceFusionInterop.facefusion_set_detector_score(0.5f);
            return FaceFusionInterop.facefusion_init(modelDir);
        });

        // The native init reports success with 0; any other value is treated as failure.
        if (result == 0)
        {
            _initialized = true;
            StatusText = "";
            return true;
        }

        // After a failure, later swap attempts return false here without calling the engine again
        // and without changing StatusText.
        _initFailed = true;
        StatusText = string.Format(XamarinExtension.Translate(LocalizationUI.SnapSwap_StatusEngineFailed), FaceFusionInterop.GetError());
        return false;
    }

    #endregion

    #region Command - 换脸

    private bool _isBusy;
    public bool IsBusy
    {
        get => _isBusy;
        // BusyRingVisibility depends only on IsBusy, so this setter is the only place it is
        // re-announced.
        set { Set(nameof(IsBusy), ref _isBusy, value); RaisePropertyChanged(nameof(CanSwap)); RaisePropertyChanged(nameof(BusyRingVisibility)); }
    }

    // 预览状态属性
    public bool HasSource => !string.IsNullOrEmpty(_sourcePath);
    public bool HasTarget => !string.IsNullOrEmpty(_targetPath);
    public bool HasResult => !string.IsNullOrEmpty(_resultPath);
    /// <summary>
    /// Reads the backing fields, so it reflects a value as soon as Set stores it. For example, with
    /// both paths set and nothing running it is true; starting a swap sets IsBusy and it turns
    /// false.
    /// </summary>
    public bool CanSwap => !string.IsNullOrEmpty(_sourcePath) && !string.IsNullOrEmpty(_targetPath) && !_isBusy;

    // 可见性绑定属性
    public Visibility InputStackVisibility => string.IsNullOrEmpty(_resultPath) ? Visibility.Visible : Visibility.Collapsed;
    public Visibility ResultVisibility => string.IsNullOrEmpty(_resultPath) ? Visibility.Collapsed : Visibility.Visible;
    public Visibility SourcePlaceholderVisibility => string.IsNullOrEmpty(_sourcePath) ? Visibility.Visible : Visibility.Collapsed;
    public Visibility SourcePreviewVisibility => string.IsNullOrEmpty(_sourcePath) ? Visibility.Collapsed : Visibility.Visible;
    public Visibility TargetPlaceholderVisibility => string.IsNullOrEmpty(_targetPath) ? Visibility.Visible : Visibility.Collapsed;
    public Visibility TargetPreviewVisibility => string.IsNullOrEmpty(_targetPath) ? Visibility.Collapsed : Visibility.Visible;
    public Visibility BusyRingVisibility => _isBusy ? Visibility.Visible : Visibility.Collapsed;

    /// <summary>
    /// Notifies every path-derived property at once. A new property computed from a path must be
    /// added here, or the view will not refresh it.
    /// </summary>
    private void RaiseVisibilityChanged()
    {
        RaisePropertyChanged(nameof(CanSwap));
        RaisePropertyChanged(nameof(HasSource));
        RaisePropertyChanged(nameof(HasTarget));
        RaisePropertyChanged(nameof(HasResult));
        RaisePropertyChanged(nameof(InputStackVisibility));
        RaisePropertyChanged(nameof(ResultVisibility));
        RaisePropertyChanged(nameof(SourcePlaceholderVisibility));
        RaisePropertyChanged(nameof(SourcePreviewVisibility));
        RaisePropertyChanged(nameof(TargetPlaceholderVisibility));
        RaisePropertyChanged(nameof(TargetPreviewVisibility));
    }

    private string _statusText = "";
    public string StatusText
    {
        get => _statusText;
        set => Set(nameof(StatusText), ref _statusText, value);
    }

    public SimpleCommand SwapCommand { get; }
    public SimpleCommand ResetCommand { get; }

    /// <summary>
    /// Runs one swap end to end: check the inputs, initialise the engine if needed, call the native
    /// swap off the UI thread, then publish the result or the error text.
    /// </summary>
    private async Task RunSwapAsync()
    {
        // Checked again here because the debug server's process command calls this method
        // directly, without passing through any binding on CanSwap.
        if (!CanSwap) return;
        // Set before the first await, so a second request that arrives while this one runs sees
        // CanSwap false and returns.
        IsBusy = true;

        try
        {
            // Returning here still passes through finally, so IsBusy is cleared even when the
            // engine fails to load.
            if (!await InitEngineAsync()) return;

            StatusText = XamarinExtension.Translate(LocalizationUI.SnapSwap_StatusSwapping);
            // The name is swapshot_ followed by the current tick count, so each run writes a new
            // file instead of overwriting an earlier result.
            var outPath = Path.Combine(ApplicationData.Current.LocalCacheFolder.Path, $"swapshot_{DateTime.Now.Ticks}.jpg");

            var code = await Task.Run(() =>
                FaceFusionInterop.face_swap(SourcePath, TargetPath, outPath));

            // Success needs both a zero return code and the output file on disk; a zero code
            // without a file is reported as failure.
            if (code == 0 && File.Exists(outPath))
            {
                ResultPath = outPath;
                StatusText = "";
                // ⭐ 调试 TCP：推送结果
                _debugTcpServer?.BroadcastEvent("{\"type\":\"done\",\"output\":\"" + outPath.Replace("\\", "\\\\") + "\"}");
            }
            else
            {
                // The engine's own error text is formatted into the localized message, and a
                // running debug server also gets an error event.
                StatusText = string.Format(XamarinExtension.Translate(LocalizationUI.SnapSwap_StatusSwapFailed), FaceFusionInterop.GetError());
                _debugTcpServer?.BroadcastEvent("{\"type\":\"error\",\"content\":\"swap failed\"}");
            }
        }
        catch (Exception ex)
        {
            // An exception from the interop call or the file check becomes a localized failure
            // message instead of escaping the task.
            StatusText = string.Format(XamarinExtension.Translate(LocalizationUI.SnapSwap_StatusSwapFailed), ex.Message);
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// Clearing ResultPath brings the input stack back. Engine state and earlier output files are
    /// left as they are.
    /// </summary>
    private void ResetAll()
    {
        SourcePath = null;
        TargetPath = null;
        ResultPath = null;
        StatusText = "";
    }

    #endregion

    #region 调试 TCP

    /// <summary>
    /// Stays null when the setting is off or when construction or start throws; every use goes
    /// through ?., so the page works without it.
    /// </summary>
    private DebugTcpServer _debugTcpServer;

    private void TryStartDebugTcpServer()
    {
        if (!AppGlobalSettings.IsDebuggerTcpEnabled) return;

        try
        {
            // Listens on fixed port 19230. The first callback handles one text command per
            // message, and the second reports 1 while a swap runs and 0 otherwise.
            _debugTcpServer = new DebugTcpServer(19230, msg =>
            {
                try
                {
                    msg = (msg ?? "").Trim();
                    // Prefixes match case-insensitively, and the path is everything after the
                    // seven-character prefix, trimmed: "SOURCE  C:\img\a.jpg" sets SourcePath to
                    // C:\img\a.jpg.
                    if (msg.StartsWith("source ", StringComparison.OrdinalIgnoreCase))
                    {
                        // The setters raise binding notifications, so they are marshalled onto the
                        // UI thread rather than run where the callback was invoked.
                        IOC.RunAtUI(() => SourcePath = msg.Substring(7).Trim());
                    }
                    else if (msg.StartsWith("target ", StringComparison.OrdinalIgnoreCase))
                    {
                        IOC.RunAtUI(() => TargetPath = msg.Substring(7).Trim());
                    }
                    else if (msg.Equals("process", StringComparison.OrdinalIgnoreCase))
                    {
                        // Goes through the same CanSwap check as the command, so a process request
                        // does nothing while a swap runs or while a path is missing.
                        IOC.RunAtUI(() => RunSwapAsync());
                    }
                    else if (msg.Equals("reset", StringComparison.OrdinalIgnoreCase))
                    {
                        IOC.RunAtUI(() => ResetAll());
                    }
                }
                catch (Exception ex) { _debugTcpServer?.BroadcastEvent("{\"type\":\"error\",\"content\":\"" + ex.Message.Replace("\"","'") + "\"}"); }
                // Unknown commands fall through without any action; the handler returns 0 in every
                // case.
                return 0;
            }, () => IsBusy ? 1 : 0);
            _debugTcpServer.Start();
        }
        catch { }
    }

    #endregion
}

/// <summary>
/// Declares the native inference library's entry points. Every string is passed as UTF-8, and every
/// call uses the cdecl convention.
/// </summary>
public static class FaceFusionInterop
{
    private const string DLL = "ixrevik-facefusion-inference.dll";

    /// <summary>
    /// Takes the model folder path; the page treats a return of 0 as success.
    /// </summary>
    [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)]
    public static extern int facefusion_init([MarshalAs(UnmanagedType.LPUTF8Str)] string model_dir);

    [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)]
    public static extern void facefusion_shutdown();

    /// <summary>
    /// Returns a raw pointer to UTF-8 text, which GetError converts into a managed string.
    /// </summary>
    [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr facefusion_get_error();

    [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)]
    public static extern int face_swap(
        [MarshalAs(UnmanagedType.LPUTF8Str)] string source_image,
        [MarshalAs(UnmanagedType.LPUTF8Str)] string target_image,
        [MarshalAs(UnmanagedType.LPUTF8Str)] string output);

    [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)]
    public static extern int face_blend(
        [MarshalAs(UnmanagedType.LPUTF8Str)] string source_image,
        [MarshalAs(UnmanagedType.LPUTF8Str)] string target_image,
        [MarshalAs(UnmanagedType.LPUTF8Str)] string output);

    [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)]
    public static extern int face_enhance(
        [MarshalAs(UnmanagedType.LPUTF8Str)] string input_image,
        [MarshalAs(UnmanagedType.LPUTF8Str)] string output);

    [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)]
    public static extern void facefusion_set_detector([MarshalAs(UnmanagedType.LPUTF8Str)] string model_name);

    [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)]
    public static extern void facefusion_set_swapper([MarshalAs(UnmanagedType.LPUTF8Str)] string model_name);

    [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)]
    public static extern void facefusion_set_enhancer([MarshalAs(UnmanagedType.LPUTF8Str)] string model_name);

    [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)]
    public static extern void facefusion_set_detector_score(float score);

    [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)]
    public static extern void facefusion_set_enhancer_blend(float blend);

    [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)]
    public static extern void facefusion_set_mask_blur(float blur);

    [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)]
    public static extern void facefusion_set_mask_padding(int top, int right, int bottom, int left);

    [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)]
    public static extern int frame_colorize(
        [MarshalAs(UnmanagedType.LPUTF8Str)] string input_image,
        [MarshalAs(UnmanagedType.LPUTF8Str)] string output,
        float blend_percent);

    [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)]
    public static extern int frame_upscale(
        [MarshalAs(UnmanagedType.LPUTF8Str)] string input_image,
        [MarshalAs(UnmanagedType.LPUTF8Str)] string output,
        int scale,
        float blend_percent);

    // ---- Video ----
    [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)]
    public static extern int face_swap_video_init(
        [MarshalAs(UnmanagedType.LPUTF8Str)] string sourceImage);

    [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)]
    public static extern int face_swap_video_frame(
        [MarshalAs(UnmanagedType.LPUTF8Str)] string frameIn,
        [MarshalAs(UnmanagedType.LPUTF8Str)] string frameOut);

    [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)]
    public static extern int face_swap_video_dir(
        [MarshalAs(UnmanagedType.LPUTF8Str)] string framesDir,
        [MarshalAs(UnmanagedType.LPUTF8Str)] string outDir,
        int enhanceAfter);

    [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)]
    public static extern int face_swap_video_progress();

    [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)]
    public static extern int face_swap_video_total();

    [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)]
    public static extern void face_swap_video_cancel();

    [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)]
    public static extern void face_swap_video_cleanup();

    [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)]
    public static extern int face_swap_video_set_reference(
        [MarshalAs(UnmanagedType.LPUTF8Str)] string referenceImage,
        int facePosition);

    [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)]
    public static extern void face_swap_video_set_reference_distance(float distance);

    [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)]
    public static extern void face_swap_video_clear_reference();

    /// <summary>
    /// Turns the native error pointer into text for status messages. A null pointer and a failed
    /// conversion both give "unknown error", so callers always get a string to format.
    /// </summary>
    public static string GetError()
    {
        var ptr = facefusion_get_error();
        return ptr != IntPtr.Zero ? (Marshal.PtrToStringUTF8(ptr) ?? "unknown error") : "unknown error";
    }
}
