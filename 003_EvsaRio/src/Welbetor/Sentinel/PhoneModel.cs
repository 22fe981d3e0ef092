/*
 * Holds one phone model's settings under an ID and name. For each of Start, Stop, Inc and Out it
 * keeps two integer events, an operator string and a timeout. It also has one digit event and an
 * IsRunDChannel flag. The class only stores how the two events and their operator string combine;
 * it does not evaluate them.
 */
namespace EvsaRio.Welbetor.Sentinel
{
    public class PhoneModel : IPhoneModel
    {
        public int PhoneId { get; set; }
        public string PhoneName { get; set; }
        public bool IsRunDChannel { get; set; }
        public int DChanStartEvt1 { get; set; }
        public int DChanStartEvt2 { get; set; }
        public int DChanStopEvt1 { get; set; }
        public int DChanStopEvt2 { get; set; }
        public string DChanStartOpr { get; set; }
        public string DChanStopOpr { get; set; }
        public int StartTO { get; set; }
        public int StopTO { get; set; }
        public int DChanIncEvt1 { get; set; }
        public int DChanIncEvt2 { get; set; }
        public int DChanOutEvt1 { get; set; }
        public int DChanOutEvt2 { get; set; }
        public string DChanIncOpr { get; set; }
        public string DChanOutOpr { get; set; }
        public int IncTO { get; set; }
        public int OutTO { get; set; }
        public int DChanDigitEvt { get; set; }
    }
}
