/*
 * Phone alert contract with a string DeviceID, the Message text and a UserName. It shares its name
 * with VeAlert.IAlert but none of that interface's members.
 */
namespace EvsaRio.Welbetor.VePhone
{
    public interface IAlert
    {
        string DeviceID
        {
            get;
            set;
        }

        string Message
        {
            get;
            set;
        }

        string UserName
        {
            get;
            set;
        }
    }
}
