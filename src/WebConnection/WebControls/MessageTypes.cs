/*
 * Declares the two message types, Error and Info, for web controls.
 */
namespace Westwind.WebConnection.WebControls
{
    public enum MessageTypes {
        Error,
        Info
    }

}
