/*
 * Holds process-wide state and platform helpers for the UI: the window that parents pickers,
 * per-profile finder instances, the RPC port and secret, and helpers that open files, folders or
 * text. Most helpers branch on AppGlobalSettings flags. On the Skia macOS build they use plain
 * paths and stored settings, and elsewhere they use the WinRT storage, launcher and future-access
 * APIs. Window must be set before a picker's Initialize call, or the picker gets no owner window.
 */
using dalnefen.Toolkit14;
using dalnefen.Toolkit14.SetttingsGroup;
using Microsoft.UI.Xaml.Media.Imaging;
using SkiaSharp;
using System.Collections.Concurrent;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using Windows.ApplicationModel.DataTransfer;
using Windows.Management.Deployment;
using Windows.Services.Store;
using Windows.Storage;
using Windows.Storage.AccessCache;
using Windows.Storage.Pickers;
using Windows.Storage.Search;
using Windows.Storage.Streams;
using Windows.System;
using WinRT;
using WinRT.Interop;

namespace WhisperUI;

public static class GlobalApp
{
    /// <summary>
    /// Keyed by "UserID_ProfileID", so each user and profile pair keeps its own finder for the life
    /// of the process.
    /// </summary>
    private static ConcurrentDictionary<string, MoviesFinder.FinderServiceX> _cachedFinder = [];

    public static string? Host = null;
    /// <summary>
    /// Window object whose native handle parents the file and folder pickers in InitializeCore.
    /// </summary>
    public static object? Window = null;
    /// <summary>
    /// Escaped TimeSpan format: 1h 2m 3.456s formats as "01:02:03.456".
    /// </summary>
    public const string TIMESPANFORMAT = "hh\\:mm\\:ss\\.fff";

    public static Guid CurrentGuid { get; } = new Guid("00000000-0000-0000-0000-000000000002");
    /// <summary>
    /// For UserID 5 and ProfileID 2, the key is "5_2". GetOrAdd may run the factory more than once
    /// under a race, but only one instance is stored and returned.
    /// </summary>
    public static MoviesFinder.FinderServiceX Finder => 
        _cachedFinder.GetOrAdd($"{AppGlobalSettings.UserID}_{AppGlobalSettings.ProfileID}", 
            (_) => MoviesFinder.FinderServiceX.Create(AppGlobalSettings.UserID, AppGlobalSettings.ProfileID));
    public static string? RpcPort;
    /// <summary>
    /// Hashed from a GUID created when the class is first initialized, so the value is fixed for
    /// the rest of the run.
    /// </summary>
    public static string RpcSecret = System.SystemExtension.GetStringStableHashCode(Guid.NewGuid().ToString()).ToString();

    public static FontFamily SymbolFontFamily
    {
        get
        {
            return Application.Current.Resources["SymbolThemeFontFamily"] as FontFamily;
        }
    }

    public static ResourceDictionary Resources =>  Application.Current.Resources;

    /// <summary>
    /// These three overloads all forward to InitializeCore, so a picker can be given the owner
    /// window with picker.Initialize().
    /// </summary>
    public static void Initialize(this FileOpenPicker picker)
    {
        InitializeCore(picker);
    }
    public static void Initialize(this FileSavePicker picker)
    {
        InitializeCore(picker);
    }
    public static void Initialize(this FolderPicker picker)
    {
        InitializeCore(picker);
    }

  

    /// <summary>
    /// On Uno 5 Skia macOS a non-empty path is enough. Other Uno 5 builds also require the file to
    /// exist on disk, and every other build uses the WinRT IsAvailable flag. A null file gives
    /// false.
    /// </summary>
    public static bool IsAvailable(this StorageFile file)
    {
        if (file is null)
            return false;

        if (AppGlobalSettings.IsUno5App is true)
        {
            if (AppGlobalSettings.IsSkiaMacOSApp is true)
            {
                return file.Path.IsNotEmptyItems();
            }
            else
            {
                if (file.Path.IsNotEmptyItems() && File.Exists(file.Path))
                {
                    return true;
                }

                return false;
            }
        }
        return file.IsAvailable;
    }

    /// <summary>
    /// Takes object because the three picker types share no base here. Without a Window the picker
    /// is left uninitialized, and nothing reports it.
    /// </summary>
    public static void InitializeCore(object picker)
    {
        if (GlobalApp.Window != null)
        {
            nint hwnd = WindowNative.GetWindowHandle(GlobalApp.Window);
            InitializeWithWindow.Initialize(picker, hwnd);
        }
     
    }

    public static async Task WriteAllTextAsync(string path, string contents, CancellationToken cancellationToken = default)
    {
        await File.WriteAllTextAsync(path, contents, cancellationToken);
    }

    /// <summary>
    /// Directories and files take separate paths. On iOS and macOS the path is launched as a URI;
    /// elsewhere it is resolved to a StorageFolder or StorageFile first. An empty path does
    /// nothing.
    /// </summary>
    public static async Task OpenFileAsync(string path)
    {
        if (path.IsNotEmptyItems() is true)
        {
            if (System.IO.Directory.Exists(path) is true)
            {
                if (AppGlobalSettings.IsIOSApp || AppGlobalSettings.IsSkiaMacOSApp)
                {
                    await global::Windows.System.Launcher.LaunchUriAsync(new Uri(path));
                    return;
                }

                await global::Windows.System.Launcher.LaunchFolderAsync(await StorageFolder.GetFolderFromPathAsync(path));
                return;
            }
            else
            {
               if (AppGlobalSettings.IsIOSApp || AppGlobalSettings.IsSkiaMacOSApp)
                {
                    await Launcher.LaunchUriAsync(new Uri(path));
                    return;
                }

                await Launcher.LaunchFileAsync(await StorageFile.GetFileFromPathAsync(path));
                return;
            }
        }
    }

    /// <summary>
    /// False on Skia macOS; elsewhere true only if notepad exists at the fixed System32 path.
    /// </summary>
    public static bool HasNotepad
    {
        get
        {
            if (AppGlobalSettings.IsSkiaMacOSApp)
                return false;

            return File.Exists(@"C:\Windows\System32\notepad.exe");
        }
    }

    
    /// <summary>
    /// If the text names an existing file, Notepad opens that file. Otherwise the text is written
    /// to a temp file and Notepad opens the temp file.
    /// </summary>
    public static void DisplayNotePad(this string text)
    {
        var file_name = @"C:\Windows\System32\notepad.exe";

        // This branch runs before the empty check, so empty text still writes and opens a temp
        // .txt file. The open is started without being awaited.
        if (AppGlobalSettings.IsSkiaMacOSApp)
        {
            var path = System.SystemExtension.GetTmpFileWithExtension("txt");
            File.WriteAllText(path, text);
            _ = OpenFileAsync(path);
            return;
        }

        if (text.IsEmptyItems() is true)
        {
            return;
        }

        if (File.Exists(text))
        {
            System.Diagnostics.Process.Start(file_name, text);
        }
        else
        {
            // GetTempFileName creates an empty .tmp file, which then receives the text.
            var path = System.IO.Path.GetTempFileName();
            File.WriteAllText(path, text);
            System.Diagnostics.Process.Start(file_name, path);
        }
    }

    /// <summary>
    /// On macOS a stored entry is cleared by writing an empty string rather than removed, so a
    /// later lookup returns that empty string instead of null.
    /// </summary>
    public static void RemoveFutureAccessList(string key)
    {
        if (AppGlobalSettings.IsSkiaMacOSApp is true)
        {
            AppGlobalSettings.CurrentSettingsAccessor.SetValue("FutureAccessList_" + key, string.Empty);
            return;
        }
          


        StorageApplicationPermissions.FutureAccessList.Remove(key);
    }

    /// <summary>
    /// Overload resolution picks this for StorageFolder arguments. It behaves like the IStorageItem
    /// overload: on macOS only the path is stored, under "FutureAccessList_" plus the key.
    /// </summary>
    public static void AddUpdateFutureAccessList(string key, StorageFolder value)
    {
        if (AppGlobalSettings.IsSkiaMacOSApp is true)
        {
            AppGlobalSettings.CurrentSettingsAccessor.SetValue("FutureAccessList_" + key, value.Path);
            return;
        }

        StorageApplicationPermissions.FutureAccessList.AddOrReplace(key, value);
    }

    public static void AddUpdateFutureAccessList(string key, IStorageItem value)
    {
        if (AppGlobalSettings.IsSkiaMacOSApp is true)
        {
            AppGlobalSettings.CurrentSettingsAccessor.SetValue("FutureAccessList_" + key, value.Path);
            return;
        }

        StorageApplicationPermissions.FutureAccessList.AddOrReplace(key, value);
    }

    /// <summary>
    /// Returns the stored folder path, or null when no access-list entry has this token.
    /// </summary>
    public static async Task<string?> GetFutureAccessListFolderAsync(string key)
    {
        if (AppGlobalSettings.IsSkiaMacOSApp is true)
        {
            return AppGlobalSettings.CurrentSettingsAccessor.GetValue("FutureAccessList_" + key);
        }

        // AccessListEntry is a struct, so an unmatched FirstOrDefault gives a default entry whose
        // Token is null. The check means GetFolderAsync only runs for a token that is stored.
        if (StorageApplicationPermissions.FutureAccessList.Entries.FirstOrDefault(c => c.Token == key).Token.IsNotEmptyItems())
        {
            return (await StorageApplicationPermissions.FutureAccessList.GetFolderAsync(key))?.Path;
        }

        return null;
    }

}
