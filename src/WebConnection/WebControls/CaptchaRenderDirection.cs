/*
 * Enumerates two captcha render directions: Horizontal and Vertical.
 */
namespace Westwind.WebConnection.WebControls
{
    public enum CaptchaRenderDirection
    {
        Horizontal,
        Vertical
    }
}
