/*
 * Enumerates five postback modes, from None through PostMethodParametersOnly.
 */
namespace Westwind.WebConnection.WebControls
{
    public enum PostBackModes
    {
        None,
        Get,
        Post,
        PostNoViewstate,
        PostMethodParametersOnly

    }

}
