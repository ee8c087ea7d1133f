/*
 * Enumerates five date picker display modes, including Button, AutoPopup and Inline.
 */
namespace Westwind.WebConnection.WebControls
{
    public enum DatePickerDisplayModes
    {
        Button,
        ImageButton,
        AutoPopup,
        Both,
            Inline
    }

}
