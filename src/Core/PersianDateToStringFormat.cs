/*
 * Selects which date parts and wording a Persian date's text uses.
 */
namespace IxviMex.Excel.Common.Core
{
    internal enum PersianDateToStringFormat
    {
        Default,
        DefaultDayOfWeekName,
        FullTextWithoutDayOfWeekName,
        FullText,
    }
}
