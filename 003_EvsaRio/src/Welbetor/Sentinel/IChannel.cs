/*
 * Channel contract with ChannelID and ChannelName, ConfigId, ScheduleId and ThresholdId as int
 * links, Status and Monitor text, a NumberOfCalls count, and the flags IsRecord, IsDeleted, PVT
 * and ROD.
 */
namespace EvsaRio.Welbetor.Sentinel
{
    public interface IChannel
    {
        int ChannelID
        {
            get;
            set;
        }

        string ChannelName
        {
            get;
            set;
        }

        /// <summary>
        /// ConfigId has the same name as the ConfigId member of IChannelConfiguration, but nothing
        /// here enforces a link between them.
        /// </summary>
        int ConfigId
        {
            get;
            set;
        }

        bool IsDeleted
        {
            get;
            set;
        }

        bool IsRecord
        {
            get;
            set;
        }

        string Monitor
        {
            get;
            set;
        }

        int NumberOfCalls
        {
            get;
            set;
        }

        /// <summary>
        /// PVT and ROD are bare bools without the Is prefix used by IsRecord and IsDeleted.
        /// </summary>
        bool PVT
        {
            get;
            set;
        }

        bool ROD
        {
            get;
            set;
        }

        int ScheduleId
        {
            get;
            set;
        }

        string Status
        {
            get;
            set;
        }

        int ThresholdId
        {
            get;
            set;
        }
    }
}
