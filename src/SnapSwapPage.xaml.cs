/*
 * Photo-picking screen: each of two zones takes an image by drag-and-drop or by a file picker and
 * writes its path into the view model, which is also the page's data context. The save button
 * copies the view model's result file to a place the user picks. Button and label texts come from
 * LocalizationUI entries and are shown as their display names.
 */
using dalnefen.Toolkit14;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Windows.ApplicationModel.DataTransfer;
using Windows.Storage;
using Windows.Storage.Pickers;

namespace WhisperUI;

public sealed partial class SnapSwapPage : Page
{
    private readonly SnapSwapPageViewModel _viewModel = new();

    public SnapSwapPage()
    {
        InitializeComponent();
        DataContext = _viewModel;
        Tagline.Text = XamarinExtension.Translate(LocalizationUI.SnapSwap_Tagline);
        DropFace.Text = XamarinExtension.Translate(LocalizationUI.SnapSwap_DropFace);
        DropTarget.Text = XamarinExtension.Translate(LocalizationUI.SnapSwap_DropTarget);
        SwapButton.Content = XamarinExtension.Translate(LocalizationUI.SnapSwap_BtnSwap);
        ResultTitle.Text = XamarinExtension.Translate(LocalizationUI.SnapSwap_ResultTitle);
        SaveButton.Content = XamarinExtension.Translate(LocalizationUI.SnapSwap_BtnSave);
        NewSwapButton.Content = XamarinExtension.Translate(LocalizationUI.SnapSwap_BtnNewSwap);
    }

    private void SetPhoto(object zone, StorageFile file)
    {
        // Any sender other than SourceZone sets the target, so a handler wired to a third element
        // would overwrite TargetPath.
        if (zone == SourceZone)
            _viewModel.SourcePath = file.Path;
        else
            _viewModel.TargetPath = file.Path;
    }

    private void Zone_DragOver(object sender, DragEventArgs e)
    {
        // Every drag over a zone is accepted as a copy so the drop can happen; the payload is only
        // checked in Zone_Drop.
        e.AcceptedOperation = DataPackageOperation.Copy;
    }

    private async void Zone_Drop(object sender, DragEventArgs e)
    {
        if (!e.DataView.Contains(StandardDataFormats.StorageItems))
            return;
        // Only the first dropped item is used, and only if it is a file; a dropped folder leaves
        // both paths unchanged.
        if ((await e.DataView.GetStorageItemsAsync()).FirstOrDefault() is StorageFile file)
            SetPhoto(sender, file);
    }

    private async void Zone_Tapped(object sender, TappedRoutedEventArgs e)
    {
        var picker = new FileOpenPicker();
        foreach (var type in new[] { ".jpg", ".jpeg", ".png", ".bmp" })
            picker.FileTypeFilter.Add(type);
        picker.Initialize();
        // Cancelling the picker yields null, which leaves the zone unchanged.
        if (await picker.PickSingleFileAsync() is StorageFile file)
            SetPhoto(sender, file);
    }

    private async void Save_Click(object sender, RoutedEventArgs e)
    {
        // The suggested name is the result file's own file name.
        var picker = new FileSavePicker { SuggestedFileName = Path.GetFileName(_viewModel.ResultPath) };
        picker.FileTypeChoices.Add("JPEG", [".jpg"]);
        picker.Initialize();
        if (await picker.PickSaveFileAsync() is StorageFile file)
            File.Copy(_viewModel.ResultPath, file.Path, true);
    }
}
