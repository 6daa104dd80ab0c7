using System;

namespace IXLEVEX
{
    public class Time
    {
        #region Time displaying

        /// <summary>
        /// This function will display hours and minutes based on the 24 hours display and 12 hours display. This function will not show the date.
        /// </summary>
        /// <param name="dtDate">The date time that the hours and minutes will be taken from.</param>
        /// <returns>The hours and minutes with 5 characters, eg. 07:30.</returns>
        public static string GetTimeDisplay_HourMinute(DateTime dtDate)
        {
            // The format follows the user's setting: 24-hour "H:mm" padded to five characters,
            // e.g. 7:30 gives "07:30"; otherwise 12-hour with AM/PM, e.g. "07:30 PM".
            if (CSetting.TimeDisplay_24Hours)
            {
                return dtDate.ToString("H:mm").PadLeft(5, '0');
            }
            else
            {
                return dtDate.ToString("hh:mm tt");
            }
        }
        /// <summary>
        /// Reads the fraction as hundredths, not as a fraction of an hour: 7.5 gives 50, then
        /// ceiling(0.5*60)=30, so "07:30"; 7.99 gives ceiling(59.4)=60, which rolls over to
        /// "08:00".
        /// </summary>
        public static string ConvertDecimalToHours(double Value)
        {
            // I'm going to use the [ H:MM ] time format.

            // This part decides the hours.
            double Hour = Math.Floor(Value);

            // This will get the decimals and minutes
            double Minutes = (Value % 1) * 100;

            // Round the minutes to the nearest digits
            Minutes = Math.Round(Minutes, 2);

            // Decides minutes by using math
            double Minutes_1 = Minutes / 100;
            // Ceiling rounds any part-minute up.
            Minutes = (Math.Ceiling(60 * Minutes_1));

            // If the minutes is equal or greater than 60 (1 hour) then
            // add 1 hour to the hours and remove 60 minutes.
            if (Minutes >= 60)
            {
                Hour = Hour + 1;
                Minutes = Minutes - 60;
            }

            // Combine it
            string sDate = Hour + ":" + Minutes.ToString().PadLeft(2, '0');

            // Pads to five characters, so 10 hours or more stays unpadded.
            return sDate.PadLeft(5, '0');
        }

        /// <summary>
        /// "7:30" gives 7 + 30/60 = 7.5; text without a colon is parsed as a plain number. Text
        /// that cannot be parsed throws.
        /// </summary>
        public static double ConvertHoursToDecimal(string sHours)
        {
            // If it does not have the : seperator then return the converted double.
            if (!sHours.Contains(":"))
                return double.Parse(sHours);

            // Otherwise proceed
            string[] split = sHours.Split(':');

            // Get the hours and minutes
            double Hours = double.Parse(split[0]);
            // Anything after a second colon is ignored.
            double Minutes = double.Parse(split[1]);

            // Now calculate the minutes, convert it to decimal.
            double MinutesToDecimal = (Minutes / 60);

            // Now combine it all.
            return Hours + MinutesToDecimal;
        }

        #endregion
    }
}
