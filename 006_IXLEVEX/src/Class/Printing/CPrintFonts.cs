/*
 * Maps each print font type to a new Lucida Console font of a fixed size and style.
 */
using System;
using System.Drawing;

namespace IXLEVEX.Class.Printing
{
    public class CPrintFonts
    {
        /// <summary>
        ///This will get the font using the font type enum
        /// </summary>
        /// <param name="objFontType"></param>
        /// <returns></returns>
        public static Font GetFont(CPrintController.eFontType objFontType)
        {
            // Some types share a font: H3 and H4 are both 9 bold, p, Value and Text are 9 regular,
            // and Heading and TitleBold are 12 bold. Each call returns a new Font, which is
            // IDisposable and owned by the caller.
            switch (objFontType)
            {
                case CPrintController.eFontType.H1:
                    return new Font("Lucida Console", 12, FontStyle.Bold);
                case CPrintController.eFontType.H2:
                    return new Font("Lucida Console", 11, FontStyle.Bold);
                case CPrintController.eFontType.H3:
                    return new Font("Lucida Console", 9, FontStyle.Bold);
                case CPrintController.eFontType.H4:
                    return new Font("Lucida Console", 9, FontStyle.Bold);
                case CPrintController.eFontType.p:
                    return new Font("Lucida Console", 9, FontStyle.Regular);
                case CPrintController.eFontType.pSmall:
                    return new Font("Lucida Console", 8, FontStyle.Regular);
                case CPrintController.eFontType.plain_12:
                    return new Font("Lucida Console", 12, FontStyle.Regular);
                case CPrintController.eFontType.bold_10:
                    return new Font("Lucida Console", 10, FontStyle.Bold);
                case CPrintController.eFontType.bold_14:
                    return new Font("Lucida Console", 14, FontStyle.Bold);
                case CPrintController.eFontType.ds7p:
                    return new Font("Lucida Console", 7, FontStyle.Regular);
                case CPrintController.eFontType.ds8p:
                    return new Font("Lucida Console", 8, FontStyle.Regular);
                case CPrintController.eFontType.ds14:
                    return new Font("Lucida Console", 14, FontStyle.Bold);
                case CPrintController.eFontType.Value:
                case CPrintController.eFontType.Text:
                    return new Font("Lucida Console", 9, FontStyle.Regular);
                case CPrintController.eFontType.Heading:
                case CPrintController.eFontType.TitleBold:
                    return new Font("Lucida Console", 12, FontStyle.Bold);
                case CPrintController.eFontType.HeadingBold:
                    return new Font("Lucida Console", 10, FontStyle.Bold);
                // Any type not listed here, including None if it exists, falls back to 10 regular.
                default:
                    return new Font("Lucida Console", 10, FontStyle.Regular);
            }
        }

    }

}
