// Stand-in for the maker's text-to-speech announcement application (ASTRO.Utility): builds the voice package a TTS phrase change asks for.
namespace ASTRO.Utility
{
    /// <summary>A change of a TTS phrase: what to add to or delete from the voice package.</summary>
    public class TtsVaAppEventArgs
    {
        public string TtsPhrase { get; set; }

        public string FieldInternalValue { get; set; }

        public string FieldFullPath { get; set; }

        public bool IsAddingPhrase { get; set; }

        public bool IsDeletingPhrase { get; set; }

        /// <summary>Set by the application once the package is built.</summary>
        public bool TtsPackageCreated { get; set; }
    }

    public class TtsVaAppEventNotifier
    {
        public static TtsVaAppEventNotifier Instance { get; } = new TtsVaAppEventNotifier();

        /// <summary>The stand-in's application builds every package it is asked for.</summary>
        public void OnVAPackageCreated(TtsVaAppEventArgs e)
        {
            e.TtsPackageCreated = true;
        }
    }
}
