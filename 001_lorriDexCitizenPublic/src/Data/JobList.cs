using SQLite;

namespace lorriDex.CitizenPublic.Data
{
    /// <summary>
    /// One of the user's jobs, as RequestJobList returns it and the local database keeps it, so the
    /// list still shows offline. Dates are yyyy-MM-dd and times HH:mm:ss.
    /// </summary>
    [Table("JobList")]
    public class JobList
    {
        [PrimaryKey]
        public string JobID { get; set; }
        public string JobNum { get; set; }
        public string JobType { get; set; }
        public string JobDetail { get; set; }
        public string JobStatus { get; set; }
        public string CompanyName { get; set; }
        public string CompanyContact { get; set; }
        public string CompanyAddress { get; set; }
        public string CompanyPersonName { get; set; }
        public string CompanyPersonContact { get; set; }
        public string StartDate { get; set; }
        public string EndDate { get; set; }
        public string StartTime { get; set; }
        public string EndTime { get; set; }
        public string lat { get; set; }
        public string lon { get; set; }
        /// <summary>
        /// "outcome", "end" or "reschedule" while that change of the job waits here to be uploaded;
        /// empty otherwise. Only this device sets it, so a sync from the CMS keeps it.
        /// </summary>
        public string PendingUpload { get; set; }
    }
}
