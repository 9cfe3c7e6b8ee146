using IxviMex.Excel.Common;
using Xunit;

namespace IxviMex.Excel.Common.Tests
{
    public class ToolsTextTests
    {
        /// <summary>
        /// Empty thousand groups are skipped, and 12.05 is read as five hundredths. Negative
        /// numbers give an empty string. A fraction of twelve digits also gives an empty string.
        /// </summary>
        [Theory]
        [InlineData("1234567", "یک میلیون و دویست و سی و چهار هزار و پانصد و شصت و هفت")]
        [InlineData("115", "صد و پانزده")]
        [InlineData("1000005", "یک میلیون و پنج")]
        [InlineData("12.05", "دوازده ممیز پنج صدم")]
        [InlineData("0", "صفر")]
        [InlineData("1.123456789012", "")]
        [InlineData("-5", "")]
        public void SpellsNumbers(string number, string expected)
        {
            Assert.Equal(expected, Tools.nNumberToText(number));
        }

        /// <summary>
        /// Format 1 adds the weekday and format 2 spells the numbers. Format 3 does both, and any
        /// other format gives an empty string.
        /// </summary>
        [Theory]
        [InlineData("1402/01/05", 0, "1402 فروردین 5")]
        [InlineData("1402/01/05", 1, "شنبه 1402 فروردین 5")]
        [InlineData("1402/01/05", 2, "یک هزار و چهارصد و دو فروردین پنج")]
        [InlineData("1402/01/05", 3, "شنبه یک هزار و چهارصد و دو فروردین پنج")]
        [InlineData("1402/01/05", 4, "")]
        [InlineData("no date", 0, "")]
        public void SpellsPersianDates(string persianDate, int format, string expected)
        {
            Assert.Equal(expected, Tools.nPersianDateToString(persianDate, format));
        }

        /// <summary>
        /// Zero minutes or seconds are left out, and am or pm adds words. A time without seconds is
        /// rejected.
        /// </summary>
        [Theory]
        [InlineData("10:33:15pm", "ده و سی و سه دقیقه و پانزده ثانیه بعد از ظهر")]
        [InlineData("10:00:15am", "ده و پانزده ثانیه قبل از ظهر")]
        [InlineData("13:20:00", "سیزده و بیست دقیقه")]
        [InlineData("10:05", "")]
        public void SpellsTimes(string time, string expected)
        {
            Assert.Equal(expected, Tools.nTimeToText(time));
        }
    }
}
