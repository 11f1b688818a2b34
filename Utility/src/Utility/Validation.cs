/*
 * Extension methods that check and convert loosely typed values, mostly by calling ToString and
 * parsing the text. Most zIs checks delegate to a zTo converter that returns null on failure. Each
 * zIsNull variant also accepts null or empty input. Dates are read day first with '-' or '/'
 * separators, and past and future tests compare against today's India-zone date. The rest round
 * decimals, format amounts, strip characters and test the zIsGST pattern.
 */
using System;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;

namespace Utility
{
    public static class Validation
    {
        #region Data Validations
        public static bool zIsNullOrEmpty(this object Value)
        {
            // DBNull.Value and an empty string count as empty because their text is empty;
            // whitespace-only text does not.
            return Value == null || string.IsNullOrEmpty(Value.ToString());
        }
        public static bool zIsSelect(this object Value)
        {
            // '0' means nothing selected; '-1' passes here and is picked out by zIsSelectOther.
            return !zIsNullOrEmpty(Value) && Value.ToString() != "0";
        }
        public static bool zIsSelectOther(this object Value)
        {
            return Value.ToString() == "-1";
        }
        public static bool zIsURL(this object Value)
        {
            Regex urlPattern = new Regex(@"^(https?:\/\/(?:www\.|(?!www))[^\s\.]+\.[^\s]{2,}|www\.[^\s]+\.[^\s]{2,})$");
            return urlPattern.Match(Value.ToString()).Success;
        }
        public static bool zIsNullURL(this object Value)
        {
            return zIsNullOrEmpty(Value) || zIsURL(Value);
        }
        public static bool zIsCharacter(this object Value)
        {
            if (zIsNullOrEmpty(Value)) return false;
            string str = Value.ToString();

            for (int i = 0; i < str.Length; i++)
            {
                var ch = str[i];
                // Spaces and dots are skipped, so 'A. B.' passes and so does text made only of
                // spaces or dots; digits, hyphens and apostrophes fail.
                if (ch == ' ' || ch == '.')
                    continue;
                if (!char.IsLetter(ch))
                    return false;
            }
            return true;
        }
        public static bool zIsNullCharacter(this object Value)
        {
            return zIsNullOrEmpty(Value) || zIsCharacter(Value);
        }
        public static bool zIsFloat(this object Value, bool AllowNegative)
        {
            try
            {
                // float.Parse reads with the current culture; a null Value throws inside zToFloat,
                // which returns null, so the check fails.
                if (Value.zToFloat() == null || (!AllowNegative && Value.zToFloat().Value < 0))
                    return false;
            }
            catch { return false; }
            return true;
        }
        public static bool zIsInteger(this object Value, bool AllowNegative)
        {
            try
            {
                if (Value.zIsNullOrEmpty()) return false;
                // A failed conversion returns null and .Value throws, which the catch turns into
                // false: the string '12.5' fails, while a boxed double 12.5 converts to 12 and
                // passes.
                if (Value.zToInt().Value < 0 && !AllowNegative) return false;
            }
            catch { return false; }
            return true;
        }
        public static bool zIsInteger64(this object Value, bool AllowNegative)
        {
            try
            {
                // zToInt64 widens the long to double?, so the sign test runs on a double.
                if (Value.zToInt64() == null || (!AllowNegative && Value.zToInt64().Value < 0)) return false;
            }
            catch { return false; }
            return true;
        }
        public static bool zIsDecimal(this object Value, bool AllowNegative)
        {
            try
            {
                if (Value.zToDecimal() == null || (!AllowNegative && Value.zToDecimal().Value < 0)) return false;
            }
            catch { return false; }
            return true;
        }
        public static bool zIsDouble(this object Value, bool AllowNegative)
        {
            try
            {
                if (Value.zToDouble().Value < 0 && !AllowNegative) return false;
            }
            catch { return false; }
            return true;
        }
        public static bool zIsNumber(this object Value)
        {
            if (zIsNullOrEmpty(Value)) return false;
            string str = Value.ToString();

            for (int i = 0; i < str.Length; i++)
            {
                var ch = str[i];
                // char.IsNumber also accepts numerals such as '½'; a sign, dot or space makes the
                // check fail, so '-5' is rejected.
                if (!char.IsNumber(ch))
                    return false;
            }
            return true;
        }
        public static bool zIsNullNumber(this object Value)
        {
            return zIsNullOrEmpty(Value) || zIsNumber(Value);
        }
        public static bool zIsMobile(this object Value)
        {
            // Ten characters starting with 6, 7, 8 or 9 that also parse as a non-negative Int64:
            // '9876543210' passes, '+919876543210' fails on length.
            return Value.ToString().Length == 10 && (Value.ToString().StartsWith("9") || Value.ToString().StartsWith("8") || Value.ToString().StartsWith("7") || Value.ToString().StartsWith("6")) && zIsInteger64(Value, false);
        }
        public static bool zIsNullMobile(this object Value)
        {
            return zIsNullOrEmpty(Value) || zIsMobile(Value);
        }
        public static bool zIsEmail_Old(this object Value)
        {
            Regex emailPattern = new Regex(@"^[_a-z0-9-]+(\.[_a-z0-9-]+)*@[a-z0-9-]+(\.[a-z0-9-]+)*(\.[a-z]{2,12})$");
            return emailPattern.Match(Value.ToString().ToLower()).Success;
        }
        public static bool zIsEmail(this object Value)
        {
            Regex emailPattern = new Regex(@"^[a-z0-9_\+-]+(\.[a-z0-9_\+-]+)*@[a-z0-9-]+(\.[a-z0-9-]+)*(\.[a-z]{2,12})$", RegexOptions.IgnoreCase);
            return emailPattern.IsMatch(Value?.ToString() ?? string.Empty);
        }
        public static bool zIsNullEmail(this object Value)
        {
            return zIsNullOrEmpty(Value) || zIsEmail(Value);
        }
        public static bool zIsIPv4(this object Value)
        {
            IPAddress IP;
            // IPAddress.TryParse also accepts shortened forms such as '10.1' or a bare number, so
            // requiring four dot-separated parts rejects them.
            return IPAddress.TryParse(Value.ToString(), out IP) && IP.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork && Value.ToString().Split('.').Length == 4;
        }
        public static bool zIsNullIPv4(this object Value)
        {
            return zIsNullOrEmpty(Value) || zIsIPv4(Value);
        }
        public static bool zIsDate(this object Value)
        {
            return zToDate(Value) != null;
        }
        public static bool zIsDate(this object Value, bool ConsiderDate)
        {
            // Uses the private overload, which accepts '-', '/' or space as separators and may
            // swap day and month.
            return !zIsNullOrEmpty(Value) && zToDate(Value.ToString(), ConsiderDate) != null;
        }
        public static bool zIsNullDate(this object Value)
        {
            return zIsNullOrEmpty(Value) || zIsDate(Value);
        }
        public static bool zIsDateTime(this object Value)
        {
            return zToDateTime(Value) != null;
        }
        public static bool zIsNullDateTime(this object Value)
        {
            return zIsNullOrEmpty(Value) || zIsDateTime(Value);
        }
        public static bool zIsTime(this object Value)
        {
            return zToTime(Value) != null;
        }
        public static bool zIsNullTime(this object Value)
        {
            return zIsNullOrEmpty(Value) || zIsTime(Value);
        }
        public static bool zIsPastDate(this object Value)
        {
            DateTime? Date = zToDate(Value);
            if (Date == null) return false;
            // zToDate yields midnight, and both this (<=) and zIsFutureDate (>=) accept today's
            // date.
            return Date.Value <= IndianDateTime.Today;
        }
        public static bool zIsNullPastDate(this object Value)
        {
            return zIsNullOrEmpty(Value) || zIsPastDate(Value);
        }
        public static bool zIsFutureDate(this object Value)
        {
            DateTime? Date = zToDate(Value);
            if (Date == null) return false;
            return Date.Value >= IndianDateTime.Today;
        }
        public static bool zIsNullFutureDate(this object Value)
        {
            return zIsNullOrEmpty(Value) || zIsFutureDate(Value);
        }
        public static bool zIsPhone(this object Value)
        {
            // Only numeric characters, at most 15: a leading '+', spaces or dashes fail.
            return zIsNumber(Value) && Value.ToString().Length <= 15;
        }
        public static bool zIsNullPhone(this object Value)
        {
            return zIsNullOrEmpty(Value) || zIsPhone(Value);
        }
        public static bool zIsFileName(this object Value)
        {
            // Letters, digits, parentheses, dot, underscore and hyphen only; a space fails the
            // check.
            Regex FileNamePattern = new Regex(@"^[a-zA-Z0-9()._-]+$");
            return FileNamePattern.Match(Value.ToString()).Success;

        }
        public static bool zIsNullFileName(this object Value)
        {
            return zIsNullOrEmpty(Value) || zIsFileName(Value);
        }

        public static bool? zToBool(this object Value)
        {
            // Convert.ToBoolean accepts 'true' or 'false' text in any case and numbers (non-zero
            // is true), but throws on '1' or 'yes' as text, giving null; null input gives false.
            try { return Convert.ToBoolean(Value); }
            catch { return null; }
        }
        public static bool zToBoolVal(this object Value)
        {
            return Convert.ToBoolean(Value);
        }

        public static int? zToInt(this object Value)
        {
            try { return Convert.ToInt32(Value); }
            catch { return null; }
        }
        public static int zToIntVal(this object Value)
        {
            return Convert.ToInt32(Value);
        }

        public static double? zToInt64(this object Value)
        {
            // The long is returned as double, so values above 2^53 are rounded when widened.
            try { return Convert.ToInt64(Value); }
            catch { return null; }
        }
        public static double zToInt64Val(this object Value)
        {
            return Convert.ToInt64(Value);
        }

        public static float? zToFloat(this object Value)
        {
            try { return float.Parse(Value.ToString()); }
            catch { return null; }
        }

        public static decimal? zToDecimal(this object Value)
        {
            try { return Convert.ToDecimal(Value); }
            catch { return null; }
        }
        public static decimal zToFixed(this decimal Source)
        {
            // Rounds by formatting to two decimals in the current culture and parsing back, e.g.
            // 2.3449 becomes '2.34' and then 2.34.
            return Source.ToString("0.00").zToDecimal().Value;
        }
        public static decimal zToFixed(this decimal Source, int decimalPoint)
        {
            string dp = "";
            for (int i = 0; i < decimalPoint; i++) dp += "0";
            return Source.ToString("0." + dp).zToDecimal().Value;
        }
        public static double? zToDouble(this object Value)
        {
            try { return Convert.ToDouble(Value); }
            catch { return null; }
        }

        public static DateTime? zToDate(this object Value)
        {
            try
            {
                char Seperator = '-';
                // '/' is used if it appears anywhere, otherwise '-'; the third part is cut at its
                // first space so a trailing time is ignored, e.g. '7/3/2020 10:30 AM' gives day 7,
                // month 3, year 2020.
                if (Value.ToString().Contains('/')) Seperator = '/';
                string[] str = Value.ToString().Split(Seperator);
                int d = int.Parse(str[0]), m = int.Parse(str[1]);
                var strY = str[2].Split(' ');
                int y = int.Parse(strY[0]);
                DateTime dt = new DateTime(y, m, d);
                // Earlier dates are returned as null, so a two-digit year like '7/3/20' (year 20)
                // is rejected; missing parts or bad numbers are caught and also give null.
                if (dt < new DateTime(1753, 1, 1))
                    return null;
                return dt;
            }
            catch { return null; }
        }
        private static DateTime? zToDate(this string Value, bool ConsiderDate)
        {
            try
            {
                var tt = Value.Split(new char[] { '-', '/', ' ' });
                foreach (var str in tt)
                {
                    // Every piece must be all digits or 'am'/'pm', so a time containing ':' such
                    // as '10:30' rejects the whole text.
                    if (!str.zIsNumber() && str.ToLower() != "am" && str.ToLower() != "pm")
                        return null;
                }
                int d = int.Parse(tt[0]), m = int.Parse(tt[1]), y = int.Parse(tt[2]);
                DateTime dt;
                if (ConsiderDate)
                {
                    dt = new DateTime(y, m, d);
                }
                else
                {
                    // Without ConsiderDate an impossible order is retried month first:
                    // '03-25-2020' fails as month 25, then gives 25 March 2020.
                    try
                    {
                        dt = new DateTime(y, m, d);
                    }
                    catch
                    {
                        dt = new DateTime(y, d, m);
                    }
                }

                if (dt < new DateTime(1753, 1, 1))
                    return null;
                return dt;
            }
            catch { return null; }
        }
        public static DateTime? zToDateYMD(this object Value)
        {
            try
            {
                char Seperator = '-';
                if (Value.ToString().Contains('/')) Seperator = '/';
                string[] str = Value.ToString().Split(Seperator);
                // Year first: '2020-03-07 10:00' gives 7 March 2020.
                int y = int.Parse(str[0]), m = int.Parse(str[1]);
                var strY = str[2].Split(' ');
                int d = int.Parse(strY[0]);
                DateTime dt = new DateTime(y, m, d);
                if (dt < new DateTime(1753, 1, 1))
                    return null;
                return dt;
            }
            catch { return null; }
        }

        public static DateTime? zToDateTime(this object Value)
        {
            DateTime? retDt = null;
            try
            {
                // Splitting on '-', '/', space and ':' puts hour, minute and AM/PM in parts 3 to 5
                // of text like '07-03-2020 10:30 PM', and seconds are set to 00. Input with
                // seconds puts them in the AM/PM slot and fails to parse; 24-hour text without
                // AM/PM has no part 5. Both give null.
                var tt = Value.ToString().Split(new char[] { '-', '/', ' ', ':' });
                retDt = zToDate(Value);
                // The date is rendered with ToShortDateString and read back by DateTime.Parse,
                // both in the current culture.
                string dtStr = retDt.Value.ToShortDateString() + " " + tt[3] + ":" + tt[4] + ":00 " + tt[5];
                var dt = DateTime.Parse(dtStr);
                return dt;
            }
            catch { return null; }
        }

        public static DateTime? zToTime(this object Value)
        {
            // Today's India date is put in front so a bare time like '10:30 AM' can go through
            // zToDateTime; the result carries today's date.
            Value = IndianDateTime.Today.ToString("dd-MM-yyyy") + " " + Value?.ToString();
            return (Value.zToDateTime());
        }
        public static DateTime zToTimeVal(this object Value)
        {
            Value = IndianDateTime.Today.ToString("dd-MM-yyyy") + " " + Value?.ToString();
            // Unlike zToTime, a value that cannot be parsed throws InvalidOperationException.
            return Value.zToDateTime().Value;
        }

        public static string zToTallyDate(this object Value)
        {
            // Needs a date with a time, as zToDateTime does: '07-03-2020' alone has no time parts
            // and .Value throws.
            return Value.zToDateTime().Value.ToString("yyyyMMdd");
        }
        public static string AmountFormat(this decimal Amount)
        {
            // 'n' uses the current culture's group separator and default decimals, e.g. 1234567.5
            // under en-US gives '1,234,567.50'.
            return string.Format("{0:n}", Amount);
        }
        public static string AmountFormat(this double Amount)
        {
            return string.Format("{0:n}", Amount);
        }
        public static string AmountFormat(this int Amount)
        {
            return string.Format("{0:n}", Amount);
        }

        public static string zStringToLetter(this string Input)
        {
            return new string(Input.Where(c => char.IsLetter(c)).ToArray());
        }
        public static string zStringToDigit(this string Input)
        {
            return new string(Input.Where(c => char.IsDigit(c)).ToArray());
        }
        public static string zStringToNonLetter(this string Input)
        {
            // Keeps only digits, '.', '+' and '-', wherever they appear: 'Rs. -1,250.00' becomes
            // '.-1250.00'.
            return Regex.Replace(Input, @"[^0-9.+-]", "");

        }
        public static string zStringToAlphaNumeric(this string Input)
        {
            return new string(Input.Where(c => char.IsLetterOrDigit(c)).ToArray());
        }
        public static string zGetFileName(this string Input)
        {
            // Each character outside the listed set becomes '_': 'a/b c.txt' becomes 'a_b_c.txt'.
            return Regex.Replace(Input, @"[^0-9a-zA-Z()_+{}.,';\]\[=]", "_");

        }
        public static bool zIsGST(this object Value)
        {
            // Checks shape only: 2 digits, 4 letters, 1 letter or digit, 4 digits, 1 letter, 1
            // digit, 1 letter, then an optional letter or digit, so 14 or 15 characters.
            Regex gstPattern = new Regex(@"^([0-9]){2}([a-zA-Z]){4}([0-9]|[a-zA-Z]){1}([0-9]){4}([a-zA-Z]){1}([0-9]){1}([a-zA-Z]){1}([0-9]|[a-zA-Z]){1}?$");
            return gstPattern.Match(Value.ToString()).Success;
        }
        public static bool zIsNullGST(this object Value)
        {
            return zIsNullOrEmpty(Value) || zIsGST(Value);
        }
        #endregion

    }
}
