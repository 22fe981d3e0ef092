/*
 * Playback filter contract with a master EnablePlaybackFilter switch, a TypeOfFilter string, and
 * Enable flags paired with values: the HideFirstChars and HideLastChars counts, NumChar, and the
 * IgnoreSymbol, IgnoreBeforeSymbol and IgnoreAfterSymbol strings. Each flag is a separate bool
 * from its value, so a count or symbol can be stored while its flag is off.
 */
namespace EvsaRio.Welbetor
{
    public interface IPlaybackFilter
    {
        bool EnableFilterDoubleDigit
        {
            get;
            set;
        }

        bool EnableHideFirstChars
        {
            get;
            set;
        }

        bool EnableHideLastChars
        {
            get;
            set;
        }

        bool EnableIgnoreAfterSymbol
        {
            get;
            set;
        }

        bool EnableIgnoreBeforeSymbol
        {
            get;
            set;
        }

        bool EnableIgnoreSymbol
        {
            get;
            set;
        }

        bool EnableNumChar
        {
            get;
            set;
        }

        bool EnablePlaybackFilter
        {
            get;
            set;
        }

        int HideFirstChars
        {
            get;
            set;
        }

        int HideLastChars
        {
            get;
            set;
        }

        /// <summary>
        /// IgnoranceIndex has no Enable flag of its own, and EnableFilterDoubleDigit has no value.
        /// These two stand apart from the pairs.
        /// </summary>
        int IgnoranceIndex
        {
            get;
            set;
        }

        string IgnoreAfterSymbol
        {
            get;
            set;
        }

        string IgnoreBeforeSymbol
        {
            get;
            set;
        }

        string IgnoreSymbol
        {
            get;
            set;
        }

        int NumChar
        {
            get;
            set;
        }

        string TypeOfFilter
        {
            get;
            set;
        }
    }
}
