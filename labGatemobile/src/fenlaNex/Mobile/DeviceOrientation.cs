/*
 * Defines orientation values and a contract for asking the current device orientation.
 */
namespace fenlaNex.Mobile
{
    public enum DeviceOrientations
    {
        Undefined,
        Landscape,
        Portrait
    }
    public interface IDeviceOrientation 
    {
        DeviceOrientations GetOrientation();
    }
}
