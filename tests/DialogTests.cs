/*
 * Builds the message box and error forms in memory and drives them through their controls, found
 * by name, to check button order and results, the height limit, the details toggle and the
 * clipboard copy; it also checks e-mail address validation. Each form is disposed at the end of
 * its test.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MELDADEX.APP.Common.Tests
{
    public class DialogTests
    {
        [Theory]
        [InlineData(MessageBoxButtons.OK, new[] { DialogResult.OK })]
        [InlineData(MessageBoxButtons.OKCancel, new[] { DialogResult.OK, DialogResult.Cancel })]
        [InlineData(MessageBoxButtons.RetryCancel, new[] { DialogResult.Retry, DialogResult.Cancel })]
        [InlineData(MessageBoxButtons.AbortRetryIgnore, new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore })]
        [InlineData(MessageBoxButtons.YesNo, new[] { DialogResult.Yes, DialogResult.No })]
        [InlineData(MessageBoxButtons.YesNoCancel, new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel })]
        public void MessageBoxGivesButtonsLeftToRight(MessageBoxButtons buttons, DialogResult[] expected)
        {
            using (var form = new frmMessageBox())
            {
                form.SetMessage("Save the changes?", "Store", buttons);

                // The panel flows right to left, so the buttons read left to right in reverse order.
                var panel = form.Controls["flowLayoutPanelButtons"];
                // Each button's Tag holds the DialogResult it answers, and its text is that
                // result's name.
                var results = panel.Controls.Cast<Button>().Reverse().Select(b => (DialogResult)b.Tag).ToArray();
                Assert.Equal(expected, results);
                Assert.Equal(expected.Select(r => r.ToString()), panel.Controls.Cast<Button>().Reverse().Select(b => b.Text));
            }
        }

        [Fact]
        public void MessageBoxButtonAnswersAndLongTextCapsHeight()
        {
            using (var form = new frmMessageBox())
            {
                form.SetMessage(string.Join("\n", Enumerable.Repeat("line", 200)), "Store", MessageBoxButtons.OKCancel);
                // Two hundred lines of text would make the form taller, so the height is expected
                // to be capped at 500.
                Assert.Equal(500, form.Height);

                // The form is shown first because PerformClick does nothing on a button that
                // cannot be selected; Controls[0] is Cancel because the reversed order reads OK,
                // Cancel.
                form.Show();
                ((Button)form.Controls["flowLayoutPanelButtons"].Controls[0]).PerformClick();
                Assert.Equal(DialogResult.Cancel, form.DialogResult);
            }
        }

        [Fact]
        public void ErrorFormShowsCompactThenDetailsAndCopies()
        {
            Exception error;
            // The exception is thrown and caught so that it has a stack trace; one that is only
            // constructed has none.
            try { throw new InvalidOperationException("Drawer is jammed."); }
            catch (Exception e) { error = e; }

            using (var form = new frmError())
            {
                form.LoadError(error);
                form.Show();
                var details = form.Controls["txtErrorMessage"];

                Assert.Equal("Drawer is jammed.", form.Controls["lblMessage"].Text);
                Assert.Equal(error.StackTrace, details.Text);
                // In compact form the form ends 32 pixels below the top of the details box;
                // Details grows it to 38 pixels below the box's bottom.
                Assert.Equal(details.Top + 32, form.Height);

                ((Button)form.Controls["cmdDetails"]).PerformClick();
                Assert.Equal(details.Top + details.Height + 38, form.Height);

                ((Button)form.Controls["cmdCopy"]).PerformClick();
                // Copy is expected to put both the message and the stack trace on the clipboard.
                var copied = Clipboard.GetText();
                Assert.Contains("Drawer is jammed.", copied);
                Assert.Contains(error.StackTrace, copied);
            }
        }

        [Fact]
        public void MailValidatesAddresses()
        {
            // A plus sign and a domain of several parts are accepted, while a domain without a dot
            // and text without an at sign are refused.
            Assert.True(Mail.ValidateEmailAddress("shop.owner+pos@example.co.uk"));
            Assert.False(Mail.ValidateEmailAddress("shop.owner@example"));
            Assert.False(Mail.ValidateEmailAddress("no at sign.com"));
        }
    }
}
