/*
 * Loads licence key contents from XML, stores any exception message rather than throwing, and
 * lazily creates one module application object bound to this key.
 */
using System;

namespace Lanvatia.Licence {
    public class CKeyLanvatia : CKey {
        private CModuleApp m_objModuleApp;
        public CModuleApp MainApplication {
            get {
                // Created on first read, then reused.
                if (this.m_objModuleApp == null) this.m_objModuleApp = new CModuleApp((CKey)this);
                return this.m_objModuleApp;
            }
        }

        private string m_sErrMsg;
        public string ErrorMessage { get { return m_sErrMsg; } private set { m_sErrMsg = value; } }

        public CKeyLanvatia(string sClientKey, string sPassword) : base(sClientKey, sPassword) { }
        public CKeyLanvatia(string sClientKey, string sPassword, string keyXml) : base(sClientKey, sPassword) { this.OpenLicence(keyXml); }
        public bool OpenLicence(string sXML) {
            // Cleared so the message reflects only this call.
            this.ErrorMessage = "";
            bool bRet = false;
            try {
                bRet = this.ReadXml(sXML);
            }
            catch (Exception e) { this.ErrorMessage = e.Message; }
            return bRet;
        }

    }
}
