/*
 * Holds a user account: user and manager IDs, name, password string, time of the last password
 * change, and flags for first login, active and deleted.
 */
namespace EvsaRio.Welbetor.Sentinel
{
    public class LocalUser : ILocalUser
    {
        public int UserID { get; set; }
        public int ManagerID { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public System.DateTime LastChangePassword { get; set; }
        public bool IsFirstTimeLogin { get; set; }
        public bool IsActive { get; set; }
        public bool IsDeleted { get; set; }
    }
}
