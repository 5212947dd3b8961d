/*
 * A user control that fills its country combo from the cached country list and holds the five
 * parts of an address. initialise writes an AddressStruct into the controls, and the Address
 * property reads a fresh AddressStruct back out of them.
 */
using System.Windows.Forms;
using SPMS2CRS;

namespace ElteZo
{
    /// <summary>A postal address: country (from the country list), province, city, address and code.</summary>
    public partial class SulAddress : UserControl
    {
        public struct AddressStruct
        {
            public string Country;
            public string Province;
            public string City;
            public string Address;
            public string Code;
        }

        public SulAddress()
        {
            InitializeComponent();

            // Countries are added only when AppConfig.active is set and the cache holds a country
            // list; otherwise the combo starts empty.
            if (SdlDefault.AppConfig.active && SdlCache.Countries != null)
            {
                foreach (SdlCountry country in SdlCache.Countries)
                    comboBoxCountry.Items.Add(country.Name);
            }
        }

        public void initialise(AddressStruct pAddress)
        {
            // A null country is searched as "". When no entry matches exactly, FindStringExact
            // gives -1, which clears the selection.
            comboBoxCountry.SelectedIndex = comboBoxCountry.FindStringExact(pAddress.Country ?? "");
            textBoxProvince.Text = pAddress.Province;
            textBoxCity.Text = pAddress.City;
            textBoxAddress.Text = pAddress.Address;
            textBoxCode.Text = pAddress.Code;
        }

        public AddressStruct Address
        {
            get
            {
                AddressStruct address;
                // Country is read from the combo's Text rather than from its selected index.
                address.Country = comboBoxCountry.Text;
                address.Province = textBoxProvince.Text;
                address.City = textBoxCity.Text;
                address.Address = textBoxAddress.Text;
                address.Code = textBoxCode.Text;
                return address;
            }
        }
    }
}
