/*
 * Checks MiniCacheManager's cache and keys, SQL text formatting under other cultures, the option
 * text and bit helpers, ObjectNumber packing, application module lists and navigation, deep
 * disposal and licence deactivation. The culture test restores the thread's culture in a finally
 * block, and the eviction test sleeps between calls so that each access gets its own time.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using MELDADEX.APP.Common.Helper;
using Xunit;

namespace MELDADEX.APP.Common.Tests
{
    public class HelperTests
    {
        /// <summary>
        /// Numbered carries the number 42 through its attribute, so GetKey gives 42 for it instead
        /// of the type's full name.
        /// </summary>
        [Number(42)]
        private class Numbered { }

        [Fact]
        public void MiniCacheAddsGetsPicksAndRemoves()
        {
            // Adding a again replaces its value; Pick returns b and removes it, so after a is
            // removed the cache is empty.
            var cache = MiniCacheManager.Create("items", 3, 0);
            cache.Add("a", 1);
            cache.Add("b", 2);
            cache.Add("a", 10);

            Assert.Equal(10, cache.Get("a"));
            Assert.Equal(2, cache.Pick("b"));
            Assert.False(cache.Contains("b"));
            cache.Remove("a");
            Assert.False(cache.Contains("a"));
            Assert.Null(cache.Get("a"));
            Assert.Equal(0, cache.Count);
        }

        [Fact]
        public void MiniCacheDropsLeastRecentlyUsedAtCapacity()
        {
            var cache = MiniCacheManager.Create("items", 2, 0);
            cache.Add("a", 1);
            // The pauses give every access its own time; reading a makes b the least recently
            // used, so adding c at capacity 2 drops b.
            Thread.Sleep(20);
            cache.Add("b", 2);
            Thread.Sleep(20);
            cache.Get("a");
            Thread.Sleep(20);
            cache.Add("c", 3);

            Assert.True(cache.Contains("a"));
            Assert.False(cache.Contains("b"));
            Assert.True(cache.Contains("c"));
        }

        [Fact]
        public void MiniCacheRefusesEmptyKeysAndNamesKeys()
        {
            IMiniPool pool = MiniCacheManager.Create("items", 0, 0);
            // Empty and null keys are refused with ArgumentException through the IMiniPool
            // interface as well.
            var empty = Assert.Throws<ArgumentException>(() => pool.Remove(""));
            Assert.StartsWith("The string is null or empty.", empty.Message);
            Assert.Throws<ArgumentException>(() => pool.Add(null, 1));

            Assert.Equal("42", MiniCacheManager.GetKey(typeof(Numbered)));
            Assert.Equal(typeof(HelperTests).FullName, MiniCacheManager.GetKey(typeof(HelperTests)));
        }

        [Fact]
        public void SqlTextHelpers()
        {
            // The culture belongs to the thread, so it is saved and put back in finally to keep it
            // from leaking into later tests.
            var culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // German culture writes a decimal comma, yet ToSQLString must give a point, drop
                // the trailing zero of 1234.50 and give ten places for one third.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                Assert.Equal("1234.5", 1234.50m.ToSQLString());
                Assert.Equal("0.3333333333", (1m / 3m).ToSQLString());
                Assert.Equal("2026-01-02 13:04:05", new DateTime(2026, 1, 2, 13, 4, 5).ToSQLString());
                // The Thai culture uses the Buddhist calendar by default, where 2026 is 2569, but
                // the SQL text must still carry the Gregorian year.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("th-TH");
                Assert.Equal("2026-01-02 13:04:05", new DateTime(2026, 1, 2, 13, 4, 5).ToSQLString());
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }

            Assert.Equal("it''s", "it's".ToEscapedSigleQuoteString());
            Assert.Null(((string)null).ToEscapedSigleQuoteString());
            // Percent, asterisk and both square brackets are each wrapped in brackets, so []
            // becomes [[][]], and the quote is doubled.
            Assert.Equal("50[%] [*]off[[][]] it''s", SearchHelper.VerifySearchText("50% *off[] it's"));
        }

        [Fact]
        public void OptionTextAndBitEncoder()
        {
            // Entries in the semicolon-separated text are counted from 0; a # entry and an index
            // past the end give empty text, and a null index throws.
            Assert.Equal("Custom", OptionText.GetText("Anonymous;Default;Custom", 2));
            Assert.Equal("", OptionText.GetText("Anonymous;#;Custom", 1));
            Assert.Equal("", OptionText.GetText("Anonymous;Default", 5));
            Assert.Throws<ArgumentNullException>(() => OptionText.GetText("A;B", (object)null));

            // Setting bit 1 of 5 (binary 101) gives 7 (111), and clearing it gives 5 again; bit 40
            // reads as clear, and clearing it leaves 7.
            Assert.Equal(7, BitEncoder.Set(5, 1, true));
            Assert.Equal(5, BitEncoder.Set(7, 1, false));
            Assert.True(BitEncoder.Get(7, 2));
            Assert.False(BitEncoder.Get(7, 40));
            Assert.Equal(7, BitEncoder.Set(7, 40, false));
        }

        [Fact]
        public void ObjectNumberCreatesAndSplits()
        {
            // The number packs two digits of application, three of module, one of type and three
            // of number: 12, 345, 3 and 678, so TYPE_FORM is 3 by this assert.
            var number = ObjectNumber.Create(12, 345, ObjectNumber.TYPE_FORM, 678);

            Assert.Equal(123453678, number);
            Assert.Equal(12, ObjectNumber.GetApplication(number));
            Assert.Equal(345, ObjectNumber.GetModule(number));
            Assert.Equal(ObjectNumber.TYPE_FORM, ObjectNumber.GetType(number));
            Assert.Equal(678, ObjectNumber.GetNumber(number));

            // The limits are application below 100, module from 100, type below 10 and number
            // below 1000, and each failure names its parameter.
            Assert.Equal("app", Assert.Throws<ArgumentOutOfRangeException>(() => ObjectNumber.Create(100, 100, 0, 0)).ParamName);
            Assert.Equal("module", Assert.Throws<ArgumentOutOfRangeException>(() => ObjectNumber.Create(0, 99, 0, 0)).ParamName);
            Assert.Equal("type", Assert.Throws<ArgumentOutOfRangeException>(() => ObjectNumber.Create(0, 100, 10, 0)).ParamName);
            Assert.Equal("number", Assert.Throws<ArgumentOutOfRangeException>(() => ObjectNumber.Create(0, 100, 0, 1000)).ParamName);
        }

        [Fact]
        public void ApplicationModulesAndNavigation()
        {
            var app = new rrappApplication("POS", "Store", true);
            // Modules come out in ID order, 10 before 20, and neither the second module with ID 10
            // nor the null is added.
            app.Add(new rrappModule(20, "Reports", "R", false));
            app.Add(new rrappModule(10, "Items", "I", false));
            app.Add(new rrappModule(10, "Duplicate", "I", false));
            app.Add(null);

            // Enable turns on only the listed IDs that exist, ignoring 99, and a null list turns
            // every module off.
            app.Enable(new[] { 20, 99 });
            Assert.Equal(new[] { "Items", "Reports" }, app.Select(m => m.Name));
            Assert.Equal(new[] { false, true }, app.Select(m => m.Enabled));
            app.Enable(null);
            Assert.All(app, m => Assert.False(m.Enabled));

            var list = new List<rrappMenu> { new rrappMenu(2, "Second", -1, 3), new rrappMenu(1, "First", 1, 0) };
            // The navigation keeps its own copy, so clearing the list afterwards leaves both
            // menus; Second comes before First, and the negative orders of Second and of the
            // navigation both read back as 0.
            var navigation = new rrappNavigation(list, -5, 2);
            list.Clear();
            Assert.Equal(new[] { "Second", "First" }, navigation.Select(m => m.Title));
            Assert.Equal(0, navigation.First().Order);
            Assert.Equal(0, navigation.Order);
            Assert.Empty(new rrappNavigation(null, 0, 0));
        }

        /// <summary>
        /// Records whether Dispose was called.
        /// </summary>
        private class Disposable : IDisposable
        {
            public bool Disposed;
            public void Dispose() { Disposed = true; }
        }

        private class Holder : Disposable
        {
            public Disposable Part { get; set; }
            public object Hidden { get; set; }
        }

        [Fact]
        public void DeepDisposeDisposesPropertiesThenObject()
        {
            var hidden = new Disposable();
            var holder = new Holder { Part = new Disposable(), Hidden = hidden };

            // Part, which is typed Disposable, and the holder itself are disposed; the disposable
            // behind the object-typed Hidden is not, and a null argument must not throw.
            ObjectDisposer.DeepDispose(holder);

            Assert.True(holder.Part.Disposed);
            Assert.True(holder.Disposed);
            Assert.False(hidden.Disposed);
            ObjectDisposer.DeepDispose(null);
        }

        [Fact]
        public void DeactivateLicenseWithoutNetworkGivesNoResult()
        {
            // Deactivation with a null first argument is expected to give null.
            Assert.Null(LicenseManager.PerformDeactivateLicense(null, true, "KEY-1"));
        }
    }
}
