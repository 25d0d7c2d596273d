/*
 * Checks how contact names and phone numbers are split from text into parts and joined back, how
 * an address formats itself and builds its titles, and the order the record comparers give. Each
 * comparer test sorts a list that holds a null and expects the null first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace MELDADEX.APP.Common.Tests
{
    public class ContactTests
    {
        [Fact]
        public void NameParsesLastFirstMiddleAndFormats()
        {
            var name = new recContactName();
            // The comma marks the last name as coming first in the text; GetText(0) joins first,
            // middle and last, while ContactFormat.GetName leaves the middle out.
            name.SetText("Smith, John Paul", 0);

            Assert.Equal("Smith", name.Last);
            Assert.Equal("John", name.First);
            Assert.Equal("Paul", name.Middle);
            Assert.Equal("John Paul Smith", name.GetText(0));
            Assert.Equal("John Smith", ContactFormat.GetName(name, 0));

            // The title before the last name loses its dot, and Jr after it becomes the suffix.
            name.SetText("Mr. Smith Jr, John", 0);
            Assert.Equal("Mr", name.Title);
            Assert.Equal("Jr", name.Suffix);
            Assert.Equal("Smith", name.Last);
            // With only a last name set, no stray spaces appear.
            Assert.Equal("Smith", ContactFormat.GetName(new recContactName { Last = "Smith" }, 0));

            name.SetText("   ", 0);
            Assert.Equal("", name.GetText(0));
        }

        [Fact]
        public void PhoneTextRoundTrips()
        {
            // A leading plus marks the country, parentheses mark the area and x marks the
            // extension; Text rebuilds the same string.
            var phone = new recContactPhone { Text = "+1 (555) 123-4567 x89" };

            Assert.Equal("1", phone.Country);
            Assert.Equal("555", phone.Area);
            Assert.Equal("123-4567", phone.Number);
            Assert.Equal("89", phone.Extension);
            Assert.Equal("+1 (555) 123-4567 x89", phone.Text);

            // Without a plus the country is empty, and the unclosed parenthesis still yields area
            // 555 and number 1234 without the dash.
            phone.Text = "(555-1234";
            Assert.Equal("", phone.Country);
            Assert.Equal("555", phone.Area);
            Assert.Equal("1234", phone.Number);

            phone.Text = "555 1234 ext 5";
            // Without parentheses the digits before the extension join into one number, and the
            // extension keeps its ext word.
            Assert.Equal("5551234", phone.Number);
            Assert.Equal("ext 5", phone.Extension);

            // An empty number empties Text even though the area is still set.
            phone.Number = "";
            Assert.Equal("", phone.Text);
        }

        [Fact]
        public void AddressFormatsTitlesAndCutsAt255()
        {
            var address = new recAddress { Address1 = "1 Main St", Address2 = "Suite 4", City = "Springfield", State = "IL", Zip = "62701", Phone = "555-0100", Fax = "555-0101", EMail = "shop@example.com" };

            // With true, the phone and fax lines are added but the e-mail is not; the lines are
            // joined by CRLF.
            Assert.Equal("1 Main St\r\nSuite 4\r\nSpringfield, IL 62701\r\nPhone: 555-0100\r\nFax: 555-0101", address.Format(true));
            Assert.Equal("1 Main St\r\nSuite 4\r\nSpringfield, IL 62701", address.Format(false));
            Assert.Equal("1 Main St, Suite 4", address.Title1);
            Assert.Equal("Springfield, IL 62701", address.Title2);

            var copy = new recAddress();
            copy.Copy(address);
            // Without a city, the comma before the state goes too.
            copy.City = null;
            Assert.Equal("IL 62701", copy.Title2);

            copy.Address1 = new string('a', 300);
            // A 300-character line is cut, so the whole formatted text is 255 characters long.
            Assert.Equal(255, copy.Format(true).Length);
            Assert.Throws<ArgumentNullException>(() => copy.Copy(null));
        }

        [Fact]
        public void RecordsAndComparersOrderNullsFirst()
        {
            var lists = new List<IListable> { new recList(2, "Bread"), null, new recList(1, "Apples") };
            lists.Sort(new IListableComparer());
            Assert.Null(lists[0]);
            Assert.Equal(new[] { "Apples", "Bread" }, lists.Skip(1).Select(l => l.Title));

            var lookups = new List<ILookupable> { new recLookup(1, "B", "Bread"), new recLookup(2, null, null), null };
            lookups.Sort(new ILookupableComparer());
            // A null LookupCode reads as empty, so it sorts after the null entry and before B.
            Assert.Equal(new[] { null, "", "B" }, lookups.Select(l => l == null ? null : l.LookupCode));

            var records = new List<IRecord> { new recList(3, null), null, new recLookup(1, "A", "Apples") };
            records.Sort(new IRecordComparer());
            // Records sort by ID with the null entry taken as lowest, and a record compared with
            // null gives 1.
            Assert.Equal(new[] { 0, 1, 3 }, records.Select(r => r == null ? 0 : r.ID));
            Assert.Equal(1, recBase.Compare(new recList(1, "x"), null));

            var lookup = new recLookup(new recLookup(5, "C", "Cheese"));
            // Clear leaves the code empty and the name null, and a copied null title reads as
            // empty.
            lookup.Clear();
            Assert.Equal("", lookup.LookupCode);
            Assert.Null(lookup.LookupName);
            Assert.Equal("", new recList(new recList(4, null)).Title);
        }
    }
}
