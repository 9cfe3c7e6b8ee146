/*
 * Converts numbers, Persian dates and clock times into Persian words. NumberToText breaks the
 * integer part into billion, million, thousand and unit groups with NumberDigitPack.Digest and
 * spells each group through NumberToText3Digits. It appends scale names from DigitNamePack.List,
 * then recurses on the fractional digits and adds a place name from DigitNamePack.DecimalList. The
 * date and time methods parse their input into numbers and pass them to NumberToText or to plain
 * formatting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IxviMex.Excel.Common;
using IxviMex.Excel.Common.Core;
using IxviMex.Excel.Common.Core.Types;

namespace IxviMex.Excel.Common.Core
{
    internal static class Util
    {
        #region Numbers
        public static string NumberToText(string input)
        {
            string final = "";

            bool isDecimal = false;
            // Only a dot marks a fraction, and the integer part is whatever precedes the first
            // dot.
            if (input.Contains('.'))
            {
                isDecimal = true;
            }

            // A minus sign or non-numeric text makes Convert throw, so the part before the dot
            // must be an unsigned digit string.
            UInt64 number = Convert.ToUInt64(input.Split('.')[0]);

            // For example, 2005030 gives the groups (2, 1000000), (5, 1000) and (30, 1), in that
            // order.
            var queue = NumberDigitPack.Digest(number);
            while (queue.Count > 0)
            {
                var item = queue.Dequeue();
                // Empty groups add nothing. For example, 1000005 yields a (0, 1000) group that is
                // skipped.
                if (item.Coef == 0)
                {
                    continue;
                }

                if (final.Length > 0)
                {
                    final += " و ";
                }

                // Only the billion group can exceed 1000, because Digest leaves the largest scale
                // unbounded. Such a coefficient is spelled by recursion.
                if (item.Coef > 1000)
                {
                    final = " " + NumberToText(item.Coef.ToString()) + " ";
                }
                else
                {
                    // The extra spaces added here are collapsed by the final Trim and Replace.
                    final = " " + final + " " + NumberToText3Digits(Convert.ToUInt32(item.Coef));
                }

                // The unit group gets no scale word. Other groups look up the entry whose Digit
                // equals the scale, for example 1000 for the thousand word.
                if (item.Scale > 1)
                {
                    final = final + " " + DigitNamePack.List.Where(a => a.Digit == item.Scale).FirstOrDefault().Name;
                }
            }

            // Zero has only an empty unit group, so its word is set here.
            if (number == 0)
            {
                // With a fraction, the zero word still gets the fractional text appended below, as
                // for "0.5".
                final = "صفر";
            }

            if (isDecimal)
            {
                // Fractional digits are spelled as an integer, so "1.05" reads as five. The place
                // name is chosen by digit count, here the entry with Digit 2. DecimalList covers
                // lengths 1 to 11.
                final = final + " ممیز " + NumberToText(input.Split('.')[1]) + " " + DigitNamePack.DecimalList.Where(a => Convert.ToInt32(a.Digit) == input.Split('.')[1].Length).FirstOrDefault().Name;
            }
            return final.Trim().Replace("  "," ");
        }

        /// <summary>
        /// Spells one group below 1000 by splitting it into hundreds, tens and units, joining the
        /// non-empty parts with the joiner word.
        /// </summary>
        public static string NumberToText3Digits(uint number)
        {
            System.Text.StringBuilder result = new System.Text.StringBuilder();
            if (DigitNamePack.List == null)
            {
                DigitNamePack.Initialize();
            }

            // For example, 347 gives lefts100 300, mid10 40 and right 7.
            var lefts100 = (number / 100) * 100;
            var mid10 = ((number - lefts100) / 10) * 10;
            var right = number % 10;

            ///hack قبلا طبق منطق سازماندهی به صورت از سمت چپ دسته جداسازی صورت می گرفت اعداد ۱۱ تا ۱۹ ممکن بود دارای باگ باشند

            if(mid10 == 10)
            {
                ///عملیات هکreverse 
                mid10 = mid10 + right;
                // Teens are single entries, so 315 becomes 300 and 15. Clearing right stops a
                // separate unit word from being added.
                right = 0;
            }

            // A zero part looks up the 0 entry, which adds no text.
            result.Append(DigitNamePack.List.Where(a => a.Digit == lefts100).FirstOrDefault().Name);

            // The joiner is added only when something follows the hundreds. So 300 ends after the
            // hundreds word, and 305 gives hundreds, the joiner, then five.
            if(lefts100!=0 && (mid10 != 0 || right != 0))
            {
                result.Append(" و ");
            }

            result.Append(DigitNamePack.List.Where(a => a.Digit == mid10).FirstOrDefault().Name);

            if (mid10 != 0 && right != 0)
            {
                result.Append(" و ");
            }

            result.Append(DigitNamePack.List.Where(a => a.Digit == right).FirstOrDefault().Name);

            return result.ToString();
        }
        #endregion

        #region Date and Time


        /// <summary>
        /// تبدیل تاریخ شمسی به عبارت متنی
        /// </summary>
        /// <param name="persianDate">تاریخ شمسی</param>
        /// <returns></returns>
        public static string PersianDateToString(string persianDate, PersianDateToStringFormat format)
        {
            // The parts are read as day at index 0, month at 1 and year at 2.
            var numbers = DateTimeUtility.PersianDateDigestToNumbers(persianDate);

             UInt32 year = numbers[2];
             UInt32 month = numbers[1];
             UInt32 day = numbers[0];

            // The weekday comes from the Gregorian date's DayOfWeek, passed to GetDayName as 0
            // (Sunday) through 6.
            var gregorianDate = persianDate.ToDateTimeFromPersianDate().Value;

            // The Default formats print year and day as digits, and the FullText formats spell
            // them with NumberToText. The DayOfWeekName formats put the weekday first.
            switch (format)
            {
                case PersianDateToStringFormat.Default:
                    return string.Format("{0} {1} {2}", year, DateTimeUtility.GetMonthName(Convert.ToByte(month)), day);
                case PersianDateToStringFormat.DefaultDayOfWeekName:
                    return string.Format("{0} {1} {2} {3}", DateTimeUtility.GetDayName((int)gregorianDate.DayOfWeek), year, DateTimeUtility.GetMonthName(Convert.ToByte(month)), day);
                case PersianDateToStringFormat.FullTextWithoutDayOfWeekName:
                    return string.Format("{0} {1} {2}", NumberToText(year.ToString()), DateTimeUtility.GetMonthName(Convert.ToByte(month)), NumberToText(day.ToString()));
                case PersianDateToStringFormat.FullText:
                    return string.Format("{0} {1} {2} {3}", DateTimeUtility.GetDayName((int)gregorianDate.DayOfWeek), NumberToText(year.ToString()), DateTimeUtility.GetMonthName(Convert.ToByte(month)), NumberToText(day.ToString()));
            }

            // Reached only for a value outside the four defined formats.
            return "";
        }




        /// <summary>
        /// تبدیل زمان بازمینه ۲۴ ساعته به عبارت متنی
        /// </summary>
        /// <param name="data">زمان مورد بحث. به فرمت ۰۳:۲۰:۴۰ </param>
        /// <returns></returns>
        internal static string TimeToText(string data)
        {
            // The am/pm markers are stripped so the parts parse as numbers. isAm stays null when
            // neither appears, and then no period suffix is written. For example, "03:20:40pm"
            // gives 3, 20, 40 and false.
            bool? isAm = null;
            if (data.Contains("am"))
            {
                isAm = true;
                data = data.Replace("am", "");
            }
            if (data.Contains("pm"))
            {
                isAm = false;
                data = data.Replace("pm", "");
            }
            var splitted = data.Split(':');
            // Exactly the first three colon-separated parts are read, so fewer than three makes
            // the indexing throw.
            UInt32 hour = Convert.ToUInt32(splitted[0]);
            UInt32 minute = Convert.ToUInt32(splitted[1]);
            UInt32 second = Convert.ToUInt32(splitted[2]);
            return TimeToText(hour, minute, second, isAm);
        }
        /// <summary>
        /// تبدلی زمان به عبارت متنی
        /// </summary>
        /// <param name="hour">ساعت</param>
        /// <param name="minute">دقیقه</param>
        /// <param name="second">ثانیه</param>
        /// <param name="isAm">برای مشخص کردن پسوند صبح و عصر در ساعت زمان های ۱۲ ساعته</param>
        /// <returns>"به عنوان مثال :  "ده و سی سه دقیقه و پانزده ثانیه بعد از ظهر</returns>
        internal static string TimeToText(UInt32 hour, UInt32 minute, UInt32 second, bool? isAm = null)
        {
            // The hour is always spelled, and a zero minute or second is left out along with its
            // joiner. For example, 10, 30, 0, false yields the hour, the thirty-minutes part and
            // the after-noon suffix.
            return string.Format("{0}{1}{2}{3}", NumberToText(hour.ToString()), minute == 0 ? "" : string.Format(" و {0} دقیقه", NumberToText(minute.ToString())), second == 0 ? "" : string.Format(" و {0} ثانیه", NumberToText(second.ToString())), isAm.HasValue ? isAm.Value == true ? " قبل از ظهر" : " بعد از ظهر" : "");
        }
        #endregion
    }
}
