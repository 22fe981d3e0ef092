using SQLite;

namespace lorriDex.CitizenPublic
{
    /// <summary>
    /// One member of one team, as RequestUserGroups returns it and the local database keeps it.
    /// The key joins email and team id, so a member in two teams has one row per team.
    /// </summary>
    [Table("TeamList")]
    public class TeamList
    {
        [PrimaryKey]
        public string UserEmailPlusTeamId { get; set; }
        public string EmailAddress { get; set; }
        public string UserName { get; set; }
        public bool Show { get; set; }
        [Indexed]
        public string TeamId { get; set; }
        public string UserStatus { get; set; }
        public string JobStatus { get; set; }
        public string UserLatestLat { get; set; }
        public string UserLatestLng { get; set; }
        public string JobCount { get; set; }
        public string CompanyName { get; set; }
        public string PhoneNum { get; set; }
        public string TeamName { get; set; }

        public TeamList()
        {
        }

        public TeamList(string userEmailPlusTeamId, string emailAddress, string userName, bool show, string teamId, string userStatus, string jobStatus,
            string userLatestLat, string userLatestLng, string jobCount, string companyName, string phoneNum, string teamName)
        {
            UserEmailPlusTeamId = userEmailPlusTeamId;
            EmailAddress = emailAddress;
            UserName = userName;
            Show = show;
            TeamId = teamId;
            UserStatus = userStatus;
            JobStatus = jobStatus;
            UserLatestLat = userLatestLat;
            UserLatestLng = userLatestLng;
            JobCount = jobCount;
            CompanyName = companyName;
            PhoneNum = phoneNum;
            TeamName = teamName;
        }
    }
}
