/*
 * Enumerates five hover modes: HTML or IFrame at mouse or panel, or GetHttpResponse.
 */
namespace Westwind.WebConnection.WebControls
{
    public enum HoverEventHandlerModes
    {
        ShowHtmlAtMousePosition,
        ShowHtmlInPanel,
        ShowIFrameAtMousePosition,
        ShowIFrameInPanel,
        GetHttpResponse
    }
}
