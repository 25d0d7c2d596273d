/*
 * xUnit checks that helpers backed by resource data return the expected values: messages with
 * their placeholders filled, captions and names, contact-name parsing, the country list, the
 * embedded create-table scripts and a bitmap. Each test calls static helpers or one new object
 * directly and compares the result with fixed English text.
 */
using System.IO;
using System.Linq;
using MELDADEX.APP.Common.Helper;
using Xunit;

namespace MELDADEX.APP.Common.Tests
{
    public class ResourceTests
    {
        [Fact]
        public void MessageHelperFillsItsArguments()
        {
            Assert.Equal("Code is required for Item.", ResAppText.ValueRequired("Code", "Item"));
            // The one-argument overload stops after "not required", while the two-argument form
            // adds "for" and the owner name.
            Assert.Equal("Code is not required.", ResAppText.ValueNotRequired("Code"));
            Assert.Equal("Code is not required for Item.", ResAppText.ValueNotRequired("Code", "Item"));
            Assert.Equal("You need the access right Items.", ResAppText.ErrorAccessRequired("Items"));
        }

        [Fact]
        public void CaptionHelpersReadResAppData()
        {
            Assert.Equal("Address 1", rhSysAddress.Field.Address1);
            Assert.Equal("Text 3", rhSysCustom.FieldText(3));
            // This helper takes a plain integer option value, while the SMTP helper below takes an
            // enum member.
            Assert.Equal("SQL Server Authentication", rhConfigDatabase.Option.Value.Authentication(1));
            Assert.Equal("Custom", rhCommunication.Option.Value.SmtpAuthentication(SmtpAuthenticationMethod.Custom));
            Assert.Equal("Role", rhAppRole.TableReference);
        }

        [Fact]
        public void RuntimeNamesComeFromResAppData()
        {
            Assert.Equal("Password", rhLogin.Field.Password);
            // The alias table's LoginID caption must equal the login table's reference name, so
            // changing either one alone fails this test.
            Assert.Equal(rhLogin.TableReference, rhLoginAlias.Field.LoginID);
        }

        [Fact]
        public void ContactNameFindsTitleAndSuffix()
        {
            var name = new recContactName();
            // Five space-separated tokens fill title, first, middle, last and suffix in that
            // order.
            name.SetText("Dr John Paul Smith Jr", 0);

            Assert.Equal("Dr", name.Title);
            Assert.Equal("John", name.First);
            Assert.Equal("Paul", name.Middle);
            Assert.Equal("Smith", name.Last);
            Assert.Equal("Jr", name.Suffix);
        }

        [Fact]
        public void CountryListIsSortedByNameWithCodes()
        {
            var countries = SystemHelper.GetCountryList();

            Assert.True(countries.Count > 200);
            // The list must already match a case-insensitive, culture-aware sort of its own names,
            // so order is tested as well as content.
            Assert.Equal(countries.OrderBy(c => c.Name, System.StringComparer.CurrentCultureIgnoreCase).Select(c => c.Name), countries.Select(c => c.Name));
            Assert.Equal("Afghanistan", countries[0].Name);
            Assert.Equal("93", countries[0].Code);
            Assert.Equal("44", countries.Single(c => c.Name == "United Kingdom").Code);
        }

        [Fact]
        public void CreateTableScriptsHoldRRAppData()
        {
            // Each returned stream is read to its end as text, and exactly one script is expected.
            var scripts = DatabaseHelper.GetCreateTableScripts().Select(s => new StreamReader(s).ReadToEnd()).ToList();

            Assert.Single(scripts);
            Assert.Contains("CREATE TABLE [RR_AppData]", scripts[0]);
        }

        [Fact]
        public void ErrorImageLoadsAsA32PixelBitmap()
        {
            var image = Properties.Resources.ErrorMessage_1_32;

            // Only the size of the loaded image is checked, not its pixels.
            Assert.Equal(32, image.Width);
            Assert.Equal(32, image.Height);
        }
    }
}
