using dalnefen.Toolkit14;
using Xunit;

namespace WhisperUI.Tests;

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
        Assert.NotSame(first, GlobalApp.Finder);
    }
}
