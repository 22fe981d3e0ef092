namespace lorriDex.CitizenPublic.Data
{
    /// <summary>
    /// One head-count group of an evacuation: its status key, its label, its colour on the chart
    /// ("#RRGGBB") and how many people are in it.
    /// </summary>
    public class EmergencyActionGroup
    {
        public string EmergencyActionGroupKey { get; set; }
        public string EmergencyActionGroupLabel { get; set; }
        public string EmergencyActionGroupColor { get; set; }
        public int EmergencyActionGroupPeopleCount { get; set; }

        public EmergencyActionGroup(string key, string label, string color, int peopleCount)
        {
            EmergencyActionGroupKey = key;
            EmergencyActionGroupLabel = label;
            EmergencyActionGroupColor = color;
            EmergencyActionGroupPeopleCount = peopleCount;
        }
    }
}
