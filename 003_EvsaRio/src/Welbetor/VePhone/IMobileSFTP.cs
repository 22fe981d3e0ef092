/*
 * Groups SFTP connection settings: address, integer port, user name, password and key.
 */
using System;

namespace EvsaRio.Welbetor.VePhone
{
    public interface IMobileSFTP
    {
        String SFTPAddress { get; set; }
        Int32 Port { get; set; }
        String UserName { get; set; }
        String Password { get; set; }
        String Key { get; set; }
    }
}
