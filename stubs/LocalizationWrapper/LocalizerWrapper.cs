// Stand-in for the notebook host's localizer (LocalizationWrapper.LocalizerWrapper), which lives
// outside this project. It translates from its own string table, Translations.resx and its
// culture variants.
using System.Resources;

namespace LocalizationWrapper
{
    /// <summary>
    /// Translates the dialog's strings for the current UI culture.
    /// </summary>
    public class LocalizerWrapper
    {
        private static readonly ResourceManager Translations =
            new ResourceManager("LocalizationWrapper.Translations", typeof(LocalizerWrapper).Assembly);

        /// <summary>
        /// Returns the translation of <paramref name="input"/> for the current UI culture, or
        /// <paramref name="input"/> itself where the table has none.
        /// </summary>
        public string GetTranslatedString(string input)
        {
            return Translations.GetString(input) ?? input;
        }
    }
}
