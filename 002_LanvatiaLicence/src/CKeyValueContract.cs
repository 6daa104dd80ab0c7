/*
 * Packs five licence counts (computers, user accounts, employees, scanners and servers) into one
 * 30-digit string held as the base Value, so they are encrypted and written like any other key
 * value. Every count setter repacks the string, and setting Value unpacks it back into the counts.
 * The ID CNTR01 is fixed. Building from a module adopts that module's existing CNTR01 value and
 * then registers this object in its place.
 */
using System.Collections.Generic;

namespace Lanvatia.Licence
{
    public class CKeyValueContract : CKeyValue
    {
        #region Private Member Variables

        const string _ID = "CNTR01";
        const string _Name = "Contract Values";

        int m_iComputers;
        int m_iUserAccounts;
        int m_iEmployees;
        int m_iScanners;
        int m_iServers;

        #endregion

        #region Public Instance Properties

        public string Value
        {
            get
            {
                // An empty stored string is filled by packing the current counts, which are zero
                // by default.
                if (string.IsNullOrEmpty(base.Value))
                    CombineValues();
                return base.Value;
            }
            set
            {
                base.Value = value;
                // Unpacking follows storing, so the counts always reflect the new string.
                SplitValues();
            }
        }

        public int Computers
        {
            get { return m_iComputers; }
            set
            {
                m_iComputers = value;
                CombineValues();
            }
        }

        public int UserAccounts
        {
            get { return m_iUserAccounts; }
            set
            {
                m_iUserAccounts = value;
                CombineValues();
            }
        }

        public int Employees
        {
            get { return m_iEmployees; }
            set
            {
                m_iEmployees = value;
                CombineValues();
            }
        }

        public int Scanners
        {
            get { return m_iScanners; }
            set
            {
                m_iScanners = value;
                CombineValues();
            }
        }

        public int Servers
        {
            get { return m_iServers; }
            set
            {
                m_iServers = value;
                CombineValues();
            }
        }

        #endregion

        #region Constructors

        public CKeyValueContract() : base(_ID, _Name, "") { }

        public CKeyValueContract(string sValue) : base(_ID, _Name, "") 
        {
            Value = sValue;
        }

        public CKeyValueContract(CModule parentMod)
            : base(_ID, _Name, "")
        {
            // Reuses a value already held under CNTR01, such as one read from XML, so its counts
            // are unpacked here.
            if (parentMod.KeyValues.ContainsKey(_ID))
            {
                CKeyValue mKeyValue = parentMod.KeyValues[_ID];
                Value = mKeyValue.Value;
            }
            // Registering with the module sets this object's seed and replaces any earlier CNTR01
            // entry.
            parentMod.AddKeyValue(this);
        }

        #endregion

        #region Private Instance Methods

        #region Split & Combine Values

        private void CombineValues()
        {
            // Each count is zero-padded to six digits: 5, 2, 0, 1, 1 becomes
            // "000005000002000000000001000001". Counts must stay within 0 to 999999 to keep every
            // field six characters wide.
            string sFormat = "{0:000000}{1:000000}{2:000000}{3:000000}{4:000000}";
            base.Value = string.Format(sFormat, Computers, UserAccounts, Employees, Scanners, Servers);
        }

        private void SplitValues()
        {
            string sValue = base.Value;
            if (!string.IsNullOrEmpty(sValue))
            {
                // Fixed six-character slices are read in packing order. A string shorter than 30
                // characters throws ArgumentOutOfRangeException, and a non-digit slice throws
                // FormatException.
                m_iComputers = int.Parse(sValue.Substring(0, 6));
                sValue = sValue.Remove(0, 6);
                m_iUserAccounts = int.Parse(sValue.Substring(0, 6));
                sValue = sValue.Remove(0, 6);
                m_iEmployees = int.Parse(sValue.Substring(0, 6));
                sValue = sValue.Remove(0, 6);
                m_iScanners = int.Parse(sValue.Substring(0, 6));
                sValue = sValue.Remove(0, 6);
                m_iServers = int.Parse(sValue.Substring(0, 6));
                sValue = sValue.Remove(0, 6);
            }
        }

        #endregion

        #endregion
    }
}
