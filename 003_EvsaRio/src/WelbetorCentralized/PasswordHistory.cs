/*
 * Stores one past PasswordHash per entry for a string UserID, keyed by an int PasswordHistoryID.
 * It implements no interface.
 */
namespace EvsaRio.WelbetorCentralized
{
    public class PasswordHistory
    {
        public int PasswordHistoryID
        {
            get;
            set;
        }

        public string UserID
        {
            get;
            set;
        }

        public string PasswordHash
        {
            get;
            set;
        }
    }
}
