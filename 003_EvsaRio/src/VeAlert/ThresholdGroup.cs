/*
 * Links GroupID and GroupName to one ThresholdID. The ids are plain ints, and no reference is
 * checked here.
 */
namespace EvsaRio.VeAlert
{
    public class ThresholdGroup : IThresholdGroup
    {
        public int GroupID
        {
            get;
            set;
        }

        public int ThresholdID
        {
            get;
            set;
        }

        public string GroupName
        {
            get;
            set;
        }
    }
}
