using System;

namespace EvsaRio.WelbetorCentralized
{
    /// <summary>
    /// One remark left on a call by a user on a given recorder.
    /// </summary>
    public interface ICallRemarks
    {
        Int32 CallID { get; set; }
        Int32 CallRemarksID { get; set; }
        DateTime CreateDate { get; set; }
        TimeSpan CreateTime { get; set; }
        Int32 LoggerID { get; set; }
        String Remarks { get; set; }
        String UserID { get; set; }
    }
}
