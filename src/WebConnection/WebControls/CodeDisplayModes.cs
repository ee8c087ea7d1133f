/*
 * Enumerates six code display modes, from VFP through JavaScript.
 */
namespace Westwind.WebConnection.WebControls
{
    public enum CodeDisplayModes
    {
        VFP,
        WCSX,
        CSharp,
        VB,
        HTML,
        JavaScript

    }

}
