/*
 * Alert level record with an id, a LevelName and four flags: NetSend, Call, Email and Log. Nothing
 * ties the flags together, so any mix can be stored, including all false, which is the default.
 */
namespace EvsaRio.VeAlert
{
    public class AlertLevel : IAlertLevel
    {
        public int AlertLevelID
        {
            get;
            set;
        }

        public string LevelName
        {
            get;
            set;
        }

        public bool NetSend
        {
            get;
            set;
        }

        public bool Call
        {
            get;
            set;
        }

        public bool Email
        {
            get;
            set;
        }

        public bool Log
        {
            get;
            set;
        }
    }
}
