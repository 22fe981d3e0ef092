/*
 * Outgoing mail settings contract with the same EmailID, SMTPServer, PortNumber, UserName,
 * Password, SenderEmail and EmailAddress members as VeAlert.IEmailSubscriber. It adds EnableSSL
 * and a stored EmailSubject and EmailBody, but lacks that interface's IsNotification and IsReport
 * flags.
 */
namespace EvsaRio.Welbetor.VePhone
{
    public interface IEmailSetting
    {
        int EmailID
        {
            get;
            set;
        }

        string SMTPServer
        {
            get;
            set;
        }

        string EmailAddress
        {
            get;
            set;
        }

        string UserName
        {
            get;
            set;
        }

        string Password
        {
            get;
            set;
        }

        int PortNumber
        {
            get;
            set;
        }

        string SenderEmail
        {
            get;
            set;
        }

        bool EnableSSL
        {
            get;
            set;
        }

        string EmailSubject
        {
            get;
            set;
        }

        string EmailBody
        {
            get;
            set;
        }
    }
}
