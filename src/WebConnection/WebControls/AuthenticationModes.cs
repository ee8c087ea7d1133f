/*
 * Declares two authentication modes, Basic and UserSecurity, for web controls.
 */
namespace Westwind.WebConnection.WebControls
{
    public enum AuthenticationModes {
        Basic,
        UserSecurity

    }

}
