namespace BulkSMSSender.Tests
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using Microsoft.Win32;
    using Xunit;

    /// <summary>
    /// These tests write to the current user's registry and a shared template file; Dispose removes
    /// both so no state carries into the next test.
    /// </summary>
    public class StartupLoadTests : IDisposable
    {
        private const string KeyPath = @"Software\Bulk SMS Sender";

        private static readonly string TemplatePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "smstemplate.log");

        public void Dispose()
        {
            // false lets a missing key pass silently, since some tests never create one.
            Registry.CurrentUser.DeleteSubKeyTree(KeyPath, false);
            File.Delete(TemplatePath);
        }

        [Fact]
        public void Settings_blocked_numbers_and_email_are_read_from_the_registry()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KeyPath))
            {
                key.SetValue("autoDetect", "False");
                key.SetValue("delaySMScheck", "False");
                // Delays are stored as DWORD values here, while the flags are stored as strings.
                key.SetValue("delayinSMS", 25);
                key.SetValue("delayinTIME", 3);
                key.SetValue("defaultCode", "Japan");
                using (RegistryKey blocked = key.CreateSubKey("blockednumbers"))
                {
                    blocked.SetValue("a", "111");
                    blocked.SetValue("b", "222");
                    blocked.SetValue("c", "");
                    blocked.SetValue("d", "111");
                }
                using (RegistryKey user = key.CreateSubKey("User Info"))
                {
                    user.SetValue("email", "owner@example.com");
                }
            }
            // The globals are first set opposite to the stored values, so the asserts prove that
            // loading overwrote them.
            GlobalVariables.AutoDetect = GlobalVariables.DelaySMsCheck = true;
            GlobalVariables.BlockedNumbers = null;

            using (Ui.Shown())
            {
                Assert.False(GlobalVariables.AutoDetect);
                Assert.False(GlobalVariables.DelaySMsCheck);
                Assert.Equal(25, GatewayClass.delayinsms);
                Assert.Equal(3, GatewayClass.delayintime);
                Assert.Equal("Japan", GatewayClass.Countrycode);
                // Order is not asserted; the empty "c" entry and the repeated "111" under "d" are
                // dropped.
                Assert.Equal(new[] { "111", "222" }, GlobalVariables.BlockedNumbers.OrderBy(n => n));
                Assert.Equal("owner@example.com", EvaluationClass.email);
            }
        }

        [Fact]
        public void Unparsable_delay_keeps_earlier_values_and_skips_the_rest()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KeyPath))
            {
                key.SetValue("autoDetect", "False");
                // "ten" cannot be parsed, so loading stops here: autoDetect, read earlier, still
                // applies, but delayinsms and Countrycode keep their prior values.
                key.SetValue("delayinSMS", "ten");
                key.SetValue("defaultCode", "Japan");
            }
            GlobalVariables.AutoDetect = true;
            GatewayClass.delayinsms = 7;
            GatewayClass.Countrycode = "India";

            using (Ui.Shown())
            {
                Assert.False(GlobalVariables.AutoDetect);
                Assert.Equal(7, GatewayClass.delayinsms);
                Assert.Equal("India", GatewayClass.Countrycode);
            }
        }

        [Fact]
        public void Template_titles_are_the_first_line_of_each_block()
        {
            // Blocks are separated by a line of 38 dashes, and the first line of each block is its
            // title.
            File.WriteAllLines(TemplatePath, new[] { "Greet", "Hi all", new string('-', 38), "Offer", "Sale today" });

            using (mainFrm form = Ui.Shown())
            {
                Assert.Equal(new object[] { "Greet", "Offer" }, Ui.Find<ListBox>(form, "cmbTemplate").Items.Cast<object>());
            }
        }

        [Fact]
        public void Field_lists_and_countries_are_filled_with_the_default_country_selected()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KeyPath))
            {
                key.SetValue("defaultCode", "Japan");
            }

            using (mainFrm form = Ui.Shown())
            {
                Assert.Equal(new object[] { "Mobile Number" }, Ui.Find<ListBox>(form, "cmbCustomField").Items.Cast<object>());
                Assert.Equal(new object[] { "Name", "Select Column" }, Ui.Find<ComboBox>(form, "cmbFieldName").Items.Cast<object>());
                ComboBox prefix = Ui.Find<ComboBox>(form, "cmbPrefix");
                string[] countries = prefix.Items.Cast<string>().ToArray();
                Assert.True(countries.Length > 100);
                // Countries must come sorted and without duplicates.
                Assert.Equal(countries.OrderBy(c => c).Distinct(), countries);
                Assert.Contains("India", countries);
                Assert.Equal("Japan", prefix.SelectedItem);
            }
        }
    }
}
