using System;
using System.IO;
using System.Net;
using MELDADEX.APP.Common;
using MELDADEX.APP.Common.Helper;
using MELDADEX.APP.Core;
using RR.ProdLicense.Rules;
using Xunit;

namespace MELDADEX.APP.Common.Tests
{
    public class BuildTests
    {
        [Fact]
        public void SmtpConnectionCredentialRoundTripsThroughEncodeAndDecode()
        {
            // The password holds a semicolon, the character that separates user, password and
            // domain in the plain text the next test encrypts, so the round trip shows that a
            // separator inside a field is kept.
            var smtp = new rrSmtpConnection
            {
                Host = "mail.example.com",
                Port = 587,
                EMail = "shop@example.com",
                Authentication = SmtpAuthenticationMethod.Custom,
                Credential = new NetworkCredential("ops", "s3;cret", "shop"),
                RequireSecureConnection = true,
            };

            var text = smtp.Encode();
            // The encoded text must not show the password in clear.
            Assert.DoesNotContain("s3;cret", text);

            var back = new rrSmtpConnection(text);
            Assert.Equal("mail.example.com", back.Host);
            Assert.Equal(587, back.Port);
            Assert.True(back.RequireSecureConnection);
            Assert.Equal("ops", back.Credential.UserName);
            Assert.Equal("s3;cret", back.Credential.Password);
            Assert.Equal("shop", back.Credential.Domain);
        }

        [Fact]
        public void SmtpCredentialEncryptedUnderAnotherKeyGivesEmptyCredential()
        {
            // The credential is encrypted under a key of the test's own choosing and wrapped into
            // the XML form, so the parse meets a credential it cannot decrypt; this is expected to
            // give an empty credential, not null and not an exception.
            var foreign = Cryptographer.Encrypt("ops;s3cret;shop", "another key");
            var text = ObjectEncoder.ToString(new rrSmtpConnectionXml
            {
                Host = "mail.example.com",
                Authentication = SmtpAuthenticationMethod.Custom,
                Credential = foreign,
            });

            var back = new rrSmtpConnection(text);
            Assert.NotNull(back.Credential);
            Assert.True(string.IsNullOrEmpty(back.Credential.UserName));
            Assert.True(string.IsNullOrEmpty(back.Credential.Password));
        }

        [Fact]
        public void SettingWrittenThroughSettingsFileReadsBackAfterOpen()
        {
            var dir = "\\tmp\\settings-" + Guid.NewGuid().ToString("N");
            var file = dir + "\\App.user";

            var settings = new SettingsFile(file);
            // Open is expected to succeed on a path whose GUID-named folder does not exist yet.
            Assert.True(settings.Open());
            settings.Settings.SetSetting("Store", "Main Street");
            settings.Update();

            // A second SettingsFile on the same path reads what Update wrote, and a key never set
            // gives the default passed as second argument.
            var again = new SettingsFile(file);
            again.Open();
            Assert.Equal("Main Street", again.Settings.GetSetting("Store", null));
            Assert.Equal("none", again.Settings.GetSetting("Register", "none"));

            var created = SettingsFile.Create(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")), "App");
            created.Open();
            created.Settings.SetSetting("Store", "High Street");
            created.Update();
            created.Open();
            Assert.Equal("High Street", created.Settings.GetSetting("Store", null));
        }

        [Fact]
        public void BrokenSettingsFileGivesSettingsFormatExceptionWithItsLine()
        {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".user");
            // The Store element is never closed, so the parser fails on the closing Settings tag,
            // which is the fourth line of this text.
            File.WriteAllText(path, "<?xml version=\"1.0\"?>\n<Settings>\n  <Store>\n</Settings>\n");

            var e = Assert.Throws<SettingsFormatException>(() => new SettingsFile(path).Open());
            Assert.Equal(4, e.LineNumber);
            Assert.IsType<System.Xml.XmlException>(e.InnerException);
        }

        [Fact]
        public void RepairCashierPrivilegesMovesLegacyBitsToTheNewLayout()
        {
            var legacy = new LegacyCashierPrivilegesResovler
            {
                Allowed_ToViewCostInformation = true,
                Manager_Rights = true,
                Allowed_ToAccessPricing = true,
                Administrator_Rights = true,
                Allowed_ToAbortTransaction = true,
            };

            // Of the five legacy flags only three survive, so the expected result is 1 + 512 +
            // 1048576 = 1049089.
            var modern = legacy.RepairCashierPrivileges(legacy.Privileges);

            // Manager and administrator flags are dropped; the rest close up from bit 0.
            Assert.Equal((1 << 0) | (1 << 9) | (1 << 20), modern);
        }

        [Fact]
        public void LicenseForThePosProductIsRefusedByTheStandIn()
        {
            // The connection string is set before the licence is asked for; the setting is shared
            // and stays set for other tests in the same run.
            MELDADEX.APP.Core.Shared.AppSettings.Database.ConnectionString = "Server=127.0.0.1;Database=Store";

            var license = LicenseManager.GetLicense(LicenseManager.RMHPOSProduct);

            Assert.Equal(LicenseManager.RMHPOSProduct, license.Product);
            Assert.NotEqual(EnumLicenseMode.FULL_LICENSE, license.Mode);
            Assert.NotEqual(0, license.FailReason);
        }
    }
}
