using System;
using System.Collections.Generic;

namespace IxviMex.Excel.Common.Core.Types
{
    /// <summary>
    /// بسته ای که برای ارتباط یک انگشت عددی به مبنای قدر آن است
    /// </summary>
    internal class NumberDigitPack
    {
        /// <summary>
        /// مقیاس عدد انگشتی
        /// </summary>
        public ulong Scale { get; private set; }
        /// <summary>
        /// اندازه عدد انگشتی
        /// </summary>
        public ulong Coef { get; private set; }

        /// <summary>
        /// سازنده بسته عدد و مقیاس 
        /// </summary>
        /// <param name="coef">اندازه عدد انگشتی</param>
        /// <param name="scale">مقیاس عدد انگشتی</param>
        public NumberDigitPack(UInt64 coef, UInt64 scale)
        {
            Scale = scale;
            Coef = coef;
        }

        /// <summary>
        /// استخراج عددهای انگشت دار از یک عدد
        /// </summary>
        /// <param name="number">عدد هدف</param>
        /// <returns></returns>
        public static Queue<NumberDigitPack> Digest( UInt64 number)
        {
            // Splits the number into billion, million, thousand and unit groups, from largest to
            // smallest. For example, 1,234,567 gives (1, million), (234, thousand) and (567, 1).
            Queue<NumberDigitPack> queue = new Queue<NumberDigitPack>();
            // The billion coefficient is not capped at 999. Values from a trillion up leave Coef
            // above 1000.
            if (number >= 1000000000)
            {
                UInt64 scale = 1000000000;
                UInt64 coef = number / scale;
                queue.Enqueue(new NumberDigitPack(coef, scale));
                number -= coef * scale;
            }
            if (number >= 1000000)
            {
                UInt64 scale = 1000000;
                UInt64 coef = number / scale;
                queue.Enqueue(new NumberDigitPack(coef, scale));
                number -= coef * scale;
            }
            if (number >= 1000)
            {
                UInt64 scale = 1000;
                UInt64 coef = number / scale;
                queue.Enqueue(new NumberDigitPack(coef, scale));
                number -= coef * scale;
            }
            // After the subtractions this always holds, so the unit group is always enqueued, even
            // with coefficient 0.
            if (number < 1000)
            {
                UInt64 scale = 1;
                UInt64 coef = number;
                queue.Enqueue(new NumberDigitPack(coef, scale));
            }
            return queue;
        }

    }
}
