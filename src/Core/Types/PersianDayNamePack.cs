/*
 * Holds a lazily built, shared table that links each Persian weekday number, 1 for the first entry
 * through 7, with a System.DayOfWeek value and the day's Persian name. Initialize fills the static
 * List only while it is still null, so List stays null until some caller invokes it.
 */
using System.Collections.Generic;

namespace IxviMex.Excel.Common.Core.Types
{
    internal class PersianDayNamePack
    {
        /// <summary>
        /// روز هفته شمسی
        /// </summary>
        public int PersianDayNumber { get; private set; }
        /// <summary>
        /// روز هفته میلادی
        /// </summary>
        public int GregorianDayNumber { get; private set; }
        /// <summary>
        /// نام فارسی روز هفته
        /// </summary>
        public string PersianDayName { get; private set; }

        /// <summary>
        /// عمر خلقت این نمونه
        /// </summary>
        public static List<PersianDayNamePack> List = null;

        public PersianDayNamePack(int persianDayNumber, int gregorianDayNumber, string persianDayName)
        {
            PersianDayName = persianDayName;
            PersianDayNumber = persianDayNumber;
            GregorianDayNumber = gregorianDayNumber;
        }


        public static void Initialize()
        {
            if (List == null)
            {
                // The second number follows DayOfWeek numbering (Sunday 0 to Saturday 6), so
                // Persian day 1 maps to 6, Saturday, and day 2 maps to 0, Sunday.
                List = new List<PersianDayNamePack>()
                {
                    new PersianDayNamePack(1,6,"شنبه"),
                    new PersianDayNamePack(2,0,"یکشنبه"),
                    new PersianDayNamePack(3,1,"دوشنبه"),
                    new PersianDayNamePack(4,2,"سه شنبه"),
                    new PersianDayNamePack(5,3,"چهار شنبه"),
                    new PersianDayNamePack(6,4,"پنج شنبه"),
                    new PersianDayNamePack(7,5,"جمعه"),
                };
            }
        }
    }
}
