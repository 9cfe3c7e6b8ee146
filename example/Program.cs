using System;
using IxviMex.Excel.Common;

namespace Example
{
    class Program
    {
        static void Main()
        {
            string nowruz = "1402/01/01";
            Console.WriteLine("Gregorian of {0}: {1}", nowruz, Tools.nPersianConvertToGregorian(nowruz));
            // A bare number is read as a spreadsheet day serial; 45006 is the serial of
            // 1402/01/01.
            Console.WriteLine("Solar Hijri of serial 45006: {0}", Tools.nPersianConvertFromGregorian("45006", 0));
            Console.WriteLine("Weekday of {0}: {1}", nowruz, Tools.nPersianDayOfWeekName(nowruz));
            // Part 1 counts days: 1402 has 365 days, so this prints 364.
            Console.WriteLine("Days from {0} to 1402/12/29: {1}", nowruz, Tools.nPersianDateDiff(nowruz, "1402/12/29", 1));
            Console.WriteLine("Day of year of 1402/10/05: {0}", Tools.nPersianDayOfYear("1402/10/05"));
            Console.WriteLine("{0} plus 100 days: {1}", nowruz, Tools.nPersianAddDays(nowruz, 100));
            Console.WriteLine("Is 1403 leap: {0}", Tools.nPersianIsLeapYear(1403));
            // Format 3 puts the weekday name before the date spelled out in words.
            Console.WriteLine("1402/01/05 in words: {0}", Tools.nPersianDateToString("1402/01/05", 3));
            Console.WriteLine("1234567 in words: {0}", Tools.nNumberToText("1234567"));
            Console.WriteLine("10:33:15pm in words: {0}", Tools.nTimeToText("10:33:15pm"));
        }
    }
}
