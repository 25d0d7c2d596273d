// Stand-in for the licence library's validation (RR.ProdLicense.Rules). It stands for a licence
// server and always refuses: every validation answers not registered.
namespace RR.ProdLicense.Rules
{
    public enum KeySpecific
    {
        None = 0,
    }

    /// <summary>
    /// The answer of a validation.
    /// </summary>
    public class LicenseManagement
    {
        /// <summary>Reason given for a refused licence.</summary>
        public const int NotRegistered = 1;

        public bool Registered { get; private set; }
        public string ExpiryDate { get; private set; }
        public byte Options { get; private set; }
        public EnumLicenseMode LicenseMode { get; private set; }
        public int FailReason { get; private set; } = NotRegistered;
        public string Code { get; private set; }
    }

    public class RRLicenseManager
    {
        public void Build(string connectionString, int product, string productKey, string productName, KeySpecific specific, decimal version)
        {
        }

        public LicenseManagement LicenseValidate()
        {
            return new LicenseManagement();
        }
    }
}
