/*
 * Holds a Persian calendar date as year, month and day, checks month and day bounds when built,
 * and prints it as year/month/day with a two-digit month and day.
 */
using System;
using System.Globalization;
namespace IxviMex.Excel.Common
{
    struct PersianDate
    {
        private byte day;
        private byte month;
        private int year;

        public byte Day { get { return day; } }
        public byte Month { get { return month; } }
        public int Year { get { return year; } }
        public override string ToString()
        {
            return string.Format("{0}/{1:00}/{2:00}", Year, Month, Day);
        }
        public PersianDate(int year, byte month, byte day)
        {
            // Months 1 to 6 allow up to 31 days and months 7 to 12 up to 30, so (1402, 7, 31)
            // throws.
            if (month > 12 || month == 0 || (month <= 6 && day > 31) || (month <= 12 && month > 6 && day > 30))
            {
                throw new InvalidOperationException("Persian day or month number is invalid...");
            }
            this.year = year;
            this.month = month;
            this.day = day;
        }

        /// <summary>
        /// Reads year, month and day from indexes 0 to 2; Convert.ToByte throws OverflowException
        /// for a month or day outside 0 to 255.
        /// </summary>
        public PersianDate(int[] persianDate)
            : this(persianDate[0], Convert.ToByte(persianDate[1]), Convert.ToByte(persianDate[2]))
        {

        }
        public byte LastDayOfMonth
        {
            get
            {
                if (Month <= 6)
                {
                    return 31;
                }
                if (Month <= 11)
                {
                    return 30;
                }
                // Month 12 has 30 days in a leap year and 29 otherwise.
                return new PersianCalendar().IsLeapYear(Year) ? (byte)30 : (byte)29;
            }
        }
    }
}
