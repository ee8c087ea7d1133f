/*
 * Enumerates three control source modes: OneWay, TwoWay and None.
 */
namespace Westwind.WebConnection.WebControls
{
    public enum ControlSourceModes
    {
        OneWay,
        TwoWay,
        None
    }

}
