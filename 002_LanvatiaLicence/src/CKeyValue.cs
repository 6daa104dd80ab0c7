/*
 * A single named licence value that is stored encrypted: it has an ID, a name, the plain Value,
 * and SerialValue, which is that Value encrypted with CEncrypt using the seed handed down by its
 * module. SerialValue is a cache that is cleared whenever Value or Seed changes and rebuilt on the
 * next read. In XML, the ID and name are attributes and the serial is the element text; reading
 * decrypts that text back into Value.
 */
using System.Xml;

namespace Lanvatia.Licence
{
    public class CKeyValue
    {
        #region Private Member Variables

        CEncrypt m_Encrypter;

        string m_sID;
        string m_sName;
        string m_sValue;
        string m_sSeed;

        /// <summary>
        /// Cached encrypted form of Value; an empty string means it must be rebuilt.
        /// </summary>
        public string m_sSerialValue;

        #endregion

        #region Private Instance Properties

        /// <summary>
        /// Used only for decrypting; it is discarded whenever Seed changes.
        /// </summary>
        private CEncrypt Encrypter
        {
            get
            {
                if (m_Encrypter == null)
                    m_Encrypter = new CEncrypt(Seed);
                return m_Encrypter;
            }
        }

        #endregion

        #region Public Instance Properties

        public virtual string ID
        {
            get { return m_sID; }
            protected set { m_sID = value; }
        }

        public virtual string Name
        {
            get { return m_sName; }
            protected set { m_sName = value; }
        }

        public virtual string Value
        {
            get { return m_sValue; }
            set
            {
                // CEncrypt's failure result "false" is stored as empty, so a value that fails to
                // decrypt reads as empty.
                if (value == "false")
                    value = "";
                m_sValue = value;
                m_sSerialValue = "";
            }
        }

        internal virtual string Seed
        {
            private get { return m_sSeed; }
            set
            {
                // The encrypter and serial are cleared so both are rebuilt under the new seed.
                m_Encrypter = null;
                m_sSerialValue = "";
                m_sSeed = value;
            }
        }

        public virtual string SerialValue
        {
            get 
            {
                if (string.IsNullOrEmpty(m_sSerialValue))
                    BuildSerial();
                return m_sSerialValue;
            }
            private set { m_sSerialValue = value; }
        }

        #endregion

        #region Constructors

        public CKeyValue() { }

        public CKeyValue(string sID, string sName, string sValue)
        {
            m_sID = sID;
            m_sName = sName;
            m_sValue = sValue;
        }

        #endregion

        #region Encrypted Serial Values

        private void BuildSerial()
        {
            // A new CEncrypt is built from the current Seed, which gives the same key as the
            // cached Encrypter would.
            CEncrypt e = new CEncrypt(Seed);
            SerialValue = e.EncrypText(Value);
        }

        #endregion

        #region Build Read & Write Xml

        public virtual XmlElement BuildXml(XmlDocument xml)
        {
            XmlElement obj = xml.CreateElement("keyvalue");
            obj.SetAttribute("id", ID);
            obj.SetAttribute("name", Name);
            obj.InnerText = SerialValue;
            return obj;
        }

        public virtual void ReadSerial(string sSerial)
        {
            Value = Encrypter.DecreyptText(sSerial);
        }

        public virtual void ReadXml(string sXmlKeyValue)
        {
            XmlDocument xml = new XmlDocument();
            // The fragment is wrapped in a root element so it parses. A keyvalue element without
            // an id or name attribute makes the Attributes lookup return null and throw.
            xml.LoadXml(string.Format("<root>{0}</root>", sXmlKeyValue));
            XmlNode node = xml.SelectSingleNode("root/keyvalue");
            ID = node.Attributes["id"].Value;
            Name = node.Attributes["name"].Value;
            // Seed must already be set, as CModule.ReadXml does, or decryption fails and Value
            // becomes empty.
            ReadSerial(node.InnerText);
        }

        #endregion
    }
}
