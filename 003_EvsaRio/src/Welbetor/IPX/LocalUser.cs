/*
 * Holds one user account: manager, MSPUserId and user IDs, name, level, category, permission
 * strings, status, and flags for active, deleted, first login and locked, plus the time of the
 * last password change.
 */
namespace EvsaRio.Welbetor.IPX
{
    public class LocalUser : ILocalUser
    {
        public int ManagerID { get; set; }
        public int MSPUserId { get; set; }
        public int UserID { get; set; }
        public System.DateTime LastChangePassword { get; set; }
        /// <summary>
        /// Password is a plain string property; this class neither hashes it nor checks it.
        /// </summary>
        public string Password { get; set; }
        public string UserName { get; set; }
        public string UserLevel { get; set; }
        public string UserCategory { get; set; }
        public string ASPPermission { get; set; }
        public string UIPermission { get; set; }
        public string UserStatus { get; set; }
        public bool IsActive { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsFirstTimeLogin { get; set; }
        public bool IsLocked { get; set; }
    }
}
