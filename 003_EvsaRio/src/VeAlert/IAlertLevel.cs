namespace EvsaRio.VeAlert
{
    /// <summary>
    ///  This interface handles the property of the AlertLevel interface 
    /// </summary>

    public interface IAlertLevel
    {

        /// <summary>
        /// Gets or sets the Alert Level Identifier
        /// </summary>

        int AlertLevelID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets if Call is on or off
        /// </summary>

        bool Call
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets if Email is on or off
        /// </summary>

        bool Email
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the Level Name
        /// </summary>

        string LevelName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets if Log is on or off
        /// </summary>

        bool Log
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets if Netsend is on or off
        /// </summary>

        bool NetSend
        {
            get;
            set;
        }
    }
}
