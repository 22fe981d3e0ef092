/*
 * Extends ILocalUser with a string phone number and the integer NCalls.
 */
using System;

namespace EvsaRio.Welbetor.VePhone
{
    public interface ILocalUser2 : ILocalUser
    {
        String PhoneNumber { get; set; }
        Int32 NCalls { get; set; }
    }
}
