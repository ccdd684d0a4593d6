using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace ExprAn.WorkingClass
{
    /// <summary>Reads the values that suppliers write into the reply mails.</summary>
    public static class EmailParser
    {
        /// <summary>A text read one char per byte, decoded as UTF-8.</summary>
        public static string Utf8Decode(string text)
        {
            return Encoding.UTF8.GetString(Encoding.GetEncoding(28591).GetBytes(text));
        }

        /// <summary>The local time of a Date header such as "Mon, 14 Dec 2026 10:15:00 +0100".</summary>
        public static DateTime Rfc822DateTime(string date)
        {
            Match m = Regex.Match(date, @"(\d{1,2})\s+(\w{3})\w*\s+(\d{2,4})\s+(\d{1,2}):(\d{2})(?::(\d{2}))?\s*([+-]\d{4})?");
            if (!m.Success)
                return DateTime.Parse(date, CultureInfo.InvariantCulture);
            int year = int.Parse(m.Groups[3].Value);
            if (year < 100)
                year += year < 50 ? 2000 : 1900;
            int month = Array.IndexOf(CultureInfo.InvariantCulture.DateTimeFormat.AbbreviatedMonthNames, m.Groups[2].Value) + 1;
            int second = m.Groups[6].Success ? int.Parse(m.Groups[6].Value) : 0;
            TimeSpan offset = TimeSpan.Zero;
            if (m.Groups[7].Success)
            {
                int zone = int.Parse(m.Groups[7].Value);
                offset = new TimeSpan(zone / 100, zone % 100, 0);
            }
            return new DateTimeOffset(year, month, int.Parse(m.Groups[1].Value), int.Parse(m.Groups[4].Value),
                int.Parse(m.Groups[5].Value), second, offset).LocalDateTime;
        }

        /// <summary>The n-th value between [ and ], trimmed; "" when there is none.</summary>
        public static string ParseMailTextPop(string text, int n)
        {
            return ParseMailTextPop(text, n, "[", "]");
        }

        /// <summary>The n-th value between open and close, trimmed; "" when there is none.</summary>
        public static string ParseMailTextPop(string text, int n, string open, string close)
        {
            int pos = 0;
            for (int i = 1; i <= n; i++)
            {
                int start = text.IndexOf(open, pos);
                if (start < 0)
                    return "";
                start += open.Length;
                int end = text.IndexOf(close, start);
                if (end < 0)
                    return "";
                if (i == n)
                    return text.Substring(start, end - start).Trim();
                pos = end + close.Length;
            }
            return "";
        }

        /// <summary>A number with a decimal comma or point; empty or unreadable text gives 0.</summary>
        public static double Convert2Double(string text)
        {
            double d;
            double.TryParse(text.Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out d);
            return d;
        }
    }
}
