/*
 * Checks that Multi_Language picks the expected culture names and that each language's resource
 * set carries every text key. An empty expected name stands for the invariant culture.
 */
using System.Globalization;
using System.Resources;
using System.Threading;
using Xunit;

namespace QuickStartButton.Tests
{
    public class MultiLanguageTests
    {
        static readonly string[] Keys =
        {
            "TextBlockRfOnOffSwitch", "TextBlockProgramSetup", "TextBlockBatteryChargeCycles",
            "ToolTipProgram", "ToolTipProgramFile", "TextBlockBattery1", "TextBlockBattery2",
            "ToolTipBatteryMessage", "ToolTipBatteryWarning", "TextBlockTimes", "ToolTipAir",
            "ToolTipWlam", "ToolTipBlueTooth", "ToolTipWwan", "ToolTipGps"
        };

        [Theory]
        [InlineData("de-DE", "de-DE")]
        [InlineData("de-AT", "")]
        public void AutoCulturePicksTheCurrentCultureOrTheFallback(string current, string expected)
        {
            // The current culture is thread state, so it is restored in finally; otherwise a
            // failing assertion would leak it into later tests.
            CultureInfo saved = Thread.CurrentThread.CurrentCulture;
            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo(current);
                Assert.Equal(expected, Multi_Language.AutoCulture().Name);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = saved;
            }
        }

        /// <summary>
        /// A number outside the mapped ones, such as 8, is expected to give the invariant culture.
        /// </summary>
        [Theory]
        [InlineData(Multi_Language.ja_JP, "ja-JP")]
        [InlineData(8, "")]
        public void SwitchCultureMapsANumber(int number, string expected)
        {
            Assert.Equal(expected, Multi_Language.SwitchCulture(number).Name);
        }

        [Theory]
        [InlineData("")]
        [InlineData("de-DE")]
        [InlineData("fr-FR")]
        [InlineData("es-ES")]
        [InlineData("zh-TW")]
        [InlineData("zh-CN")]
        [InlineData("ja-JP")]
        [InlineData("ko-KR")]
        public void EveryKeyHasATextInEachLanguagesOwnSet(string culture)
        {
            ResourceManager rm = new ResourceManager("QuickStartButton.Multi-Language", typeof(Multi_Language).Assembly);
            // Passing false for tryParents stops the lookup from falling back to the neutral set,
            // so a key missing from one language fails instead of borrowing another language's
            // text.
            ResourceSet set = rm.GetResourceSet(new CultureInfo(culture), true, false);
            Assert.NotNull(set);
            foreach (string key in Keys)
                Assert.False(string.IsNullOrEmpty(set.GetString(key)), culture + " " + key);
        }
    }
}
