/*
 * Supplies the UI text for the privacy photo cleaner and the batch image resizer as keyed,
 * translatable entries with English defaults, and can list every such entry for translation. Each
 * property builds a fresh Translatable on every read, with its key taken from the property name
 * through nameof. GetAllTranslatables finds the properties by reflection, reads them once, and
 * keeps the sorted result for the rest of the process.
 */
using dalnefen.Toolkit14;
using dalnefen.Toolkit14.SetttingsGroup;
using System.Security;

namespace WhisperUI;

public static partial class LocalizationUI
{
    /// <summary>
    /// Null until the first GetAllTranslatables call fills it, after which that same array is
    /// returned every time.
    /// </summary>
    private static Translatable[]? _cachedTranslatables;
    /// <summary>
    /// Guards the one-time reflection scan so that concurrent first calls build the array only
    /// once.
    /// </summary>
    private static readonly object _cacheLock = new();

    /// <summary>
    /// No instance is cached, so each read allocates a new Translatable. Because the key comes from
    /// nameof, renaming a property also changes its key.
    /// </summary>
    public static ITranslatable PrivacyPhotoCleaner_HeroEmpty => 
        new Translatable { Key = nameof(PrivacyPhotoCleaner_HeroEmpty), DisplayName = "Your photos may reveal more than you think" };
    public static ITranslatable PrivacyPhotoCleaner_HeroSubtitle => 
        new Translatable { Key = nameof(PrivacyPhotoCleaner_HeroSubtitle), DisplayName = "Photos can contain hidden GPS location, device details and timestamps. Clean them before sharing." };
    /// <summary>
    /// The {0} placeholder is meant for a count; if the text is formatted with 3, it reads "3
    /// photo(s) reveal your exact location".
    /// </summary>
    public static ITranslatable PrivacyPhotoCleaner_HeroGps => 
        new Translatable { Key = nameof(PrivacyPhotoCleaner_HeroGps), DisplayName = "{0} photo(s) reveal your exact location" };
    public static ITranslatable PrivacyPhotoCleaner_HeroDevice => 
        new Translatable { Key = nameof(PrivacyPhotoCleaner_HeroDevice), DisplayName = "{0} photo(s) reveal device details" };
    public static ITranslatable PrivacyPhotoCleaner_HeroClean => 
        new Translatable { Key = nameof(PrivacyPhotoCleaner_HeroClean), DisplayName = "All photos look safe to share" };
    public static ITranslatable PrivacyPhotoCleaner_CountGps => 
        new Translatable { Key = nameof(PrivacyPhotoCleaner_CountGps), DisplayName = "Location" };
    public static ITranslatable PrivacyPhotoCleaner_CountDevice => 
        new Translatable { Key = nameof(PrivacyPhotoCleaner_CountDevice), DisplayName = "Device info" };
    public static ITranslatable PrivacyPhotoCleaner_CountClean => 
        new Translatable { Key = nameof(PrivacyPhotoCleaner_CountClean), DisplayName = "Safe" };
    public static ITranslatable PrivacyPhotoCleaner_LeakGps => 
        new Translatable { Key = nameof(PrivacyPhotoCleaner_LeakGps), DisplayName = "Reveals GPS location" };
    /// <summary>
    /// Here {0} takes device text rather than a number.
    /// </summary>
    public static ITranslatable PrivacyPhotoCleaner_LeakDevice => 
        new Translatable { Key = nameof(PrivacyPhotoCleaner_LeakDevice), DisplayName = "Device: {0}" };
    public static ITranslatable PrivacyPhotoCleaner_NoRisk => 
        new Translatable { Key = nameof(PrivacyPhotoCleaner_NoRisk), DisplayName = "No personal data found" };
    public static ITranslatable PrivacyPhotoCleaner_RiskHigh => 
        new Translatable { Key = nameof(PrivacyPhotoCleaner_RiskHigh), DisplayName = "HIGH RISK" };
    public static ITranslatable PrivacyPhotoCleaner_RiskMedium => 
        new Translatable { Key = nameof(PrivacyPhotoCleaner_RiskMedium), DisplayName = "MEDIUM" };
    public static ITranslatable PrivacyPhotoCleaner_RiskNone => 
        new Translatable { Key = nameof(PrivacyPhotoCleaner_RiskNone), DisplayName = "SAFE" };
    public static ITranslatable PrivacyPhotoCleaner_Cleaning => 
        new Translatable { Key = nameof(PrivacyPhotoCleaner_Cleaning), DisplayName = "Creating share-safe copies..." };
    public static ITranslatable PrivacyPhotoCleaner_Cleaned => 
        new Translatable { Key = nameof(PrivacyPhotoCleaner_Cleaned), DisplayName = "CLEANED" };
    public static ITranslatable PrivacyPhotoCleaner_Failed => 
        new Translatable { Key = nameof(PrivacyPhotoCleaner_Failed), DisplayName = "FAILED" };
    public static ITranslatable PrivacyPhotoCleaner_SavedAs => 
        new Translatable { Key = nameof(PrivacyPhotoCleaner_SavedAs), DisplayName = "Saved to Cleaned folder as {0}" };
    /// <summary>
    /// Two placeholders: {0} for copies created and {1} for failures. For 4 and 1 it reads "Done —
    /// 4 share-safe cop(ies) created in the Cleaned folder, 1 failed".
    /// </summary>
    public static ITranslatable PrivacyPhotoCleaner_CleanDone => 
        new Translatable { Key = nameof(PrivacyPhotoCleaner_CleanDone), DisplayName = "Done — {0} share-safe cop(ies) created in the Cleaned folder, {1} failed" };
    public static ITranslatable AIBatchImageResizer_AddImages => 
        new Translatable { Key = nameof(AIBatchImageResizer_AddImages), DisplayName = "Add Images" };
    public static ITranslatable AIBatchImageResizer_ByMaxDimension => 
        new Translatable { Key = nameof(AIBatchImageResizer_ByMaxDimension), DisplayName = "Max dimension" };
    public static ITranslatable AIBatchImageResizer_ByPercentage => 
        new Translatable { Key = nameof(AIBatchImageResizer_ByPercentage), DisplayName = "Percentage" };
    public static ITranslatable AIBatchImageResizer_ByPixels => 
        new Translatable { Key = nameof(AIBatchImageResizer_ByPixels), DisplayName = "Exact pixels" };
    public static ITranslatable AIBatchImageResizer_Cancel => 
        new Translatable { Key = nameof(AIBatchImageResizer_Cancel), DisplayName = "Cancel" };
    public static ITranslatable AIBatchImageResizer_ClearAll => 
        new Translatable { Key = nameof(AIBatchImageResizer_ClearAll), DisplayName = "Clear All" };
    public static ITranslatable AIBatchImageResizer_DragDropHint => 
        new Translatable { Key = nameof(AIBatchImageResizer_DragDropHint), DisplayName = "Drag and drop images here, or click Add Images" };
    public static ITranslatable AIBatchImageResizer_Height => 
        new Translatable { Key = nameof(AIBatchImageResizer_Height), DisplayName = "Height" };
    public static ITranslatable AIBatchImageResizer_MaintainAspectRatio => 
        new Translatable { Key = nameof(AIBatchImageResizer_MaintainAspectRatio), DisplayName = "Maintain aspect ratio" };
    public static ITranslatable AIBatchImageResizer_MaxDimension => 
        new Translatable { Key = nameof(AIBatchImageResizer_MaxDimension), DisplayName = "Max dimension (px)" };
    public static ITranslatable AIBatchImageResizer_OutputFolder => 
        new Translatable { Key = nameof(AIBatchImageResizer_OutputFolder), DisplayName = "Output folder" };
    public static ITranslatable AIBatchImageResizer_OutputFormat => 
        new Translatable { Key = nameof(AIBatchImageResizer_OutputFormat), DisplayName = "Output format" };
    public static ITranslatable AIBatchImageResizer_Quality => 
        new Translatable { Key = nameof(AIBatchImageResizer_Quality), DisplayName = "Quality" };
    public static ITranslatable AIBatchImageResizer_ResizeAll => 
        new Translatable { Key = nameof(AIBatchImageResizer_ResizeAll), DisplayName = "Resize All" };
    public static ITranslatable AIBatchImageResizer_ScalePercent => 
        new Translatable { Key = nameof(AIBatchImageResizer_ScalePercent), DisplayName = "Scale (%)" };
    public static ITranslatable AIBatchImageResizer_SupportedFormats => 
        new Translatable { Key = nameof(AIBatchImageResizer_SupportedFormats), DisplayName = "Supports JPG, PNG, BMP, TIFF, WebP" };
    public static ITranslatable AIBatchImageResizer_Title => 
        new Translatable { Key = nameof(AIBatchImageResizer_Title), DisplayName = "AI Batch Image Resizer" };
    public static ITranslatable AIBatchImageResizer_Width => 
        new Translatable { Key = nameof(AIBatchImageResizer_Width), DisplayName = "Width" };

    /// <summary>
    /// Double-checked locking: the fast path skips the lock once the cache is set, and the second
    /// check inside the lock stops a thread that waited from repeating the scan.
    /// </summary>
    public static Translatable[] GetAllTranslatables()
    {
        if (_cachedTranslatables != null)
            return _cachedTranslatables;

        lock (_cacheLock)
        {
            if (_cachedTranslatables != null)
                return _cachedTranslatables;

            // Only public static properties whose declared type is exactly ITranslatable are
            // picked up. A property declared as Translatable, or as another type, is left out.
            var propertyInfos = typeof(LocalizationUI)
                .GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static)
                .Where(p => p.PropertyType == typeof(ITranslatable));
            
            List<Translatable> translatables = [];
            foreach (var property in propertyInfos)
            {
                try
                {
                    // The static getter is invoked with a null target. An entry that is not a
                    // Translatable is skipped, as is any getter that throws, so one bad property
                    // does not stop the scan.
                    if (property.GetValue(null) is Translatable translatable)
                    {
                        translatables.Add(translatable);
                    }
                }
                catch { }
            }
            
            // Sorted by key with the default string comparer, so every AIBatchImageResizer_ key
            // comes before every PrivacyPhotoCleaner_ key. Callers share this array, so any change
            // they make to it is seen by all later calls.
            _cachedTranslatables = translatables.OrderBy(t => t.Key).ToArray();
            return _cachedTranslatables;
        }
    }
}
