namespace lorriDex.CitizenPublic.Data
{
    /// <summary>
    /// One person in an evacuation's head count. userStatus is one of the EmergencyActionGroup keys.
    /// </summary>
    public class HeadCountRow
    {
        public string userName { get; set; }
        public string userEmail { get; set; }
        public string userStatus { get; set; }

        public HeadCountRow(string userName, string userEmail, string userStatus)
        {
            this.userName = userName;
            this.userEmail = userEmail;
            this.userStatus = userStatus;
        }
    }
}
