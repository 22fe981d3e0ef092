/*
 * Client contract with an int IPClientNo, IPAddress and TelNo as strings, a Name, an int
 * RecordingMethod, a NoOfCalls count, and Status and Monitor text. ScheduleID and ThresholdID
 * refer to other records by int.
 */
namespace EvsaRio.Welbetor.IPX
{
    public interface IIpxClient
    {
        int IPClientNo
        {
            get;
            set;
        }

        string IPAddress
        {
            get;
            set;
        }

        string Name
        {
            get;
            set;
        }

        string TelNo
        {
            get;
            set;
        }

        int RecordingMethod
        {
            get;
            set;
        }

        int NoOfCalls
        {
            get;
            set;
        }

        string Status
        {
            get;
            set;
        }

        string Monitor
        {
            get;
            set;
        }

        int ScheduleID
        {
            get;
            set;
        }

        int ThresholdID
        {
            get;
            set;
        }

        bool IsRecord
        {
            get;
            set;
        }

        /// <summary>
        /// IsROD, DtmfRodId and DTMFKey sit together, but this contract does not tie the flag to
        /// the other two values.
        /// </summary>
        bool IsROD
        {
            get;
            set;
        }

        int DtmfRodId
        {
            get;
            set;
        }

        /// <summary>
        /// IsDeleted is a flag on the record itself, so a client marked deleted still has all its
        /// other values.
        /// </summary>
        bool IsDeleted
        {
            get;
            set;
        }

        string DTMFKey
        {
            get;
            set;
        }
    }
}
