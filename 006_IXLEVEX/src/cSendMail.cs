/*
 * Wraps SmtpClient and MailMessage so a caller can build one message step by step (addresses,
 * subject, body, attachments, priority, reply-to) and then send it with stored server settings.
 * Credentials, host and port are handed to the client only inside Send, so the setup calls can
 * come in any order before it.
 */
using System;
using System.Net.Mail;
using System.Net;

public class cSendMail
{
    #region Public Values
    public AttachmentCollection Attachments { get { return this.message.Attachments; } }
    #endregion

    #region Local Values
    private SmtpClient client = new SmtpClient();
    private MailMessage message = new MailMessage();
    private string m_Username = "";
    private string m_Password = "";
    private string m_Server = "";
    private string m_Port = "";
    #endregion
    #region Constructors
    /// <summary>
    /// The port is kept as text and parsed only when Send runs.
    /// </summary>
    public cSendMail(string sUsername, string sPassword, string sMailServer, string sPort)
    {
        m_Username = sUsername;
        m_Password = sPassword;
        m_Server = sMailServer;
        m_Port = sPort;

    }
    #endregion

    #region Initialize Message
    public void Send()
    {
        NetworkCredential credentials = new NetworkCredential(m_Username, m_Password);
        this.client.Host = m_Server;
        this.client.Credentials = credentials;
        // int.Parse throws FormatException when the port text is not a whole number, such as an
        // empty string, before anything is sent.
        this.client.Port = int.Parse(m_Port);
        this.client.Send(message);
    }
    #endregion

    #region Attachments
    public void AddAttachment(string sPath, string sFilename)
    {
        // Path and file name are joined by plain concatenation, so sPath must end with a directory
        // separator. The file name also becomes the attachment's ContentId. The local named
        // message shadows the field, which is why this.message is used below.
        Attachment message = new Attachment(sPath + sFilename);
        message.ContentId = sFilename;
        this.message.Attachments.Add(message);
    }
    #endregion

    #region Extras
    public void EnableSsl(bool val)
    {
        this.client.EnableSsl = val;
    }
    #endregion

    #region To Addresses
    /// <summary>
    /// The To, CC and BCC string overloads parse the address, so a malformed address throws
    /// FormatException at this call rather than at Send.
    /// </summary>
    public void AddToAddress(string sAddress)
    {
        this.message.To.Add(sAddress);
    }
    
    public void AddCCAddress(string sCCAddress)
    {
        this.message.CC.Add(sCCAddress);
    }
    #endregion

    #region MailPriority
    public void SetPriority(MailPriority MailPriority)
    {
        this.message.Priority = MailPriority;
    }
    #endregion

    #region From Address
    /// <summary>
    /// Each call replaces any sender set before, while reply-to addresses accumulate in
    /// ReplyToList.
    /// </summary>
    public void FromAddress(string sFrom, string sDisplayName)
    {
        this.message.From = new MailAddress(sFrom, sDisplayName);
    }
    #endregion

    #region Subject Method
    public void AddSubject(string sSubject)
    {
        this.message.Subject = sSubject;
    }
    #endregion

    #region Body Method

    public void AddBody(string sBody)
    {
        this.message.Body = sBody;
    } 
    #endregion

    #region Reply To
    public void AddReplyTo(string sReplyTo, string sName)
    {
        MailAddress replyTo = new MailAddress(sReplyTo, sName);
        message.ReplyToList.Add(replyTo);
    } 
    #endregion

    #region BCC Addresses
    public void AddBCCAddress(string BCC)
    {
        this.message.Bcc.Add(BCC);
    } 
    #endregion

    #region Type of Body
    public void SetEmailBodyType(bool isHtmlBody)
    {
        this.message.IsBodyHtml = isHtmlBody;
    } 
    #endregion
}
