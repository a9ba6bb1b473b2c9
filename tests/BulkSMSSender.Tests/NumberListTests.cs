namespace BulkSMSSender.Tests
{
    using System.Linq;
    using System.Windows.Forms;
    using Xunit;

    public class NumberListTests
    {
        /// <summary>
        /// Each row gives the number column and SubItems[1], the Name column.
        /// </summary>
        private static string[][] Rows(Form form)
        {
            return Ui.Find<ListView>(form, "lstPhoneNumbers").Items.Cast<ListViewItem>()
                .Select(item => new[] { item.Text, item.SubItems[1].Text }).ToArray();
        }

        private static void Add(Form form, string number)
        {
            Ui.Find<TextBox>(form, "txtNumber").Text = number;
            Ui.Find<Button>(form, "btnAddNumber").PerformClick();
        }

        [Fact]
        public void Add_by_button_and_by_Enter_lists_digits_and_name()
        {
            using (mainFrm form = Ui.Shown())
            {
                TextBox number = Ui.Find<TextBox>(form, "txtNumber");
                Ui.Find<TextBox>(form, "txtName").Text = "Asha";
                // Non-digits are stripped, so "+91 (987) 654-3210" is listed as 919876543210.
                Add(form, "+91 (987) 654-3210");
                number.Text = "5551234";
                // Enter adds just like the Add button; the empty name on this row shows that
                // adding also clears the name box.
                Ui.Raise(number, "OnKeyDown", new KeyEventArgs(Keys.Return));

                Assert.Equal(new[] { new[] { "919876543210", "Asha" }, new[] { "5551234", "" } }, Rows(form));
                Assert.Equal("2", Ui.Find<Label>(form, "lblNumberCount").Text);
                Assert.Equal("", number.Text);
            }
        }

        [Fact]
        public void Add_refuses_a_number_without_digits()
        {
            using (mainFrm form = Ui.Shown())
            {
                Ui.Answer box = new Ui.Answer("OK");
                // This holds no digits at all, so no row is added and the count stays 0.
                Add(form, "abc-()");

                Assert.Equal("Please enter a valid mobile number.", box.Message);
                Assert.Equal("Bulk SMS Sender", box.Caption);
                Assert.Empty(Rows(form));
                Assert.Equal("0", Ui.Find<Label>(form, "lblNumberCount").Text);
            }
        }

        [Fact]
        public void Number_box_lets_only_digits_and_Backspace_through()
        {
            using (mainFrm form = Ui.Shown())
            {
                TextBox number = Ui.Find<TextBox>(form, "txtNumber");
                foreach (char key in new[] { '5', '\b', 'a' })
                {
                    KeyPressEventArgs e = new KeyPressEventArgs(key);
                    Ui.Raise(number, "OnKeyPress", e);
                    // Only the letter is rejected; Backspace must get through so the user can
                    // still edit.
                    Assert.Equal(key == 'a', e.Handled);
                }
            }
        }

        [Fact]
        public void Remove_Duplicate_keeps_first_of_each_number()
        {
            using (mainFrm form = Ui.Shown())
            {
                Add(form, "123");
                Add(form, "456");
                // With 123 and 456 distinct, the button reports that no duplicates were found and
                // changes nothing.
                Ui.Answer box = new Ui.Answer("OK");
                Ui.Find<Button>(form, "btnRemoveDuplicate").PerformClick();
                Assert.Equal("No duplicate number found.", box.Message);

                // The list is now 123, 456, 123, 123; removal keeps the first 123 and the original
                // order.
                Add(form, "123");
                Add(form, "123");
                box = new Ui.Answer("OK");
                Ui.Find<Button>(form, "btnRemoveDuplicate").PerformClick();

                Assert.Equal("Duplicate number(s) has been removed", box.Message);
                Assert.Equal(new[] { "123", "456" }, Rows(form).Select(row => row[0]));
                Assert.Equal("2", Ui.Find<Label>(form, "lblNumberCount").Text);
            }
        }
    }
}
