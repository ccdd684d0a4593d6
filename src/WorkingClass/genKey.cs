using System;
using System.Security.Cryptography;
using System.Text;

namespace ExprAn.WorkingClass
{
    /// <summary>
    /// Checks a licence key against the company, the licence count and the end date it was issued for.
    /// </summary>
    public class genKey
    {
        public string CompanyName = "";
        public string LicenceCount = "";
        public string ValidUntil = "";
        public string Licence = "";

        /// <summary>
        /// -999 when the key does not belong to the other three values, else the days from today
        /// to ValidUntil (negative: expired).
        /// </summary>
        public Int32 checkKey()
        {
            DateTime until;
            if (Licence == null || !DateTime.TryParse(ValidUntil, out until))
                return -999;
            byte[] hash;
            using (SHA256 sha = SHA256.Create())
                hash = sha.ComputeHash(Encoding.UTF8.GetBytes("ExprAn|" + CompanyName + "|" + LicenceCount + "|" + until.ToString("yyyyMMdd")));
            string expected = BitConverter.ToString(hash, 0, 10).Replace("-", "");
            if (Licence.Replace("-", "").Trim().ToUpperInvariant() != expected)
                return -999;
            return DateDiff(until, DateTime.Today);
        }

        /// <summary>a − b in whole days.</summary>
        public static Int32 DateDiff(DateTime a, DateTime b)
        {
            return (a.Date - b.Date).Days;
        }
    }
}
