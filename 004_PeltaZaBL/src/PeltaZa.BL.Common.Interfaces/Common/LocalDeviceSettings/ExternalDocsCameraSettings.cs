/*
 * Documents camera choice stored as JSON; DeviceIndex starts at -1 until set.
 */
namespace PeltaZa.BL.Common.LocalDeviceSettings;

public class ExternalDocsCameraSettings
{
    public string Name { get; set; } = string.Empty;
    public int DeviceIndex { get; set; } = -1;
}
