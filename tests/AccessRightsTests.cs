/*
 * Tests the access rule editor and the right-token helpers by building the full rule catalogue,
 * loading saved token lists, toggling rules and checking what Extract writes back. Each test
 * builds a fresh editor through CreateEditor, because Load and Toggle change node state that later
 * assertions read. The asserts pin the token forms: a bare rule ID for on, a ":v" suffix for
 * view-only and ":0" for explicitly off, and unknown IDs vanish on load. Other tests cover name
 * lookups, token parsing and building, and the exception raised by Deny.
 */
using System.Collections.Generic;
using System.Linq;
using MELDADEX.APP.Core;
using Xunit;

namespace MELDADEX.APP.Common.Tests
{
    public class AccessRightsTests
    {
        /// <summary>
        /// Short aliases for the rule IDs the tests use; OnHand is the rule that Extract writes as
        /// OnHand + ":0" whenever it is off, as the asserts below show.
        /// </summary>
        private static readonly string Item = ManagerRights.Merchandising.ITEM;
        private static readonly string ItemMessages = ManagerRights.Merchandising.ITEM_MESSAGES;
        private static readonly string Merchandising = ManagerRights.Merchandising.KEY;
        private static readonly string OnHand = ManagerRights.ItemsPrivileges.ALLOW_TO_CHANGE_ITEM_ON_HAND_QUANTITY;

        /// <summary>
        /// The editor as a host application fills it: the catalogue, the report designer and its
        /// view/edit rules.
        /// </summary>
        private static AccessRuleEditor CreateEditor()
        {
            var builder = new AccessRuleBuilder();
            // Order matters: AddRules drops a rule whose owner is not yet present, so the
            // catalogue and the report designer go in before the view/edit rules that hang under
            // arApplicationReport.KEY.
            builder.Add(ManagerRights.Build());
            builder.Add(arApplicationReport.Build());
            var viewEdit = new List<rrAccessRule>();
            // Build fills the list passed in rather than returning one, here placing View and Edit
            // under the report designer key.
            arViewEdit.Build(viewEdit, arApplicationReport.KEY, null);
            builder.Add(viewEdit.ToArray());

            var editor = new AccessRuleEditor();
            editor.AddRules(builder.Select());
            return editor;
        }

        [Fact]
        public void HostLoadsTogglesAndExtractsRights()
        {
            var editor = CreateEditor();
            Assert.Equal("Privileges", editor.Root.Name);

            editor.Load(new[] { Item });
            // Toggle returns a change whose Rules include the toggled node itself, read back
            // through the editor indexer.
            var change = editor.Toggle(ItemMessages);

            Assert.Contains(editor[ItemMessages], change.Rules);
            // OnHand was never loaded, yet Extract still writes it as ":0", so an off OnHand is
            // always saved explicitly.
            Assert.Equal(new[] { Item, ItemMessages, OnHand + ":0" }, editor.Extract());

            var ids = ManagerRights.Build().Select(r => r.ID).ToList();
            // Every catalogue ID must be unique, since the editor looks nodes up by ID.
            Assert.Equal(ids.Count, ids.Distinct().Count());
            Assert.Contains(ManagerRights.Reports.Standard.Items.RPT_ITEM_LIST, ids);
            Assert.Contains(ManagerRights.Reports.InventoryAndPurchase.Configuration.MERCH_PURCHASERS, ids);
            Assert.Contains(ManagerRights.Reports.AccountsReceivable.AR_REPORT_ACC_LIST, ids);
            Assert.Contains(ManagerRights.Setup.PaymentProcessing.FUNCTIONALITY_PROFILE, ids);
        }

        [Fact]
        public void TokenNamesAndLabels()
        {
            var receivable = ManagerRights.Reports.AccountsReceivable.Build();
            Assert.Equal("Payment on Account", receivable.Single(r => r.ID == ManagerRights.Reports.AccountsReceivable.AR_PAYMENT_ON_ACC).Name);
            Assert.Equal("Report Designer", arApplicationReport.GetName("50.01"));
            // GetName only knows IDs under its own key; "51.01" and null both give null.
            Assert.Null(arApplicationReport.GetName("51.01"));
            Assert.Null(arApplicationReport.GetName(null));
            Assert.Equal("View", arViewEdit.GetName("01"));
            Assert.Equal("Edit", arViewEdit.GetName("02"));
            Assert.Null(arViewEdit.GetName("50.01"));
            Assert.Equal("Modify Items", rhAccessToken.ModifyToken("Items", true));
            Assert.Equal("Items View", rhAccessToken.ViewToken("Items", false));
            Assert.Equal("Print", rhAccessToken.Print);

            // Get strips the "50" prefix from "50.2", leaving one segment "2"; Next yields null
            // once the segments run out.
            var parser = AccessTokenParser.Get("50.2", "50");
            Assert.Equal(1, parser.Count);
            Assert.Equal("2", parser.Next());
            Assert.Null(parser.Next());
        }

        [Fact]
        public void LoadThenExtractRoundTripsTokens()
        {
            var editor = CreateEditor();

            // "999.1" matches no rule and is dropped, so it is missing from the extracted list.
            editor.Load(new[] { Item, ItemMessages + ":v", "999.1", OnHand + ":0" });

            Assert.True(editor[ItemMessages].ViewOnly);
            Assert.False(editor[OnHand].Value);
            Assert.Equal(new[] { Item, ItemMessages + ":v", OnHand + ":0" }, editor.Extract());
        }

        [Fact]
        public void ParentWithSomeChildrenOnIsPartial()
        {
            var editor = CreateEditor();

            editor.Load(new[] { Item });

            // Parents are tri-state: null when only some children are on, false when none are, and
            // the root rolls up the same way.
            Assert.Null(editor[Merchandising].Value);
            Assert.Null(editor.Root.Value);
            Assert.False(editor[ManagerRights.Customer.KEY].Value);
        }

        [Fact]
        public void TogglePartialNodeCyclesOnOffAndRestores()
        {
            var editor = CreateEditor();
            editor.Load(new[] { Item, ItemMessages + ":v" });

            // A partial node cycles on (all children on), then off (all children off), then back
            // to the loaded mix, view-only flag included.
            editor.Toggle(Merchandising);
            Assert.True(editor[Merchandising].Value);
            Assert.All(editor[Merchandising].Children, c => Assert.True(c.Value));

            editor.Toggle(Merchandising);
            Assert.False(editor[Merchandising].Value);
            Assert.All(editor[Merchandising].Children, c => Assert.False(c.Value));

            editor.Toggle(Merchandising);
            Assert.Null(editor[Merchandising].Value);
            Assert.Equal(new[] { Item, ItemMessages + ":v", OnHand + ":0" }, editor.Extract());

            var items = ManagerRights.ItemsPrivileges.KEY;
            var customer = ManagerRights.Customer.KEY;
            editor = CreateEditor();
            editor.Load(new[] { Item, customer, items });
            // With the ItemsPrivileges key loaded, OnHand reads as on and Extract leaves out its
            // ":0" token; three Admin toggles bring back the same list.
            for (int i = 0; i < 3; i++) editor.Toggle(AccessTokenHelper.Admin);
            Assert.True(editor[OnHand].Value);
            Assert.Equal(new[] { Item, customer, items }, editor.Extract());

            editor = CreateEditor();
            editor.Load(new[] { Item, OnHand + ":v" });
            var partial = editor.Extract();
            for (int i = 0; i < 3; i++) editor.Toggle(AccessTokenHelper.Admin);
            // A loaded "OnHand:v" is extracted as ":v:1", and that extracted form survives the
            // three-toggle cycle unchanged.
            Assert.Equal(new[] { Item, OnHand + ":v:1" }, partial);
            Assert.Equal(partial, editor.Extract());
        }

        [Fact]
        public void ViewOnlyIsNeitherKeptFromLastRoleNorWidened()
        {
            var editor = CreateEditor();
            editor.Load(new[] { Item, ItemMessages + ":v" });
            // A second Load replaces all state, so the view-only flag from the first load is not
            // carried over.
            editor.Load(new[] { Item });
            Assert.Equal(new[] { Item, OnHand + ":0" }, editor.Extract());

            // Every Customer child is loaded view-only; the saved list must keep them view-only
            // and not widen them to full rights.
            var customer = editor[ManagerRights.Customer.KEY].Children.Select(c => c.ID + ":v").ToArray();
            editor = CreateEditor();
            editor.Load(customer);
            var saved = editor.Extract();
            Assert.Equal(customer.Concat(new[] { OnHand + ":0" }), saved);

            editor = CreateEditor();
            editor.Load(saved);
            Assert.All(editor[ManagerRights.Customer.KEY].Children, c => Assert.True(c.ViewOnly));
        }

        [Fact]
        public void EditRequiresViewAndViewOffTurnsEditOff()
        {
            var editor = CreateEditor();
            var view = editor[arApplicationReport.KEY + ".01"];
            var edit = editor[arApplicationReport.KEY + ".02"];

            // Turning Edit on also turns on View and the report designer parent, and turning View
            // off clears Edit.
            editor.Toggle(edit.ID);
            Assert.True(edit.Value);
            Assert.True(view.Value);
            Assert.True(editor[arApplicationReport.KEY].Value);

            editor.Toggle(view.ID);
            Assert.False(view.Value);
            Assert.False(edit.Value);
        }

        [Fact]
        public void LargeToggleComesBackComplete()
        {
            var editor = CreateEditor();

            // A single-rule toggle reports Complete false and lists the changed rules; an Admin
            // toggle reports Complete true with an empty Rules list.
            var small = editor.Toggle(Item);
            Assert.False(small.Complete);
            Assert.NotEmpty(small.Rules);

            var large = editor.Toggle(AccessTokenHelper.Admin);
            Assert.True(large.Complete);
            Assert.Empty(large.Rules);
            // Toggling an ID that is not in the editor returns null instead of a change.
            Assert.Null(editor.Toggle("no.such.rule"));
        }

        [Fact]
        public void AddRulesDropsRuleWhoseOwnerIsNotYetAdded()
        {
            var editor = new AccessRuleEditor();

            // "7.1" comes before its owner "7" and is dropped, the null entry is skipped, and the
            // duplicate "7" keeps the first name.
            editor.AddRules(new[] { new rrAccessRule("7.1", "child"), new rrAccessRule("7", "owner"), null, new rrAccessRule("7", "again") });

            Assert.Null(editor["7.1"]);
            Assert.Equal("owner", editor["7"].Name);
            Assert.Equal(2, editor.Count);
        }

        [Fact]
        public void DenyRaisesPermissionException()
        {
            // Deny throws PermissionException with the token's own message, or with
            // ResAppText.ErrorAccessRequired built from the name when that message is null.
            var own = Assert.Throws<PermissionException>(() => new rrAccessToken("50", "Report Designer", "Ask the manager.").Deny());
            Assert.Equal("Ask the manager.", own.Message);

            var standard = Assert.Throws<PermissionException>(() => new rrAccessToken("50", "Report Designer", null).Deny());
            Assert.Equal(ResAppText.ErrorAccessRequired("Report Designer"), standard.Message);
        }

        [Fact]
        public void TokensSkipOrKeepEmptySegments()
        {
            // The builder skips empty and null segments, while AccessTokenHelper.Create keeps them
            // as empty parts, giving "50." and "1..3"; with no arguments it returns an empty
            // string.
            var builder = new AccessTokenBuilder('.', "50");
            builder.Add("");
            builder.Add(null);
            builder.Add("3");
            Assert.Equal("50.3", builder.ToString());

            Assert.Equal("50.", AccessTokenHelper.Create("50", ""));
            Assert.Equal("1..3", AccessTokenHelper.Create(1, null, 3));
            Assert.Equal("", AccessTokenHelper.Create());
        }
    }
}
