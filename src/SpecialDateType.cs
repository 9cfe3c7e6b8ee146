namespace IxviMex.Excel.Common
{
    /// <summary>
    /// نوع روز های خاص ثبت شده
    /// </summary>
    internal enum SpecialDateType
    {
        /// <summary>
        /// روز استثنایی در آغاز
        /// </summary>
        First,
        /// <summary>
        /// روز استثنایی در پایان
        /// </summary>
        Last,
        /// <summary>
        /// روز استثنایی در میانه پیام
        /// </summary>
        Middle,
    }
}
