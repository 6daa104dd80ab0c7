/*
 * Holds one report cell as collected text (sDisplayValue) plus a numeric amount
 * (dCalculatedValue). GetDisplay combines them: the amount is divided by 60 and passed to
 * Time.ConvertDecimalToHours, then joined to the text with the column's TextDivider.
 */
using IXLEVEX;
using System;
using IXLEVEX.Class;

namespace BelnoVel
{
    public class LanvatiaEmployeeColumn
    {
        public CUserReportColumn UserReportColumn { get; set; }
        public String sDisplayValue { get; set; }
        public Double dCalculatedValue { get; set; }

        public LanvatiaEmployeeColumn(CUserReportColumn objUserReportColumn)
        {
            this.UserReportColumn = objUserReportColumn;
            this.sDisplayValue = "";
            this.dCalculatedValue = 0;
        }

        public String GetDisplay
        {
            get 
            {
                // When the amount is zero or below, only the text is shown. For example, text
                // "Sick" with an amount of 90 gives "Sick", the divider, then the conversion of
                // 1.5.
                if (dCalculatedValue > 0 && sDisplayValue != "")
                    return sDisplayValue + this.UserReportColumn.TextDivider + Time.ConvertDecimalToHours(dCalculatedValue / 60);
                else if (dCalculatedValue > 0)
                    return Time.ConvertDecimalToHours(dCalculatedValue / 60);
                else
                    return sDisplayValue;
            }
        }
    }
}
