/*
 * Enumerates three login render modes: Automatic, LoginForm and LoginStatus.
 */
namespace Westwind.WebConnection.WebControls
{
    public enum LoginRenderModes
    {
        Automatic,
        LoginForm,
        LoginStatus
    }

}
