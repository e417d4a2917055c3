/*
 * Small app toolkit. Translatable texts display as their DisplayName, and ViewModelBase raises
 * PropertyChanged only when a set really changes a value. SimpleCommand can always run, and IOC
 * marshals actions to the UI dispatcher that App stores on launch. AppGlobalSettings holds
 * process-wide flags and a SettingsAccessor over the app's local settings. Several types are
 * declared with no members.
 */
using System.ComponentModel;
using System.Windows.Input;
using Microsoft.UI.Dispatching;
using Windows.Storage;

namespace dalnefen.Toolkit14
{
    public interface ITranslatable
    {
        string Key { get; }
        string DisplayName { get; }
    }

    public static class XamarinExtension
    {
        /// <summary>
        /// The project ships no translations, so the display text is the text itself.
        /// </summary>
        public static string Translate(ITranslatable translatable) => translatable.DisplayName;
    }

    public class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void Set<T>(string name, ref T field, T value)
        {
            // Equal values return early, so assigning "a" to a field already holding "a" raises no
            // event.
            if (EqualityComparer<T>.Default.Equals(field, value))
                return;
            field = value;
            RaisePropertyChanged(name);
        }

        /// <summary>
        /// With no subscribers the null-conditional call does nothing.
        /// </summary>
        protected void RaisePropertyChanged(string name) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
    }

    public class SimpleCommand(Action<object> execute) : ICommand
    {
        /// <summary>
        /// Adding or removing handlers has no effect, since CanExecute never changes.
        /// </summary>
        public event EventHandler CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object parameter) => true;

        public void Execute(object parameter) => execute(parameter);
    }

    public static class IOC
    {
        /// <summary>
        /// Handed in by the start; while it is null there is no UI and actions run at once.
        /// </summary>
        public static DispatcherQueue UIDispatcher { get; set; }

        public static void RunAtUI(Action action)
        {
            // Runs inline when no dispatcher is set or the caller is already on the UI thread;
            // otherwise the action is queued and this returns before it runs, with TryEnqueue's
            // result discarded.
            if (UIDispatcher is null || UIDispatcher.HasThreadAccess)
                action();
            else
                UIDispatcher.TryEnqueue(() => action());
        }
    }

    public static class AppGlobalSettings
    {
        public static string UserID { get; set; }
        public static string ProfileID { get; set; }
        public static bool IsUno5App => true;
        /// <summary>
        /// Starts from the real OS check but can be overwritten, as GlobalAppTests does to take the
        /// macOS branches.
        /// </summary>
        public static bool IsSkiaMacOSApp { get; set; } = OperatingSystem.IsMacOS();
        public static bool IsIOSApp { get; set; } = OperatingSystem.IsIOS();
        public static bool IsDebuggerTcpEnabled { get; set; }
        public static SettingsAccessor CurrentSettingsAccessor { get; } = new();
    }

    /// <summary>
    /// Keeps string values in the app's local settings, which persist across starts.
    /// </summary>
    public class SettingsAccessor
    {
        public string GetValue(string key) =>
            ApplicationData.Current.LocalSettings.Values.TryGetValue(key, out var value) ? value as string : null;

        public void SetValue(string key, string value) => ApplicationData.Current.LocalSettings.Values[key] = value;
    }

    public class People
    {
    }

    public class FileMonitor
    {
    }

    public interface IMessageHub
    {
    }

    public interface ISMSAppSettings
    {
    }

    public interface ICustomEvent
    {
    }
}

namespace dalnefen.Toolkit14.SetttingsGroup
{
    /// <summary>
    /// Settable implementation of ITranslatable; Translate shows its DisplayName.
    /// </summary>
    public class Translatable : ITranslatable
    {
        public string Key { get; set; }
        public string DisplayName { get; set; }
    }
}
