/*
 * Checks the two converters: for the visibility converter, true means Visible and the parameter
 * "r" inverts the result. The brush converter should return TrueBrush only for the boolean true.
 */
using Xunit;

namespace WhisperUI.Tests;

[Collection("App")]
public class ConverterTests(AppHost app)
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

    [Fact]
    public async Task BoolToBrush_GivesTrueBrushForTrue_AndFalseBrushForAnythingElse()
    {
        // Brushes are created and converted on the UI thread through the shared app host; false,
        // null and the string "true" must all give FalseBrush.
        var (converter, brushes) = await app.RunAtUI(() =>
        {
            var converter = new BoolToBrushConverter { TrueBrush = new SolidColorBrush(), FalseBrush = new SolidColorBrush() };
            return (converter, new object[] { true, false, null, "true" }.Select(v => converter.Convert(v, typeof(Brush), null, null)).ToArray());
        });
        Assert.Same(converter.TrueBrush, brushes[0]);
        Assert.All(brushes[1..], brush => Assert.Same(converter.FalseBrush, brush));
    }
}
