/*
 * Runs the licence checks at application start and reports them as a single pass or fail result.
 * RunValidateLicence calls, in order, the client and licence key check, the licence date check,
 * the online account check (only in online mode), the contract limit check and the computer
 * registration check. It skips each step once Success has gone false or Restart has gone true. The
 * key and registration steps show modal dialogs in loops and call g_GlobalData.LicenseServer,
 * turning its integer status codes into message boxes. Local state lives in CSetting values and in
 * the CLanvatiaLicence held by LanvatiaLicence. When a step asks for a restart, the application is
 * restarted before the result is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanvatia.Licence;
using System.Windows.Forms;
using IXLEVEX.Class.Global;
using IXLEVEX.forms_clientkey;

namespace IXLEVEX.Class.Licence
{
    public class CValidateLicence
    {
        #region Properties
        private Update_Registration.frmEnterClientKey m_frmEnterClientKey;
        /// <summary>
        /// Created on first use and then reused, so values set during one showing, such as KeyFile
        /// or ClientKey, are still present the next time the dialog is shown.
        /// </summary>
        private Update_Registration.frmEnterClientKey EnterClientKey
        {
            get
            {
                if (m_frmEnterClientKey == null)
                {
                    m_frmEnterClientKey = new Update_Registration.frmEnterClientKey();
                }
                return m_frmEnterClientKey;
            }
        }
        private Update_Registration.frmRegisterProduct m_frmRegisterProduct;
        /// <summary>
        /// Created on first use and reused across registration attempts, in the same way as
        /// EnterClientKey.
        /// </summary>
        private Update_Registration.frmRegisterProduct RegisterProduct
        {
            get
            {
                if (m_frmRegisterProduct == null)
                {
                    m_frmRegisterProduct = new Update_Registration.frmRegisterProduct();
                }
                return m_frmRegisterProduct;
            }
        }

        /// <summary>
        /// One-way latch: the setter ignores true, so once any step sets Success to false it stays
        /// false for this instance.
        /// </summary>
        private bool m_blnSuccess;
        private bool Success
        {
            get
            {
                return m_blnSuccess;
            }
            set
            {
                if (!value)
                {
                    m_blnSuccess = value;
                }
            }
        }
        /// <summary>
        /// Latches the other way: the setter ignores false, so only a request to restart sticks.
        /// </summary>
        private bool m_blnRestart;
        private bool Restart
        {
            get
            {
                return m_blnRestart;
            }
            set
            {
                if (value)
                {
                    m_blnRestart = value;
                }
            }
        }
        private CLanvatiaLicence LanvatiaLicence { get; set; }
        #endregion

        #region Default Constructor
        /// <summary>
        /// Starts in the passing, no-restart state that every step in RunValidateLicence needs
        /// before it runs.
        /// </summary>
        public CValidateLicence()
        {
            m_blnSuccess = true;
            m_blnRestart = false;
            LanvatiaLicence = new CLanvatiaLicence();
        }
        #endregion

        public bool RunValidateLicence()
        {
            // The steps run in this order, each only while no earlier step has failed or asked for
            // a restart, and the online account check also needs online mode.
            if (Success && !Restart) CheckClientAndLicenceKey();
            if (Success && !Restart) ValidateLicenceKey();
            if (Success && !Restart && LanvatiaLicence.OnlineOn) ValidateOnlineAccount();
            if (Success && !Restart) ValidateLicenceDetails();
            if (Success && !Restart) ValidateMacAddress();

            // Only the expired-licence path in ValidateLicenceKey sets Restart, and it clears
            // Success at the same time, so a restart always comes with a false result.
            if (Restart)
            {
                Application.Restart();
            }
            return Success;
        }
     

        /// <summary>
        /// Checks if the client key is available on the local device. If the key is not available, 
        /// the user will be prompted to enter the license key provided by the vendor. 
        /// </summary>
        private void CheckClientAndLicenceKey()
        {

            // With no stored client key, the dialog repeats until the user cancels, which fails
            // validation, or until CheckProvidedDetails reports that no new attempt is needed.
            if (string.IsNullOrEmpty(LanvatiaLicence.ClientKey))
            {
                bool blnContinueLoop = true;
                while (blnContinueLoop)
                {
                    DialogResult drResult = EnterClientKey.ShowDialog();
                    if (drResult != DialogResult.OK)
                    {
                        // Application closed.
                        Success = false;
                        blnContinueLoop = false;
                    }
                    else
                    {
                        blnContinueLoop = CheckProvidedDetails(false);
                    }
                }
            }

            //If the client key is already available, but the LK is not
            if (LanvatiaLicence.LicenceKey == null && Success)
            {
                EnterClientKey.ClientKey = LanvatiaLicence.ClientKey;
                int iStatus = -1;

                if(LanvatiaLicence.OnlineOn){
                    iStatus = VerifyClientStatusOnline(EnterClientKey.ClientKey);
                    // Statuses 0 and 3 allow the key file to be downloaded. Any other status goes
                    // to DisplayStatusMessage, and the download is skipped.
                    if (iStatus == 0 || iStatus==3)
                    {
                        EnterClientKey.KeyFile = GetClientLicenceKeyFileOnline(EnterClientKey.ClientKey);
                        if (!string.IsNullOrEmpty(EnterClientKey.KeyFile))
                        {
                            CheckProvidedDetails(true);
                        }
                    }
                    else
                    {
                        DisplayStatusMessage(iStatus);
                 
                    }
                }
                
                // KeyFile is still empty when online mode is off, the status was refused or the
                // download failed, so the user is asked through the dialog instead.
                if (string.IsNullOrEmpty(EnterClientKey.KeyFile))
                {

                    // We can ignore the password (as we already have the client key + pass) 
                    // Ask the user for the LK. 
                    bool blnContinueLoop = true;
                    while (blnContinueLoop)
                    {
                        DialogResult drResult = EnterClientKey.ShowDialog();
                        if (drResult != DialogResult.OK)
                        {
                            // Application closed.
                            Success = false;
                            blnContinueLoop = false;
                        }
                        else
                        {
                            blnContinueLoop = CheckProvidedDetails(false);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Checks the keys provided on the client key form. Returns true when the user has to be asked again.
        /// </summary>
        private bool CheckProvidedDetails(bool blnIgnorePass)
        {
            // Starts at -1, which neither the success branch nor the error branch below handles.
            // Example: with no key file, a network error during the online check gives -1, the
            // empty key file message appears, and false is returned, so the user is not asked
            // again.
            int iStatus = -1;

            //if the key was already passed in the field -  To validate the local file and replicate it to the object.
            string sHashedPassword = blnIgnorePass ? "" : Lanvatia.Licence.CEncrypt.ComputeHash(EnterClientKey.Password);
            // When the password is ignored, an empty hash is used and the key object is told to
            // skip the password.
            CKeyLanvatia ck = new CKeyLanvatia(EnterClientKey.ClientKey, sHashedPassword);
            ck.IgnorePassword = blnIgnorePass;

            // Without a key file, the client key and password are checked online, and the file is
            // downloaded only on status 0 or 3.
            if (string.IsNullOrEmpty(EnterClientKey.KeyFile)){
                iStatus = VerifyClientKeyOnline(EnterClientKey.ClientKey, EnterClientKey.Password);
                if (iStatus == 0 || iStatus == 3)
                {
                    EnterClientKey.KeyFile = GetClientLicenceKeyFileOnline(EnterClientKey.ClientKey);
                }
            }

            
            if (EnterClientKey.KeyFile != "")
            {
                // A key file that reads successfully gives status 0. One that does not gives 4,
                // which maps to the invalid key and password message.
                bool blnValidate = ck.ReadXml(EnterClientKey.KeyFile);
                iStatus = blnValidate ? 0 : 4;
            }
            else
            {
                MessageBox.Show("The keyfile could not be downloaded or is empty. Check your Client Key and Password.");
            }



            if (iStatus == 0)
            {
                // On success, the client key, key XML and client code are copied into the licence
                // object.
                LanvatiaLicence.ClientKey = ck.ClientKey;
                LanvatiaLicence.LicenceKeyXml = ck.XmlValue;
                LanvatiaLicence.ClientCode = ck.MainApplication.ClientCode.Value;

                //If we have the key file path - we are using an static file
                if (string.IsNullOrEmpty(EnterClientKey.KeyFilePath))
                {
                    // Online mode follows where the key came from, so a downloaded key keeps the
                    // later steps talking to the server.
                    LanvatiaLicence.OnlineOn = true;
                }
                else
                {
                    LanvatiaLicence.OnlineOn = false;
                }
                // The licence object is then replaced by a newly constructed CLanvatiaLicence, so
                // later steps read from that new instance rather than the one just assigned.
                LanvatiaLicence = new CLanvatiaLicence();
            }
            else if (iStatus > 0)
            {
                // Check all retured errors. 
                DisplayStatusMessage(iStatus);
                // we loop from the begining
                Success = false;
                return true;
            }

            // Everything was validated - we want to continue.
            return false;
        }
        /// <summary>
        /// Validates the client key and password against the remote licence server
        /// </summary>
        private int VerifyClientKeyOnline(string sClientKey, string sPassword)
        {
            try
            {
                // The server's status code is passed straight through. Any exception is reported
                // and turned into -1, which callers treat as neither success nor a known error.
                return g_GlobalData.LicenseServer.VerifyClientKey(sClientKey, sPassword);
            }
            catch (Exception ex)
            {
                ReportInternet(ex);
            }
            return -1;
        }
        /// <summary>
        /// This procedure will take the client key only, without password in order to validate with the remote licence server
        /// </summary>
        private int VerifyClientStatusOnline(string sClientKey)
        {
            try
            {
                // Same contract as VerifyClientKeyOnline: the server's status, or -1 after a
                // reported exception.
                return g_GlobalData.LicenseServer.GetClientKeyStatus(sClientKey);
            }
            catch (Exception ex)
            {
                ReportInternet(ex);
            }
            return -1;
        }
        private string GetClientLicenceKeyFileOnline(string sClientKey)
        {
            try
            {
                // Sends EnterClientKey.ClientKey to the server. On an exception the message is
                // shown and an empty string is returned, which callers read as no key file.
                return g_GlobalData.LicenseServer.GetClientLicenceKeyFile(EnterClientKey.ClientKey);
            }
            catch (Exception ex)
            {
                ReportInternet(ex);
            }
            return "";
        }
        /// <summary>
        /// Shortcout to manage the timout exception error that it could be thrown when the KeyFile and/or password is not retrived correctly 
        /// While running on Online mode
        /// </summary>
        private void ReportInternet(Exception Ex)
        {

            if (Ex.InnerException != null)
            {
                 MessageBox.Show("Unable to check for an update of IXLEVEX. Connection to the license server was blocked or your internet connection is offline. \r\n\r\n" + Ex.InnerException.Message);
            }
            else
            {
                MessageBox.Show("Unable to check for an update of IXLEVEX. Connection to the license server was blocked or your internet connection is offline. \r\n\r\n" + Ex.Message);
            } 
        }
        /// <summary>
        /// Display an standarized message box to return the validation of the keys
        /// </summary>
        private void DisplayStatusMessage(int iStatus)
        {
            string sMessage;
            string sTitle;
            if (iStatus > 0)
            {
                // Each digit of the status text is replaced by its message, so a single-digit
                // status from 1 to 5 becomes one sentence; for example, 2 becomes the expired
                // package message. Zero and negative statuses show nothing.
                sMessage = iStatus.ToString().Replace("1", "There are not a package linked to your account. Please contact LANVATIA accounts."); ;
                    sMessage = sMessage.Replace("2", "Your package has expired. Please contact LANVATIA accounts.");
                    sMessage = sMessage.Replace("3", "Your package is not yet active. Please contact LANVATIA accounts.");
                    sMessage = sMessage.Replace("4", "Invalid client key and password combination. Please contact LANVATIA accounts.");
                    sMessage = sMessage.Replace("5", "Your account has been locked. Please contact LANVATIA accounts.");

                sTitle = "Invalid License";
                MessageBox.Show(sMessage, sTitle);
            }
        }
        /// <summary>
        /// Expire (End) if the licence key is not valid for the current date
        /// </summary>
        public void ValidateLicenceKey()
        {
            if (LanvatiaLicence.LicenceKey != null)
            {
                // A licence whose start date is still ahead fails the check without clearing
                // anything.
                if (LanvatiaLicence.LicenceKey.MainApplication.Dates.DateFrom > DateTime.Now)
                {
                    MessageBox.Show("Your licence is only valid from a future date.  Contact Lanvatia for a licence that is currently active.");
                    Success = false;
                    return;
                }
                if (LanvatiaLicence.LicenceKey.MainApplication.Dates.DateTo < DateTime.Now)
                {
                    MessageBox.Show("Your licence has expired. The application will know restart and try to download a new licence file, if you don't have internet access you should request a new keyfile from Lanvatia.");

                    // Clearing the stored LicenceKey setting and latching Restart makes
                    // RunValidateLicence restart the application once this step returns.
                    CSetting.SetValue("LicenceKey", "");
                    Restart = true;
                    Success = false;
                    return;
                }
            }
            else
            {
                // A missing licence key fails validation without any message.
                Success = false;
            }
        }
        /// <summary>
        /// Check whether the user account on the licence server is still active
        /// </summary>
        private void ValidateOnlineAccount()
        {
            // The server is asked only when ShouldValidate finds no recent date stamp under the
            // Entry_Beta settings.
            if (ShouldValidate("Entry_Beta"))
            {

                int iStatus = VerifyClientKeyOnline(LanvatiaLicence.ClientKey);

                // A positive status means the account was refused: the message is shown, the
                // licence XML is cleared and validation fails.
                if (iStatus > 0)
                {
                    DisplayStatusMessage(iStatus);
                    LanvatiaLicence.LicenceKeyXml = "";
                    LanvatiaLicence = new CLanvatiaLicence();

                    Success = false;
                    Restart = false;
                }
                // Today's date is stored as three encrypted settings after every check that ran,
                // including one that failed or returned -1, and this restarts the seven-day
                // window.
                CEncrypt local_Encrypt = new CEncrypt(g_GlobalData.DCKEY);
                CSetting.SetValue("Entry_Beta_Y", local_Encrypt.EncrypText(DateTime.Now.Year.ToString()));
                CSetting.SetValue("Entry_Beta_M", local_Encrypt.EncrypText(DateTime.Now.Month.ToString()));
                CSetting.SetValue("Entry_Beta_D", local_Encrypt.EncrypText(DateTime.Now.Day.ToString()));
            }
        }
        /// <summary>
        /// A function to check if the value is not expired before process it.
        /// </summary>
        private bool ShouldValidate(string sCODE)
        {
            // Returns false only when the stored stamp decrypts to a valid date from zero up to,
            // but not including, seven days ago. A missing, empty or unreadable stamp, or one in
            // the future, means the check must run.
            CEncrypt myEncryption = new CEncrypt(g_GlobalData.DCKEY);
            //We get the local settings in order to get the variable name
            string sYear = sCODE + "_Y";
            string sMonth = sCODE + "_M";
            string sDay = sCODE + "_D";

            try
            {
                if (
                   CSetting.GetValue(sYear) != "" &&
                   myEncryption.DecreyptText(CSetting.GetValue(sYear)) != ""
                   && CSetting.GetValue(sMonth) != ""
                   && myEncryption.DecreyptText(CSetting.GetValue(sMonth)) != ""
                   && CSetting.GetValue(sDay) != ""
                   && myEncryption.DecreyptText(CSetting.GetValue(sDay)) != ""
                   )
                {
                    DateTime dt = new DateTime(int.Parse(myEncryption.DecreyptText(CSetting.GetValue(sYear))), int.Parse(myEncryption.DecreyptText(CSetting.GetValue(sMonth))), int.Parse(myEncryption.DecreyptText(CSetting.GetValue(sDay))));
                    if (dt.Date > DateTime.Now.Date)
                    {
                        return true;
                    }
                    // Example: a stamp three days old gives 3 and skips the check, while one seven
                    // or more days old runs it. The current time is compared with the stamp's
                    // midnight, so the seventh day arrives exactly seven days after that midnight.
                    if (DateTime.Now.Subtract(dt).TotalDays < 7 && DateTime.Now.Subtract(dt).TotalDays >= 0)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }

            }
            catch { }

            // Any parse or decrypt exception is swallowed above and falls through to this true.
            return true;
        }
        /// <summary>
        /// Used to determine whether the account is valid. We only check the client key
        /// </summary>
        private int VerifyClientKeyOnline(string sClientKey)
        {
            // A status check on the client key only, with the same -1 fallback as the other server
            // calls.
            try
            {
                return g_GlobalData.LicenseServer.GetClientKeyStatus(sClientKey);
            }
            catch (Exception ex)
            {
                ReportInternet(ex);
            }
            return -1;
        }
        /// <summary>
        /// This will determine whether this production has been registered, whether the mac address is already registered.
        /// </summary>
        private void ValidateMacAddress()
        {
            // Verify whether the license has already been installed.


            if (!g_GlobalData.IsMACLocallyRegistered())
            {
                // Unless the computer is already registered locally, the registration dialog is
                // shown once per pass. Cancelling fails validation, and an accepted dialog loops
                // again only when a registration step asks for another try.
                bool blnContinueLoop = true;
                while (blnContinueLoop)
                {
                    RegisterProduct.ClientKey = LanvatiaLicence.ClientKey;
                    RegisterProduct.ClientCode = LanvatiaLicence.ClientCode;
                    DialogResult drResult = RegisterProduct.ShowDialog();
                    blnContinueLoop = false;

                    if (drResult != DialogResult.OK)
                    {
                        // Application closed
                        Success = false;
                    }
                    else
                    {
                        if (LanvatiaLicence.OnlineOn)
                        {
                            // In online mode the server registration runs first. Local
                            // registration follows only when it returns false, which happens on
                            // status 0 or 4.
                            blnContinueLoop = RegisterMacRemotely();
                        }

                        if (!blnContinueLoop)
                        {
                           blnContinueLoop = RegisterMacLocally();
                        }
                    }
                }
            }
        }
        private bool RegisterMacRemotely()
        {
            CEncrypt myEncrypt = new CEncrypt(g_GlobalData.DCKEY);
            int iStatus = -1;
            try
            {
                // The client key, password and name come from the dialog, and the MAC is encrypted
                // with the DCKEY cipher before it is sent.
                iStatus = g_GlobalData.LicenseServer.RegisterComputerMACAddress(RegisterProduct.ClientKey, RegisterProduct.Password, myEncrypt.EncrypText(RegisterProduct.Mac), RegisterProduct.FullName);

            }
            catch (Exception ex)
            {

                MessageBox.Show("Unable to connect to the license server. Please connect to the internet and try again. Please ensure that your servers are not blocking the LANVATIA license server.\r\n\r\n " + ex.Message + "\r\n\r\n" + (ex.InnerException != null ? ex.InnerException.Message : ""));

            }
            // Statuses 0 and 4 end the loop and let local registration run. Statuses 1, 2, 3 and 5
            // show their reason and ask again, as does -1 after a connection failure or any other
            // value.
            if (iStatus == 0)
            {
                return false;
            }
            else if(iStatus==1){
                MessageBox.Show("Invalid Client Key and Password combination.", "Unable to register");            
            }
            else if (iStatus == 2)
            {
                MessageBox.Show("You do not have an active package on your account.", "Unable to register");              
            }
            else if (iStatus == 3)
            {
                MessageBox.Show("The maximum number of computers have already been registered on your account.", "Unable to register");
            }
            else if (iStatus == 4)
            {
                return false;
            }
            else if (iStatus == 5)
            {
                MessageBox.Show("Your account has been locked by an administrator.", "Unable to register");
            }

            //If eny of the other validation is not correct
            return true;
        }
        private bool RegisterMacLocally()
        {
            //Since no return it was not registered on a remote host then we use it for local register use

            

            string sHashedPassword = Lanvatia.Licence.CEncrypt.ComputeHash(RegisterProduct.Password);

            CKey local_CK = new CKey(RegisterProduct.ClientKey, sHashedPassword);
            // The stored licence XML must read correctly with this client key and password hash;
            // otherwise the user is told and asked again.
            if (!local_CK.ReadXml(LanvatiaLicence.LicenceKeyXml))
            {
                MessageBox.Show("Invalid Client Key and Password combination.", "Unable to register");
                return true;
            }
            else
            {
                CEncrypt myEncrypt = new CEncrypt(g_GlobalData.DCKEY);
                string sMacs = "";
                // The MAC setting holds encrypted MACs separated by semicolons, and empty pieces
                // are dropped.
                List<string> lstSplitted = new List<string>(CSetting.GetValue("MAC").Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries));

                // Registration is refused only when the stored list already holds more entries
                // than Contract.Computers, and this fails validation but ends the loop.
                if (lstSplitted.Count > LanvatiaLicence.LicenceKey.MainApplication.Contract.Computers)
                {
                    MessageBox.Show("The maximum number of computers have already been registered on your account.", "Unable to register");
                    Success = false;
                    return false;
                }

                // The comparison is done on the encrypted form, so a MAC that is already stored is
                // not added twice.
                if (!lstSplitted.Contains(myEncrypt.EncrypText(RegisterProduct.Mac)))
                {
                    lstSplitted.Add(myEncrypt.EncrypText(RegisterProduct.Mac));
                }

                // The list is written back with a semicolon after each entry; for example, two
                // entries A and B become "A;B;".
                foreach (string s in lstSplitted)
                {
                    if (s != "")
                    {
                        sMacs += s + ";";
                    }
                }

                CSetting.SetValue("MAC", sMacs);
            }
            return false;
        }
        /// <summary>
        /// Checks that the counted employees, scanners and user accounts stay within the licensed contract
        /// </summary>
        private void ValidateLicenceDetails()
        {
			// A freshly constructed CLanvatiaLicence is read here, separate from the
			// LanvatiaLicence property.
			CLanvatiaLicence tmpLK = new CLanvatiaLicence();
            if (tmpLK.LicenceKey.MainApplication.Contract != null)
            {
                CAccess sql = new CAccess();
                
                // Counts employees with an employment history row that started on or before today
                // and is not terminated, or ends today or later. The dates are embedded as the
                // current culture's short date strings.
                sql.ExecuteSelect("Select count(LanvatiaEmployeeID) As [MYCOUNT] from tblLanvatiaEmployee \r\nwhere exists \r\n    (select LanvatiaEmployeeID from tblLanvatiaEmployeeEmployementHistory where tblLanvatiaEmployeeEmployementHistory.LanvatiaEmployeeID = tblLanvatiaEmployee.LanvatiaEmployeeID and\r\n        Date_FromEmployed <= '" + DateTime.Now.ToShortDateString() + "' and (IsTerminated = 0 or IsTerminated is null or Date_ToEmployed >= '" + DateTime.Now.ToShortDateString() + "'))");
                // A count equal to the limit is allowed, and only a count above it clears the
                // licence. The first limit that is exceeded ends the check.
                if (tmpLK.LicenceKey.MainApplication.Contract.Employees < int.Parse(sql.GetCellValue(0, "MYCOUNT")))
                {
                    ClearLicense();
                    return;
                }
                
                sql.ExecuteSelect("select count(nReaderIdn) as [MYCOUNT] from tb_reader");
                if (tmpLK.LicenceKey.MainApplication.Contract.Scanners < int.Parse(sql.GetCellValue(0, "MYCOUNT")))
                {
                    ClearLicense();
                    return;
                }
                sql.ExecuteSelect("Select count(LanvatiaUserID) As [MYCOUNT] from tblLanvatiaUser");
                if (tmpLK.LicenceKey.MainApplication.Contract.UserAccounts < int.Parse(sql.GetCellValue(0, "MYCOUNT")))
                {
                    ClearLicense();
                }
            }
        }
        /// <summary>
        /// Shows the licence key information dialog and then fails validation.
        /// </summary>
        private void ClearLicense()
        {
            frmLicenseKeyInfo form = new frmLicenseKeyInfo();
            form.ShowDialog();
 
            Success = false;
            Restart = false;
		}

    }
}
