/*
 * Holds what a printed page header shows: a logo and three columns of text values, each with a
 * font type. The logo is resolved on the first read of Logo and then cached. It tries the
 * department's logo first, then the company logo, then the built-in resource. AddHeadingValue puts
 * text into one of the three column lists, which the constructor creates empty.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using IXLEVEX.Class.Global;
using NAKOzLibrary.Properties;

namespace IXLEVEX.Class.Printing
{
    public class CPrintLanvatiaHeader
    {
        public CLanvatiaDepartment LanvatiaDepartment
        {
            get;
            set;
        }

        public CLanvatiaEmployee LanvatiaEmployee
        {
            get;
            set;
        }

        /// <summary>
        /// Cached logo. Assigning null through Logo makes the next read resolve it again, using the
        /// department and employee set at that time.
        /// </summary>
        private Image m_Logo;
        public Image Logo
        {
            get
            {
                if (m_Logo == null)
                {
                    m_Logo = GetImage();
                }

                return m_Logo;
            }
            set
            {
                m_Logo = value;

            }
        }


        public List<CPrintLanvatiaHeaderValue> Column1Values
        {
            get;
            set;
        }

        public List<CPrintLanvatiaHeaderValue> Column2Values
        {
            get;
            set;
        }

        public List<CPrintLanvatiaHeaderValue> Column3Values
        {
            get;
            set;
        }

        public CPrintLanvatiaHeader()
        {
            Column1Values = new List<CPrintLanvatiaHeaderValue>();
            Column2Values = new List<CPrintLanvatiaHeaderValue>();
            Column3Values = new List<CPrintLanvatiaHeaderValue>();
        }

        private Image GetImage()
        {
            Image objReturn = null;
            // When only an employee is set, the department active at the current time is looked up
            // and stored in LanvatiaDepartment, so reading Logo can change that property.
            if (LanvatiaDepartment == null && LanvatiaEmployee != null)
            {
                // Try and obtain the department logo using the active department at the current date
                LanvatiaDepartment = LanvatiaEmployee.ActiveDepartmentAtDate(DateTime.Now);
            }

            if (LanvatiaDepartment != null)
            {
                // If this yields null, the company logo and then the built-in logo are tried
                // below.
                objReturn = g_GlobalData.ConvertByteToImage(g_GlobalData.GetLogoByteArray(LanvatiaDepartment.LogoName, LanvatiaDepartment.LanvatiaDepartmentID));
            }

            // Obtain the company logo if we cannot obtain the department logo
            if (objReturn == null)
            {
                objReturn = g_GlobalData.GetCompanyLogo();
            }

            // Use the NAKO logo as the default logo
            if (objReturn == null)
            {
                objReturn = Resources.nako_logo;
            }

            return objReturn;
        }

        public void AddHeadingValue(int iColumn, CPrintController.eFontType objFontType, string sValue)
        {
            // Column numbers other than 1, 2 or 3 are ignored without error.
            if (iColumn == 1)
            {
                Column1Values.Add(new CPrintLanvatiaHeaderValue(objFontType, sValue));
            }
            else if (iColumn == 2)
            {
                Column2Values.Add(new CPrintLanvatiaHeaderValue(objFontType, sValue));
            }
            else if (iColumn == 3)
            {
                Column3Values.Add(new CPrintLanvatiaHeaderValue(objFontType, sValue));
            }
        }
    }
}
