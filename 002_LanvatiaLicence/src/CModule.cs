/*
 * A licence module groups key values by ID and hands the key's seed down to each of them.
 * AddKeyValue and the Seed setter both push the seed to the values, so every value encrypts under
 * the module's current seed. BuildXml writes the module as a module element with a keyvalues
 * child, and ReadXml rebuilds plain CKeyValue objects from that layout.
 */
using System.Collections.Generic;
using System.Xml;

namespace Lanvatia.Licence
{
    public class CModule
    {
        #region Private Memeber Variables

        private string m_sID;

        private string m_sName;

        private string m_sSeed;

        private Dictionary<string, CKeyValue> m_lstKeyValues;

        #endregion

        #region Public Instance Properties

        public string ID
        {
            get { return m_sID; }
            protected set { m_sID = value; }
        }

        public string Name
        {
            get { return m_sName; }
            protected set { m_sName = value; }
        }

        internal string Seed
        {
            private get { return m_sSeed; }
            set
            {
                m_sSeed = value;
                // Each key value's cached serial is cleared, so it re-encrypts under the new seed.
                foreach (var kv in KeyValues.Values)
                    kv.Seed = Seed;
            }
        }

        #region Key Values

        public Dictionary<string, CKeyValue> KeyValues
        {
            get
            {
                if (m_lstKeyValues == null)
                    m_lstKeyValues = new Dictionary<string, CKeyValue>();
                return m_lstKeyValues;
            }
        }

        #endregion

        #endregion

        #region Constructors

        public CModule() { }

        public CModule(string sID, string sName)
        {
            m_sID = sID;
            m_sName = sName;
        }

        #endregion

        #region Public Instance Methods

        #region Add KeyValues

        /// <summary>
        /// Add a new KeyValue to the modules KeyValues collection.
        /// If the KeyValue ID already exists it will over write the existing.
        /// </summary>
        /// <param name="val">CKeyValue object to be added to the modules KeyValues collection</param>
        public virtual void AddKeyValue(CKeyValue val)
        {
            // The seed is set before storing. Adding a value whose ID already exists replaces the
            // earlier entry.
            val.Seed = Seed;
            KeyValues[val.ID] = val;
        }

        #endregion

        #region Read & Write Xml

        public void ReadXml(string sXmlModule)
        {
            XmlDocument xml = new XmlDocument();
            // The fragment is wrapped in a root element so it parses. Missing id or name
            // attributes throw.
            xml.LoadXml(string.Format("<root>{0}</root>", sXmlModule));
            XmlNode node = xml.SelectSingleNode("root/module");
            ID = node.Attributes["id"].Value;
            Name = node.Attributes["name"].Value;
            // The path is relative to the module node.
            XmlNodeList lstKeys = node.SelectNodes("keyvalues/keyvalue");
            foreach (XmlNode xNode in lstKeys)
            {
                // Each entry is read as a plain CKeyValue whatever its ID; CModuleApp later wraps
                // the contract and date entries in their typed classes.
                CKeyValue kVal = new CKeyValue();
                // The seed is set before reading so the serial decrypts with it.
                kVal.Seed = Seed;
                kVal.ReadXml(xNode.OuterXml);
                AddKeyValue(kVal);
            }
        }

        public XmlElement BuildXml(XmlDocument xml)
        {
            XmlElement mod = xml.CreateElement("module");
            mod.SetAttribute("id", ID);
            mod.SetAttribute("name", Name);
            XmlElement Keys = xml.CreateElement("keyvalues");
            mod.AppendChild(Keys);
            foreach (CKeyValue kv in KeyValues.Values)
            {
                XmlElement kvElement = kv.BuildXml(xml);
                Keys.AppendChild(kvElement);
            }
            return mod;
        }

        #endregion

        #endregion

        #region Private Instance Methods
        #endregion

    }
}
