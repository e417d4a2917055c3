/*
 * Checks GlobalApp helpers inside the running app. The finder is cached per user and profile, and
 * a file counts as available only while it exists unless the macOS flag is set. An empty path
 * opens nothing, and on macOS the future-access list keeps folder paths by token.
 */
using dalnefen.Toolkit14;
using Windows.Storage;
using Xunit;

namespace WhisperUI.Tests;

[Collection("App")]
public class GlobalAppTests
{
    [Fact]
    public void Finder_IsOnePerUserAndProfile()
    {
        AppGlobalSettings.UserID = "7";
        AppGlobalSettings.ProfileID = "1";
        var first = GlobalApp.Finder;
        Assert.Same(first, GlobalApp.Finder);

        AppGlobalSettings.ProfileID = "2";
        // Changing only the profile must produce a different finder.
        Assert.NotSame(first, GlobalApp.Finder);
    }

    [Fact]
    public async Task IsAvailable_NeedsAnExistingFile_OrOnMacOSAPath()
    {
        var path = Path.GetTempFileName();
        var file = await StorageFile.GetFileFromPathAsync(path);
        Assert.False(((StorageFile)null).IsAvailable());
        Assert.True(file.IsAvailable());

        File.Delete(path);
        Assert.False(file.IsAvailable());
        // With the macOS flag the deleted file still counts as available; the finally restores the
        // shared static flag so later tests in the collection see the real value.
        AppGlobalSettings.IsSkiaMacOSApp = true;
        try
        {
            Assert.True(file.IsAvailable());
        }
        finally
        {
            AppGlobalSettings.IsSkiaMacOSApp = false;
        }
    }

    [Fact]
    public async Task OpenFileAsync_WithAnEmptyPath_DoesNothing()
    {
        await GlobalApp.OpenFileAsync("");
    }

    [Fact]
    public async Task FutureAccessList_OnMacOS_KeepsTheFolderPathUntilRemoved()
    {
        var folder = await StorageFolder.GetFolderFromPathAsync(Directory.CreateTempSubdirectory().FullName);
        AppGlobalSettings.IsSkiaMacOSApp = true;
        try
        {
            GlobalApp.AddUpdateFutureAccessList("photos", folder);
            Assert.Equal(folder.Path, await GlobalApp.GetFutureAccessListFolderAsync("photos"));

            GlobalApp.RemoveFutureAccessList("photos");
            // After removal the lookup is expected to return an empty string, not null.
            Assert.Equal("", await GlobalApp.GetFutureAccessListFolderAsync("photos"));
        }
        finally
        {
            AppGlobalSettings.IsSkiaMacOSApp = false;
        }
    }
}
