/*
 * Stores a licence validity period as two dates packed into one 16-character string held as the
 * base Value, so it is encrypted and written like any other key value. Setting either date repacks
 * the string, and setting Value unpacks it. The ID DATE01 is fixed. Building from a module adopts
 * that module's existing DATE01 value and then takes its place.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Lanvatia.Licence
{
    public class CKeyValueDate : CKeyValue
    {
        #region Private Member Variables

        const string _ID = "DATE01";
        const string _Name = "Key Valid Period";

        DateTime m_dtDateFrom;
        DateTime m_dtDateTo;

        #endregion

        #region Public Instance Properties

        /// <summary>
        /// Overrides the base property, so reads and writes through a CKeyValue reference also pack
        /// and unpack the dates.
        /// </summary>
        public override string Value
        {
            get
            {
                if (string.IsNullOrEmpty(base.Value))
                    CombineValues();
                return base.Value;
            }
            set
            {
                base.Value = value;
                SplitValues();
            }
        }

        public DateTime DateFrom
        {
            get { return m_dtDateFrom; }
            set
            {
                m_dtDateFrom = value;
                CombineValues();
            }
        }

        public DateTime DateTo
        {
            get { return m_dtDateTo; }
            set
            {
                m_dtDateTo = value;
                CombineValues();
            }
        }

        #endregion

        #region Constructors

        public CKeyValueDate() : base(_ID, _Name ,"") { }

        public CKeyValueDate(string sValue) : base(_ID, _Name, "")
        {
            Value = sValue;
        }

        public CKeyValueDate(CModule parentMod) : base(_ID, _Name, "")
        {
            // Reuses a value already held under DATE01 so its dates are unpacked; registering then
            // replaces that entry and sets the seed.
            if (parentMod.KeyValues.ContainsKey(_ID))
            {
                CKeyValue mKeyValue = parentMod.KeyValues[_ID];
                Value = mKeyValue.Value;
            }
            parentMod.AddKeyValue(this);
        }

        #endregion

        #region Private Instance Methods

        private void CombineValues()
        {
            // Each date is written as ddMMyyyy. The default DateTime gives "01010001", so two
            // defaults give "0101000101010001".
            base.Value = string.Format("{0:ddMMyyyy}{1:ddMMyyyy}", DateFrom, DateTo);
        }

        private void SplitValues()
        {
            string sValue = base.Value;
            if (!string.IsNullOrEmpty(sValue))
            {
                // A new DateTimeFormatInfo carries invariant settings, so parsing does not depend
                // on the machine's culture.
                IFormatProvider format = new DateTimeFormatInfo();
                // The first eight characters are DateFrom and the next eight are DateTo. A shorter
                // or invalid string makes ParseExact or Substring throw.
                m_dtDateFrom = DateTime.ParseExact(sValue.Substring(0, 8), "ddMMyyyy", format);
                sValue = sValue.Remove(0, 8);
                m_dtDateTo = DateTime.ParseExact(sValue.Substring(0, 8), "ddMMyyyy", format);
                sValue = sValue.Remove(0, 8);
            }
        }

        #endregion
    }
}
