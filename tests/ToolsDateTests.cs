using System;
using System.Globalization;
using IxviMex.Excel.Common;
using Xunit;

namespace IxviMex.Excel.Common.Tests
{
    public class ToolsDateTests
    {
        /// <summary>
        /// Parts 0 and 1 both count days, 2 months and 4 weeks (364 / 7 = 52). Part 3 returns 1 for
        /// two days that span a year change. Unreadable input gives 0, not an empty string.
        /// </summary>
        [Theory]
        [InlineData("1402/01/01", "1402/12/29", 1, 364)]
        [InlineData("1402/01/01", "1402/12/29", 0, 364)]
        [InlineData("1402/01/01", "1402/12/29", 2, 12)]
        [InlineData("1402/12/29", "1403/01/01", 3, 1)]
        [InlineData("1402/01/01", "1402/12/29", 4, 52)]
        [InlineData("1402/01/01", "1402/12/29", 5, 4)]
        [InlineData("1402/01/01", "1402/12/29", 6, 0)]
        [InlineData("1402/01/01", "no date", 1, 0)]
        public void DateDiffCountsEachPart(string from, string to, int part, long expected)
        {
            Assert.Equal(expected, Tools.nPersianDateDiff(from, to, part));
        }

        [Fact]
        public void ConvertsToGregorian()
        {
            // Comparing with DateTime.ToString keeps the test valid under any current culture.
            Assert.Equal(new DateTime(2023, 3, 21).ToString(), Tools.nPersianConvertToGregorian("1402/01/01"));
            // Month 7 has 30 days, and 1402 is no leap year.
            Assert.Equal("", Tools.nPersianConvertToGregorian("1402/07/31"));
            // Esfand has 30 days only in leap years.
            Assert.Equal("", Tools.nPersianConvertToGregorian("1402/12/30"));
        }

        /// <summary>
        /// Format 0 reads year/month/day and format 2 reads month/day/year, so 03/04/2023 is 3
        /// April, 13 days after Nowruz. Serial 60 stands for the 29 February 1900 that spreadsheet
        /// serials count but the calendar lacks, so it gives the same day as 59.
        /// </summary>
        [Theory]
        [InlineData("2023/03/21", 0, "1402/01/01")]
        [InlineData("21/03/2023", 1, "")]
        [InlineData("03/04/2023", 2, "1402/01/14")]
        [InlineData("45006", 0, "1402/01/01")]
        [InlineData("59", 0, "1278/12/09")]
        [InlineData("60", 0, "1278/12/09")]
        [InlineData("no date", 0, "")]
        public void ConvertsFromGregorianTextOrSerial(string date, int format, string expected)
        {
            Assert.Equal(expected, Tools.nPersianConvertFromGregorian(date, format));
        }

        [Fact]
        public void TodayIsTheSolarHijriOfToday()
        {
            // The invariant culture keeps the separator and calendar in the year/month/day form
            // that format 0 expects.
            string today = DateTime.Today.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
            Assert.Equal(Tools.nPersianConvertFromGregorian(today, 0), Tools.nPersianToday());
        }

        [Fact]
        public void GivesCalendarFacts()
        {
            // Six months of 31 days and three of 30 make 276, and 276 + 5 = 281.
            Assert.Equal("281", Tools.nPersianDayOfYear("1402/10/05"));
            // Single-digit parts are accepted, and a two-digit year is accepted. Month 1 has 31
            // days, so 2/1 is day 32.
            Assert.Equal("32", Tools.nPersianDayOfYear("03/2/1"));
            // Only slashes separate the parts.
            Assert.Equal("", Tools.nPersianDayOfYear("1402-10-05"));
            Assert.Equal("30", Tools.nPersianDaysInMonth(1403, 12));
            Assert.Equal("", Tools.nPersianDaysInMonth(1402, 13));
            Assert.Equal("366", Tools.nPersianDaysInYear(1403));
            Assert.True(Tools.nPersianIsLeapYear(1403));
            Assert.False(Tools.nPersianIsLeapYear(0));
        }

        /// <summary>
        /// 03 is read as 1403, a leap year. Unreadable text gives an empty string rather than
        /// False.
        /// </summary>
        [Theory]
        [InlineData("03/01/01", "True")]
        [InlineData("1402/01/01", "False")]
        [InlineData("no date", "")]
        public void IsLeapDateReadsTwoDigitYearsInThisCentury(string date, string expected)
        {
            Assert.Equal(expected, Tools.nPersianIsLeapDate(date));
        }

        [Fact]
        public void GivesWeekdayNameAndNumberFromSaturday()
        {
            Assert.Equal("سه شنبه", Tools.nPersianDayOfWeekName("1402/01/01"));
            // Weekdays count from Saturday as 1, and 1402/01/05 is a Saturday.
            Assert.Equal("1", Tools.nPersianDayOfWeek("1402/01/05"));
            Assert.Equal("", Tools.nPersianDayOfWeekName("no date"));
            Assert.Equal("", Tools.nPersianDayOfWeek("no date"));
        }

        /// <summary>
        /// Eight digits give a four-digit year and six digits keep a two-digit year. Month 13 and a
        /// seven-digit input are rejected.
        /// </summary>
        [Theory]
        [InlineData("14020105", "1402/01/05")]
        [InlineData("020105", "02/01/05")]
        [InlineData("14021305", "")]
        [InlineData("1402015", "")]
        public void ConvertsToStandardFormat(string compact, string expected)
        {
            Assert.Equal(expected, Tools.nPersianConvertToStandardFormat(compact));
        }

        [Fact]
        public void ConvertsFromStandardFormat()
        {
            Assert.Equal("14021005", Tools.nPersianConvertFromStandardFormat("1402/10/05"));
            Assert.Equal("", Tools.nPersianConvertFromStandardFormat("14021005"));
        }

        [Fact]
        public void AddsDaysMonthsAndYears()
        {
            // The first three months hold 93 days, so day 101 of the year falls on 04/08.
            Assert.Equal("1402/04/08", Tools.nPersianAddDays("1402/01/01", 100));
            Assert.Equal("1402/02/01", Tools.nPersianAddMonths("1402/01/01", 1));
            // A Gregorian year later is 1403/01/02, as 1403 begins a day earlier.
            Assert.Equal("1403/01/02", Tools.nPersianAddYears("1402/01/01", 1));
            Assert.Equal("", Tools.nPersianAddDays("no date", 1));
            Assert.Equal("", Tools.nPersianAddMonths("no date", 1));
            Assert.Equal("", Tools.nPersianAddYears("no date", 1));
        }

        [Fact]
        public void GivesDatePart()
        {
            // Part 1 is the day, 2 the month and 3 the year. Leading zeros are kept.
            Assert.Equal("10", Tools.nPersianDatePart("1402/10/05", 2));
            Assert.Equal("1402", Tools.nPersianDatePart("1402/10/05", 3));
            Assert.Equal("05", Tools.nPersianDatePart("1402/10/05", 1));
            Assert.Equal("", Tools.nPersianDatePart("no date", 2));
        }
    }
}
