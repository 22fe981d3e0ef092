namespace EvsaRio.VeAlert
{
    /// <summary>
    /// This interface handles the property of the EmailSubscriber interface 
    /// </summary>

    public interface IEmailSubscriber
    {

        /// <summary>
        /// Gets or sets the email address
        /// </summary>

        string EmailAddress
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the email identifier
        /// </summary>

        int EmailID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets if notification is on or not
        /// </summary>

        bool IsNotification
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets if report is on or not
        /// </summary>

        bool IsReport
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the password of the Email
        /// </summary>

        string Password
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the Port Number of the Email
        /// </summary>

        int PortNumber
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the Sender Email address
        /// </summary>

        string SenderEmail
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the SMTP Server Name/IP Address
        /// </summary>

        string SMTPServer
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the username of the Email
        /// </summary>

        string UserName
        {
            get;
            set;
        }
    }
}
