/*
 * Describes a company with ID, name, primary address and phone number; IsDeleted carries a
 * deletion flag on the record itself.
 */
using System;

namespace EvsaRio.WelbetorCentralized
{
    public interface ICompany
    {
        Int32 CompanyID { get; set; }
        String CompanyName { get; set; }
        String PrimaryAddress { get; set; }
        String PhoneNumber { get; set; }
        Boolean IsDeleted { get; set; }
    }
}
