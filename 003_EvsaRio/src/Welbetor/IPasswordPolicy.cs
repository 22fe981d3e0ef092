/*
 * Password policy contract with an IsActive switch and two int settings, KeepPasswordHistory and
 * PasswordAging, whose units are not fixed here.
 */
namespace EvsaRio.Welbetor
{
    public interface IPasswordPolicy
    {
        bool IsActive
        {
            get;
            set;
        }

        int KeepPasswordHistory
        {
            get;
            set;
        }

        int PasswordAging
        {
            get;
            set;
        }
    }
}
