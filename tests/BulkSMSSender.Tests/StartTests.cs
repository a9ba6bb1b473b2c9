namespace BulkSMSSender.Tests
{
    using System.Windows.Forms;
    using Xunit;

    public class StartTests
    {
        [Fact]
        public void Start_shows_title_version_and_unregistered_state()
        {
            using (mainFrm form = Ui.Shown())
            {
                Assert.Equal("Bulk SMS Sender", form.Text);
                Assert.Equal("Unlimited Phone Support - v1.0.0", Ui.Find<Label>(form, "lblVariant").Text);
                // An unregistered start renames the Buy Now item to Active and hides the signature
                // option.
                Assert.Equal("Active", Ui.Find<MenuStrip>(form, "menuStrip1").Items["buynow_menu"].Text);
                Assert.False(Ui.Find<CheckBox>(form, "chkSignatureAdd").Visible);
            }
        }
    }
}
