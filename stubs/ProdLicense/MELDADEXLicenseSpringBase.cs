// Stand-in for the framework's licence base class (MELDADEX.Framework.Structural), which can't be
// had here: RMHCLicense derives from it and nothing of it is called.
namespace MELDADEX.Framework.Structural
{
    public abstract class MELDADEXLicenseSpringBase
    {
    }
}
