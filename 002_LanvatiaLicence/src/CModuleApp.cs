/*
 * The application module, with the fixed ID APP01, exposing typed accessors for contract counts,
 * validity dates and a client code. Each accessor recreates or re-fetches its key value when the
 * cached object is no longer in KeyValues, which keeps the fields and the collection in step.
 * Built with a CKey, it copies the key values of any APP01 module already in the key and then
 * replaces that module.
 */
using System;

namespace Lanvatia.Licence
{
    public class CModuleApp : CModule
    {
        #region Private Member Variables

        const string _ID = "APP01";
        const string _Name = "Application Module";

        private CKeyValueContract m_objKeyValueContract;

        private CKeyValueDate m_objKeyValueDate;

        private CKeyValue m_objClientCode;

        #endregion

        #region Public Instance Properties

        public CKeyValueContract Contract
        {
            get
            {
                // The contract object is rebuilt when it is missing or has been replaced in
                // KeyValues. For example, after a copied CNTR01 value overwrites it, the new
                // CKeyValueContract adopts that value's counts and registers itself again.
                if (m_objKeyValueContract == null || !KeyValues.ContainsValue(m_objKeyValueContract))
                    m_objKeyValueContract = new CKeyValueContract(this);
                return m_objKeyValueContract;
            }
        }

        public CKeyValueDate Dates
        {
            get
            {
                if (m_objKeyValueDate == null || !KeyValues.ContainsValue(m_objKeyValueDate))
                    m_objKeyValueDate = new CKeyValueDate(this);
                return m_objKeyValueDate;
            }
        }

        public CKeyValue ClientCode
        {
            get
            {
                bool blnExists = m_objClientCode != null && KeyValues.ContainsValue(m_objClientCode);
                if (!blnExists)
                {
                    // Reuses an INF01 value already present, such as one copied from read XML,
                    // before creating an empty one.
                    blnExists = KeyValues.ContainsKey("INF01");
                    if (blnExists)
                        m_objClientCode = KeyValues["INF01"];
                    else
                    {
                        m_objClientCode = new CKeyValue("INF01", "Client Code", "");
                        AddKeyValue(m_objClientCode);
                    }
                }
                return m_objClientCode;
            }
        }

        #endregion

        #region Constructors

        public CModuleApp() : base(_ID, _Name)
        {
            this.Initialize();
        }

        public CModuleApp(CKey parentKey) : base(_ID, _Name)
        {
            // Initialising first registers zeroed counts, default dates and an empty client code;
            // the copied values below then overwrite them by ID.
            this.Initialize();
            if (parentKey.Modules.ContainsKey(_ID))
            {
                CModule m = parentKey.Modules[_ID];
                // Each copied value replaces the initial entry with the same ID, and AddKeyValue
                // gives it this module's seed.
                foreach (CKeyValue kv in m.KeyValues.Values)
                   this.AddKeyValue(kv);
            }
            // The key replaces any existing APP01 module with this one and hands it the key's
            // seed.
            parentKey.AddModule(this);
        }

        #endregion

        #region Public Instance Methods

        public void Initialize()
        {
            Contract.Computers = 0;
            Contract.Employees = 0;
            Contract.UserAccounts = 0;
            Contract.Scanners = 0;
            Contract.Servers = 0;
            // The default DateTime packs as "01010001".
            Dates.DateFrom = new DateTime();
            Dates.DateTo = new DateTime();
            ClientCode.Value = "";
        }

        #endregion
        #region Private Instance Methods
        #endregion
    }
}
