/*
 * Holds playback filter settings, most of them as an Enable flag paired with its value: a
 * character count, how many characters to hide at the start and at the end, and symbols to ignore
 * outright, before, or after.
 */
namespace EvsaRio.Welbetor
{
    public class PlaybackFilter : IPlaybackFilter
    {
        public string TypeOfFilter { get; set; }
        public bool EnablePlaybackFilter { get; set; }
        public bool EnableNumChar { get; set; }
        public int NumChar { get; set; }
        public bool EnableHideFirstChars { get; set; }
        public int HideFirstChars { get; set; }
        public bool EnableHideLastChars { get; set; }
        public int HideLastChars { get; set; }
        /// <summary>
        /// IgnoranceIndex has no Enable flag, and EnableFilterDoubleDigit has no value; both are
        /// stored as they are, without checks.
        /// </summary>
        public int IgnoranceIndex { get; set; }
        public bool EnableIgnoreSymbol { get; set; }
        public string IgnoreSymbol { get; set; }
        public bool EnableIgnoreBeforeSymbol { get; set; }
        public string IgnoreBeforeSymbol { get; set; }
        public bool EnableIgnoreAfterSymbol { get; set; }
        public string IgnoreAfterSymbol { get; set; }
        public bool EnableFilterDoubleDigit { get; set; }
    }
}
