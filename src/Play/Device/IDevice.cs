/*
 * Declares one method that returns the device's advertising identifier as a string.
 */
namespace Wellelor.Play.Device
{
    public interface IDevice
    {
        string getAdvertisingIdentifier();
    }
}
