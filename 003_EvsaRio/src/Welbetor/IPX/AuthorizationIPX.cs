/*
 * Holds twenty independent permission flags, one for each feature area, running from schedule,
 * playback, user management and configuration through recording, volume, reporting, logging,
 * backup and repair. Each flag is a plain bool that starts false when the object is created, so a
 * new instance grants nothing until its flags are set.
 */
namespace EvsaRio.Welbetor.IPX
{
    public class AuthorizationIPX : IAuthorizationIPX
    {
        public bool IsSchedule { get; set; }
        public bool IsPlayback { get; set; }
        public bool IsUserManager { get; set; }
        public bool IsConfiguration { get; set; }
        public bool IsTriggeringMethod { get; set; }
        public bool IsActivity { get; set; }
        public bool IsCallerId { get; set; }
        public bool IsVgain { get; set; }
        public bool IsHpfilter { get; set; }
        public bool IsEcho { get; set; }
        public bool IsAgc { get; set; }
        public bool IsRecord { get; set; }
        public bool IsBoardConfig { get; set; }
        public bool IsVolume { get; set; }
        public bool IsStreamBuffer { get; set; }
        public bool IsMaxconnect { get; set; }
        public bool IsReport { get; set; }
        public bool IsWriteLog { get; set; }
        public bool IsRunBackup { get; set; }
        public bool IsRepair { get; set; }
    }
}
