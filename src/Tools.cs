/*
 * Exposes Persian calendar functions for spreadsheet use, each taking and returning plain strings
 * or numbers. Many convert the Persian text to a DateTime through extension methods, do the work
 * on the Gregorian value with .NET or Visual Basic date routines, and convert back with
 * ToPersianDate. Every method wraps its work in a try block, and the catch turns any failure into
 * an empty string, 0 or false, except nPersianConvertToStandardFormat, which returns the exception
 * text.
 */
using System.Globalization;
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.VisualBasic;

namespace IxviMex.Excel.Common
{
    public static class Tools
    {
        /// <summary>
        /// part picks the unit: 0 or 1 days, 2 months, 4 weeks and 5 quarters, counted by
        /// DateAndTime.DateDiff on the Gregorian dates; 3 subtracts the Persian year fields of the
        /// text, so 1401/12/29 to 1402/01/01 gives 1. Any other part, or a date that fails to
        /// convert, returns 0.
        /// </summary>
        public static long nPersianDateDiff(string persianDateFrom, string persianDateTo, int part)
        {
            try
            {
                DateTime from = persianDateFrom.ToDateTimeFromPersianDate().Value;
                DateTime to = persianDateTo.ToDateTimeFromPersianDate().Value;
                if (part == 0)
                {
                    part = 1;
                }
                switch (part)
                {
                    case 1:
                        return DateAndTime.DateDiff(DateInterval.Day, from, to, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1);
                    case 2:
                        // Months are counted as Gregorian month boundaries crossed, which need not
                        // match the Persian month boundaries between the two dates.
                        return DateAndTime.DateDiff(DateInterval.Month, from, to, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1);
                    case 3:
                        int year1 = persianDateFrom.Split('/')[0].ToInt32().Value;
                        int year2 = persianDateTo.Split('/')[0].ToInt32().Value;
                        return year2 - year1;
                    case 4:
                        return DateAndTime.DateDiff(DateInterval.WeekOfYear, from, to, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1);
                    case 5:
                        return DateAndTime.DateDiff(DateInterval.Quarter, from, to, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1);
                    default:
                        return 0;
                }
            }
            catch (Exception)
            {
                return 0;
            }
        }
        public static string nPersianConvertToGregorian(string persianDate)
        {
            try
            {
                // Date drops the time part, yet ToString still prints a midnight time in the
                // current culture's format.
                return persianDate.ToDateTimeFromPersianDate().Value.Date.ToString();
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// Input with a slash is read as a date string, in the culture's order unless format is 1
        /// (month first) or 2 (day first); otherwise it is taken as a spreadsheet serial number.
        /// </summary>
        public static string nPersianConvertFromGregorian(string date, int format)
        {
            try
            {
                // Any slash in the text sends it down the date-string path; input without one must
                // parse as a whole serial number.
                if ((from c in date where c == '/' select c).Any())
                {
                    try
                    {
                        // Format 1 (month first) and 2 (day first) name the order, so the parts
                        // are read below and not by the culture.
                        if (format == 1 || format == 2)
                        {
                            throw new FormatException();
                        }
                        return Convert.ToDateTime(date).ToPersianDate().ToString();
                    }
                    catch (Exception)
                    {
                        // Parts are read as month/day/year for format 1 and day/month/year for
                        // format 2, with the year always third; format 1 and 03/25/2023 give month
                        // 3 and day 25. For any other format, month and day stay 0, the DateTime
                        // constructor throws and the outer catch returns an empty string.
                        string[] dateParts = date.Split('/');

                        int month = 0;
                        int day = 0;
                        int year = dateParts[2].ToInt32().Value;
                        if (format == 1)
                        {
                            day = dateParts[1].ToInt32().Value;
                            month = dateParts[0].ToInt32().Value;
                        }
                        else if (format == 2)
                        {
                            day = dateParts[0].ToInt32().Value;
                            month = dateParts[1].ToInt32().Value;
                        }
                        return new DateTime(year, month, day).ToPersianDate().ToString();
                    }
                }
                int serial = date.ToInt32().Value;
                // Spreadsheet serials count 1 as 1 January 1900 and include a 29 February 1900
                // that DateTime lacks, so serials above 59 drop one day: 61 becomes 1899-12-31
                // plus 60 days, 1 March 1900, and 60 lands there too.
                if (serial > 59)
                {
                    serial--;
                }
                return new DateTime(1899, 12, 31).AddDays(serial).ToPersianDate().ToString();
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
        public static string nPersianDayOfYear(string persianDate)
        {
            try
            {
                if (!persianDate.IsDatePersian())
                {
                    return string.Empty;
                }

                PersianCalendar persianCalendar = new PersianCalendar();
                // A six-character date gets the current Persian century in front: if the current
                // Persian year is 1403, 1403 / 100 is 14 and "14" is prepended.
                if (persianDate.Length == 6)
                {
                    persianDate = (persianCalendar.GetYear(DateTime.Now) / 100).ToString() + persianDate;
                }

                return persianCalendar.GetDayOfYear(persianDate.ToDateTimeFromPersianDate().Value).ToString();
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
        public static string nPersianDaysInMonth(int year, int month)
        {
            try
            {
                PersianCalendar persianCalendar = new PersianCalendar();
                // GetDaysInMonth throws for a year or month outside the calendar's range, which
                // the catch turns into an empty string.
                return persianCalendar.GetDaysInMonth(year, month).ToString();
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
        public static string nPersianDaysInYear(int year)
        {
            try
            {
                PersianCalendar persianCalendar = new PersianCalendar();
                return persianCalendar.GetDaysInYear(year).ToString();
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
        public static string nPersianIsLeapDate(string persianDate)
        {
            try
            {
                if (!persianDate.IsDatePersian())
                {
                    return string.Empty;
                }
                PersianCalendar persianCalendar = new PersianCalendar();
                int year = Convert.ToInt32(persianDate.Split('/')[0]);
                // A two-digit year takes the current century: with a current Persian year of 1403,
                // 1403 / 100 * 100 is 1400, so 02 becomes 1402. The bool prints as True or False.
                if (persianDate.Split('/')[0].Length == 2)
                {
                    year += persianCalendar.GetYear(DateTime.Now) / 100 * 100;
                }
                return persianCalendar.IsLeapYear(year).ToString();
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
        public static bool nPersianIsLeapYear(int year)
        {
            try
            {
                PersianCalendar persianCalendar = new PersianCalendar();
                return persianCalendar.IsLeapYear(year);
            }
            catch (Exception)
            {
                return false;
            }
        }
        public static string nPersianDayOfWeekName(string persianDate)
        {
            try
            {
                DateTime date = persianDate.ToDateTimeFromPersianDate().Value;
                // DayOfWeek uses the Gregorian numbering, Sunday 0 to Saturday 6, passed on as an
                // int.
                return DateTimeUtility.GetDayName((int)date.DayOfWeek);
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
        public static string nPersianDayOfWeek(string persianDate)
        {
            try
            {
                Core.Types.PersianDayNamePack.Initialize();
                DateTime date = persianDate.ToDateTimeFromPersianDate().Value;
                // Finds the pack entry whose Gregorian number matches the weekday and returns its
                // Persian number; with no match FirstOrDefault gives null, the member access
                // throws and the result is empty.
                return Core.Types.PersianDayNamePack.List.Where(a => a.GregorianDayNumber == Convert.ToInt32(date.DayOfWeek)).FirstOrDefault().PersianDayNumber.ToString();
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
        public static string nPersianConvertToStandardFormat(string persianDate)
        {
            try
            {
                // Six digits become yy/mm/dd, so 020105 becomes 02/01/05, which is checked as
                // 1302/01/05 but returned without the 13. Eight digits become yyyy/mm/dd, so
                // 14020105 becomes 1402/01/05. Any other length gives an empty string.
                if (persianDate.Length == 6)
                {
                    string convertedString = string.Format("{0}/{1}/{2}", persianDate.Substring(0, 2), persianDate.Substring(2, 2), persianDate.Substring(4, 2));
                    return ("13" + convertedString).IsDatePersian() ? convertedString : string.Empty;
                }
                if (persianDate.Length == 8)
                {
                    string convertedString = string.Format("{0}/{1}/{2}", persianDate.Substring(0, 4), persianDate.Substring(4, 2), persianDate.Substring(6, 2));
                    return convertedString.IsDatePersian() ? convertedString : string.Empty;
                }
                return string.Empty;
            }
            catch (Exception ex)
            {
                // This catch returns the exception's full text rather than an empty string, as for
                // null input, whose Length access throws.
                return ex.ToString();
            }
        }
        public static string nPersianConvertFromStandardFormat(string persianDate)
        {
            try
            {
                if (!persianDate.IsDatePersian())
                {
                    return string.Empty;
                }

                // Removes the slashes, turning 1402/01/05 into 14020105, the reverse of the
                // eight-digit case of nPersianConvertToStandardFormat.
                return string.Join("", persianDate.Split('/'));
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
        public static string nPersianAddDays(string persianDate, int days)
        {
            try
            {
                // Days are added on the Gregorian value, so DateTime carries the result across
                // Persian month and year ends.
                DateTime date = persianDate.ToDateTimeFromPersianDate().Value;
                return date.AddDays(days).ToPersianDate().ToString();
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
        public static string nPersianAddMonths(string persianDate, int months)
        {
            try
            {
                // Months are added on the Gregorian date, so the Persian day of month may shift: a
                // Gregorian month runs 28 to 31 days while Persian months run 29 to 31.
                DateTime date = persianDate.ToDateTimeFromPersianDate().Value;
                return date.AddMonths(months).ToPersianDate().ToString();
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
        public static string nPersianAddYears(string persianDate, int years)
        {
            try
            {
                // Years are likewise added on the Gregorian calendar, so the result need not keep
                // the same Persian month and day.
                DateTime date = persianDate.ToDateTimeFromPersianDate().Value;
                return date.AddYears(years).ToPersianDate().ToString();
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
        public static string nPersianDatePart(string persianDate, int part)
        {
            try
            {
                if (!persianDate.IsDatePersian())
                {
                    return string.Empty;
                }

                // Part 2 gives the month and 3 the year; 1 and every other value give the day,
                // each as written in the input, without padding.
                switch (part)
                {
                    case 2:
                        return persianDate.Split('/')[1];
                    case 3:
                        return persianDate.Split('/')[0];
                    default:
                        return persianDate.Split('/')[2];
                }
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
        public static string nPersianToday()
        {
            try
            {
                // Uses the local clock, so the result follows the machine's time zone.
                return DateTime.Now.ToPersianDate().ToString();
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
        public static string nNumberToText(string number)
        {
            try
            {
                // The text goes to Util unchanged; any exception there yields an empty string.
                return Core.Util.NumberToText(number);
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// Format 0 keeps the year and day as digits, 1 adds the weekday, 2 spells them out and 3
        /// spells them out with the weekday.
        /// </summary>
        public static string nPersianDateToString(string persianDate, int format)
        {
            try
            {
                // The int is cast straight to the enum; C# does not check that it names a defined
                // member.
                return Core.Util.PersianDateToString(persianDate, (Core.PersianDateToStringFormat)format);
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
        public static string nTimeToText(string time)
        {
            try
            {
                // Passes the time text on as given; any exception yields an empty string.
                return Core.Util.TimeToText(time);
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
    }
}
