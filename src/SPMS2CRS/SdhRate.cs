/*
 * Serializable data for rates and quotes. SdhRate holds one RateValues per room type or product,
 * each with 31 daily prices per guest category and a daily quantity. addProductType and addProduct
 * append entries, Update filters them by ID, and Clone deep-copies the whole rate. SdhRateName and
 * SdhWaitlist are plain records.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace SPMS2CRS
{
    /// <summary>The rate type IDs of RateValues.mRateType.</summary>
    public class IdhDefaultRates
    {
        public class PerPacker
        {
            /// <summary>
            /// Distinct IDs 0 to 2. A new RateValues has mRateType 0, the first of them, until add
            /// sets it.
            /// </summary>
            public const int ePackerUnit = 0, ePackerPP = 1, ePackerSingle = 2;
        }
    }

    /// <summary>A rate name (room rate or package).</summary>
    [Serializable]
    public class SdhRateName
    {
        public int RateNameID = -1, VenueID = -1, ChannelID = -1;
        public string Name = "", Description = "";
        public bool IsMonthRate = true, IsInternet, IsPackage, HasChanged, IsActive = true, ConfOnlyRate;
    }

    /// <summary>One month of a rate name's values, one RateValues per room type or product.</summary>
    [Serializable]
    public class SdhRate
    {
        public RateValues[] mRateVals = new RateValues[0];

        [Serializable]
        public class RateValues
        {
            public int mMonthRateID = -1, mProductID = -1, mProductTypeID = -1, mRateType, mMonth = DateTime.Today.Month, mYear = DateTime.Today.Year;
            public int mVenueID = -1, mChannelID = -1, mRateNameID = -1;
            public bool mIsActive = true, mIsPackage;
            /// <summary>
            /// Every daily array has 31 slots, the length of the longest month, whatever mMonth
            /// holds.
            /// </summary>
            public decimal[] mSingle = new decimal[31], mSharing = new decimal[31], mExtraAdult = new decimal[31];
            public decimal[] mChild1 = new decimal[31], mChild2 = new decimal[31], mChild3 = new decimal[31], mUnit = new decimal[31];
            public decimal[] mAdultpp = new decimal[31], mChild1pp = new decimal[31], mChild2pp = new decimal[31], mChild3pp = new decimal[31];
            /// <summary>Package quantity per day (0-12).</summary>
            public int[] mQuantity = new int[31];
        }

        public SdhRate Clone()
        {
            // Writing the object graph to memory and reading it back gives a copy that shares no
            // arrays with the original. Every reachable type must be [Serializable], or Serialize
            // throws.
            MemoryStream ms = new MemoryStream();
            BinaryFormatter bf = new BinaryFormatter();
            bf.Serialize(ms, this);
            ms.Position = 0;
            return (SdhRate)bf.Deserialize(ms);
        }

        public void addProductType(int pProductTypeID, int pRateType, int pVenueID, int pRateNameID)
        {
            add(-1, pProductTypeID, pRateType, pVenueID, pRateNameID);
        }

        public void addProduct(int pProductID, int pRateType, int pVenueID, int pRateNameID)
        {
            add(pProductID, -1, pRateType, pVenueID, pRateNameID);
        }

        private void add(int pProductID, int pProductTypeID, int pRateType, int pVenueID, int pRateNameID)
        {
            RateValues v = new RateValues();
            v.mProductID = pProductID;
            v.mProductTypeID = pProductTypeID;
            v.mRateType = pRateType;
            v.mVenueID = pVenueID;
            v.mRateNameID = pRateNameID;
            // New entries take month, year, channel and package flag from the first entry, so all
            // entries describe the same month. The first entry itself keeps its defaults: today's
            // month and year, and channel -1.
            if (mRateVals.Length > 0)
            {
                v.mMonth = mRateVals[0].mMonth;
                v.mYear = mRateVals[0].mYear;
                v.mChannelID = mRateVals[0].mChannelID;
                v.mIsPackage = mRateVals[0].mIsPackage;
            }
            // The array is rebuilt on each call, so entries stay in the order they were added.
            List<RateValues> list = new List<RateValues>(mRateVals);
            list.Add(v);
            mRateVals = list.ToArray();
        }

        /// <summary>Keeps only the room types (or products) whose IDs are listed; the others stay.</summary>
        public void Update(List<int> pIDs, bool pIsProductTypes)
        {
            List<RateValues> list = new List<RateValues>();
            foreach (RateValues v in mRateVals)
            {
                // A product ID of 0 or less marks a room-type entry, since addProductType leaves
                // it at -1.
                bool isType = v.mProductID <= 0;
                // Entries of the other kind always stay. Those of the chosen kind stay only if
                // their ID is listed, and a null list drops them all. Example: with
                // pIsProductTypes true and pIDs {5}, type 5 stays, type 7 goes and every product
                // entry stays.
                if (isType != pIsProductTypes || (pIDs != null && pIDs.Contains(isType ? v.mProductTypeID : v.mProductID)))
                    list.Add(v);
            }
            mRateVals = list.ToArray();
        }
    }

    /// <summary>A quote or waitlist entry.</summary>
    [Serializable]
    public class SdhWaitlist
    {
        public int WaitlistID = -1, VenueID = -1, ContactID = -1, BookedByContactID = -1, OtherAccID = -1, UserID = -1, RateNameID = -1, ReferralID = -1;
        public bool IsWaitlist;
        public DateTime DateArrival = DateTime.Today, DateDeparture = DateTime.Today.AddDays(1), DateCreated = DateTime.Today;
        public ArrayList Products = new ArrayList();
        public List<SdhWaitlistProduct> AccProducts = new List<SdhWaitlistProduct>();

        /// <summary>Properties: SuhQuote binds them.</summary>
        public bool IsActive { get; set; } = true;
        public string GroupName { get; set; } = "";
        public string Remarks { get; set; } = "";

        /// <summary>
        /// Only WaitlistID is set here. Arrival starts today and departure tomorrow.
        /// </summary>
        public SdhWaitlist(int pWaitlistID)
        {
            WaitlistID = pWaitlistID;
        }

        /// <summary>A room of the quote with its guests.</summary>
        [Serializable]
        public class SdhWaitlistProduct
        {
            public int ProductID = -1;
            public short Adults, Child1, Child2, Child3;
            public bool Accommodation = true;
        }
    }
}
