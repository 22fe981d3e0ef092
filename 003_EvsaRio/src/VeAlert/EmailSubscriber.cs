/*
 * Holds one email recipient together with the SMTP server, port, credentials and sender address
 * used to reach it. IsNotification and IsReport are two independent flags, and both start false.
 * PortNumber reads 0 and every string reads null until it is set.
 */
namespace EvsaRio.VeAlert
{
    public class EmailSubscriber : IEmailSubscriber
    {
        public int EmailID
        {
            get;
            set;
        }

        public int PortNumber
        {
            get;
            set;
        }

        public string SMTPServer
        {
            get;
            set;
        }

        public string EmailAddress
        {
            get;
            set;
        }

        public string UserName
        {
            get;
            set;
        }

        public string Password
        {
            get;
            set;
        }

        public string SenderEmail
        {
            get;
            set;
        }

        public bool IsNotification
        {
            get;
            set;
        }

        public bool IsReport
        {
            get;
            set;
        }
    }
}
