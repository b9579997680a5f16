using System.Globalization;
using Xunit;

namespace NotebookUI.Tests
{
    public class StringTranslatorTests
    {
        /// <summary>
        /// The dialog's labels come through StringTranslator: translated where the host's table has
        /// the string for the UI culture, unchanged where it has not.
        /// </summary>
        [Fact]
        public void TranslatesForUICultureAndPassesUnknownStringsThrough()
        {
            CultureInfo previous = CultureInfo.CurrentUICulture;
            try
            {
                CultureInfo.CurrentUICulture = new CultureInfo("de");
                Assert.Equal("Einfügen", StringTranslator.GetTranslatedString("Insert"));
                Assert.Equal("Not in the table", StringTranslator.GetTranslatedString("Not in the table"));

                CultureInfo.CurrentUICulture = new CultureInfo("fr");
                Assert.Equal("Insert", StringTranslator.GetTranslatedString("Insert"));
            }
            finally
            {
                CultureInfo.CurrentUICulture = previous;
            }
        }
    }
}
