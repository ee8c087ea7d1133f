// Stand-in for the WebParts control that Mono's System.Web lacks: the controls' ToolboxBitmap
// attributes name it, so decoding them fails without it. Only its name is used; the examples'
// ASP.NET host resolves it here.
namespace System.Web.UI.WebControls.WebParts
{
    /// <summary>
    /// The catalog part that lists a page's web parts; nothing here renders it.
    /// </summary>
    public class PageCatalogPart
    {
    }
}
