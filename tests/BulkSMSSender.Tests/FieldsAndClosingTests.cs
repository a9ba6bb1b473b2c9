namespace BulkSMSSender.Tests
{
    using System.Linq;
    using System.Windows.Forms;
    using Xunit;

    public class FieldsAndClosingTests
    {
        [Fact]
        public void Custom_Fields_opens_the_panel_and_Close_closes_it()
        {
            using (mainFrm form = Ui.Shown())
            {
                Panel panel = Ui.Find<Panel>(form, "panelFields");
                TableLayoutPanel layout = Ui.Find<TableLayoutPanel>(form, "tableLayoutPanel1");
                Ui.Find<Button>(form, "btnShowField").PerformClick();
                Assert.True(panel.Visible);
                // While the fields panel shows, the main layout stays disabled, so only the panel
                // takes input.
                Assert.False(layout.Enabled);
                Assert.Contains("Name", Ui.Find<ComboBox>(form, "cmbFieldName").Items.Cast<object>());

                Ui.Find<Button>(form, "btnCloseFields").PerformClick();
                Assert.False(panel.Visible);
                Assert.True(layout.Enabled);
            }
        }

        [Fact]
        public void Closing_asks_and_No_keeps_the_window_open()
        {
            using (mainFrm form = Ui.Shown())
            {
                // The answer is prepared before Close, because closing raises the confirmation
                // prompt.
                Ui.Answer box = new Ui.Answer("No");
                form.Close();

                Assert.Equal("Closing Bulk SMS Sender", box.Caption);
                Assert.True(form.Visible);
                Assert.False(form.IsDisposed);
            }
        }

        [Fact]
        public void Closing_with_Yes_ends_the_message_loop()
        {
            mainFrm form = new mainFrm();
            // Close must come from inside the running loop, since Application.Run blocks; the
            // timer disposes itself so it fires only once.
            Timer close = new Timer { Interval = 100 };
            close.Tick += (s, e) =>
            {
                close.Dispose();
                form.Close();
            };
            close.Start();
            Ui.Answer box = new Ui.Answer("Yes");
            Application.Run(form);

            Assert.Equal("Do you want to close this application?", box.Message);
            Assert.True(form.IsDisposed);
        }
    }
}
