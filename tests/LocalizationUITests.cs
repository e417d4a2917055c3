/*
 * Checks that LocalizationUI.GetAllTranslatables lists exactly one entry per ITranslatable
 * property, keyed by the property name and sorted by key. The list must include texts from both
 * the SnapSwap and the batch resizer screens.
 */
using dalnefen.Toolkit14;
using Xunit;

namespace WhisperUI.Tests;

public class LocalizationUITests
{
    [Fact]
    public void GetAllTranslatables_ListsTheTextsOfBothFilesOnceSortedByKey()
    {
        var all = LocalizationUI.GetAllTranslatables();

        var properties = typeof(LocalizationUI).GetProperties().Where(p => p.PropertyType == typeof(ITranslatable)).ToList();
        foreach (var property in properties)
            Assert.Equal(property.Name, ((ITranslatable)property.GetValue(null)).Key);
        // Comparing against the sorted names checks membership and order at once.
        Assert.Equal(properties.Select(p => p.Name).Order(), all.Select(t => t.Key));
        Assert.Contains(all, t => t.Key == nameof(LocalizationUI.SnapSwap_Tagline));
        Assert.Contains(all, t => t.Key == nameof(LocalizationUI.AIBatchImageResizer_Title));
        Assert.Equal("Swap", XamarinExtension.Translate(LocalizationUI.SnapSwap_BtnSwap));
        // A second call must return the same instance, so the list is built once.
        Assert.Same(all, LocalizationUI.GetAllTranslatables());
    }
}
