// Stand-in for the CRS web service's database: the service's tables, kept in memory, written to the
// data file (BinaryFormatter) after every change and read at start. A new data file starts from seed.txt.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text.RegularExpressions;
using SPMS2CRS;

namespace Lite2Web
{
    /// <summary>A reservation a user has open in the reservation or group form.</summary>
    [Serializable]
    public class ReservationLock
    {
        public int ReservationID, UserID;
        public DateTime Since = DateTime.Now;
    }

    [Serializable]
    public partial class Store
    {
        public List<SdlChannel> Channels = new List<SdlChannel>();
        public List<SdlVenue> Venues = new List<SdlVenue>();
        public List<SdlUser> Users = new List<SdlUser>();
        public List<SdlRoomType> RoomTypes = new List<SdlRoomType>();
        public List<SdlRoom> Rooms = new List<SdlRoom>();
        public List<SdlProductType> ProductTypes = new List<SdlProductType>();
        public List<SdlProduct> Products = new List<SdlProduct>();
        public List<SdhRateName> RateNames = new List<SdhRateName>();
        public List<SdhRate.RateValues> MonthRates = new List<SdhRate.RateValues>();
        public List<SdlCountry> Countries = new List<SdlCountry>();
        public List<ExpenseType> ExpenseTypes = new List<ExpenseType>();
        public List<SdlReferral> Referrals = new List<SdlReferral>();
        public List<SdContactText1> ContactTexts1 = new List<SdContactText1>();
        public List<SdContactText2> ContactTexts2 = new List<SdContactText2>();
        public List<SdReservationText> ReservationTexts = new List<SdReservationText>();
        public List<ReservationLock> Locks = new List<ReservationLock>();
        public List<SdlReservation> Reservations = new List<SdlReservation>();
        public List<SdlContact> Contacts = new List<SdlContact>();
        public List<SdlAccount> Accounts = new List<SdlAccount>();
        public List<SdlTransaction> Transactions = new List<SdlTransaction>();
        public List<SdlInvoice> Invoices = new List<SdlInvoice>();
        public int LastInvoiceID;                       // invoice numbers only go up: a voided invoice keeps its number

        [NonSerialized]
        private string mFile;

        public static Store Open(string pFile)
        {
            Store store;
            bool exists = File.Exists(pFile);
            if (exists)
                using (FileStream fs = File.OpenRead(pFile))
                    store = (Store)new BinaryFormatter().Deserialize(fs);
            else
            {
                store = new Store();
                using (Stream seed = typeof(Store).Assembly.GetManifestResourceStream("Lite2Web.seed.txt"))
                    store.ReadSeed(new StreamReader(seed));
            }
            store.mFile = pFile;
            if (!exists)
                store.Save();
            return store;
        }

        public void Save()
        {
            string folder = Path.GetDirectoryName(Path.GetFullPath(mFile));
            Directory.CreateDirectory(folder);
            using (FileStream fs = File.Create(mFile))
                new BinaryFormatter().Serialize(fs, this);
        }

        /// <summary>The next free ID of a table.</summary>
        public static int NextID<T>(List<T> pTable, Func<T, int> pID)
        {
            int max = 0;
            foreach (T row in pTable)
                max = Math.Max(max, pID(row));
            return max + 1;
        }

        /// <summary>
        /// Reads the seed: one row a line, "Type field=value field=\"text\" ...". Arrays are comma lists, "x*31" repeats a value.
        /// A month rate row with months=N stands for N months from the current one.
        /// </summary>
        public void ReadSeed(TextReader pReader)
        {
            string line;
            while ((line = pReader.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                    continue;
                string typeName = line.Split(' ')[0];
                Type type = typeof(SdlVenue).Assembly.GetType("SPMS2CRS." + typeName.Replace('.', '+'), true);
                object row = Activator.CreateInstance(type);
                int months = 0;
                foreach (Match m in Regex.Matches(line.Substring(typeName.Length), "(\\w+)=(\"([^\"]*)\"|\\S+)"))
                {
                    string name = m.Groups[1].Value;
                    string value = m.Groups[3].Success ? m.Groups[3].Value : m.Groups[2].Value;
                    if (name == "months")
                        months = int.Parse(value);
                    else
                        setMember(row, name, value);
                }
                IList table = tableOf(type);
                if (months == 0)
                    table.Add(row);
                for (int i = 0; i < months; i++)
                {
                    SdhRate.RateValues month = (SdhRate.RateValues)copy(row);
                    DateTime date = DateTime.Today.AddMonths(i);
                    month.mMonth = date.Month;
                    month.mYear = date.Year;
                    month.mMonthRateID = MonthRates.Count + 1;
                    table.Add(month);
                }
            }
        }

        private IList tableOf(Type pType)
        {
            foreach (FieldInfo f in GetType().GetFields())
                if (f.FieldType.GetGenericArguments()[0] == pType)
                    return (IList)f.GetValue(this);
            throw new ArgumentException("No table for " + pType.Name);
        }

        private static void setMember(object pRow, string pName, string pValue)
        {
            const BindingFlags flags = BindingFlags.Public | BindingFlags.Instance;
            FieldInfo field = pRow.GetType().GetField(pName, flags);
            PropertyInfo prop = pRow.GetType().GetProperty(pName, flags);
            Type type = field != null ? field.FieldType : prop.PropertyType;
            object value;
            if (type.IsArray)
            {
                ArrayList items = new ArrayList();
                foreach (string item in pValue.Split(','))
                {
                    string[] repeat = item.Split('*');
                    for (int i = 0; i < (repeat.Length > 1 ? int.Parse(repeat[1]) : 1); i++)
                        items.Add(Convert.ChangeType(repeat[0], type.GetElementType(), CultureInfo.InvariantCulture));
                }
                value = items.ToArray(type.GetElementType());
            }
            else
                value = Convert.ChangeType(pValue, type, CultureInfo.InvariantCulture);
            if (field != null)
                field.SetValue(pRow, value);
            else
                prop.SetValue(pRow, value, null);
        }

        private static object copy(object pRow)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                BinaryFormatter bf = new BinaryFormatter();
                bf.Serialize(ms, pRow);
                ms.Position = 0;
                return bf.Deserialize(ms);
            }
        }
    }
}
