using System;

namespace EvsaRio.WelbetorCentralized
{
    /// <summary>
    /// This is the contract implemented by CallRemarks. Changing a member here breaks every
    /// implementer.
    /// One remark left on a call by a user on a given recorder.
    /// </summary>
    public interface ICallRemarks
    {
        int CallRemarksID
        {
            get;
            set;
        }

        int LoggerID
        {
            get;
            set;
        }

        int CallID
        {
            get;
            set;
        }

        string UserID
        {
            get;
            set;
        }

        DateTime CreateDate
        {
            get;
            set;
        }

        TimeSpan CreateTime
        {
            get;
            set;
        }

        string Remarks
        {
            get;
            set;
        }
    }
}
