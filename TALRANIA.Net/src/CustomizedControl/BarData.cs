/*
 * Condenses daily price bars into weekly, monthly, quarterly and yearly bars, and converts between
 * DateTime values and the fractional day number stored in jDate. Each Compress method copies and
 * sorts its input by jDate and walks the first bar's date back to the start of its period. It then
 * sets a boundary one period later and folds bars into a running bar, which is emitted whenever a
 * bar reaches the boundary. The day-number helpers share ORIGIN_YEAR and ORIGIN_JULIAN, and every
 * Compress method calls FromJulianDate to compare a bar with its boundary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace TALRANIA.Net.CustomizedControl
{
    #region BarData structure

    /// <summary>
    /// Six doubles kept in declared order. The Compress methods treat a zero jDate, OpenPrice or
    /// LowPrice as "not yet set" in the bar they are building.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct BarData
    {
        /// <summary>
        /// Day number from ToJulianDate: whole days counted from ORIGIN_JULIAN, plus the time of
        /// day shifted down by half a day.
        /// </summary>
        public double jDate;
        public double OpenPrice;
        public double HighPrice;
        public double LowPrice;
        public double ClosePrice;
        public double Volume;

        /// <summary>
        /// Weeks run Monday to Sunday. A first bar on a Wednesday is walked back two days to
        /// Monday, and the first boundary is the following Monday. In each output bar the open is
        /// the first nonzero open, the high the largest positive high, the low the smallest
        /// positive low, the close the last close and the volume the sum. Its jDate is its first
        /// bar's stamp, not the week start. An empty array makes tmpList[0] throw, so at least one
        /// bar is needed.
        /// </summary>
        public static BarData[] CompressWeekly(BarData[] daily)
        {
            // Copying keeps the caller's array in its order. List.Sort is unstable, so bars with
            // equal jDate may land in either order, which decides which of them gives the open and
            // the close.
            List<BarData> tmpList = new List<BarData>(daily);
            tmpList.Sort(CompareBarData);
            DateTime tmpDateTime = BarData.FromJulianDate(tmpList[0].jDate);
            while (tmpDateTime.DayOfWeek != DayOfWeek.Monday)
            {
                tmpDateTime = tmpDateTime.AddDays(-1);
            }

            // Start of the next week; every bar before it belongs to the first output bar.
            tmpDateTime = tmpDateTime.AddDays(7);


            List<BarData> tmpDataList = new List<BarData>();
            BarData barData = new BarData();
            for (int i = 0; i < tmpList.Count; i++)
            {
                // A bar on or after the boundary closes the running bar, and the boundary moves
                // on by whole periods until it lies past that bar.
                if (BarData.FromJulianDate(tmpList[i].jDate) >= tmpDateTime)
                {
                    // A running bar whose jDate is still zero has taken no dated bar and is
                    // dropped, not emitted.
                    if (barData.jDate > 0)
                        tmpDataList.Add(barData);
                    barData = new BarData();
                    while (BarData.FromJulianDate(tmpList[i].jDate) >= tmpDateTime)
                        tmpDateTime = tmpDateTime.AddDays(7);
                }
                // LowPrice starts at zero, which would win every min test below, so the first bar
                // seeds it; if that low is itself zero, the next bar seeds it.
                if (barData.LowPrice == 0)
                    barData.LowPrice = tmpList[i].LowPrice;
                if (barData.jDate == 0)
                    barData.jDate = tmpList[i].jDate;
                // Zero means unset here, so a bar with a zero open hands the open on to the next
                // bar of the period.
                if (barData.OpenPrice == 0)
                    barData.OpenPrice = tmpList[i].OpenPrice;
                // High starts at zero and only positive highs can raise it, so a period whose
                // highs are all zero keeps a zero high.
                if (barData.HighPrice < tmpList[i].HighPrice && tmpList[i].HighPrice > 0)
                    barData.HighPrice = tmpList[i].HighPrice;
                if (barData.LowPrice > tmpList[i].LowPrice && tmpList[i].LowPrice > 0)
                    barData.LowPrice = tmpList[i].LowPrice;
                // Overwritten on every bar, so after sorting the period's last bar supplies the
                // close.
                barData.ClosePrice = tmpList[i].ClosePrice;
                barData.Volume += tmpList[i].Volume;
            }
            // Emits the period still open when the loop ends; without it the last period would be
            // lost.
            if (barData.jDate != 0)
                tmpDataList.Add(barData);
            return tmpDataList.ToArray();
        }
        /// <summary>
        /// Same folding as CompressWeekly over calendar months: the first bar's date is walked back
        /// to day 1 and the boundary starts at day 1 of the next month. AddMonths from day 1 always
        /// lands on day 1, so every later boundary is a month start. A gap of several months is
        /// crossed by the inner loop without emitting empty bars.
        /// </summary>
        public static BarData[] CompressMonthly(BarData[] daily)
        {
            List<BarData> tmpList = new List<BarData>(daily);
            tmpList.Sort(CompareBarData);
            DateTime tmpDateTime = BarData.FromJulianDate(tmpList[0].jDate);
            while (tmpDateTime.Day != 1)
            {
                tmpDateTime = tmpDateTime.AddDays(-1);
            }

            tmpDateTime = tmpDateTime.AddMonths(1);

            List<BarData> tmpDataList = new List<BarData>();
            BarData barData = new BarData();
            for (int i = 0; i < tmpList.Count; i++)
            {
                if (BarData.FromJulianDate(tmpList[i].jDate) >= tmpDateTime)
                {
                    if (barData.jDate > 0)
                        tmpDataList.Add(barData);
                    barData = new BarData();
                    while (BarData.FromJulianDate(tmpList[i].jDate) >= tmpDateTime)
                        tmpDateTime = tmpDateTime.AddMonths(1);
                }
                if (barData.LowPrice == 0)
                    barData.LowPrice = tmpList[i].LowPrice;
                if (barData.jDate == 0)
                    barData.jDate = tmpList[i].jDate;
                if (barData.OpenPrice == 0)
                    barData.OpenPrice = tmpList[i].OpenPrice;
                if (barData.HighPrice < tmpList[i].HighPrice && tmpList[i].HighPrice > 0)
                    barData.HighPrice = tmpList[i].HighPrice;
                if (barData.LowPrice > tmpList[i].LowPrice && tmpList[i].LowPrice > 0)
                    barData.LowPrice = tmpList[i].LowPrice;
                barData.ClosePrice = tmpList[i].ClosePrice;
                barData.Volume += tmpList[i].Volume;
            }
            if (barData.jDate != 0)
                tmpDataList.Add(barData);
            return tmpDataList.ToArray();;
        }
        /// <summary>
        /// Quarters start in months 1, 4, 7 and 10. A first bar in month 8 steps back once, since
        /// (8 - 1) % 3 is 1, to month 7, then back to day 1, and the first boundary is day 1 of
        /// month 10.
        /// </summary>
        public static BarData[] CompressQuarterly(BarData[] daily)
        {
            List<BarData> tmpList = new List<BarData>(daily);
            tmpList.Sort(CompareBarData);
            DateTime tmpDateTime = BarData.FromJulianDate(tmpList[0].jDate);
            while ((tmpDateTime.Month - 1) % 3 > 0)
            {
                // AddMonths may clamp the day, for example the 31st to the 30th, but the next loop
                // walks back to day 1, so the clamp has no effect.
                tmpDateTime = tmpDateTime.AddMonths(-1);
            }
            while (tmpDateTime.Day != 1)
            {
                tmpDateTime = tmpDateTime.AddDays(-1);
            }

            tmpDateTime = tmpDateTime.AddMonths(3);

            List<BarData> tmpDataList = new List<BarData>();
            BarData barData = new BarData();
            for (int i = 0; i < tmpList.Count; i++)
            {
                if (BarData.FromJulianDate(tmpList[i].jDate) >= tmpDateTime)
                {
                    if (barData.jDate > 0)
                        tmpDataList.Add(barData);
                    barData = new BarData();
                    while (BarData.FromJulianDate(tmpList[i].jDate) >= tmpDateTime)
                        tmpDateTime = tmpDateTime.AddMonths(3);
                }
                if (barData.LowPrice == 0)
                    barData.LowPrice = tmpList[i].LowPrice;
                if (barData.jDate == 0)
                    barData.jDate = tmpList[i].jDate;
                if (barData.OpenPrice == 0)
                    barData.OpenPrice = tmpList[i].OpenPrice;
                if (barData.HighPrice < tmpList[i].HighPrice && tmpList[i].HighPrice > 0)
                    barData.HighPrice = tmpList[i].HighPrice;
                if (barData.LowPrice > tmpList[i].LowPrice && tmpList[i].LowPrice > 0)
                    barData.LowPrice = tmpList[i].LowPrice;
                barData.ClosePrice = tmpList[i].ClosePrice;
                barData.Volume += tmpList[i].Volume;
            }
            if (barData.jDate != 0)
                tmpDataList.Add(barData);
            return tmpDataList.ToArray(); ;
        }
        /// <summary>
        /// Calendar years: the first bar's date is walked back to month 1, then to day 1, and
        /// AddYears keeps every boundary on the first day of a year.
        /// </summary>
        public static BarData[] CompressYearly(BarData[] daily)
        {
            List<BarData> tmpList = new List<BarData>(daily);
            tmpList.Sort(CompareBarData);
            DateTime tmpDateTime = BarData.FromJulianDate(tmpList[0].jDate);
            while (tmpDateTime.Month != 1)
            {
                tmpDateTime = tmpDateTime.AddMonths(-1);
            }
            while (tmpDateTime.Day != 1)
            {
                tmpDateTime = tmpDateTime.AddDays(-1);
            }

            tmpDateTime = tmpDateTime.AddYears(1);

            List<BarData> tmpDataList = new List<BarData>();
            BarData barData = new BarData();
            for (int i = 0; i < tmpList.Count; i++)
            {
                if (BarData.FromJulianDate(tmpList[i].jDate) >= tmpDateTime)
                {
                    if (barData.jDate > 0)
                        tmpDataList.Add(barData);
                    barData = new BarData();
                    while (BarData.FromJulianDate(tmpList[i].jDate) >= tmpDateTime)
                        tmpDateTime = tmpDateTime.AddYears(1);
                }
                if (barData.LowPrice == 0)
                    barData.LowPrice = tmpList[i].LowPrice;
                if (barData.jDate == 0)
                    barData.jDate = tmpList[i].jDate;
                if (barData.OpenPrice == 0)
                    barData.OpenPrice = tmpList[i].OpenPrice;
                if (barData.HighPrice < tmpList[i].HighPrice && tmpList[i].HighPrice > 0)
                    barData.HighPrice = tmpList[i].HighPrice;
                if (barData.LowPrice > tmpList[i].LowPrice && tmpList[i].LowPrice > 0)
                    barData.LowPrice = tmpList[i].LowPrice;
                barData.ClosePrice = tmpList[i].ClosePrice;
                barData.Volume += tmpList[i].Volume;
            }
            if (barData.jDate != 0)
                tmpDataList.Add(barData);
            return tmpDataList.ToArray(); ;
        }
        /// <summary>
        /// Ascending by jDate; the Compress methods need this order because their boundary only
        /// moves forward.
        /// </summary>
        private static int CompareBarData(BarData x, BarData y)
        {
            return x.jDate.CompareTo(y.jDate);
        }

        #region Julian Date calculations
        /// <summary>
        /// Day numbers count from the start of ORIGIN_YEAR: its first day maps to ORIGIN_JULIAN +
        /// 1.
        /// </summary>
        static int ORIGIN_YEAR = 1583;
        static int ORIGIN_JULIAN = 2299238;
        /// <summary>
        /// Common-year month lengths; DaysFromDate adds the leap day itself.
        /// </summary>
        static int[] monthDays =
            new int[] { 31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };

        /// <summary>
        /// Gregorian rule: every fourth year, except centuries not divisible by 400, so 2000 is
        /// leap and 1900 is not.
        /// </summary>
        static bool IsLeap(int year)
        {
            return (year % 4 == 0 && year % 100 != 0 || year % 400 == 0);
        }
        /// <summary>
        /// Sums whole years from ORIGIN_YEAR, then whole months, then the day of month, so the
        /// first day of a year counts as 1. Example: month 3, day 1 of a common year adds 31 + 28 +
        /// 1 = 60 to the whole-year days and ORIGIN_JULIAN. A year before ORIGIN_YEAR skips the
        /// year loop and gets no whole-year days.
        /// </summary>
        static int DaysFromDate(int year, int month, int day)
        {
            // First calculate days for whole years
            int days = 0;
            for (int y = ORIGIN_YEAR; y < year; y++)
            {
                days += 365;
                if (IsLeap(y)) days++;
            }

            // If year is a leap year
            // and month is after February
            // add one day
            if (IsLeap(year) && month > 2)
                days++;
            for (int m = 1; m < month; m++)
            {
                days += monthDays[m - 1];
            }
            days += day;

            return days + ORIGIN_JULIAN;
        }

        /// <summary>
        /// Whole days from DaysFromDate plus the time of day as a fraction, minus 0.5, so noon
        /// lands on the date's number and midnight half a day below it. The half millisecond lifts
        /// midnight to d - 0.5 plus about 5.8e-9, which FromJulianDate rounds up to d. Milliseconds
        /// 996 to 999 count as 0.
        /// </summary>
        public static double ToJulianDate(
            int year, int month, int day,
            int hour, int minute, int second,
            int millisecond)
        {
            // Milliseconds can't be > 999
            int ms = millisecond;
            if (ms > 995)
                ms = 0;

            return
                DaysFromDate(year, month, day) +
                (((
                    (ms + 0.5) / 1000.0 + second) / 60.0 +
                    minute) / 60.0 + hour) / 24.0 - 0.5;
        }

        /// <summary>
        /// Same computation as the overload above, with the parts read from the DateTime; its Kind
        /// and any ticks below a millisecond are ignored.
        /// </summary>
        public static double ToJulianDate(DateTime dateInput)
        {
            int year = dateInput.Year;
            int month = dateInput.Month;
            int day = dateInput.Day;
            int hour = dateInput.Hour;
            int minute = dateInput.Minute;
            int second = dateInput.Second;
            int millisecond = dateInput.Millisecond;

            // Milliseconds can't be > 999
            int ms = millisecond;
            if (ms > 995)
                ms = 0;

            return
                DaysFromDate(year, month, day) +
                (((
                    (ms + 0.5) / 1000.0 + second) / 60.0 +
                    minute) / 60.0 + hour) / 24.0 - 0.5;
        }

        /// <summary>
        /// Recovers the date only: strips whole years from the offset, rounds the rest with
        /// Convert.ToInt32 (nearest, ties to even) and adds it to the first of January less one
        /// day. Any time within a day rounds back to that day, and the result is always at
        /// midnight. A remainder of 0 gives the last day of the previous year; that is how the last
        /// day of a year comes back once its full count has been subtracted.
        /// </summary>
        public static DateTime FromJulianDate(double jDate)
        {
            double days = jDate - ORIGIN_JULIAN;

            bool foundyear = false;
            int year = ORIGIN_YEAR;
            while (!foundyear)
            {
                if (days >= 365)
                {
                    // An offset of exactly 365 in a leap year is that year's second-to-last day,
                    // so the year is kept.
                    if (days == 365 && IsLeap(year))
                    {
                        foundyear = true;
                    }
                    else
                    {
                        days -= 365;
                        if (IsLeap(year)) days--;
                        year++;
                    }
                }
                else
                {
                    foundyear = true;
                }
            }
            int day = Convert.ToInt32(days);

            DateTime dtime = new DateTime(year, 1, 1);
            return dtime.AddDays(day - 1);
        }
        #endregion
    } 
    #endregion   
}
