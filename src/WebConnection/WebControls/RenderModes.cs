/*
 * Declares the two render modes, Html and Text, for web controls.
 */
namespace Westwind.WebConnection.WebControls
{
    public enum RenderModes {
        Html,
        Text
    }

}
