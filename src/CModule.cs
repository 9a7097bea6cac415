/*
 * Static helpers for a desktop business program: reformatting date and time strings, counting loan
 * months and interest from tiered rate tables, padding and measuring text for printed columns,
 * building numeric IDs from the clock, spelling numbers in Indian grouping, and a registry-based
 * licence check. Most methods stand alone and catch their own exceptions, returning a default such
 * as "", 0 or -1000. The licence path runs from isLegalToRun through generateSystemKey and
 * encryptSystemKey into transformToMoreDigits and transformToMoreDigitsAdvanced. Static fields at
 * the end hold state used by several methods: systemDate for getCurrentInstallment, and the
 * registry key names for isLegalToRun.
 */
using System;
using System.Text;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Configuration;
using System.Drawing.Printing;
using System.Runtime.InteropServices;

using System.Drawing;
using System.Drawing.Imaging;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Management;
using Microsoft.Win32;

namespace ValsaTor
{
    public static class CModule
    {
        /// <summary>
        /// Builds month/day/year with no zero padding, so month 3, day 5 gives "3/5/" followed by
        /// the four-digit year.
        /// </summary>
        public static string mmddyy(DateTime d)
        {
            return d.Month + "/" + d.Day + "/" + d.Year;
        }
        /// <summary>
        /// Splits on '/' if the text has one, otherwise on '-', and reverses the three parts with
        /// the same separator, so "05/03/24" becomes "2024/03/05". Fewer than three parts, or a
        /// null argument, throws inside the try, and the method returns "".
        /// </summary>
        public static string mmddyy(string d)
        {
            string[] dt = null;
            string newDate = "";
            try
            {
                if (d.Contains("/"))
                {
                    dt = d.Split(new char[] { '/' });
                    newDate = dt[2] + "/" + dt[1] + "/" + dt[0];
                }
                else
                {
                    dt = d.Split(new char[] { '-' });
                    newDate = dt[2] + "-" + dt[1] + "-" + dt[0];
                }
                // The "20" prefix goes on only when the input's last part, which is now first, has
                // exactly two characters. Four-digit years pass through unchanged.
                if (dt[2].Length == 2)
                {
                    newDate = "20" + newDate;
                }
            }
            catch (Exception exc) { }
            return newDate;
        }
        /// <summary>
        /// DateTime.Parse reads the text in the current culture and throws on bad input, because
        /// nothing catches it here. Day and month are zero-padded, so day 5 of month 3 gives
        /// "05-03-" and the year's last two digits.
        /// </summary>
        public static string ddmmyy(string d)
        {
            DateTime dt = DateTime.Parse(d);
            string dateStr1 = "";
            string dateStr2 = "";

            dateStr1 = dt.Day < 10 ? "0" : "";
            dateStr1 += dt.Day;

            dateStr2 = dt.Month < 10 ? "0" : "";
            dateStr2 += dt.Month;

            // Substring(2, 2) takes the third and fourth characters of the year, which assumes a
            // four-digit year.
            return dateStr1  + "-" + dateStr2 + "-" + dt.Year.ToString().Substring(2, 2);
        }
        /// <summary>
        /// Year-month-day with no padding on month or day, so month 3, day 5 gives the year, then
        /// "-3-5".
        /// </summary>
        public static string yyyymmdd(DateTime d)
        {
            return d.Year + "-" + d.Month + "-" + d.Day;
        }
        /// <summary>
        /// Same steps as mmddyy(string): the three parts are reversed and a two-character year gets
        /// "20" in front, so "05-03-24" becomes "2024-03-05". Bad input returns "".
        /// </summary>
        public static string yyyymmdd(string d)
        {
            string[] dt = null;
            string newDate = "";
            try
            {
                if (d.Contains("/"))
                {
                    dt = d.Split(new char[] { '/' });
                    newDate = dt[2] + "/" + dt[1] + "/" + dt[0];
                }
                else
                {
                    dt = d.Split(new char[] { '-' });
                    newDate = dt[2] + "-" + dt[1] + "-" + dt[0];
                }
                if (dt[2].Length == 2)
                {
                    newDate = "20" + newDate;
                }
            }
            catch (Exception exc) { }
            return newDate;
        }
        /// <summary>
        /// Keeps the order of the parts and only widens a two-character third part with "20", so
        /// "05-03-24" becomes "05-03-2024". Bad input returns "".
        /// </summary>
        public static string ddmmyyyy(string d)
        {
            string[] dt = null;
            string newDate = "";
            try
            {
                if (d.Contains("/"))
                {
                    dt = d.Split(new char[] { '/' });
                    newDate = dt[0] + "/" + dt[1] + "/" + (dt[2].Length == 2 ? "20" : "") + dt[2];
                }
                else
                {
                    dt = d.Split(new char[] { '-' });
                    newDate = dt[0] + "-" + dt[1] + "-" + (dt[2].Length == 2 ? "20" : "") + dt[2];
                }
            }
            catch (Exception exc) { }
            return newDate;
        }
        /// <summary>
        /// Splits a stock count into whole packs and leftover units by the ratio, written as
        /// "packs:units". Stock 25 with ratio 12 gives "2:1". A ratio of "1" returns the stock text
        /// untouched.
        /// </summary>
        public static string showInPunit(string stock, string ruRatio)
        {
            string stockStr = "";
            if (ruRatio == "1")
                stockStr = stock;
            else
            {
                // Nothing catches exceptions here: non-numeric text throws FormatException and a
                // ratio of "0" throws DivideByZeroException.
                stockStr = (int.Parse(stock) / int.Parse(ruRatio)) + ":" + (int.Parse(stock) % int.Parse(ruRatio));
            }
            return stockStr;
        }

        /// <summary>
        /// Returns the current time as hour.minute, with the minute zero-padded and the hour not,
        /// so 9:05 gives "9.05".
        /// </summary>
        public static String getNow()
        {
            string minStr, nowStr;
            minStr = DateTime.Now.Minute.ToString();
            if (int.Parse(DateTime.Now.Minute.ToString()) < 10) minStr = "0" + minStr;
            nowStr = DateTime.Now.Hour + "." + minStr;

            return nowStr;
        }
        /// <summary>
        /// Returns "hour:minute" with neither part padded, so 9:05 gives "9:5". getNow(string)
        /// turns this form into the dotted, padded one.
        /// </summary>
        public static String getNow(bool y)
        {
            string dt;
            dt = DateTime.Now.Hour + ":" + DateTime.Now.Minute;
            return dt;
        }
        /// <summary>
        /// Takes "H:M" text, for example from getNow(bool), pads a minute under 10 and joins with
        /// '.', so "9:5" becomes "9.05". Text without ':' throws IndexOutOfRangeException.
        /// </summary>
        public static String getNow(string tme)
        {
            string[] t = tme.Split(new char[] { ':' });
            string m = int.Parse(t[1]) < 10 ? "0" + t[1] : t[1];
            return t[0] + "." + m;
        }

        /// <summary>
        /// Counts whole months as the days after startDate whose day-of-month equals startDate.Day;
        /// d is the count of days since the last such match. Example: 10 Jan to 20 Mar matches 10
        /// Feb and 10 Mar, so period = 2 and d = 10. If startDate.Day is 29 to 31, a month without
        /// that day is counted on its last day (31 Jan to 30 Apr is 3 months).
        /// </summary>
        public static float getNoOfMonths(DateTime startDate, DateTime endDate, int policy)
        {
            float period = 0, b = 0;
            int c = 0, d = 0, x = 0, i = 0;
            string s1, p1;

            c = startDate.Day;
            for (DateTime dt = startDate.AddDays(1);
                dt <= endDate; dt = dt.AddDays(1))
            {
                if (dt.Day == c || (dt.Day < c && dt.AddDays(1).Day == 1))
                {
                    period++;
                    d = 0;
                }
                else
                    d++;
            }
            if (d > 0)
            {
                // Policy decides how the d leftover days are rounded. 2 adds a month past 7 days,
                // 4 past 15, 6 always adds one, and 10 adds quarter steps up to 7, 15 and 22 days
                // (d = 10 gives +0.5). Any other policy, 1 included, keeps whole months only.
                switch (policy)
                {
                    case 2:
                        x = (d <= 7) ? 0 : 1;
                        period = period + x;
                        break;
                    // In cases 3 and 5 the short part counts by the day, as a part of a 30-day
                    // month. Example: d = 6 gives 0.2.
                    case 3:
                        b = (d <= 7) ? d / 30f : 1;
                        period = period + b;
                        break;
                    case 4:
                        x = (d <= 15) ? 0 : 1;
                        period = period + x;
                        break;
                    case 5:
                        b = (d <= 15) ? d / 30f : 1;
                        period = period + b;
                        break;
                    case 6:
                        period++;
                        break;
                    case 10:
                        if (d <= 7) period = period + 0.25f;
                        else if (d <= 15) period = period + 0.50f;
                        else if (d <= 22) period = period + 0.75f;
                        else period++;
                        break;
                }

            }
            return period;
        }
        /// <summary>
        /// Counts months and leftover days with the same loop as getNoOfMonths, but returns a text
        /// for display. mth follows period through the loop and is kept as an int so AddMonths can
        /// use it under policy 10.
        /// </summary>
        public static string getLoanPeriod(DateTime startDate, DateTime endDate, int policy)
        {
            float period = 0;
            int c = 0, d = 0, x = 0, i = 0;

            DateTime newDate = endDate;
            int mth = 0;

            string periodStr = "Loan Period: ";

            c = startDate.Day;
            for (DateTime dt = startDate.AddDays(1); dt <= endDate; dt = dt.AddDays(1))
            {
                if (dt.Day == c || (dt.Day < c && dt.AddDays(1).Day == 1))
                {
                    period++;
                    mth++;
                    d = 0;
                }
                else
                    d++;
            }
            // This replaces the "Loan Period: " start, so every policy except 10 returns plain
            // month text such as "3 Month[s]".
            periodStr = period + " Month[s]";
            // p1 keeps the whole months before any rounding, so the policy-10 text shows both the
            // raw months and the rounded figure.
            string p1 = period.ToString();
            if (d > 0)
            {
                switch (policy)
                {
                    case 2:
                        // Under policy 2 any remainder of 7 days or less shows as "1 W", whatever
                        // the exact day count.
                        periodStr = d <= 7 ? period + " M 1 W" : (period + 1) + " Month[s]";
                        break;
                    case 3:
                        periodStr = d <= 7 ? period + " M " + d + " D" : (period + 1) + " Month[s]";
                        break;
                    case 4:
                        periodStr = (period + (d <= 15 ? 0 : 1)) + " Month[s]";
                        break;
                    case 5:
                        periodStr = d <= 15 ? period + " M " + d + " D" : (period + 1) + " Month[s]";
                        break;
                    case 6:
                        period++;
                        periodStr = period + " Month[s]";
                        break;
                    case 10:
                        // For policy 10 the text also gets a ';' and a date: startDate moved by
                        // the whole months, then by 7, 15 or 22 days, or by one more month. Day 10
                        // of a month to day 20 two months later gives 2 months and 10 days,
                        // rounded to 2.5, with the date 2 months and 15 days after the start.
                        if (d <= 7)
                        {
                            period = period + 0.25f;
                            newDate = startDate.AddMonths(mth); newDate = newDate.AddDays(7);
                        }
                        else if (d <= 15)
                        {
                            period = period + 0.50f;
                            newDate = startDate.AddMonths(mth); newDate = newDate.AddDays(15);
                        }
                        else if (d <= 22)
                        {
                            period = period + 0.75f;
                            newDate = startDate.AddMonths(mth); newDate = newDate.AddDays(22);
                        }
                        else
                        {
                            period++;
                            newDate = startDate.AddMonths(mth + 1);
                        }
                        // When there are no whole months, p1 is "0" and the months part is left
                        // out of the text.
                        periodStr = "Loan Period: " + (p1.Equals("0") ? "" : p1 + " Months & ") + d + " Days\nRounded to " + period + " Month[s];" + newDate.ToShortDateString();
                        break;
                }

            }
            return periodStr;
        }
        /// <summary>
        /// rates holds three tiers. Column 0 is the annual percent rate, and columns 1 and 2 are
        /// the tier's first and last day (policies 1 and 7) or month (all others). yDays divides
        /// the daily rate; the monthly branch divides by 12. Interest added by compounding also
        /// raises the local principalAmount for later periods.
        /// </summary>
        public static float getInterest(float[,] rates, float principalAmount, int dueDays, float dueMonths, int compoundAfter, int policy, int yDays)
        {
            int i = 0;
            float interest1 = 0, temp = 0, total = 0, x = 0, days = 0;
            // policy --> 1 or 7 Daily here
            if ((policy == 1) || (policy == 7))
            {
                // Within tier 0 the whole term is charged at the tier-0 rate, without compounding.
                if (dueDays <= rates[0, 2]) // not started due
                {
                    interest1 = principalAmount * (rates[0, 0] / 100) * dueDays / yDays;
                    total = total + interest1;
                }
                else if (dueDays <= rates[1, 2])
                {

                    // A second tier starting at day 1 charges every due day at its own rate.
                    // Otherwise tier 0 is charged in full and tier 1 from its first day inclusive.
                    // For example, with tier 0 ending at 30, tier 1 starting at 31 and 45 due
                    // days, 30 days go at rate 0 and 15 at rate 1.
                    if (rates[1, 1] == 1)
                    {
                        interest1 = principalAmount * (rates[1, 0] / 100) * dueDays / yDays;
                    }
                    else
                    {
                        interest1 = principalAmount * (rates[0, 0] / 100) * rates[0, 2] / yDays;
                        interest1 = interest1 + principalAmount * (rates[1, 0] / 100) * (dueDays - rates[1, 1] + 1) / yDays;
                    }
                    total = total + interest1;

                }
                else
                {
                    // A third tier starting at day 1 compounds from the beginning. Principal 1000
                    // at 12% with yDays 360, compoundAfter 30 and 75 due days adds 10, then 10.1,
                    // then 15 leftover days on 1020.1 for about 5.10, so the total is about 25.20.
                    if (rates[2, 1] == 1)
                    {
                        i = compoundAfter;
                        // compoundAfter must be above zero, or i never grows and the loop does not
                        // end.
                        while (i <= dueDays)
                        {
                            temp = principalAmount * (rates[2, 0] / 100) * compoundAfter / yDays;
                            principalAmount = principalAmount + temp;
                            total = total + temp;
                            i = i + compoundAfter;
                        }
                        // After the loop only the days past the last full compounding period are
                        // left, and they are charged simple interest on the raised principal.
                        dueDays = dueDays % compoundAfter;
                        interest1 = principalAmount * (rates[2, 0] / 100) * dueDays / yDays;
                        total = total + interest1;

                    }
                    else
                    {
                        // The first two tiers and the third up to its end (or the due days) are
                        // charged flat, then added to the principal before compounding starts
                        // after rates[2, 2].
                        interest1 = principalAmount * (rates[0, 0] / 100) * rates[0, 2] / yDays;
                        interest1 = interest1 + principalAmount * (rates[1, 0] / 100) * (rates[1, 2] - rates[1, 1] + 1) / yDays;
                        interest1 = interest1 + principalAmount * (rates[2, 0] / 100) * (Math.Min(dueDays, rates[2, 2]) - rates[2, 1] + 1) / yDays;
                        principalAmount = principalAmount + interest1;
                        total = total + interest1;

                        // Compounding periods are counted from the end of tier 2, not from day
                        // one, so no period is counted before that tier ends.
                        i = (int)rates[2, 2] + compoundAfter;
                        while (i <= dueDays)
                        {
                            temp = principalAmount * (rates[2, 0] / 100) * compoundAfter / yDays;
                            principalAmount = principalAmount + temp;
                            total = total + temp;
                            i = i + compoundAfter;
                        }
                        // The leftover days past tier 2's end, modulo compoundAfter, are charged
                        // simple interest. If the term ends inside tier 2 the leftover is 0.
                        dueDays = Math.Max(0, dueDays - (int)rates[2, 2]) % compoundAfter;
                        interest1 = principalAmount * (rates[2, 0] / 100) * dueDays / yDays;
                        total = total + interest1;
                    }
                }
            }
            else
            {
                // The monthly branch tests the tiers' ends as the daily branch does; a second tier
                // starting at 0 charges the whole term at its rate.
                if (dueMonths <= rates[0, 2]) // not started due
                {
                    interest1 = principalAmount * (rates[0, 0] / 100) * dueMonths / 12;
                    total = total + interest1;
                }
                else if (dueMonths <= rates[1, 2])
                {

                    if (rates[1, 1] == 0)
                    {
                        interest1 = principalAmount * (rates[1, 0] / 100) * dueMonths / 12;
                    }
                    else
                    {
                        interest1 = principalAmount * (rates[0, 0] / 100) * rates[0, 2] / 12;
                        // Unlike the daily branch, months in tier 1 are counted as dueMonths minus
                        // the tier start, with no +1.
                        interest1 = interest1 + principalAmount * (rates[1, 0] / 100) * (dueMonths - rates[1, 1]) / 12;
                    }
                    total = total + interest1;

                }
                else
                {
                    // A third tier starting at month 0 compounds from the beginning. days holds
                    // the months not yet compounded and is charged simple interest at the end.
                    // Principal 1000 at 12% with compoundAfter 3 and 7.5 due months adds 30, then
                    // 30.9, then 1.5 months on 1060.9 for about 15.91, so the total is about
                    // 76.81.
                    if (rates[2, 1] == 0)
                    {
                        days = dueMonths; i = compoundAfter;
                        while (i <= dueMonths)
                        {
                            temp = principalAmount * (rates[2, 0] / 100) * compoundAfter / 12;
                            principalAmount = principalAmount + temp;
                            total = total + temp;
                            days -= compoundAfter;
                            i = i + compoundAfter;
                        }
                        interest1 = principalAmount * (rates[2, 0] / 100) * days / 12;
                        total = total + interest1;
                    }
                    else
                    {
                        interest1 = principalAmount * (rates[0, 0] / 100) * rates[0, 2] / 12;
                    // The first two tiers and the third up to its end (or the due months) are
                    // charged flat.
                    interest1 = interest1 + principalAmount * (rates[1, 0] / 100) * (rates[1, 2] - rates[1, 1]) / 12;
                    interest1 = interest1 + principalAmount * (rates[2, 0] / 100) * (Math.Min(dueMonths, rates[2, 2]) - rates[2, 1]) / 12;
                    principalAmount = principalAmount + interest1;
                    total = total + interest1;

                    // Here days starts as the months past tier 2's end, and each compounded period
                    // after that end takes compoundAfter from it.
                    days = Math.Max(0, dueMonths - rates[2, 2]); i = (int)rates[2, 2] + compoundAfter;
                    while (i <= dueMonths)
                    {
                        temp = principalAmount * (rates[2, 0] / 100) * compoundAfter / 12;
                        principalAmount = principalAmount + temp;
                        total = total + temp;
                        days -= compoundAfter;
                        i = i + compoundAfter;
                    }
                    interest1 = principalAmount * (rates[2, 0] / 100) * days / 12;
                    total = total + interest1;
                    }
                }
            }
            return total;
        }

        /// <summary>
        /// Picks the first of five rate rows whose column-3 limit covers the term, and returns
        /// simple interest on the principal. With baseRate set, months are used when positive and
        /// days otherwise, and column 0 is the rate. Without baseRate, only days and column 1 are
        /// used, and prevInterestRate is not checked.
        /// </summary>
        public static float getInterest2(bool baseRate, float[,] rates, float principalAmount, int dueDays, float dueMonths, int compoundAfter, int policy, int daysInYear, float prevInterestRate)
        {
            int i;
            float interest1 = 0;
            try
            {
                if (baseRate)
                {
                    if (dueMonths > 0)
                    {
                        for (i = 0; i < 5; i++)
                        {
                            // A row whose rate is below prevInterestRate is skipped, so a later
                            // repayment is not charged less than the rate applied before.
                            if ((dueMonths <= rates[i, 3]) && (rates[i, 0] >= prevInterestRate))
                            {
                                // Monthly simple interest: principal 1000 at 12% for 3 months
                                // gives 1000 * 12 / 100 / 12 * 3 = 30. If no row matches, the
                                // result stays 0.
                                interest1 = principalAmount * rates[i, 0] / 100 / 12 * dueMonths;
                                break;
                            }
                        }
                    }
                    else if (dueDays > 0)
                    {
                        for (i = 0; i < 5; i++)
                        {
                            if ((dueDays <= rates[i, 3]) && (rates[i, 0] >= prevInterestRate))
                            {
                                // Daily simple interest uses daysInYear as the divisor: 1000 at
                                // 12% for 73 days with 365 gives 24.
                                interest1 = principalAmount * rates[i, 0] / 100 / daysInYear * dueDays;
                                break;
                            }
                        }
                    }

                }
                else
                {
                    for (i = 0; i < 5; i++)
                    {
                        if ((dueDays <= rates[i, 3]))
                        {
                            interest1 = principalAmount * rates[i, 1] / 100 / daysInYear * dueDays;
                            break;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // -1000 is the failure value returned when any exception is thrown, for example
                // when the table has fewer than five rows or four columns.
                interest1 = -1000;
            }
            return interest1;
        }
        /// <summary>
        /// Picks the row the same way getInterest2 does with baseRate set, months first and then
        /// days, and returns that row's rate instead of an amount. It returns 0 when no row matches
        /// or both terms are zero, and -1000 on an exception.
        /// </summary>
        public static float getInterestApplied(float[,] rates, int dueDays, float dueMonths, float prevInterestRate)
        {
            int i;
            float interest1 = 0;
            try
            {
                if (dueMonths > 0)
                {
                    for (i = 0; i < 5; i++)
                    {
                        if ((dueMonths <= rates[i, 3]) && (rates[i, 0] >= prevInterestRate))
                        {
                            interest1 = rates[i, 0];
                            break;
                        }
                    }
                }
                else if (dueDays > 0)
                {
                    for (i = 0; i < 5; i++)
                    {
                        if ((dueDays <= rates[i, 3]) && (rates[i, 0] >= prevInterestRate))
                        {
                            interest1 = rates[i, 0];
                            break;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                interest1 = -1000;
            }
            return interest1;
        }

        /// <summary>
        /// Pads text on the right with spaces to the column width, so "ab" in 5 gives "ab   ". Text
        /// longer than the column makes the space count negative, and the String constructor
        /// throws, so the warning text is returned instead.
        /// </summary>
        public static String Ljj(string txt, int columSize)
        {
            string str = "";
            try
            {
                str = txt + new String(' ', columSize - txt.Length);
            }
            catch (Exception exc)
            {
                str = "[REDUCE DATA/INCREASE COLUMN WIDTH]";
            }
            return str;
        }
        /// <summary>
        /// Same as Ljj, but the spaces go on the left to right-align. Longer text returns the same
        /// warning.
        /// </summary>
        public static String rjj(string txt, int columSize)
        {
            string str = "";
            try
            {
                str = new String(' ', columSize - txt.Length) + txt;
            }
            catch (Exception exc)
            {
                str = "[REDUCE DATA/INCREASE COLUMN WIDTH]";
            }
            return str;
        }
        /// <summary>
        /// Puts half the spare width on each side. Integer division drops an odd leftover, so "ab"
        /// in 7 gets 2 spaces per side and comes out 6 characters long.
        /// </summary>
        public static String acc(string txt, int columSize)
        {
            string str = "";
            int n = 0;

            try
            {
                n = (columSize - txt.Length) / 2;
                str = new String(' ', n) + txt + new String(' ', n);
            }
            catch (Exception exc)
            {
                str = "[REDUCE DATA/INCREASE COLUMN WIDTH]";
            }
            return str;
        }
        /// <summary>
        /// Returns the pixel offset that right-aligns txt in a column columSize wide, measured with
        /// Graphics.MeasureString in the given font. The result is truncated to int, is negative
        /// when the text is wider than the column, and is 0 if measuring throws.
        /// </summary>
        public static int rjjw(string txt, int columSize, System.Drawing.Font fnt, Graphics g)
        {
            int width = 0;
            try
            {
                System.Drawing.SizeF stringSize = new System.Drawing.SizeF();
                stringSize = g.MeasureString(txt, fnt);
                width = (int)(columSize - stringSize.Width);
            }
            catch (Exception exc) { }
            return width;
        }
        /// <summary>
        /// The cast comes before the division, so the centring offset is whole pixels: column 100
        /// and text 37.6 wide give (int)62.4 = 62, then 31.
        /// </summary>
        public static int accw(string txt, int columSize, System.Drawing.Font fnt, Graphics g)
        {
            int width = 0;
            try
            {
                System.Drawing.SizeF stringSize = new System.Drawing.SizeF();
                stringSize = g.MeasureString(txt, fnt);
                width = (int)(columSize - stringSize.Width) / 2;
            }
            catch (Exception exc) { }
            return width;
        }
        /// <summary>
        /// Chooses the detail by size. Ten years or more shows years only; 1 to 9 years adds
        /// months; under a year, 6 or more months shows months only; otherwise months and days, so
        /// (0, 3, 12) gives "3 Ms 12 Ds".
        /// </summary>
        public static string getAge(int y, int m, int d)
        {
            string res = "";
            if (y > 9) res = y + " Years";
            else if (y > 0) res = y + " Ys " + m + " Ms";
            else if (m > 5) res = m + " Months";
            else res = m + " Ms " + d + " Ds";

            return res;
        }
        /// <summary>
        /// Returns the current date as dd-MM-yyyy, then '/', then hours and minutes, each
        /// zero-padded to two digits.
        /// </summary>
        public static string dateTime()
        {
            string hh = "", mm = "";

            hh = DateTime.Now.Hour.ToString();
            mm = DateTime.Now.Minute.ToString();
            hh = int.Parse(hh) < 10 ? "0" + hh : hh;
            mm = int.Parse(mm) < 10 ? "0" + mm : mm;
            return DateTime.Now.ToString("dd-MM-yyyy") + "/" + hh + ":" + mm;

        }
        /// <summary>
        /// Returns headLength minus strLength spaces, or "" when that is zero or negative. The
        /// billLine fields below use it for indents.
        /// </summary>
        public static string spc(int strLength, int headLength)
        {
            string spcs = "";
            for (int i = 1; i <= (headLength - strLength); i++) spcs += " ";
            return spcs;
        }
        /// <summary>
        /// Joins the whole days since the base date with the minutes since midnight, padded to four
        /// digits. For example, 500 days and 9:05 (545 minutes) give "5000545". Two calls in the
        /// same minute return the same ID.
        /// </summary>
        public static string dateTimeId()
        {
            string id = "0";
            try
            {
                // DateTime.Parse reads the base date text in the current culture. If parsing
                // fails, the catch leaves the ID at "0".
                TimeSpan ds = DateTime.Now.Subtract(DateTime.Parse("31-Dec-2010"));
                int Days = Convert.ToInt32(ds.Days);
                id = ((DateTime.Now.Hour * 60) + DateTime.Now.Minute).ToString();
                if (int.Parse(id) < 10) id = "000" + id;
                else if (int.Parse(id) < 100) id = "00" + id;
                else if (int.Parse(id) < 1000) id = "0" + id;

                id = Days + id;
                // A clock set before the base date gives negative days, and any ID with a '-'
                // becomes "0".
                id = id.Contains("-") ? "0" : id;
            }
            catch (Exception exc) { }
            return id;
        }
        /// <summary>
        /// Expects a 10-character date first and hours:minutes from index 11. The Substring and
        /// Split run before the try, so input shorter than 11 characters throws to the caller. A
        /// date or time that fails to parse inside the try leaves "0".
        /// </summary>
        public static string dateTimeId(string datetime)
        {
            string id = "0";
            string time = datetime.Substring(11);
            string[] t = time.Split(new Char[] { ':' });
            try
            {
                DateTime d1 = DateTime.Parse(datetime.Substring(0, 10));
                TimeSpan ds = d1.Subtract(DateTime.Parse("31-Dec-2010"));
                int Days = Convert.ToInt32(ds.Days);
                id = ((int.Parse(t[0]) * 60) + int.Parse(t[1])).ToString();

                if (int.Parse(id) < 10) id = "000" + id;
                else if (int.Parse(id) < 100) id = "00" + id;
                else if (int.Parse(id) < 1000) id = "0" + id;

                id = Days + id;
                id = id.Contains("-") ? "0" : id;
            }
            catch (Exception exc) { }
            return id;
        }
        /// <summary>
        /// Puts a '1' in front of the day count, pads the days to five digits, then adds the
        /// minutes unpadded. For example, 500 days at 545 minutes gives "100500545", so the length
        /// changes with the time of day.
        /// </summary>
        public static string dateTimeId2()
        {
            string id = "0";
            try
            {
                TimeSpan ds = DateTime.Now.Subtract(DateTime.Parse("31-Dec-2010"));
                int Days = Convert.ToInt32(ds.Days);
                if (Days < 10) id = "10000" + Days;
                else if (Days < 100) id = "1000" + Days;
                else if (Days < 1000) id = "100" + Days;
                else if (Days < 10000) id = "10" + Days;
                else id = "1" + Days;
                
                id += ((DateTime.Now.Hour * 60) + DateTime.Now.Minute).ToString();
                id = id.Contains("-") ? "0" : id;
            }
            catch (Exception exc) { }
            return id;
        }


        /// <summary>
        /// Checks the trial allowance first: with checkTrailCountAlso set, fewer entries than
        /// trialCount passes without looking at the registry. Otherwise the key computed for this
        /// machine must equal the one stored in the registry. Any exception, including a
        /// companyName under three characters or a missing key, leaves the result false.
        /// </summary>
        public static bool isLegalToRun(int trialCount, int entries, bool checkTrailCountAlso, string companyName, string keyName1, string keyName2)
        {
            bool legal = false;
            string systemKeyStr = "", regKeyStr = "", regKeyVal = "";
            try
            {
                if (checkTrailCountAlso)
                {
                    if (entries < trialCount) legal = true;
                }
                // A company name starting with "XYZ" skips the registry check, so the result stays
                // whatever the trial check gave.
                if ((!legal) && (companyName.Substring(0, 3) != "XYZ"))
                {
                    
                    bool b = false;

                    Microsoft.Win32.RegistryKey regKey = baseRegistryKey.OpenSubKey(subKey);
                    // Subkey names are compared by exact match against subSubKey, the upper-cased
                    // product name under baseRegistryKey\subKey.
                    foreach (string s in regKey.GetSubKeyNames()) if (s == subSubKey) { b = true; break; }
                    
                    if (b)
                    {
                        // registry present check for token
                        // generate system key
                        systemKeyStr = generateSystemKey(companyName, false);
                        regKeyStr = encryptSystemKey(systemKeyStr);
                        regKeyStr = regKeyStr.Trim();

                        regKey = regKey.OpenSubKey(subSubKey);
                        // Value names are upper-cased before lookup. The stored key is the first
                        // value, then '-', then the second value, so each value holds part of the
                        // dashed key.
                        if (regKey.GetValue(keyName1.ToUpper()) != null)
                            regKeyVal = (string)(regKey.GetValue(keyName1.ToUpper()));
                        if (regKey.GetValue(keyName2.ToUpper()) != null)
                            regKeyVal = regKeyVal + "-" + (string)(regKey.GetValue(keyName2.ToUpper()));


                        // Only the computed key is trimmed, so stored values with extra spaces do
                        // not match.
                        if (regKeyStr.Trim().Equals(regKeyVal)) legal = true;
                    }
                }
            }
            catch (Exception exc) { }
            return legal;
        }

        /// <summary>
        /// Turns a system key into the registration key in four passes: digit blocks through
        /// transformToMoreDigitsAdvanced, a reverse and even/odd reshuffle, blocks of six through
        /// transformToMoreDigits, then grouping into four-character runs joined by '-'.
        /// </summary>
        public static string encryptSystemKey(string systemKey)
        {
            string newKey = "", str = "";
            int lop = 0, digits = 0;

            // dentitify partions of 4 digits with offsets
            try
            {
                for (lop = 1; lop <= systemKey.Length; lop++)
                {
                    // Blocks start at each position that is a multiple of 4 (indexes 3, 7, 11 and
                    // so on) and are four characters long, or shorter at the end.
                    if (lop % 4 == 0)
                    {
                        digits = (lop + 3 > systemKey.Length) ? (systemKey.Length - lop + 1) : 4;
                        str = transformToMoreDigitsAdvanced(systemKey.Substring(lop - 1, digits), digits);
                        newKey = newKey + str;
                    }
                }

                systemKey = reverseString(newKey); newKey = "";
                // Characters at even indexes come first, then those at odd indexes, so "abcdef"
                // becomes "acebdf".
                for (lop = 0; lop < systemKey.Length; lop = lop + 2)
                    newKey = newKey + systemKey.Substring(lop, 1);
                for (lop = 1; lop < systemKey.Length; lop = lop + 2)
                    newKey = newKey + systemKey.Substring(lop, 1);

                systemKey = reverseString(newKey); newKey = "";
                for (lop = 1; lop <= systemKey.Length; lop++)
                {
                    // Same blocking as the first pass, but every six positions, and through the
                    // simpler transform.
                    if (lop % 6 == 0)
                    {
                        digits = (lop + 5 > systemKey.Length) ? (systemKey.Length - lop + 1) : 6;
                        str = transformToMoreDigits(systemKey.Substring(lop - 1, digits), digits);
                        newKey = newKey + str;
                    }
                }

                systemKey = reverseString(newKey); newKey = "";
                for (lop = 0; lop < systemKey.Length; lop = lop + 4)
                {
                    digits = (lop + 3 > systemKey.Length) ? systemKey.Length - lop : 4;
                    newKey = newKey + systemKey.Substring(lop, digits) + "-";
                }
            }
            catch (Exception exc) { }

            // Takes eight four-character groups with their separators, minus the last dash. A
            // result shorter than 39 characters throws here, outside the try.
            return newKey.Substring(0, 39);
        }
        /// <summary>
        /// Builds the machine's system key. The base is either the motherboard serial or a
        /// ten-character value kept in app settings. It is turned into character codes, transformed
        /// in blocks, interleaved, reshuffled and grouped like encryptSystemKey. The company name's
        /// length must be at least six.
        /// </summary>
        public static string generateSystemKey(string companyName, bool generateAndstoreGuid)
        {
            int i = 0, fld = 0;
            string str = "", key = "", macId = "", keyStr2 = "";

            macId = ConfigurationManager.AppSettings["puchaseValidLocalAc"];
            // A setting of "0" ties the key to the motherboard serial read through WMI. A missing
            // setting makes macId null and throws, because this method has no catch.
            if (macId.Equals("0")) key = getMotherBoardSerialNo();
            else
            {
                // When asked, a new base is made from dateTimeId2: reversed, plus its eighth
                // character. Its first ten characters are stored one per setting. The string must
                // be at least ten characters, and the reads below get them back in the same order.
                if (generateAndstoreGuid)
                {
                    key = dateTimeId2();
                    key = reverseString(key) + key.Substring(7, 1);

                    DbModule.UpdateAppSettings("rSalesAdjustment", key.Substring(0, 1));
                    DbModule.UpdateAppSettings("wSalesTransfer", key.Substring(1, 1));
                    DbModule.UpdateAppSettings("headerOffsetRsale", key.Substring(2, 1));
                    DbModule.UpdateAppSettings("rSalesAdjustment2", key.Substring(3, 1));
                    DbModule.UpdateAppSettings("wSalesTransfer2", key.Substring(4, 1));
                    DbModule.UpdateAppSettings("headerOffsetRsale2", key.Substring(5, 1));
                    DbModule.UpdateAppSettings("rSalesAdjustment3", key.Substring(6, 1));
                    DbModule.UpdateAppSettings("wSalesTransfer3", key.Substring(7, 1));
                    DbModule.UpdateAppSettings("headerOffsetRsale3", key.Substring(8, 1));
                    DbModule.UpdateAppSettings("fourthLineOffsetRsale", key.Substring(9, 1));
                    key = "";
                }
                key = ConfigurationManager.AppSettings["rSalesAdjustment"];
                str = ConfigurationManager.AppSettings["wSalesTransfer"];
                key = key + str;
                str = ConfigurationManager.AppSettings["headerOffsetRsale"];
                key = key + str;
                str = ConfigurationManager.AppSettings["rSalesAdjustment2"];
                key = key + str;
                str = ConfigurationManager.AppSettings["wSalesTransfer2"];
                key = key + str;
                str = ConfigurationManager.AppSettings["headerOffsetRsale2"];
                key = key + str;
                str = ConfigurationManager.AppSettings["rSalesAdjustment3"];
                key = key + str;
                str = ConfigurationManager.AppSettings["wSalesTransfer3"];
                key = key + str;
                str = ConfigurationManager.AppSettings["headerOffsetRsale3"];
                key = key + str;
                str = ConfigurationManager.AppSettings["fourthLineOffsetRsale"];
                key = key + str;
            }
            char[] chr = key.ToCharArray();
            // fld becomes the sum of the base's character codes, which is written in front of the
            // base before the code conversion.
            for (i = 0; i < chr.Length; i++) fld = fld + chr[i];

            // we have offsets, now compute system id
            chr = (fld.ToString() + key).ToCharArray();
            // Each character is replaced by its numeric code as text, so '1' becomes "49" and the
            // string grows to about twice the length.
            for (i = 0; i < chr.Length; i++)
            {
                fld = chr[i];
                str = str + fld.ToString();
            }
            fld = str.Length;
            // The first twelve code digits always go through the transform in two blocks of six. A
            // third block of up to six is added when more digits exist; str must have at least 12
            // characters.
            key = transformToMoreDigits(str.Substring(0, 6), 6) + transformToMoreDigits(str.Substring(6, 6), 6);
            if (fld > 12)
            {
                if (fld > 18) key = key + transformToMoreDigits(str.Substring(12, 6), 6);
                else key = key + transformToMoreDigits(str.Substring(12), (fld - 12));
            }

            char[] nameChr = companyName.ToCharArray();
            // Picks characters by fixed positions and from four before the end, so companyName
            // needs at least six characters or this throws.
            keyStr2 = nameChr[0].ToString() + nameChr[2].ToString() + nameChr[3].ToString() + nameChr[4].ToString() + nameChr[5].ToString() + nameChr[nameChr.Length - 4].ToString();
            nameChr = keyStr2.ToCharArray(); keyStr2 = "";
            for (i = 0; i < nameChr.Length; i++)
            {
                fld = chr[i];
                keyStr2 = keyStr2 + fld.ToString();
            }
            keyStr2 = transformToMoreDigits(keyStr2.Substring(0, 6), 6) + transformToMoreDigits(keyStr2.Substring(keyStr2.Length - 6, 6), 6);

            str = "";
            // Interleaves the first 18 characters of both parts one by one, so each must be at
            // least 18 characters long.
            for (i = 0; i < 18; i++) str = str + key.Substring(i, 1) + keyStr2.Substring(i, 1);

            keyStr2 = reverseString(str); str = "";
            for (i = 1; i <= keyStr2.Length; i++)
            {
                // Blocks start every seven positions (indexes 6, 13 and so on) and go through
                // transformToMoreDigits before the reverse and even/odd reshuffle.
                if (i % 7 == 0)
                {
                    fld = (i + 5) > keyStr2.Length ? (keyStr2.Length - i + 1) : 7;
                    str = str + transformToMoreDigits(keyStr2.Substring(i - 1, fld), fld);
                }
            }

            keyStr2 = reverseString(str); str = "";
            for (i = 0; i < keyStr2.Length; i = i + 2) str = str + keyStr2.Substring(i, 1);
            for (i = 1; i < keyStr2.Length; i = i + 2) str = str + keyStr2.Substring(i, 1);

            keyStr2 = reverseString(str); str = "";
            for (i = 0; i < keyStr2.Length; i = i + 4)
            {
                fld = (i + 3 >= keyStr2.Length) ? keyStr2.Length - i : 4;
                str = str + keyStr2.Substring(i, fld) + "-";
            }
            // Keeps six four-character groups with their dashes, minus the final dash; a shorter
            // result throws.
            return str.Substring(0, 29);
        }

        /// <summary>
        /// Returns a fixed string; nothing is read from the machine.
        /// </summary>
        public static string getMacAddress()
        {
            return "485C39A22434";
        }
        /// <summary>
        /// Connects to WMI root\cimv2 on the local machine, opens the Win32_BaseBoard instance
        /// tagged "Base Board", and returns its SerialNumber. It returns "" when the property is
        /// missing or anything throws, including a null value.
        /// </summary>
        private static string getMotherBoardSerialNo()
        {
            string serialNo = "";

            try
            {
                ManagementScope scope = new ManagementScope("\\\\" + System.Environment.MachineName + "\\root\\cimv2");
                scope.Connect();
                ManagementObject wmiClass = new ManagementObject(scope, new ManagementPath("Win32_BaseBoard.Tag=\"Base Board\""), new ObjectGetOptions());
                foreach (PropertyData propData in wmiClass.Properties)
                {
                    if (propData.Name.Equals("SerialNumber"))
                    {
                        serialNo = propData.Value.ToString();
                        break;
                    }
                }
                return serialNo;
            }
            catch (Exception exc) { }
            return serialNo;
        }

        /// <summary>
        /// Builds the reversed copy one character at a time; "" gives "".
        /// </summary>
        private static string reverseString(string s)
        {
            string reverse = "";
            int len = 0;
            len = s.Length - 1;
            while (len >= 0)
            {
                reverse = reverse + s.Substring(len, 1);
                len--;
            }
            return reverse;
        }
        /// <summary>
        /// Mixes a numeric string into a longer number. For the first `digits` characters, each
        /// digit's cube is added to total, since fld is added fld times fld times. The digits read
        /// as a number then go through fixed multiply-and-add steps. The digits of the sum have
        /// their squares subtracted, and a last affine step gives the result. For example, "12"
        /// with 2 digits gives 1480823.
        /// </summary>
        public static string transformToMoreDigits(string original, int digits)
        {
            int i = 0, fld = 0, fld2 = 0;
            Int64 total = 0, total2 = 0;
            string str = "", xyz = "";
            bool turnOn = false;

            // A leading '-' keeps the whole text as the number, so Convert.ToInt64 reads a
            // negative value. Otherwise digits are collected only until the first '-'.
            if (original.Substring(0, 1).Equals("-")) { str = original; turnOn = true; }
            try
            {
                // convert to a positive number
                for (i = 0; i < digits; i++)
                {
                    fld = 0;
                    if (!original.Substring(i, 1).Equals("-"))
                    {
                        fld = int.Parse(original.Substring(i, 1));
                        if (!turnOn) str = str + original.Substring(i, 1);
                    }
                    else turnOn = true;


                    // Adds fld * fld, fld times, which is the digit's cube: digit 3 adds 27.
                    for (fld2 = 1; fld2 <= fld; fld2++) { total = total + (fld * fld); }
                }
                total2 = (Convert.ToInt64(str) + 11) * 3 + 73;
                total2 = total2 * 23 + 87 + 97;
                total2 = total2 * 33 + 21;

                original = (total + total2).ToString();

                total = 0;
                for (i = 0; i < original.Length; i++)
                {
                    fld = 0;
                    if (!original.Substring(i, 1).Equals("-")) fld = int.Parse(original.Substring(i, 1));
                    // Subtracts fld, fld times, which is the digit's square, from the sum of the
                    // new number's digits.
                    for (fld2 = 1; fld2 <= fld; fld2++) { total = total - fld; }
                }

            }
            catch (Exception exc) { }
            // If the try failed early, original still holds the input text, and this conversion
            // can throw to the caller.
            total2 = total + ((Convert.ToInt64(original) + 33) * 13 + 93);

            return total2.ToString();
        }

        /// <summary>
        /// Works like transformToMoreDigits on the reversed input, with different constants, and
        /// runs the intermediate number back through transformToMoreDigits before the square-digit
        /// subtraction and the final step.
        /// </summary>
        public static string transformToMoreDigitsAdvanced(string original, int digits)
        {
            int i = 0, fld = 0, fld2 = 0;
            Int64 total = 0, total2 = 0;
            string str = "", xyz = "";
            bool turnOn = false;

            try
            {
                original = reverseString(original);
                // Reversing first moves any minus sign of a negative input to the end, so the
                // leading-'-' case only arises if the input ended with '-'.
                if (original.Substring(0, 1).Equals("-")) { str = original; turnOn = true; }

                // convert to a positive number
                for (i = 0; i < digits; i++)
                {
                    fld = 0;
                    if (!original.Substring(i, 1).Equals("-"))
                    {
                        fld = int.Parse(original.Substring(i, 1));
                        if (!turnOn) str = str + original.Substring(i, 1);
                    }
                    else turnOn = true;


                    for (fld2 = 1; fld2 <= fld; fld2++) { total = total + (fld * fld); }
                }
                total2 = (Convert.ToInt64(str) + 123) * 7 + 83;
                total2 = total2 * 23 + 63;
                total2 = (total2 + 47) * 13 + 93;

                original = (total + total2).ToString();
                original = transformToMoreDigits(original, original.Length);

                total = 0;
                for (i = 0; i < original.Length; i++)
                {
                    fld = 0;
                    if (!original.Substring(i, 1).Equals("-")) fld = int.Parse(original.Substring(i, 1));
                    for (fld2 = 1; fld2 <= fld; fld2++) { total = total - fld; }
                }
                original = reverseString(original);
                // The reverse of a negative result ends with '-', which is stripped so
                // Convert.ToInt64 can parse the digits.
                if (original.Substring(original.Length - 1, 1).Equals("-"))
                    original = original.Substring(0, original.Length - 1);
            }
            catch (Exception exc) { }
            total2 = total + ((Convert.ToInt64(original) + 33) * 3 + 67);
            return total2.ToString();
        }
        /// <summary>
        /// Turns decimal hour.minute text into hh:mm with AM or PM. Values up to 12 count as AM, so
        /// "9.5" gives "09:50 AM" and "12" gives "12:00 AM". Larger values have 12 taken off, so
        /// "13.30" becomes 1.3 and gives "01:30 PM".
        /// </summary>
        public static string time24HrToAmPm(string t)
        {
            string v2 = "", mntStr = "";
            string[] time;
            if (float.Parse(t) <= 12)
            {
                if (float.Parse(t) < 1)
                {
                    mntStr = t.Replace(".", "");
                    // Below 1 the dot is removed and the rest taken as minutes after "00:". A
                    // one-digit result gets a trailing zero.
                    v2 = "00:" + mntStr + (mntStr.Length == 1 ? "0" : "") + " AM";
                }
                else
                {
                    time = t.Split(new char[] { '.' });
                    if (time.Length == 1) v2 = (float.Parse(t) < 10 ? "0" + t : t) + ":00 AM";
                    else
                    {
                        // A one-digit minute part such as "5" means fifty, so a zero is added
                        // after it, not before.
                        mntStr = time[1] + (time[1].Length == 1 ? "0" : "");
                        v2 = (float.Parse(t) < 10 ? "0" + time[0] : time[0]) + ":" + mntStr + " AM";
                    }
                }
            }
            else
            {
                // The float subtraction drops trailing zeros and can leave extra digits, which is
                // why the minutes are padded and, under 1, cut to two characters.
                mntStr = (float.Parse(t) - 12).ToString();
                t = mntStr;
                if (float.Parse(t) < 1)
                {
                    time = mntStr.Split(new char[] { '.' });
                    mntStr = time[1];
                    mntStr = mntStr.Length > 2 ? mntStr.Substring(0, 2) : mntStr;
                    v2 = "12:" + mntStr + (mntStr.Length == 1 ? "0" : "") + " PM";
                }
                else
                {
                    time = t.Split(new char[] { '.' });
                    if (time.Length == 1) v2 = (float.Parse(t) < 10 ? "0" + t : t) + ":00 PM";
                    else
                    {
                        mntStr = time[1] + (time[1].Length == 1 ? "0" : "");
                        v2 = (float.Parse(t) < 10 ? "0" + time[0] : time[0]) + ":" + mntStr + " PM";

                    }
                }
            }
            return v2;
        }

        /// <summary>
        /// Returns a fixed table of AM/PM times beside their 24-hour equivalents, for display as
        /// help text.
        /// </summary>
        public static string get24HourChart()
        {
            string str = " AM/PM        24 hour\n\n" +
                    "12.30 AM        00.30\n" +
                    "  1.30 AM          1.30\n" +
                    "11.30 AM        11.30\n" +
                    "12.30 PM        12.30\n" +
                    "  1.30 PM        13.30\n" +
                    "  2.30 PM        14.30\n" +
                    "  3.30 PM        15.30\n" +
                    "  4.30 PM        16.30\n" +
                    "  5.30 PM        17.30\n" +
                    "  6.30 PM        18.30\n" +
                    "  7.30 PM        19.30\n" +
                    "  8.30 PM        20.30\n" +
                    "  9.30 PM        21.30\n" +
                    "10.30 PM        22.30\n" +
                    "11.30 PM        23.30\n" +
                    "12.00 PM        24.00";
            return str;
        }
        /// <summary>
        /// Returns fixed help text on sharing a printer and mapping it to LPT1 with NET USE batch
        /// files, for display in the program.
        /// </summary>
        public static string dos2USBHelp()
        {
            string str = "[Basic Steps]\n\n" +
                         "Step 1. Share the Printer [Share Name max 8 Chars]\n" +
                         "Step 2. This Textbox should contain Share Name as ComputerName\\ShareName format[Computer Name max 8 Chars]\n" +
                         "        Ex: NWT4\\printer2\n\n" +
                         "[In Win7: Turn off password protected sharing, otherwise NET USE command will ask userId/password]\n\n" +
                         "Open Network and Sharing center->Change Advanced Sharing Settings\n" +
                         "->Password Protected Sharing [See bottom area]->Put Tick against Turn off password protected sharing ->Save Changes\n\n\n" +
                         "[Troubleshooting]\n\n" +
                         "(1) Ensure Printer is Installed, and is working from Notepad\n\n" +
                         "(2) This Program Folder contains Netset.bat file with contents as follows\n" +
                         "Net Use lpt1: \\\\NWT4\\printer2 /persistent:yes\n\n" +
                         "(3) This Program Folder contains Netreset.bat file with contents as follows\n" +
                         "Net Use lpt /delete\n\n" +
                         "(4) This Program Folder contains pbat.bat file with contents as follows\n" +
                         "Copy E:\\printOutDoc.Prn lpt1\n\n" +
                         "After Step 1 & 2, try to execute command given in (2) and (4) in command prompt [Start->Run->cmd] directly\n\n" +
                         "NOTE: If it is BARCODE PRINTER, Share the PRINTER INSTANCE [1 or 2 may be displayed] with ZPL in its name";
            return str;
        }

        public static bool legalToRun = false;
        public static bool updating = false;
        public static int[] displayorder = new int[5];
        /// <summary>
        /// Returns true when the text starts with a digit. Otherwise it finds the first digit and
        /// returns true only if a non-digit follows it in the trimmed rest. So "AB12C" is true,
        /// while "AB12" and text with no digit, which leaves s1 as "0", are false. Empty text, or
        /// null through the caught exception, gives false.
        /// </summary>
        public static bool isCatelogCode(string cellData)
        {
            bool isCatelog = false;
            int i = 0;
            char c = 'c'; string s1 = "0";

            try
            {
                if (cellData != "")
                {
                    c = Convert.ToChar(cellData.Substring(0, 1));
                    if (Char.IsDigit(c)) isCatelog = true;
                    else
                    {
                        for (i = 0; i < cellData.Length; i++)
                        {
                            c = Convert.ToChar(cellData.Substring(i, 1));
                            if (Char.IsDigit(c))
                            {
                                s1 = cellData.Substring(i).Trim();
                                break;
                            }
                        }
                        for (i = 0; i < s1.Length; i++)
                        {
                            c = Convert.ToChar(s1.Substring(i, 1));
                            if (Char.IsDigit(c) == false)
                            {
                                isCatelog = true;
                            }
                        }
                    }
                }
            }
            catch (Exception exc) { }
            return isCatelog;
        }

        /// <summary>
        /// Spells an int in words with Indian grouping: the last three digits, then thousands,
        /// lakhs and crores in two-digit groups, with crores taking the rest. For example, 1234567
        /// gives "Twelve Lakh Thirty Four Thousand Five Hundred and Sixty Seven".
        /// </summary>
        public static string inWords(int numbers)
        {
            int num = numbers;
            if (num == 0)
                return "Zero";

            //two if conditions are used for extreme negetive number like int.minvalue 
            //whose positve value cannot be stored into integer 
            if (num == int.MinValue)
                return "Minus Two Hundred and Fourteen Crore Seventy Four Lakh Eighty Three Thousand Six Hundred and Forty Eight";
            int[] digitGroup = new int[4];
            int lastDigitGroup = 0;

            var sbNum = new StringBuilder();

            if (num < 0)
            {
                sbNum.Append("Minus ");
                // Negating is possible here because int.MinValue returned above.
                num = -num;
            }

            var Tens = new string[] {
            "",
            "One ",
            "Two ",
            "Three ",
            "Four ",
            "Five ",
            "Six ",
            "Seven ",
            "Eight ",
            "Nine "
            };
            var Teens = new string[] {
            "Ten ",
            "Eleven ",
            "Twelve ",
            "Thirteen ",
            "Fourteen ",
            "Fifteen ",
            "Sixteen ",
            "Seventeen ",
            "Eighteen ",
            "Nineteen "
            };
            var Tens2 = new string[] {
            "Twenty ",
            "Thirty ",
            "Forty ",
            "Fifty ",
            "Sixty ",
            "Seventy ",
            "Eighty ",
            "Ninety "
            };
            var thousSands = new string[] { "Thousand ", "Lakh ", "Crore " };

            // Splits the number into groups. 1234567 gives 567 for the ones group, 1234 - 1200 =
            // 34 thousands, 12 lakhs and 0 crores. The crore group can reach 214, so it may have
            // hundreds too.
            digitGroup[0] = num % 1000;
            digitGroup[1] = num / 1000;
            digitGroup[2] = num / 100000;
            digitGroup[1] = digitGroup[1] - 100 * digitGroup[2];
            digitGroup[3] = num / 10000000;
            digitGroup[2] = digitGroup[2] - 100 * digitGroup[3];

            // Finds the highest non-zero group so the loop below starts there. Groups that are
            // zero are skipped, with no "Thousand" or "Lakh" word.
            for (int i = 3; i > 0; i--)
            {
                if (digitGroup[i] != 0)
                {
                    lastDigitGroup = i;
                    break;
                }
            }
            for (int i = lastDigitGroup; i >= 0; i--)
            {
                if (digitGroup[i] == 0) continue;
                int u1 = digitGroup[i] % 10;  // ones place
                int t1 = digitGroup[i] / 10;
                int h1 = digitGroup[i] / 100; // hundreds place
                t1 = t1 - 10 * h1;            // tens place
                if (h1 > 0) sbNum.Append(Tens[h1] + "Hundred ");
                if (u1 > 0 || t1 > 0)
                {
                    // "and" comes before the last two digits when the group has hundreds, and in
                    // the lowest group even without them, so 1005 gives "One Thousand and Five".
                    if (h1 > 0 || i == 0) sbNum.Append("and ");

                    if (t1 == 0)
                        sbNum.Append(Tens[u1]);
                    else if (t1 == 1)
                        sbNum.Append(Teens[u1]);
                    else
                        sbNum.Append(Tens2[t1 - 2] + Tens[u1]);
                }
                if (i != 0) sbNum.Append(thousSands[i - 1]);
            }
            return sbNum.ToString().TrimEnd();
        }
        /// <summary>
        /// Maps the first three letters of an English day name, case-sensitive, to 1 for Sunday up
        /// to 7 for Saturday. Unknown names, and text shorter than three characters through the
        /// caught exception, give 1.
        /// </summary>
        public static int getDayId(string fday)
        {
            int dId = 1;
            try
            {
                if (fday.Substring(0, 3).Equals("Sun")) dId = 1;
                else if (fday.Substring(0, 3).Equals("Mon")) dId = 2;
                else if (fday.Substring(0, 3).Equals("Tue")) dId = 3;
                else if (fday.Substring(0, 3).Equals("Wed")) dId = 4;
                else if (fday.Substring(0, 3).Equals("Thu")) dId = 5;
                else if (fday.Substring(0, 3).Equals("Fri")) dId = 6;
                else if (fday.Substring(0, 3).Equals("Sat")) dId = 7;
            }
            catch (Exception exc) { }
            return dId;
        }
        /// <summary>
        /// Measures whole days from loanDate to the static systemDate, not the clock. "D" takes off
        /// one day per full week, so 20 days gives 18; "W" gives whole weeks; "M" gives 30-day
        /// blocks. Any other code returns raw days. DateTime.Parse uses the current culture and
        /// throws on bad text.
        /// </summary>
        public static string getCurrentInstallment(string loanDate, string dwm)
        {
            TimeSpan ts = systemDate - DateTime.Parse(loanDate);
            int dy = ts.Days;
            if (dwm.Equals("D")) dy = dy - (dy / 7);
            else if (dwm.Equals("W")) dy = dy / 7;
            else if (dwm.Equals("M")) dy = dy / 30;

            return dy.ToString();
        }
        /// <summary>
        /// Maps codes 1 to 10 to fixed iTextSharp colours; 0 or any other value gives black.
        /// </summary>
        public static iTextSharp.text.BaseColor getForeColor(int c)
        {
            iTextSharp.text.BaseColor clr = iTextSharp.text.BaseColor.Black;//0:black
            try
            {
                switch (c)
                {
                    case 1:
                        clr = iTextSharp.text.BaseColor.Black;
                        break;
                    case 2:
                        clr = iTextSharp.text.BaseColor.Blue;
                        break;
                    case 3:
                        clr = iTextSharp.text.BaseColor.Cyan;
                        break;
                    case 4:
                        clr = iTextSharp.text.BaseColor.Gray;
                        break;
                    case 5:
                        clr = iTextSharp.text.BaseColor.Green;
                        break;
                    case 6:
                        clr = iTextSharp.text.BaseColor.Magenta;
                        break;
                    case 7:
                        clr = iTextSharp.text.BaseColor.Orange;
                        break;
                    case 8:
                        clr = iTextSharp.text.BaseColor.Pink;
                        break;
                    case 9:
                        clr = iTextSharp.text.BaseColor.Red;
                        break;
                    case 10:
                        clr = iTextSharp.text.BaseColor.Yellow;
                        break;
                }
            }
            catch (Exception exc) { }
            return clr;
        }
        /// <summary>
        /// Returns fixed help text listing the order in which the accounting pages are run.
        /// </summary>
        public static string finAccountsHelp()
        {
            string str = "Financial Accounting Pages, Running Order\n\n" +
                         "1. Trail Balances [Select From & To Dates, for all Pages]\n" +
                         "2. Closing Stock Valuation [Fin Accounting->Trading A/c->Stock Valuation]\n" +
                         "3. Trading A/c\n" +
                         "4. Profit & Loss A/c\n" +
                         "5. Balance Sheet";
            return str;
        }

        /// <summary>
        /// Returns "Y" when no letter comes after a digit and at least one digit is present, so
        /// "A100" and "100" pass. "A1B" fails at the B, and "ABC" or "" fails because there is no
        /// digit. Characters that are neither letters nor digits are ignored, so "A-1" passes.
        /// </summary>
        public static string checkRefNoFormat(string entryNo)
        {
            string str = "Y";
            int i = 0; char c;
            int term1 = 0, term2 = 0;

            try
            {
                for (i = 0; i < entryNo.Length; i++)
                {
                    c = Convert.ToChar(entryNo.Substring(i, 1));
                    if (Char.IsLetter(c)) // is alphabet
                    {
                        // term1 and term2 are 1-based positions of the last letter and last digit
                        // seen. A letter after a digit stops the scan with term1 > term2, which
                        // fails the check.
                        term1 = i + 1;
                        if (term2 > 0)
                        {
                            if (term1 > term2) break;
                        }
                    }
                    else if (Char.IsDigit(c))
                    {
                        term2 = i + 1;
                    }
                }
                if (term1 > term2 || term2 == 0)
                {
                    str = "Valid Reference No Format is LETTERs+DIGITs [Ex., A100] only.";
                }
            }
            catch (Exception exc) { }

            return str;
        }
        /// <summary>
        /// Set once, when the class is first used, to the clock at that moment.
        /// getCurrentInstallment measures against it, so a caller that assigns a new date changes
        /// every installment count.
        /// </summary>
        public static DateTime systemDate = DateTime.Now;
        /// <summary>
        /// DateTime.Parse reads this text in the current culture, so the day/month order depends on
        /// the machine's settings.
        /// </summary>
        public static DateTime beginFinYear = DateTime.Parse("01-04-2015");

        public static string systemTime;
        /// <summary>
        /// The credit line is chosen by a flag on DbModule when the class is first used; changing
        /// the flag later does not update it.
        /// </summary>
        public static string softwareBy = !DbModule.rensalin ? "Ixtetia Solutions LLP,  Mob:+00 0000000000" : "Rensalin [P] Ltd, 0000000000  www.rensalin.example";
        public static string billLine7 = "(* To be Prepared in Duplicate) Original for the Buyer & Duplicate to be retained with Seller";
        public static string billLine12 = "DECLARATION [To be furnished by the Seller]";
        /// <summary>
        /// spc(0, 7) puts seven spaces before this declaration line, lining it up in the printed
        /// footer.
        /// </summary>
        public static string billLine13 = CModule.spc(0, 7) +
                          "Certified that all the particulars shown in the above Tax Invoice are true and correct in all respects and the goods on which the";
        public static string billLine14 = "Tax charged and collected are in accordance with the provisions of the KVAT ACT 2003 and the Rules made thereunder. It is also certified";
        public static string billLine15 = "that My/Our Registration under KVAT Act 2003 is not subject to any suspension/cancellation and it is valid as on the date of this Bill.";

        public static string billLine16 = "(* To be Prepared in Quadruplicate)Original for the buyer for the purpose of claiming Input Tax Credit,Duplicate for the Transport Copy,";
        public static string billLine17 = "Triplicate for filing at the Check Post/Extra Copy & Quadruplicate to be retained with the Seller.";

        /// <summary>
        /// Five leading spaces, from spc(0, 5), indent the first of three lines that print
        /// together.
        /// </summary>
        public static string billLine29 = CModule.spc(0, 5) + "Certified that the Medicines sold as per this Bill have been purchased locally";
        public static string billLine30 = "from Registered Dealers who have certified in the related Sales Bills that such";
        public static string billLine31 = "Medicines had duly suffered Compounded Tax.";

        /// <summary>
        /// isLegalToRun opens subKey under this key and looks for subSubKey among its children.
        /// Reading under LocalMachine can be refused without the needed rights, and the catch there
        /// then gives false.
        /// </summary>
        public static Microsoft.Win32.RegistryKey baseRegistryKey = Microsoft.Win32.Registry.LocalMachine;
        public static string subKey = "SOFTWARE";
        /// <summary>
        /// The upper-cased product name, read when the class is first used, names the registry
        /// subkey that holds the licence values.
        /// </summary>
        public static string subSubKey = System.Windows.Forms.Application.ProductName.ToUpper();
    }
}
