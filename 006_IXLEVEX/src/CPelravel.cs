/*
 * Static helpers that check whether a string or object parses as an int, optionally compared with
 * a given value, strip spaces from text, and wrap plain text in HTML paragraph tags. The object
 * overloads return false for null and otherwise test Convert.ToString of the value.
 */
using System;
namespace IXLEVEX
{
    public static class CPelravel
    {
        public static bool IsInteger(string strValue)
        {
            int tmp;
            return int.TryParse(strValue, out tmp);
        }

        public static bool IsInteger(object sesValue)
        {
            return sesValue == null ? false : IsInteger(Convert.ToString(sesValue));
        }

        public static bool IsInteger(object sesValue, bool blnEqualTo, int intAnswer)
        {
            if (sesValue == null)
                return false;
            return IsInteger(Convert.ToString(sesValue), blnEqualTo, intAnswer);
        }

        public static bool IsInteger(string strValue, bool blnEqualTo, int intAnswer)
        {
            if (strValue == null)
                return false;
            int num;
            // With blnEqualTo true the parsed number must equal intAnswer, with false it must
            // differ: "5", false, 3 gives true; unparsable text gives false.
            return int.TryParse(strValue, out num) && (blnEqualTo && num == intAnswer || !blnEqualTo && num != intAnswer);
        }

        public static string RemoveSpaces(string strValue)
        {
            return strValue.Replace(" ", "");
        }

        public static string TextToParagraph(string sSource)
        {
            sSource = "<p>" + sSource + "</p>";
            // Double line breaks are replaced first, so "a\r\n\r\nb\r\nc" becomes "<p>a</p><p>b<br
            // />c</p>" instead of two <br /> tags.
            sSource = sSource.Replace("\r\n\r\n", "</p><p>");
            return sSource.Replace("\r\n", "<br />");
        }
    }
}
