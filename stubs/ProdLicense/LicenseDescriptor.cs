// Stand-in for the licence library's LicenseDescriptor (RR.ProdLicense.Rules): keeps what it is given.
using System;

namespace RR.ProdLicense.Rules
{
    public enum EnumLicenseMode
    {
        NOT_REGISTERED = 0,
        FULL_LICENSE = 1,
        SUBSCRIPTION = 2,
    }

    public enum EnumLicenseType
    {
        Standard = 0,
        Subscription = 1,
    }

    [Serializable]
    public class LicenseDescriptor
    {
        public LicenseDescriptor(int product, string name, string key, EnumLicenseMode mode, DateTime expiryDate,
            decimal version, byte options, EnumLicenseType type, int failReason, string code)
        {
            Product = product;
            Name = name;
            Key = key;
            Mode = mode;
            ExpiryDate = expiryDate;
            Version = version;
            Options = options;
            Type = type;
            FailReason = failReason;
            Code = code;
        }

        public int Product { get; private set; }
        public string Name { get; private set; }
        public string Key { get; private set; }
        public EnumLicenseMode Mode { get; private set; }
        public DateTime ExpiryDate { get; private set; }
        public decimal Version { get; private set; }
        public byte Options { get; private set; }
        public EnumLicenseType Type { get; private set; }
        public int FailReason { get; private set; }
        public string Code { get; private set; }
    }
}
