/*
 * Holds a licence key made of a client key, a password, a company name and a set of modules, and
 * converts it to and from an XML document. When writing, a 13-letter random master seed is
 * appended to both the password and the company name, and each result is encrypted with CEncrypt
 * under the client key. The same seed is passed to every module, whose values are encrypted under
 * it. When reading, ReadXml decrypts the password serial, checks the password, takes the seed from
 * its last 13 characters, and only then decrypts the company and rebuilds the modules. The serial
 * strings and the XML are caches: setters clear them to empty, and the getters rebuild them on the
 * next read.
 */
using System.Collections.Generic;
using System.Xml;
using System.Text;

namespace Lanvatia.Licence
{
    public class CKey
    {
        #region Private Member Variables

        CEncrypt m_Encrypter;
        string m_sCompanyName;
        string m_sClientKey;
        string m_sPassword;
        bool m_blnIgnorePassword;

        string m_sMasterSeed;

        string m_sSerialValueCompany;
        string m_sSerialValuePassword;

        string m_sXmlValue;
        XmlDocument m_objXmlDoc;

        Dictionary<string, CModule> m_lstModules;

        #endregion

        #region Private Instance Properties

        /// <summary>
        /// Built on first use and then kept. Since ClientKey is set only in the constructors, the
        /// encrypter always uses the key given there.
        /// </summary>
        CEncrypt Encrypter
        {
            get
            {
                if (m_Encrypter == null)
                {
                    // An empty client key falls back to a fixed built-in password.
                    if (ClientKey == "")
                        m_Encrypter = new CEncrypt("DEFAULT_CLIENT_KEY_PLACEHOLDER");
                    else
                        m_Encrypter = new CEncrypt(ClientKey);
                }
                return m_Encrypter;
            }
        }

        #endregion

        #region Public Instance Properties

        public string CompanyName
        {
            get { return m_sCompanyName; }
            private set
            {
                m_sCompanyName = value;
                // Clearing the cached XML and company serial makes the next read rebuild them from
                // the new name.
                m_sXmlValue = "";
                m_sSerialValueCompany = "";
            }
        }

        public string ClientKey
        {
            get { return m_sClientKey; }
            private set
            {
                m_sClientKey = value;
                m_sXmlValue = "";
            }
        }

        public string Password
        {
            get { return m_sPassword; }
            private set
            {
                m_sPassword = value;
                m_sXmlValue = "";
                m_sSerialValuePassword = "";
            }
        }

        public bool IgnorePassword
        {
            get { return m_blnIgnorePassword; }
            set { m_blnIgnorePassword = value; }
        }

        /// <summary>
        /// Lazily generated as 13 random capitals. Its length must stay 13, because
        /// ReadSerialCompany and CheckSerialPassword strip exactly 13 trailing characters.
        /// </summary>
        string MasterSeed
        {
            get
            {
                if (string.IsNullOrEmpty(m_sMasterSeed))
                    m_sMasterSeed = CEncrypt.RandomString(13, false);
                return m_sMasterSeed;
            }
            set
            {
                m_sMasterSeed = value;
                // Passing the seed to each module also re-seeds its key values, which clears their
                // cached serials.
                foreach (var mod in Modules.Values)
                    mod.Seed = MasterSeed;
                m_sXmlValue = "";
            }
        }

        public string SerialValueCompany
        {
            get
            {
                // BuildSerials fills both serials at once, so reading either one also refreshes
                // the other.
                if (string.IsNullOrEmpty(m_sSerialValueCompany))
                    this.BuildSerials();
                return m_sSerialValueCompany;
            }
            private set { m_sSerialValueCompany = value; }
        }

        public string SerialValuePassword
        {
            get
            {
                if (string.IsNullOrEmpty(m_sSerialValuePassword))
                    this.BuildSerials();
                return m_sSerialValuePassword;
            }
            private set { m_sSerialValuePassword = value; }
        }

        public string XmlValue 
        {
            get 
            {
                if (string.IsNullOrEmpty(m_sXmlValue))
                    this.BuildXml();
                return m_sXmlValue;
            }
            private set 
            { 
                // The string and the parsed document are set together so that both caches describe
                // the same XML.
                m_sXmlValue = value;
                m_objXmlDoc = new XmlDocument();
                m_objXmlDoc.LoadXml(m_sXmlValue);
            }
        }

        public XmlDocument XmlDoc
        {
            get
            {
                // This rebuilds only when no document exists yet. Emptying m_sXmlValue elsewhere
                // leaves this document in place, and only the XmlValue getter reacts to that.
                if (m_objXmlDoc == null)
                    this.BuildXml();
                return m_objXmlDoc;
            }
            private set
            {
                m_objXmlDoc = value;
                // Keeps the string cache in step with the assigned document.
                m_sXmlValue = m_objXmlDoc.InnerXml;
            }
        }

        public Dictionary<string, CModule> Modules
        {
            get
            {
                if (m_lstModules == null)
                    m_lstModules = new Dictionary<string, CModule>();
                return m_lstModules;
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// CompanyName stays null here. Null concatenates as empty, so the company serial then
        /// encrypts the seed alone.
        /// </summary>
        public CKey(string sClientKey, string sPassword)
        {
            ClientKey = sClientKey;
            Password = sPassword;
        }

        public CKey(string sClientKey, string sPassword, string sCompanyName)
        {
            ClientKey = sClientKey;
            Password = sPassword;
            CompanyName = sCompanyName;
        }

        #endregion

        #region Public Instance Methods

        #region Add & Remove

        public void AddModule(CModule mod)
        {
            // The module gets the key's seed before it is stored. A module with the same ID
            // replaces the earlier one.
            mod.Seed = MasterSeed;
            Modules[mod.ID] = mod;
            m_sXmlValue = "";
        }

        #endregion

        #endregion

        #region Private Instance Methods

        #region Encrypted Serial Values

        private void BuildSerials()
        {
            // For example, company "North" with seed "QWERTYUIOPASD" encrypts "NorthQWERTYUIOPASD"
            // under the client key.
            SerialValueCompany = Encrypter.EncrypText(CompanyName + MasterSeed);
            // This serial is the one reading uses to check the password and recover the seed.
            SerialValuePassword = Encrypter.EncrypText(Password + MasterSeed);
        }

        #endregion

        #region Build Xml

        private void BuildXml()
        {
            XmlDocument obj = new XmlDocument();
            obj.AppendChild(obj.CreateXmlDeclaration("1.0", "utf-8", ""));

            XmlElement objKey = obj.CreateElement("key");
            obj.AppendChild(objKey);
            
            XmlElement objRef = obj.CreateElement("reference");
            objRef.InnerText = SerialValuePassword;
            objKey.AppendChild(objRef);

            XmlElement objComp = obj.CreateElement("company");
            objComp.InnerText = SerialValueCompany;
            objKey.AppendChild(objComp);

            XmlElement Mods = obj.CreateElement("modules");
            objKey.AppendChild(Mods);
            
            foreach (CModule m in Modules.Values)
            {
                XmlElement nMod = m.BuildXml(obj);
                Mods.AppendChild(nMod);
            }
            // Assigning through the XmlDoc setter stores the document and its InnerXml string,
            // which fills both caches.
            XmlDoc = obj;
        }

        #endregion

        #endregion

        #region Save

        public void SaveXml(string sPath)
        {
            // The file at sPath is created or overwritten and written as UTF-8.
            XmlTextWriter xmlTxtWtr = new XmlTextWriter(sPath, Encoding.UTF8);
            xmlTxtWtr.Formatting = Formatting.Indented;
            // WriteContentTo writes the document's children, including the XML declaration.
            XmlDoc.WriteContentTo(xmlTxtWtr);
            xmlTxtWtr.Flush();
            xmlTxtWtr.Close();
        }

        #endregion
        
        #region Read

        public void ReadSerialCompany(string sSerial)
        {
            string sCompName = Encrypter.DecreyptText(sSerial);
            if (sCompName != "false" && !string.IsNullOrEmpty(sCompName))
            {
                // Drops the trailing 13-character seed. "NorthQWERTYUIOPASD" has 18 characters, so
                // Substring(0, 5) gives "North". Decrypted text shorter than 13 characters makes
                // Substring throw ArgumentOutOfRangeException.
                CompanyName = sCompName.Substring(0, sCompName.Length - 13);
            }
            else
            {
                // A failed decryption or an empty result leaves the company name empty.
                CompanyName = "";
            }
        }

        public bool CheckSerialPassword(string sSerial)
        {
            string sDecrypted = Encrypter.DecreyptText(sSerial);
            // "false" is CEncrypt's failure result, so a serial that fails to decrypt is rejected.
            if (sDecrypted == "false" || string.IsNullOrEmpty(sDecrypted))
                return false;
            string sPass = sDecrypted.Substring(0, sDecrypted.Length - 13);
            // The password must match unless IgnorePassword is set, in which case any decryptable
            // serial is accepted.
            if (sPass != Password && !IgnorePassword)
                return false;
            // The seed is adopted only after the checks pass. Setting it re-seeds modules already
            // added and clears the cached XML, so it must happen before the modules are read.
            MasterSeed = sDecrypted.Substring(sDecrypted.Length - 13);
            return true;
        }

        public bool ReadXml(string sXML)
        {
            XmlDocument xml = new XmlDocument();
            // With no resolver, the parser does not fetch external DTDs or entities.
            xml.XmlResolver = null;
            // An empty input returns false before any parsing is attempted.
            if (string.IsNullOrEmpty(sXML))
                return false;
            xml.LoadXml(sXML);
            XmlNode refNode = xml.SelectSingleNode("key/reference");
            // A document without key/reference makes refNode null, and the InnerText access then
            // throws.
            bool blnValid = this.CheckSerialPassword(refNode.InnerText);
            if (blnValid)
            {
                XmlNode comNode = xml.SelectSingleNode("key/company");
                this.ReadSerialCompany(comNode.InnerText);
                XmlNodeList lstMods = xml.SelectNodes("key/modules/module");
                foreach (XmlNode nd in lstMods)
                {
                    // The module is seeded before ReadXml so its key values decrypt with the
                    // recovered seed; AddModule then assigns the same seed again.
                    CModule m = new CModule();
                    m.Seed = MasterSeed;
                    m.ReadXml(nd.OuterXml);
                    this.AddModule(m);
                }
            }
            return blnValid;
        }

        #endregion


    }

}
