namespace BulkSMSSender
{
    using System.Collections.Generic;
    using System.Globalization;
    using System.Windows.Forms;

    public static class CountryInfoClass
    {
        /// <summary>
        /// Fills the box with the English names of the countries the runtime knows, in alphabetical
        /// order and each once, then selects GatewayClass.Countrycode where it is listed.
        /// </summary>
        public static void FillCountryByName(ref ComboBox cmb)
        {
            SortedSet<string> names = new SortedSet<string>();
            foreach (CultureInfo culture in CultureInfo.GetCultures(CultureTypes.SpecificCultures))
            {
                names.Add(new RegionInfo(culture.Name).EnglishName);
            }
            foreach (string name in names)
            {
                cmb.Items.Add(name);
            }
            if (cmb.Items.Contains(GatewayClass.Countrycode))
            {
                cmb.SelectedItem = GatewayClass.Countrycode;
            }
        }
    }
}
