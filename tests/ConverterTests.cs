using Xunit;

namespace WhisperUI.Tests;

public class ConverterTests
{
    [Theory]
    [InlineData(true, null, Visibility.Visible)]
    [InlineData(false, null, Visibility.Collapsed)]
    [InlineData(true, "r", Visibility.Collapsed)]
    [InlineData(false, "r", Visibility.Visible)]
    public void BooleanToVisiblity_ShowsTrue_AndRInverts(bool value, string parameter, Visibility expected)
    {
        Assert.Equal(expected, new BooleanToVisiblityConverter().Convert(value, typeof(Visibility), parameter, null));
    }
}
