// Stand-in for Syncfusion.Licensing (Syncfusion.Licensing.SyncfusionLicenseProvider). No key is shipped; the stand-in
// controls need none, so the key given is only kept.
namespace Syncfusion.Licensing;

public static class SyncfusionLicenseProvider
{
    private static string _licenseKey;

    public static void RegisterLicense(string licenseKey)
    {
        _licenseKey = licenseKey;
    }
}
