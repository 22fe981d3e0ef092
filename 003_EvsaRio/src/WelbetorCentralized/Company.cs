/*
 * Holds a company's integer ID, name, primary address and phone number, along with an IsDeleted
 * flag.
 */
namespace EvsaRio.WelbetorCentralized
{
    public class Company : ICompany
    {
        public int CompanyID { get; set; }
        public string CompanyName { get; set; }
        public string PrimaryAddress { get; set; }
        public string PhoneNumber { get; set; }
        public bool IsDeleted { get; set; }
    }
}
