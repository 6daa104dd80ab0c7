using System;
using System.Globalization;

namespace IXLEVEX
{
    /// <summary>
    /// Date formatting for SQL text and for display, the date counterpart of Time.
    /// </summary>
    public static class Date
    {
        #region SQL dates

        /// <summary>
        /// The date part for a SQL date literal, e.g. "2024/03/07" (the form CONVERT(..., 111) gives). Callers add a space and
        /// GetSQLTime (or a fixed time such as "23:59:59") and quote the whole.
        /// </summary>
        public static string GetSQLDate(DateTime dtDate)
        {
            return dtDate.ToString("yyyy'/'MM'/'dd", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The time part for a SQL date literal, e.g. "17:05:09.250".
        /// </summary>
        public static string GetSQLTime(DateTime dtDate)
        {
            return dtDate.ToString("HH:mm:ss.fff", CultureInfo.InvariantCulture);
        }

        #endregion

        #region Date displaying

        /// <summary>
        /// Shows the date in the order the user chose under My Settings (CSetting.DateDisplay_One,
        /// _Two and _Three, each "DD", "MM" or "YYYY"), separated by "/", e.g. "2024/03/07" by
        /// default. A part that is not set is left out.
        /// </summary>
        public static string GetDateDisplay(DateTime dtDate)
        {
            string[] strParts = new string[] { CSetting.DateDisplay_One, CSetting.DateDisplay_Two, CSetting.DateDisplay_Three };
            string strFormat = "";

            foreach (string strPart in strParts)
            {
                string strPartFormat;
                switch ((strPart ?? "").ToUpper())
                {
                    case "DD":
                        strPartFormat = "dd";
                        break;
                    case "MM":
                        strPartFormat = "MM";
                        break;
                    case "YYYY":
                        strPartFormat = "yyyy";
                        break;
                    default:
                        strPartFormat = "";
                        break;
                }

                if (strPartFormat != "")
                {
                    strFormat += (strFormat == "" ? "" : "'/'") + strPartFormat;
                }
            }

            // With no part set at all the date still shows, in the default order.
            if (strFormat == "")
            {
                strFormat = "yyyy'/'MM'/'dd";
            }

            return dtDate.ToString(strFormat, CultureInfo.InvariantCulture);
        }

        #endregion
    }
}
