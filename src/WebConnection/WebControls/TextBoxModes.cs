/*
 * Enumerates fourteen text box modes, SingleLine through Color, plus None.
 */
namespace Westwind.WebConnection.WebControls
{
    public enum TextBoxModes
    {
        SingleLine, Multiline, Password, Hidden, DateTime, Date,
        Number, Email, Tel, Time, Url,
        Month, Color, None
    }

}
