/*
 * Supplies the English default texts for the SpeedDM, FaceBlend, SnapSwap, AIMeetingNotes,
 * BatchPhotoEXIFRemover and PrivacyPhotoCleaner screens as static properties on one part of a
 * partial class. Each property pairs a Key, which spells out the property's own name, with a
 * DisplayName, and returns it as an ITranslatable. The properties are expression-bodied, so every
 * read builds a new SetttingsGroup.Translatable instead of handing out a stored one. Nothing here
 * holds shared state or needs a call order. Some DisplayName values contain composite-format slots
 * such as {0} that a caller has to fill.
 */
using dalnefen.Toolkit14;

namespace WhisperUI;

public static partial class LocalizationUI
{
    #region App Others
    /// <summary>
    /// Because of the =&gt; body, two reads of this property give two distinct objects, so
    /// comparing them by reference never finds a match; compare by Key instead. Key repeats the
    /// property name here and in every entry below, so a rename must change both strings or they
    /// stop matching.
    /// </summary>
    public static ITranslatable SpeedDM_PasteUrlToStart
        => new SetttingsGroup.Translatable { Key = "SpeedDM_PasteUrlToStart", DisplayName = "Paste a URL above to start downloading" };

    /// <summary>
    /// Empty-list text, as opposed to the prompt above, which asks for input; a screen can show
    /// both when nothing has been added yet.
    /// </summary>
    public static ITranslatable SpeedDM_NoDownloads
        => new SetttingsGroup.Translatable { Key = "SpeedDM_NoDownloads", DisplayName = "No downloads yet" };

    public static ITranslatable SpeedDM_Connections
        => new SetttingsGroup.Translatable { Key = "SpeedDM_Connections", DisplayName = "Connections" };

    public static ITranslatable SpeedDM_SaveTo
        => new SetttingsGroup.Translatable { Key = "SpeedDM_SaveTo", DisplayName = "Save to" };

    /// <summary>
    /// The "All" pair acts on the whole list, while Cancel Selected and Remove Completed below act
    /// on a subset; Pause/Resume and Cancel further down are the per-item versions.
    /// </summary>
    public static ITranslatable SpeedDM_ResumeAll
        => new SetttingsGroup.Translatable { Key = "SpeedDM_ResumeAll", DisplayName = "Resume All" };

    public static ITranslatable SpeedDM_PauseAll
        => new SetttingsGroup.Translatable { Key = "SpeedDM_PauseAll", DisplayName = "Pause All" };

    public static ITranslatable SpeedDM_CancelSelected
        => new SetttingsGroup.Translatable { Key = "SpeedDM_CancelSelected", DisplayName = "Cancel Selected" };

    public static ITranslatable SpeedDM_RemoveCompleted
        => new SetttingsGroup.Translatable { Key = "SpeedDM_RemoveCompleted", DisplayName = "Remove Completed" };

    public static ITranslatable SpeedDM_OpenFolder
        => new SetttingsGroup.Translatable { Key = "SpeedDM_OpenFolder", DisplayName = "Open Folder" };

    public static ITranslatable SpeedDM_OpenFile
        => new SetttingsGroup.Translatable { Key = "SpeedDM_OpenFile", DisplayName = "Open File" };

    /// <summary>
    /// One label covers both states, so this entry has no separate Pause or Resume text to switch
    /// between.
    /// </summary>
    public static ITranslatable SpeedDM_PauseResume
        => new SetttingsGroup.Translatable { Key = "SpeedDM_PauseResume", DisplayName = "Pause/Resume" };

    public static ITranslatable SpeedDM_Cancel
        => new SetttingsGroup.Translatable { Key = "SpeedDM_Cancel", DisplayName = "Cancel" };
    /// <summary>
    /// FaceBlend modes come in five parallel sets: Mode names here, Desc texts, and Btn labels,
    /// each for Swap, Blend, Enhance, Colorize and Upscale. A new mode needs an entry in all three
    /// sets to be labelled everywhere.
    /// </summary>
    public static ITranslatable FaceBlend_ModeSwap
        => new SetttingsGroup.Translatable { Key = "FaceBlend_ModeSwap", DisplayName = "Face Swap" };

    public static ITranslatable FaceBlend_ModeBlend
        => new SetttingsGroup.Translatable { Key = "FaceBlend_ModeBlend", DisplayName = "Face Blend" };

    public static ITranslatable FaceBlend_ModeEnhance
        => new SetttingsGroup.Translatable { Key = "FaceBlend_ModeEnhance", DisplayName = "Enhance" };

    public static ITranslatable FaceBlend_ModeColorize
        => new SetttingsGroup.Translatable { Key = "FaceBlend_ModeColorize", DisplayName = "Colorize" };

    public static ITranslatable FaceBlend_ModeUpscale
        => new SetttingsGroup.Translatable { Key = "FaceBlend_ModeUpscale", DisplayName = "Upscale" };

    /// <summary>
    /// Source Face and Target Photo name the two inputs of a swap; Photo and Black &amp; White
    /// Photo below are single-input labels.
    /// </summary>
    public static ITranslatable FaceBlend_SourceFace
        => new SetttingsGroup.Translatable { Key = "FaceBlend_SourceFace", DisplayName = "Source Face" };

    public static ITranslatable FaceBlend_TargetPhoto
        => new SetttingsGroup.Translatable { Key = "FaceBlend_TargetPhoto", DisplayName = "Target Photo" };

    public static ITranslatable FaceBlend_Photo
        => new SetttingsGroup.Translatable { Key = "FaceBlend_Photo", DisplayName = "Photo" };

    public static ITranslatable FaceBlend_BWPhoto
        => new SetttingsGroup.Translatable { Key = "FaceBlend_BWPhoto", DisplayName = "Black & White Photo" };

    /// <summary>
    /// The two drop hints mirror the two inputs: the first is for the face photo and the second is
    /// for the photo to process.
    /// </summary>
    public static ITranslatable FaceBlend_DropFacePhoto
        => new SetttingsGroup.Translatable { Key = "FaceBlend_DropFacePhoto", DisplayName = "Drop the face photo" };

    public static ITranslatable FaceBlend_DropPhoto
        => new SetttingsGroup.Translatable { Key = "FaceBlend_DropPhoto", DisplayName = "Drop the photo to process" };

    public static ITranslatable FaceBlend_Browse
        => new SetttingsGroup.Translatable { Key = "FaceBlend_Browse", DisplayName = "Browse..." };

    public static ITranslatable FaceBlend_EnhanceAfterSwap
        => new SetttingsGroup.Translatable { Key = "FaceBlend_EnhanceAfterSwap", DisplayName = "Enhance faces after swap" };

    /// <summary>
    /// Label only; the range and step of the strength value are not set here.
    /// </summary>
    public static ITranslatable FaceBlend_EffectStrength
        => new SetttingsGroup.Translatable { Key = "FaceBlend_EffectStrength", DisplayName = "Effect strength" };

    /// <summary>
    /// The text that names the factors is DescUpscale below ("2x or 4x"), so changing the available
    /// factors also means changing that string.
    /// </summary>
    public static ITranslatable FaceBlend_UpscaleFactor
        => new SetttingsGroup.Translatable { Key = "FaceBlend_UpscaleFactor", DisplayName = "Upscale factor" };

    public static ITranslatable FaceBlend_Result
        => new SetttingsGroup.Translatable { Key = "FaceBlend_Result", DisplayName = "Result" };

    public static ITranslatable FaceBlend_ResultPlaceholder
        => new SetttingsGroup.Translatable { Key = "FaceBlend_ResultPlaceholder", DisplayName = "Result appears here" };

    public static ITranslatable FaceBlend_SaveAs
        => new SetttingsGroup.Translatable { Key = "FaceBlend_SaveAs", DisplayName = "Save As..." };

    public static ITranslatable FaceBlend_OpenFolder
        => new SetttingsGroup.Translatable { Key = "FaceBlend_OpenFolder", DisplayName = "Open Folder" };

    /// <summary>
    /// Descriptions are full sentences that end in a period, unlike the short Mode and Btn labels,
    /// so translators should keep the punctuation style.
    /// </summary>
    public static ITranslatable FaceBlend_DescSwap
        => new SetttingsGroup.Translatable { Key = "FaceBlend_DescSwap", DisplayName = "Swap the source face onto every face in the target photo." };

    public static ITranslatable FaceBlend_DescBlend
        => new SetttingsGroup.Translatable { Key = "FaceBlend_DescBlend", DisplayName = "Like swap, but with softer mask edges for a blended look." };

    public static ITranslatable FaceBlend_DescEnhance
        => new SetttingsGroup.Translatable { Key = "FaceBlend_DescEnhance", DisplayName = "Restore and sharpen every face in the photo." };

    public static ITranslatable FaceBlend_DescColorize
        => new SetttingsGroup.Translatable { Key = "FaceBlend_DescColorize", DisplayName = "Bring old black-and-white photos to life with AI color." };

    /// <summary>
    /// This is the only description that also warns about run time; StatusUpscaling repeats that
    /// warning while the work runs.
    /// </summary>
    public static ITranslatable FaceBlend_DescUpscale
        => new SetttingsGroup.Translatable { Key = "FaceBlend_DescUpscale", DisplayName = "Upscale photos 2x or 4x with AI. Large photos can take several minutes." };

    public static ITranslatable FaceBlend_BtnSwap
        => new SetttingsGroup.Translatable { Key = "FaceBlend_BtnSwap", DisplayName = "Swap Faces" };

    public static ITranslatable FaceBlend_BtnBlend
        => new SetttingsGroup.Translatable { Key = "FaceBlend_BtnBlend", DisplayName = "Blend Faces" };

    public static ITranslatable FaceBlend_BtnEnhance
        => new SetttingsGroup.Translatable { Key = "FaceBlend_BtnEnhance", DisplayName = "Enhance Faces" };

    public static ITranslatable FaceBlend_BtnColorize
        => new SetttingsGroup.Translatable { Key = "FaceBlend_BtnColorize", DisplayName = "Colorize Photo" };

    public static ITranslatable FaceBlend_BtnUpscale
        => new SetttingsGroup.Translatable { Key = "FaceBlend_BtnUpscale", DisplayName = "Upscale Photo" };

    /// <summary>
    /// Shown apart from the five mode buttons; it does not belong to the five-mode pattern above.
    /// </summary>
    public static ITranslatable FaceBlend_BtnDemo
        => new SetttingsGroup.Translatable { Key = "FaceBlend_BtnDemo", DisplayName = "Try Demo Files" };

    /// <summary>
    /// The parenthesis tells the user that the output is a still photo even though the input was a
    /// video, which is why no encoding step follows.
    /// </summary>
    public static ITranslatable FaceBlend_FirstFrameOnly
        => new SetttingsGroup.Translatable { Key = "FaceBlend_FirstFrameOnly", DisplayName = "Swap first frame only (photo output)" };

    public static ITranslatable FaceBlend_StatusReady
        => new SetttingsGroup.Translatable { Key = "FaceBlend_StatusReady", DisplayName = "Pick a mode, add your photos, and go." };

    /// <summary>
    /// {0} is a composite-format slot. If string.Format fills it, a translation has to keep "{0}",
    /// and a translation that adds {1} while only one argument is passed throws FormatException.
    /// </summary>
    public static ITranslatable FaceBlend_StatusSourceSet
        => new SetttingsGroup.Translatable { Key = "FaceBlend_StatusSourceSet", DisplayName = "Source face: {0}" };

    public static ITranslatable FaceBlend_StatusPhotoSet
        => new SetttingsGroup.Translatable { Key = "FaceBlend_StatusPhotoSet", DisplayName = "Photo: {0}" };

    /// <summary>
    /// Loading, loaded and failed form one sequence: the first is shown before the models are ready
    /// and one of the other two replaces it.
    /// </summary>
    public static ITranslatable FaceBlend_StatusLoadingModels
        => new SetttingsGroup.Translatable { Key = "FaceBlend_StatusLoadingModels", DisplayName = "Loading AI models (first run takes a moment)..." };

    public static ITranslatable FaceBlend_StatusModelsLoaded
        => new SetttingsGroup.Translatable { Key = "FaceBlend_StatusModelsLoaded", DisplayName = "AI models loaded. Ready." };

    /// <summary>
    /// {0} receives the failure text, for example "Failed to load AI models: file not found" when
    /// that message is passed.
    /// </summary>
    public static ITranslatable FaceBlend_StatusModelsFailed
        => new SetttingsGroup.Translatable { Key = "FaceBlend_StatusModelsFailed", DisplayName = "Failed to load AI models: {0}" };

    public static ITranslatable FaceBlend_StatusProcessing
        => new SetttingsGroup.Translatable { Key = "FaceBlend_StatusProcessing", DisplayName = "Processing..." };

    /// <summary>
    /// Video status steps run in this order: extracting frames, swapping each frame, then encoding.
    /// </summary>
    public static ITranslatable FaceBlend_StatusExtractingFrames
        => new SetttingsGroup.Translatable { Key = "FaceBlend_StatusExtractingFrames", DisplayName = "Extracting video frames..." };

    /// <summary>
    /// Two slots: {0} is the current frame and {1} the total, so 3 and 120 give "Swapping frame 3
    /// of 120...". A translation can reorder the words but must keep the indexes, because {0} is
    /// always the first argument.
    /// </summary>
    public static ITranslatable FaceBlend_StatusVideoFrames
        => new SetttingsGroup.Translatable { Key = "FaceBlend_StatusVideoFrames", DisplayName = "Swapping frame {0} of {1}..." };

    public static ITranslatable FaceBlend_StatusEncodingVideo
        => new SetttingsGroup.Translatable { Key = "FaceBlend_StatusEncodingVideo", DisplayName = "Encoding video..." };

    /// <summary>
    /// Same English as the SpeedDM and AIMeetingNotes Cancel entries, but the key is separate, so
    /// each screen can be translated on its own.
    /// </summary>
    public static ITranslatable FaceBlend_Cancel
        => new SetttingsGroup.Translatable { Key = "FaceBlend_Cancel", DisplayName = "Cancel" };

    public static ITranslatable FaceBlend_StatusCancelled
        => new SetttingsGroup.Translatable { Key = "FaceBlend_StatusCancelled", DisplayName = "Cancelled." };

    public static ITranslatable FaceBlend_StatusUpscaling
        => new SetttingsGroup.Translatable { Key = "FaceBlend_StatusUpscaling", DisplayName = "Upscaling... this can take several minutes on large photos." };

    /// <summary>
    /// {0} is filled with whatever the caller passes, such as a file path, giving "Done! Saved:
    /// C:\out.png". Done and Failed are the two final states of a run.
    /// </summary>
    public static ITranslatable FaceBlend_StatusDone
        => new SetttingsGroup.Translatable { Key = "FaceBlend_StatusDone", DisplayName = "Done! Saved: {0}" };

    public static ITranslatable FaceBlend_StatusFailed
        => new SetttingsGroup.Translatable { Key = "FaceBlend_StatusFailed", DisplayName = "Failed: {0}" };

    /// <summary>
    /// A separate entry with the same kind of slot, reached through a different key from
    /// StatusDone.
    /// </summary>
    public static ITranslatable FaceBlend_StatusSavedTo
        => new SetttingsGroup.Translatable { Key = "FaceBlend_StatusSavedTo", DisplayName = "Saved to {0}" };
    /// <summary>
    /// The em dash is a non-ASCII character, so the file has to be saved in an encoding that keeps
    /// it or the text arrives garbled.
    /// </summary>
    public static ITranslatable SnapSwap_Tagline
        => new SetttingsGroup.Translatable { Key = "SnapSwap_Tagline", DisplayName = "Swap any face into any photo — fully offline" };

    public static ITranslatable SnapSwap_DropFace
        => new SetttingsGroup.Translatable { Key = "SnapSwap_DropFace", DisplayName = "Drop your face photo here" };

    public static ITranslatable SnapSwap_DropTarget
        => new SetttingsGroup.Translatable { Key = "SnapSwap_DropTarget", DisplayName = "Drop the target photo here" };

    /// <summary>
    /// SnapSwap has only a single swap action, unlike FaceBlend's five Btn entries.
    /// </summary>
    public static ITranslatable SnapSwap_BtnSwap
        => new SetttingsGroup.Translatable { Key = "SnapSwap_BtnSwap", DisplayName = "Swap" };

    public static ITranslatable SnapSwap_ResultTitle
        => new SetttingsGroup.Translatable { Key = "SnapSwap_ResultTitle", DisplayName = "Your SnapSwap" };

    public static ITranslatable SnapSwap_BtnSave
        => new SetttingsGroup.Translatable { Key = "SnapSwap_BtnSave", DisplayName = "Save" };

    public static ITranslatable SnapSwap_BtnNewSwap
        => new SetttingsGroup.Translatable { Key = "SnapSwap_BtnNewSwap", DisplayName = "New Swap" };

    /// <summary>
    /// The loading and swapping statuses end in "..." because they are in-progress texts; the two
    /// entries below are their failure states.
    /// </summary>
    public static ITranslatable SnapSwap_StatusLoading
        => new SetttingsGroup.Translatable { Key = "SnapSwap_StatusLoading", DisplayName = "Loading AI models..." };

    public static ITranslatable SnapSwap_StatusSwapping
        => new SetttingsGroup.Translatable { Key = "SnapSwap_StatusSwapping", DisplayName = "Swapping faces..." };

    /// <summary>
    /// {0} receives the failure text. The engine failure comes before any swap, while SwapFailed
    /// below comes from a single swap attempt.
    /// </summary>
    public static ITranslatable SnapSwap_StatusEngineFailed
        => new SetttingsGroup.Translatable { Key = "SnapSwap_StatusEngineFailed", DisplayName = "Engine failed to load: {0}" };

    public static ITranslatable SnapSwap_StatusSwapFailed
        => new SetttingsGroup.Translatable { Key = "SnapSwap_StatusSwapFailed", DisplayName = "Swap failed: {0}" };
    /// <summary>
    /// The AIMeetingNotes keys are listed in ordinal alphabetical order, for example
    /// NoteStyleTooltip before NotesPlaceholder because upper-case S sorts before lower-case s.
    /// </summary>
    public static ITranslatable AIMeetingNotes_AppName
        => new SetttingsGroup.Translatable { Key = "AIMeetingNotes_AppName", DisplayName = "AI Meeting Notes" };

    public static ITranslatable AIMeetingNotes_Browse
        => new SetttingsGroup.Translatable { Key = "AIMeetingNotes_Browse", DisplayName = "Browse" };

    public static ITranslatable AIMeetingNotes_Cancel
        => new SetttingsGroup.Translatable { Key = "AIMeetingNotes_Cancel", DisplayName = "Cancel" };

    public static ITranslatable AIMeetingNotes_Copy
        => new SetttingsGroup.Translatable { Key = "AIMeetingNotes_Copy", DisplayName = "Copy" };

    /// <summary>
    /// One hint covers both ways in, a drop and the Browse button, and it names both audio and
    /// video input.
    /// </summary>
    public static ITranslatable AIMeetingNotes_DropOrBrowse
        => new SetttingsGroup.Translatable { Key = "AIMeetingNotes_DropOrBrowse", DisplayName = "Drop an audio or video file here, or browse" };

    public static ITranslatable AIMeetingNotes_Export
        => new SetttingsGroup.Translatable { Key = "AIMeetingNotes_Export", DisplayName = "Export" };

    public static ITranslatable AIMeetingNotes_Generate
        => new SetttingsGroup.Translatable { Key = "AIMeetingNotes_Generate", DisplayName = "Generate" };

    /// <summary>
    /// Generate and Generate Meeting Notes are separate keys, so a short and a long label can both
    /// be used.
    /// </summary>
    public static ITranslatable AIMeetingNotes_GenerateNotes
        => new SetttingsGroup.Translatable { Key = "AIMeetingNotes_GenerateNotes", DisplayName = "Generate Meeting Notes" };

    public static ITranslatable AIMeetingNotes_InputFile
        => new SetttingsGroup.Translatable { Key = "AIMeetingNotes_InputFile", DisplayName = "Input File" };

    public static ITranslatable AIMeetingNotes_MeetingNotes
        => new SetttingsGroup.Translatable { Key = "AIMeetingNotes_MeetingNotes", DisplayName = "Meeting Notes" };

    public static ITranslatable AIMeetingNotes_NoteStyleTooltip
        => new SetttingsGroup.Translatable { Key = "AIMeetingNotes_NoteStyleTooltip", DisplayName = "Choose the style of generated notes" };

    /// <summary>
    /// The placeholder texts end in "..." to show empty areas that later fill with output; the
    /// Transcription placeholder below follows the same pattern.
    /// </summary>
    public static ITranslatable AIMeetingNotes_NotesPlaceholder
        => new SetttingsGroup.Translatable { Key = "AIMeetingNotes_NotesPlaceholder", DisplayName = "Generated meeting notes will appear here..." };

    public static ITranslatable AIMeetingNotes_RawTranscription
        => new SetttingsGroup.Translatable { Key = "AIMeetingNotes_RawTranscription", DisplayName = "Raw Transcription" };

    public static ITranslatable AIMeetingNotes_Save
        => new SetttingsGroup.Translatable { Key = "AIMeetingNotes_Save", DisplayName = "Save" };

    public static ITranslatable AIMeetingNotes_SourceLanguage
        => new SetttingsGroup.Translatable { Key = "AIMeetingNotes_SourceLanguage", DisplayName = "Source language" };

    public static ITranslatable AIMeetingNotes_Transcribe
        => new SetttingsGroup.Translatable { Key = "AIMeetingNotes_Transcribe", DisplayName = "Transcribe" };

    public static ITranslatable AIMeetingNotes_TranscriptionPlaceholder
        => new SetttingsGroup.Translatable { Key = "AIMeetingNotes_TranscriptionPlaceholder", DisplayName = "Transcription will appear here..." };

    /// <summary>
    /// A checkbox-style label beside Source language; it carries no slot.
    /// </summary>
    public static ITranslatable AIMeetingNotes_TranslateToEnglish
        => new SetttingsGroup.Translatable { Key = "AIMeetingNotes_TranslateToEnglish", DisplayName = "Translate to English" };
    public static ITranslatable BatchPhotoEXIFRemover_AddPhotos
        => new SetttingsGroup.Translatable { Key = "BatchPhotoEXIFRemover_AddPhotos", DisplayName = "Add Photos" };

    public static ITranslatable BatchPhotoEXIFRemover_Clear
        => new SetttingsGroup.Translatable { Key = "BatchPhotoEXIFRemover_Clear", DisplayName = "Clear" };

    public static ITranslatable BatchPhotoEXIFRemover_CleanAll
        => new SetttingsGroup.Translatable { Key = "BatchPhotoEXIFRemover_CleanAll", DisplayName = "Clean All" };

    /// <summary>
    /// The three removal modes go from widest to narrowest: all metadata, GPS plus camera info, and
    /// GPS only.
    /// </summary>
    public static ITranslatable BatchPhotoEXIFRemover_ModeAll
        => new SetttingsGroup.Translatable { Key = "BatchPhotoEXIFRemover_ModeAll", DisplayName = "Remove all metadata" };

    public static ITranslatable BatchPhotoEXIFRemover_ModeGpsOnly
        => new SetttingsGroup.Translatable { Key = "BatchPhotoEXIFRemover_ModeGpsOnly", DisplayName = "Remove GPS only" };

    public static ITranslatable BatchPhotoEXIFRemover_ModeGpsCamera
        => new SetttingsGroup.Translatable { Key = "BatchPhotoEXIFRemover_ModeGpsCamera", DisplayName = "Remove GPS + camera info" };

    public static ITranslatable BatchPhotoEXIFRemover_DropHint
        => new SetttingsGroup.Translatable { Key = "BatchPhotoEXIFRemover_DropHint", DisplayName = "Drop photos here or click Add Photos" };

    /// <summary>
    /// The em dash needs the same encoding care as the SnapSwap tagline.
    /// </summary>
    public static ITranslatable BatchPhotoEXIFRemover_Ready
        => new SetttingsGroup.Translatable { Key = "BatchPhotoEXIFRemover_Ready", DisplayName = "Ready — add photos to check their metadata" };

    /// <summary>
    /// "photo(s)" lets one string serve every count, so 1 gives "1 photo(s) loaded" without any
    /// plural handling.
    /// </summary>
    public static ITranslatable BatchPhotoEXIFRemover_PhotosLoaded
        => new SetttingsGroup.Translatable { Key = "BatchPhotoEXIFRemover_PhotosLoaded", DisplayName = "{0} photo(s) loaded" };

    /// <summary>
    /// The three detection results are no metadata, some metadata, and GPS found.
    /// </summary>
    public static ITranslatable BatchPhotoEXIFRemover_NoMetadata
        => new SetttingsGroup.Translatable { Key = "BatchPhotoEXIFRemover_NoMetadata", DisplayName = "No metadata found" };

    public static ITranslatable BatchPhotoEXIFRemover_MetadataPresent
        => new SetttingsGroup.Translatable { Key = "BatchPhotoEXIFRemover_MetadataPresent", DisplayName = "Metadata present" };

    public static ITranslatable BatchPhotoEXIFRemover_GpsFound
        => new SetttingsGroup.Translatable { Key = "BatchPhotoEXIFRemover_GpsFound", DisplayName = "GPS location found" };

    public static ITranslatable BatchPhotoEXIFRemover_Cleaning
        => new SetttingsGroup.Translatable { Key = "BatchPhotoEXIFRemover_Cleaning", DisplayName = "Cleaning photos..." };

    public static ITranslatable BatchPhotoEXIFRemover_CleanDone
        => new SetttingsGroup.Translatable { Key = "BatchPhotoEXIFRemover_CleanDone", DisplayName = "Done — {0} cleaned, {1} had no metadata, {2} failed. Saved as *_clean" };

    /// <summary>
    /// Pairs with CleanDoneInPlace below, which reports the same three counts but has no "Saved as"
    /// part because no copies are written.
    /// </summary>
    public static ITranslatable BatchPhotoEXIFRemover_InPlace
        => new SetttingsGroup.Translatable { Key = "BatchPhotoEXIFRemover_InPlace", DisplayName = "Modify in place" };

    /// <summary>
    /// Same slot order as CleanDone: {0} cleaned, {1} no metadata, {2} failed. A translation that
    /// drops a slot loses that number from the message.
    /// </summary>
    public static ITranslatable BatchPhotoEXIFRemover_CleanDoneInPlace
        => new SetttingsGroup.Translatable { Key = "BatchPhotoEXIFRemover_CleanDoneInPlace", DisplayName = "Done - {0} cleaned in place, {1} had no metadata, {2} failed" };
    /// <summary>
    /// The PrivacyPhotoCleaner keys use their own prefix even where the English matches the
    /// BatchPhotoEXIFRemover entries, such as Add Photos and Clear.
    /// </summary>
    public static ITranslatable PrivacyPhotoCleaner_AddPhotos
        => new SetttingsGroup.Translatable { Key = "PrivacyPhotoCleaner_AddPhotos", DisplayName = "Add Photos" };

    public static ITranslatable PrivacyPhotoCleaner_Clear
        => new SetttingsGroup.Translatable { Key = "PrivacyPhotoCleaner_Clear", DisplayName = "Clear" };

    /// <summary>
    /// The label describes copies, so the originals are not modified according to this text.
    /// </summary>
    public static ITranslatable PrivacyPhotoCleaner_CleanShare
        => new SetttingsGroup.Translatable { Key = "PrivacyPhotoCleaner_CleanShare", DisplayName = "Create Share-Safe Copies" };

    public static ITranslatable PrivacyPhotoCleaner_Anonymize
        => new SetttingsGroup.Translatable { Key = "PrivacyPhotoCleaner_Anonymize", DisplayName = "Anonymize file names" };

    public static ITranslatable PrivacyPhotoCleaner_DropHint
        => new SetttingsGroup.Translatable { Key = "PrivacyPhotoCleaner_DropHint", DisplayName = "Drop photos here to check what they reveal about you" };

    /// <summary>
    /// The em dash needs the same encoding care as the other entries that contain it.
    /// </summary>
    public static ITranslatable PrivacyPhotoCleaner_Ready
        => new SetttingsGroup.Translatable { Key = "PrivacyPhotoCleaner_Ready", DisplayName = "Ready — add photos to run a privacy check" };

    /// <summary>
    /// The key says "Loaded" while the text says "checked"; {0} is the count, so 3 gives "3
    /// photo(s) checked".
    /// </summary>
    public static ITranslatable PrivacyPhotoCleaner_PhotosLoaded
        => new SetttingsGroup.Translatable { Key = "PrivacyPhotoCleaner_PhotosLoaded", DisplayName = "{0} photo(s) checked" };
    #endregion
}
