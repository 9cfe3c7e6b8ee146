using System;
using System.Collections.Generic;
using System.Linq;

namespace IxviMex.Excel.Common.Core.Types
{
    /// <summary>
    /// بسته ی واژگانی رقم عددی که گزینه های مربوط به این اینام برای تفسیر ها به کار می روند
    /// </summary>
    internal class DigitNamePack
    {
        /// <summary>
        /// نام عددی
        /// </summary>
        public ulong Digit { get; private set; }
        /// <summary>
        /// واژه متنی متناظر با عدد برای اعداد صحیح
        /// </summary>
        public string Name { get; private set; }
        /// <summary>
        /// life instance of this type. for best performance
        /// </summary>
        public static List<DigitNamePack> List = null;
        /// <summary>
        /// life instance of this type. for best performance
        /// </summary>
        public static List<DigitNamePack> DecimalList = null;

        /// <summary>
        /// بسته ی واژگانی رقم عددی سازنده
        /// </summary>
        /// <param name="digit">نام عددی</param>
        /// <param name="name">واژه متنی متناظر با عدد</param>
        public DigitNamePack(UInt64 digit, string name)
        {
            Digit = digit;
            Name = name;
        }
        /// <summary>
        /// مقداردهی اولیه این تابع هلپر ایجاد می شود تا نیاز نباشد مقادیر به ازای هر عدد دستی مشخص گردند
        /// </summary>
        public static void Initialize()
        {
            // Each list is built only when it is still null. Calling this again leaves the
            // existing lists unchanged.
            if (List == null)
            {
                // Every number from 0 to 20 has its own word, and after that only tens, hundreds
                // and scale words exist. NumberToText3Digits relies on this by folding 11–19 into
                // one lookup. Entry 0 maps to an empty name, so zero parts add nothing.
                List = new List<DigitNamePack>()
                {
                     new DigitNamePack(0,""),
                     new DigitNamePack(1, "یک"),
                     new DigitNamePack(2, "دو"),
                     new DigitNamePack(3, "سه"),
                     new DigitNamePack(4, "چهار"),
                     new DigitNamePack(5, "پنج"),
                     new DigitNamePack(6, "شش"),
                     new DigitNamePack(7, "هفت"),
                     new DigitNamePack(8, "هشت"),
                     new DigitNamePack(9, "نه"),
                     new DigitNamePack(10, "ده"),
                     new DigitNamePack(11, "یازده"),
                     new DigitNamePack(12, "دوازده"),
                     new DigitNamePack(13, "سیزده"),
                     new DigitNamePack(14, "چهارده"),
                     new DigitNamePack(15, "پانزده"),
                     new DigitNamePack(16, "شانزده"),
                     new DigitNamePack(17, "هفده"),
                     new DigitNamePack(18, "هجده"),
                     new DigitNamePack(19, "نوزده"),
                     new DigitNamePack(20, "بیست"),
                     new DigitNamePack(30, "سی"),
                     new DigitNamePack(40, "چهل"),
                     new DigitNamePack(50, "پنجاه"),
                     new DigitNamePack(60, "شصت"),
                     new DigitNamePack(70, "هفتاد"),
                     new DigitNamePack(80, "هشتاد"),
                     new DigitNamePack(90, "نود"),
                     new DigitNamePack(100, "صد"),
                     new DigitNamePack(200, "دویست"),
                     new DigitNamePack(300, "سیصد"),
                     new DigitNamePack(400, "چهارصد"),
                     new DigitNamePack(500, "پانصد"),
                     new DigitNamePack(600, "ششصد"),
                     new DigitNamePack(700, "هفتصد"),
                     new DigitNamePack(800, "هشتصد"),
                     new DigitNamePack(900, "نهصد"),
                     new DigitNamePack(1000, "هزار"),
                     new DigitNamePack(1000000, "میلیون"),
                     new DigitNamePack(1000000000, "میلیارد"),
                };
            }
            if (DecimalList == null)
            {
                // Here Digit is the count of fraction digits, not a value. For example, 3 digits
                // gives هزارم. Counts above 11 have no entry.
                DecimalList = new List<DigitNamePack>()
                {
                    new DigitNamePack(1, "دهم"),
                    new DigitNamePack(2, "صدم"),
                    new DigitNamePack(3, "هزارم"),
                    new DigitNamePack(4, "ده هزارم"),
                    new DigitNamePack(5, "صد هزارم"),
                    new DigitNamePack(6, "ملیونیوم"),
                    new DigitNamePack(7, "ده میلیونیوم"),
                    new DigitNamePack(8, "صد میلیونیوم"),
                    new DigitNamePack(9, "میلیاردم"),
                    new DigitNamePack(10, "ده میلیاردم"),
                    new DigitNamePack(11, "صد میلیاردم"),
                };
            }
        }

        /// <summary>
        /// نام متنی واژه ی یک عدد فارسی
        /// </summary>
        /// <param name="digit">عدد موردنظر</param>
        /// <returns></returns>
        public static string DigitName(UInt32 digit)
        {
            // Any failure, including a digit with no entry, yields an empty string instead of an
            // exception.
            try
            {
                if (List == null)
                {
                    Initialize();
                }

                return List.Where(a => a.Digit == digit).FirstOrDefault().Name;
            }
            catch (Exception)
            {
                return "";
            } 
        }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Hashing and equality use Digit only, so two packs with the same digit and different
        /// names count as equal.
        /// </summary>
        public override int GetHashCode()
        {
            return Digit.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            try
            {
                // A cast from another type throws and is caught, so comparing with any other type
                // returns false.
                var other = (DigitNamePack)obj;
                return other.Digit == this.Digit;
            }
            catch (Exception)
            {

                return false;
            }
        }
    }
}
