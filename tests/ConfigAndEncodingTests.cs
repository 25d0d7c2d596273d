/*
 * Checks ConfigFile's write, read, remove and save cycle, ObjectEncoder's serialization, XML
 * parsing and image coding, ConvertExt's enum conversion, rrPriceRounding's calculation, and the
 * change tracking of custom fields, texts, printer settings, multi-language texts and a server
 * connection. Most tests encode an object to text, rebuild a fresh object from that text, then
 * check that the values come back and that the rebuilt object reports no changes. An object left
 * with nothing to keep is expected to encode to null. Files are written in GUID-named folders
 * under the temp path.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;
using Xunit;

namespace MELDADEX.APP.Common.Tests
{
    public class ConfigAndEncodingTests
    {
        [Fact]
        public void ConfigFileWritesReadsRemovesAndSaves()
        {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "App.config");
            var config = new ConfigFile(path);
            // Create is expected to succeed even though the GUID-named folder is new.
            Assert.True(config.Create());

            config.Write("<Database><Server>local</Server></Database>");
            // Fragments are keyed by their root element: the second Database fragment replaces the
            // first, and Read gives it back whole, root included.
            config.Write("<Database><Server>store</Server></Database>");
            config.Write("<Printer name=\"receipt\" />");
            Assert.Equal("<Database><Server>store</Server></Database>", config.Read("Database"));

            config.Remove("Printer");
            Assert.Null(config.Read("Printer"));

            var text = new StringBuilder();
            // The XML declaration is left out so the written text can be compared exactly; the
            // removed Printer fragment must not appear inside the configuration root.
            using (var writer = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
                config.WriteTo(writer);
            Assert.Equal("<configuration><Database><Server>store</Server></Database></configuration>", text.ToString());

            // Update saves the file, then grants Everyone access through Windows ACLs, which Mono
            // refuses with PlatformNotSupportedException.
            try { config.Update(); }
            catch (PlatformNotSupportedException) { }

            // This reopen relies on the file having been saved even when the access step above
            // threw.
            var again = new ConfigFile(path);
            Assert.True(again.Open());
            Assert.Equal("<Database><Server>store</Server></Database>", again.Read("Database"));

            // After Close the loaded content is expected to be gone, so Read gives null.
            again.Close();
            Assert.Null(again.Read("Database"));

            // The working directory belongs to the whole process, so it is put back in the finally
            // block; otherwise later tests would resolve relative paths against the temp folder.
            var folder = Environment.CurrentDirectory;
            try
            {
                Environment.CurrentDirectory = Path.GetDirectoryName(path);
                // A bare file name is expected to resolve against the current directory, which is
                // why the test changes it first and then checks with a relative path.
                var bare = new ConfigFile("Bare.config");
                bare.Create();
                bare.Write("<Printer name=\"receipt\" />");
                try { bare.Update(); }
                catch (PlatformNotSupportedException) { }
                Assert.True(File.Exists("Bare.config"));
            }
            finally
            {
                Environment.CurrentDirectory = folder;
            }
        }

        [Fact]
        public void ObjectEncoderSerializesClonesAndParses()
        {
            var name = new recContactName { First = "John", Last = "Smith" };

            // Serialize and Deserialize round-trip the name, Clone gives a distinct object with
            // the same parts, and Serialize of null gives null.
            var copy = (recContactName)ObjectEncoder.Deserialize(ObjectEncoder.Serialize(name));
            var clone = (recContactName)ObjectEncoder.Clone(name);
            Assert.Equal("John Smith", copy.GetText(0));
            Assert.Equal("John Smith", clone.GetText(0));
            Assert.NotSame(name, clone);
            Assert.Null(ObjectEncoder.Serialize(null));

            var xml = ObjectEncoder.ToString(new rrServerConnectionXml { Host = "pos", Port = 8080 });
            // Parse reads ToString's XML back when it is given the type, and empty text gives
            // null.
            var parsed = (rrServerConnectionXml)ObjectEncoder.Parse(xml, typeof(rrServerConnectionXml));
            Assert.Equal("pos", parsed.Host);
            Assert.Equal(8080, parsed.Port);
            Assert.Null(ObjectEncoder.Parse("", typeof(rrServerConnectionXml)));
            // The Connection element is never closed and Port is not a number, so TryParse gives
            // back its third argument instead of throwing.
            Assert.Equal("bad", ObjectEncoder.TryParse("<Connection><Port>x</Port>", typeof(rrServerConnectionXml), "bad"));
        }

        [Fact]
        public void ObjectEncoderEncodesAndDecodesImages()
        {
            using (var bitmap = new Bitmap(4, 3))
            using (var png = ObjectEncoder.DecodeImage(ObjectEncoder.EncodeImage(ObjectEncoder.DecodeImage(SavePng(bitmap)))))
            {
                Assert.Equal(new Size(4, 3), png.Size);
            }
            // Three bytes that are no image give null from TryDecodeImage rather than an
            // exception.
            Assert.Null(ObjectEncoder.TryDecodeImage(new byte[] { 1, 2, 3 }));
        }

        /// <summary>
        /// Returns the PNG bytes of an image; the stream is disposed after ToArray has copied them
        /// out.
        /// </summary>
        private static byte[] SavePng(Image image)
        {
            using (var stream = new MemoryStream())
            {
                image.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                return stream.ToArray();
            }
        }

        [Fact]
        public void ConvertExtConvertsEnums()
        {
            // The value 2 maps to Custom; the undefined 9 and a null both give the fallback when
            // one is passed, and they throw further down when none is.
            Assert.Equal(SmtpAuthenticationMethod.Custom, ConvertExt.ObjectToEnum<SmtpAuthenticationMethod>(2));
            Assert.Equal(SmtpAuthenticationMethod.Default, ConvertExt.ObjectToEnum(9, SmtpAuthenticationMethod.Default));
            Assert.Equal(SmtpAuthenticationMethod.Default, ConvertExt.ObjectToEnum<SmtpAuthenticationMethod>(null, SmtpAuthenticationMethod.Default));
            Assert.Equal(AccessTokenType.Delete, ConvertExt.TextToEnum<AccessTokenType>("Delete"));
            // By these asserts Print is not a member of AccessTokenType, so the fallback View
            // comes back.
            Assert.Equal(AccessTokenType.View, ConvertExt.TextToEnum("Print", AccessTokenType.View));

            var undefined = Assert.Throws<ArgumentOutOfRangeException>(() => ConvertExt.ObjectToEnum<SmtpAuthenticationMethod>(9));
            Assert.Contains("The value 9 is not defined in the enumeration SmtpAuthenticationMethod.", undefined.Message);
            Assert.Throws<ArgumentOutOfRangeException>(() => ConvertExt.TextToEnum<AccessTokenType>("Print"));
            Assert.Throws<ArgumentNullException>(() => ConvertExt.ObjectToEnum<SmtpAuthenticationMethod>(null));

            // A type argument that is not an enum throws ArgumentException with this exact
            // message.
            var notEnum = Assert.Throws<ArgumentException>(() => ConvertExt.ObjectToEnum<int>(1));
            Assert.Equal("The type Int32 is not an enumeration.", notEnum.Message);
        }

        [Fact]
        public void PriceRoundingCalculatesAndRoundTrips()
        {
            // Two ranges lie above RangeFrom 1: up to 10, prices move to a multiple of 5 in the
            // last decimal place, and up to 100 they end in .99; 0.567 below the first range and
            // 123.456 above the last are only rounded to two places, giving 0.57 and 123.46.
            var rounding = new rrPriceRounding(2) { Enabled = true, RangeFrom = 1m, Method = rrPriceRoundingMethod.Up };
            rounding[0].RangeTo = 10m;
            rounding[0].DoMultiple = true;
            rounding[0].MultipleOf = 5m;
            rounding[1].RangeTo = 100m;
            rounding[1].DoEndPrice = true;
            rounding[1].EndPriceWith = 0.99m;

            Assert.Equal(0.57m, rounding.Calculate(0.567m));
            // Rounding up, 2.31 goes to the next multiple, 2.35, and 12.34 goes to 12.99; 12.99
            // already has the right ending and stays.
            Assert.Equal(2.35m, rounding.Calculate(2.31m));
            Assert.Equal(12.99m, rounding.Calculate(12.34m));
            Assert.Equal(12.99m, rounding.Calculate(12.99m));
            rounding.Method = rrPriceRoundingMethod.Down;
            // Rounding down, 2.34 goes to 2.30 and 12.34 goes to the ending below it, 11.99.
            Assert.Equal(2.30m, rounding.Calculate(2.34m));
            Assert.Equal(11.99m, rounding.Calculate(12.34m));
            rounding.Method = rrPriceRoundingMethod.Nearest;
            // Nearest picks the closer candidate: 2.33 is 0.02 from 2.35 and 0.03 from 2.30, 12.34
            // is 0.35 from 11.99 and 0.65 from 12.99, and 12.70 is 0.29 from 12.99.
            Assert.Equal(2.35m, rounding.Calculate(2.33m));
            Assert.Equal(11.99m, rounding.Calculate(12.34m));
            Assert.Equal(12.99m, rounding.Calculate(12.70m));
            Assert.Equal(123.46m, rounding.Calculate(123.456m));

            // The rebuilt rounding keeps the Nearest method and both ranges, so 12.34 again gives
            // 11.99.
            var back = new rrPriceRounding(2, rounding.Encode());
            Assert.True(back.Enabled);
            Assert.Equal(1m, back.RangeFrom);
            Assert.Equal(11.99m, back.Calculate(12.34m));
            Assert.Null(new rrPriceRounding(2).Encode());

            // A whole-number ending applies to units: rounding down, 123.45 ends in 9 at 119
            // because 129 lies above it, and 123 ends in 1 at 121.
            back[2].RangeTo = 1000m;
            back[2].DoEndPrice = true;
            back[2].EndPriceWith = 9m;
            back.Method = rrPriceRoundingMethod.Down;
            Assert.Equal(119m, back.Calculate(123.45m));
            back[2].EndPriceWith = 1m;
            Assert.Equal(121m, back.Calculate(123m));
        }

        [Fact]
        public void CustomFieldsTrackChangesAndRoundTrip()
        {
            var fields = new rrCustomField();
            fields.SetText("Qty", "Quantity");
            fields.SetText("Price", "Price", "Price");
            Assert.True(fields.Updated);
            Assert.Equal("Quantity", fields.GetCaption("Qty"));
            Assert.Equal("Price", fields.GetCaption("Price", "Price"));

            // An object rebuilt from Encode starts with Updated false; Reset(null) clears every
            // entry and marks the change, after which Encode gives null.
            var back = new rrCustomField(fields.Encode());
            Assert.False(back.Updated);
            Assert.Equal("Quantity", back.GetCaption("Qty"));
            back.Reset(null);
            Assert.True(back.Updated);
            Assert.Null(back.Encode());
        }

        [Fact]
        public void CustomTextsTrackChangesAndRoundTrip()
        {
            var texts = new rrCustomText();
            texts.SetText("Receipt", "Thank you");
            Assert.True(texts.Updated);

            var back = new rrCustomText(texts.Encode());
            Assert.False(back.Updated);
            Assert.Equal("Thank you", back.GetText("Receipt"));
            Assert.Equal("none", back.GetText("Footer", "none"));
            // Removing the only key leaves nothing, so Encode gives null.
            back.Reset("Receipt");
            Assert.Null(back.Encode());
        }

        [Fact]
        public void PrinterSettingsTrackChangesAndRoundTrip()
        {
            var settings = new rrPrinterSettings();
            settings.SetText("Width", "80");
            // Empty text is not kept, so after the round trip Height reads as null.
            settings.SetText("Height", "");

            var back = new rrPrinterSettings(settings.Encode());
            Assert.False(back.Updated);
            Assert.Equal("80", back.GetCaption("Width"));
            Assert.Null(back.GetCaption("Height"));
            // Setting Width to the value given as its third argument drops the entry and marks the
            // change, leaving nothing to encode.
            back.SetText("Width", "58", "58");
            Assert.True(back.Updated);
            Assert.Null(back.Encode());
        }

        [Fact]
        public void MultiLanguageTextsRoundTrip()
        {
            var languages = new rrMultiLanguge();
            languages.SetText("Description", "deu", "Brot");
            languages.SetText("Description", "fra", "Pain");
            // Setting the fra text equal to the third argument removes the Pain set just before,
            // so the rebuilt object falls back to Bread for fra.
            languages.SetText("Description", "fra", "Pain", "Pain");

            var back = new rrMultiLanguge(languages.Encode());
            Assert.False(back.Updated);
            Assert.Equal("Brot", back.GetText("Description", "deu"));
            Assert.Equal("Bread", back.GetText("Description", "fra", "Bread"));
            back.Reset(null);
            Assert.True(back.Updated);
            Assert.Null(back.Encode());
        }

        [Fact]
        public void ServerConnectionRoundTripsWithCredential()
        {
            // The password holds a semicolon; it and the domain must come back through Encode and
            // the string constructor, along with host and transport.
            var connection = new rrServerConnection
            {
                Host = "store-server",
                Port = 8085,
                Transport = EndpointTransportEnum.Tcp,
                Credential = new NetworkCredential("ops", "s3;cret", "shop"),
            };

            var back = new rrServerConnection(connection.Encode());

            Assert.Equal("store-server", back.Host);
            Assert.Equal(EndpointTransportEnum.Tcp, back.Transport);
            Assert.Equal("s3;cret", back.Credential.Password);
            Assert.Equal("shop", back.Credential.Domain);
        }
    }
}
