/*
 * Translates a UI string by creating a new LocalizerWrapper on each call and returning its
 * translation.
 */
using LocalizationWrapper;

namespace NotebookUI
{
    internal class StringTranslator
    {
        private const int BUFFERSIZE = 256;
        public static string GetTranslatedString(string input)
        {
            LocalizerWrapper localizerWrapper = new LocalizerWrapper();
            return localizerWrapper.GetTranslatedString(input);
        }
    }
}
