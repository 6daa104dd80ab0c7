/*
 * Sends one mail through cSendMail, using the account, server and port from CSetting and that
 * account as the sender. Any failure is shown to the user in a message box and reported as false
 * instead of being thrown.
 */
using System;
using System.Net.Mail;
using IXLEVEX.Class;

namespace IXLEVEX
{
    public class Email
    {
        public static bool SendEmail(string sTo, string sSubject, string sBody)
        {
            // Empty strings stand for no attachment and no CC address.
            return SendEmail(sTo, sSubject, sBody, "", "");
        }

        public static bool SendEmail(string sTo, string sSubject, string sBody, string sAttachFile,string sCC)
        {
            try
            {
                cSendMail objSendMail = new cSendMail(CSetting.Email_Username, CSetting.Email_Password, CSetting.Email_ServerAddress, CSetting.Email_Port);
                objSendMail.AddToAddress(sTo);
                objSendMail.FromAddress(CSetting.Email_Username, "LANVATIA");
                objSendMail.AddSubject(sSubject);
                objSendMail.SetEmailBodyType(true);
                if (sCC != "")
                {
                    objSendMail.AddCCAddress(sCC);
                }
                if (sAttachFile != "")
                {
                    // The attachment is opened from the given path, so a missing or unreadable
                    // file throws here and ends in the catch below.
                    Attachment att = new Attachment(sAttachFile);
                    objSendMail.Attachments.Add(att);
                }
                objSendMail.AddBody(sBody);
                objSendMail.Send();
                return true;
            }
            catch (Exception ex)
            {
                // The exception is caught here and not rethrown; callers only see the false return
                // value.
                IXLEVEX.Class.Global.g_GlobalData.ShowMessageBox("Unable to send e-mail", "Unable to send e-mail. Please make sure you are connected to the internet. " + ex.Message);

                return false;
            }
        }

    }
}
