// Stand-in for the CRS web service: finding contacts by name (see Service.cs).
using System;
using SPMS2CRS;

namespace Lite2Web
{
    public partial class Service
    {
        /// <summary>
        /// The contacts whose name holds the text (any case; "" finds all), sorted by last and first name;
        /// only the account's contact persons when pAccountID is above 0.
        /// </summary>
        public bool SearchContacts(string pName, int pAccountID, ref byte[] pData)
        {
            string name = (pName ?? "").Trim();
            var found = mStore.Contacts.FindAll(c => (pAccountID <= 0 || c.AccountID == pAccountID)
                && (c.FirstName + " " + c.LastName).IndexOf(name, StringComparison.OrdinalIgnoreCase) >= 0);
            found.Sort((a, b) => string.Compare(a.LastName + " " + a.FirstName, b.LastName + " " + b.FirstName, StringComparison.OrdinalIgnoreCase));
            return answer(found, ref pData);
        }
    }
}
