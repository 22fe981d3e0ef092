/*
 * Phone model contract keyed by PhoneId with a PhoneName. For each of Start, Stop, Inc and Out it
 * holds two int values named Evt1 and Evt2 and a string named Opr under the DChan prefix, plus an
 * int timeout each: StartTO, StopTO, IncTO and OutTO.
 */
namespace EvsaRio.Welbetor.Sentinel
{
    public interface IPhoneModel
    {
        /// <summary>
        /// DChanDigitEvt has no second event and no Opr string, unlike the four phase groups.
        /// </summary>
        int DChanDigitEvt
        {
            get;
            set;
        }

        int DChanIncEvt1
        {
            get;
            set;
        }

        int DChanIncEvt2
        {
            get;
            set;
        }

        string DChanIncOpr
        {
            get;
            set;
        }

        int DChanOutEvt1
        {
            get;
            set;
        }

        int DChanOutEvt2
        {
            get;
            set;
        }

        string DChanOutOpr
        {
            get;
            set;
        }

        int DChanStartEvt1
        {
            get;
            set;
        }

        int DChanStartEvt2
        {
            get;
            set;
        }

        string DChanStartOpr
        {
            get;
            set;
        }

        int DChanStopEvt1
        {
            get;
            set;
        }

        int DChanStopEvt2
        {
            get;
            set;
        }

        string DChanStopOpr
        {
            get;
            set;
        }

        int IncTO
        {
            get;
            set;
        }

        /// <summary>
        /// IsRunDChannel is the only bool here. PhoneName and the four Opr members are strings, and
        /// every other member is an int.
        /// </summary>
        bool IsRunDChannel
        {
            get;
            set;
        }

        int OutTO
        {
            get;
            set;
        }

        int PhoneId
        {
            get;
            set;
        }

        string PhoneName
        {
            get;
            set;
        }

        int StartTO
        {
            get;
            set;
        }

        int StopTO
        {
            get;
            set;
        }
    }
}
