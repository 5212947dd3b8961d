// Stand-in for the CRS web service: the lookup lists, expense types and guest surveys of the settings form (see Service.cs).
using System;
using System.Collections.Generic;
using SPMS2CRS;

namespace Lite2Web
{
    /// <summary>The moment from which a venue's stays are surveyed (GuestRevu).</summary>
    [Serializable]
    public class SurveyStart
    {
        public int VenueID;
        public DateTime From;
    }

    public partial class Store
    {
        public List<SurveyStart> SurveyStarts = new List<SurveyStart>();
    }

    public partial class Service
    {
        // --- lookup lists: a new row (ID -1) is added, else the row of that ID is replaced ---

        public bool SaveReferral(byte[] pData)
        {
            return upsert(mStore.Referrals, unpack<SdlReferral>(pData), r => r.ReferralID, (r, id) => r.ReferralID = id) > 0;
        }

        public bool SaveContactText1(byte[] pData)
        {
            return upsert(mStore.ContactTexts1, unpack<SdContactText1>(pData), r => r.ContactText1ID, (r, id) => r.ContactText1ID = id) > 0;
        }

        public bool SaveContactText2(byte[] pData)
        {
            return upsert(mStore.ContactTexts2, unpack<SdContactText2>(pData), r => r.ContactText2ID, (r, id) => r.ContactText2ID = id) > 0;
        }

        public bool SaveReservationText(byte[] pData)
        {
            return upsert(mStore.ReservationTexts, unpack<SdReservationText>(pData), r => r.ReservationTextID, (r, id) => r.ReservationTextID = id) > 0;
        }

        public bool SaveExpenseType(byte[] pData)
        {
            return upsert(mStore.ExpenseTypes, unpack<ExpenseType>(pData), r => r.ExpenseTypeID, (r, id) => r.ExpenseTypeID = id) > 0;
        }

        /// <summary>The venue's guests are surveyed afresh: stays from now on.</summary>
        public bool ResetSurveyReservations(int pVenueID)
        {
            mStore.SurveyStarts.RemoveAll(s => s.VenueID == pVenueID);
            mStore.SurveyStarts.Add(new SurveyStart { VenueID = pVenueID, From = DateTime.Now });
            mStore.Save();
            return true;
        }
    }
}
