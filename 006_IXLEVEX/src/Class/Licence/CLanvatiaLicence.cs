/*
 * Keeps licence settings that are read lazily from CSetting under the keys ClientKey, LicenceKey,
 * ClientCode and OnlineOn. Each getter reads its key once, on first access, and caches it; each
 * setter updates the cache and writes the value back. LicenceKey is built from ClientKey and the
 * licence XML, and only when both are non-empty. Once built, that key object is kept even if
 * either setting changes later.
 */
using System;
using Lanvatia.Licence;

namespace IXLEVEX.Class.Licence
{
    public class CLanvatiaLicence
    {
        private CKeyLanvatia m_objLicenceKey;
        private string m_sLicenceKeyXml;
        private string m_sClientKey;
        private string m_sClientCode;
        /// <summary>
        /// Nullable so that "not read yet" can be told apart from a stored false.
        /// </summary>
        private bool? m_blnOnlineOn;

        public string ClientKey
        {
            get
            {
                if (m_sClientKey == null)
                {
                    m_sClientKey = CSetting.GetValue("ClientKey");
                }
                return m_sClientKey;
            }
            set
            {
                m_sClientKey = value;
                CSetting.SetValue("ClientKey", value);
            }
        }

        public string LicenceKeyXml
        {
            get
            {
                if (m_sLicenceKeyXml == null)
                {
                    m_sLicenceKeyXml = CSetting.GetValue("LicenceKey");
                }
                return m_sLicenceKeyXml;
            }
            set
            {
                m_sLicenceKeyXml = value;
                CSetting.SetValue("LicenceKey", value);
            }
        }


        public CKeyLanvatia LicenceKey
        {
            get
            {
                // An empty ClientKey or licence XML means no key is built and the getter returns
                // null.
                if (m_objLicenceKey == null && LicenceKeyXml != "" && ClientKey != "")
                {
                    m_objLicenceKey = new CKeyLanvatia(ClientKey, "");
                    m_objLicenceKey.IgnorePassword = true;
                    if (!m_objLicenceKey.ReadXml(LicenceKeyXml))
                    {
                        // A failed ReadXml leaves the field null, so the next get tries to parse
                        // the XML again.
                        m_objLicenceKey = null;
                    }
                }
                return m_objLicenceKey;
            }
        }

        /// <summary>
        /// Gets or sets the client code.
        /// </summary>
        /// <value>The client code.</value>
        public string ClientCode
        {
            get
            {
                if (m_sClientCode == null)
                {
                    m_sClientCode = CSetting.GetValue("ClientCode");
                }
                return m_sClientCode;
            }
            set
            {
                m_sClientCode = value;
                CSetting.SetValue("ClientCode", value);
            }
        }


        public bool OnlineOn
        {
            get
            {
                if (!m_blnOnlineOn.HasValue)
                {
                    //Default on
                    string sValue = CSetting.GetValue("OnlineOn");
                    // A missing or empty setting defaults to online. Any other text that is not
                    // "true" or "false" makes bool.Parse throw.
                    if (sValue == "") sValue = "true";
                    m_blnOnlineOn = bool.Parse(sValue);
                }
                return Convert.ToBoolean(m_blnOnlineOn);
            }
            set
            {
                m_blnOnlineOn = value;
                // Stored as lowercase "true" or "false", which bool.Parse reads back on the next
                // load.
                CSetting.SetValue("OnlineOn", value.ToString().ToLower());
            }

        }
    }
}
