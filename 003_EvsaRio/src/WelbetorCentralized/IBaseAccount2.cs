/*
 * Extends IBaseAccount with an integer company ID, company name and job title.
 */
using System;

namespace EvsaRio.WelbetorCentralized
{
    public interface IBaseAccount2 : IBaseAccount
    {
        Int32 CompanyID { get; set; }
        String CompanyName { get; set; }
        String JobTitle { get; set; }
    }
}
