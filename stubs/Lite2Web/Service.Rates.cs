// Stand-in for the CRS web service: rate names and their month rates (see Service.cs).
using System.Collections.Generic;
using SPMS2CRS;

namespace Lite2Web
{
    public partial class Service
    {
        /// <summary>A month of a rate name; an empty one for a month without values; false for an unknown rate name.</summary>
        public bool DownloadVenueMonthRates(int pVenueID, int pChannelID, int pMonth, int pYear, int pRateNameID, out byte[] pData)
        {
            pData = null;
            if (!mStore.RateNames.Exists(r => r.RateNameID == pRateNameID && r.VenueID == pVenueID))
                return false;
            SdhRate rate = new SdhRate();
            rate.mRateVals = mStore.MonthRates.FindAll(v => v.mRateNameID == pRateNameID && v.mMonth == pMonth && v.mYear == pYear).ToArray();
            pData = pack(rate);
            return true;
        }

        /// <summary>A month of the venue's default rate name.</summary>
        public bool DownloadVenueDefaultMonthRates(int pVenueID, int pChannelID, int pMonth, int pYear, ref byte[] pData)
        {
            SdlVenue venue = mStore.Venues.Find(v => v.VenueID == pVenueID);
            return venue != null && DownloadVenueMonthRates(pVenueID, pChannelID, pMonth, pYear, venue.DefaultRateNameID, out pData);
        }

        /// <summary>Adds or changes a rate name; answers its ID.</summary>
        public int UploadRateName(byte[] pData)
        {
            SdhRateName name = unpack<SdhRateName>(pData);
            return upsert(mStore.RateNames, name, r => r.RateNameID, (r, id) => r.RateNameID = id);
        }

        /// <summary>Replaces the month's values of the rate name with those sent.</summary>
        public bool UploadMonthRates(byte[] pData)
        {
            SdhRate rate = unpack<SdhRate>(pData);
            if (rate.mRateVals == null || rate.mRateVals.Length == 0)
                return false;
            SdhRate.RateValues first = rate.mRateVals[0];
            mStore.MonthRates.RemoveAll(v => v.mRateNameID == first.mRateNameID && v.mMonth == first.mMonth && v.mYear == first.mYear);
            foreach (SdhRate.RateValues values in rate.mRateVals)
            {
                values.mMonthRateID = Store.NextID(mStore.MonthRates, v => v.mMonthRateID);
                mStore.MonthRates.Add(values);
            }
            mStore.Save();
            return true;
        }

        public bool UpdateDefaultRatenameID(int pVenueID, int pRateNameID)
        {
            SdlVenue venue = mStore.Venues.Find(v => v.VenueID == pVenueID);
            if (venue == null)
                return false;
            venue.DefaultRateNameID = pRateNameID;
            mStore.Save();
            return true;
        }

        /// <summary>Fills the reservation's prices with the rate's values for its room type (or its room's) on its arrival day.</summary>
        public bool SetRateValues(ref byte[] pData, int pRateNameID)
        {
            SdlReservation res = unpack<SdlReservation>(pData);
            int type = res.ProductTypeID > 0 ? res.ProductTypeID : GetProductTypeID(res.VenueID, res.ProductID);
            SdhRate.RateValues v = mStore.MonthRates.Find(r => r.mRateNameID == pRateNameID && r.mProductTypeID == type
                && r.mMonth == res.DateArrival.Month && r.mYear == res.DateArrival.Year);
            if (v == null)
                return false;
            int day = res.DateArrival.Day - 1;
            switch (v.mRateType)
            {
                case IdhDefaultRates.PerPacker.ePackerSingle:
                    res.PricePerDaySingle = v.mSingle[day];
                    res.PricePerDaySharing = v.mSharing[day];
                    res.PricePerDayExtraAdult = v.mExtraAdult[day];
                    res.PricePerDayChild1 = v.mChild1[day];
                    res.PricePerDayChild2 = v.mChild2[day];
                    res.PricePerDayChild3 = v.mChild3[day];
                    break;
                case IdhDefaultRates.PerPacker.ePackerPP:
                    res.PricePerDaySingle = res.PricePerDaySharing = res.PricePerDayExtraAdult = v.mAdultpp[day];
                    res.PricePerDayChild1 = v.mChild1pp[day];
                    res.PricePerDayChild2 = v.mChild2pp[day];
                    res.PricePerDayChild3 = v.mChild3pp[day];
                    break;
                default:
                    res.PricePerDayUnit = v.mUnit[day];
                    break;
            }
            res.RateNameID = pRateNameID;
            pData = pack(res);
            return true;
        }
    }
}
