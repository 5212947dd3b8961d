/*
 * Holds the reference data for the signed-in session, such as venues, rooms, room types, products,
 * product types, referrals, contact and reservation texts, rate names, countries and expense
 * types, and answers lookups and tax and levy questions from it. Each list is fetched from
 * AppConfig.LITE2WEB as a byte array the first time its property is read, deserialized, and kept
 * in a static field until a Reload method or SetActiveVenue clears it. Most fetches are scoped by
 * the active channel and venue, so AppConfig.ActiveChannel and AppConfig.ActiveVenue must be set
 * before these properties are used. The second half is a set of pass-through settings: lite
 * channels read and write them on the active venue, other channels on the active channel, and some
 * always use the venue.
 */
using System;
using System.Collections.Generic;
using SPMS2CRS;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using SdlDefault;

namespace ElteZo
{
    /// <summary>
    /// Static, process-wide cache with no locking. Every getter assumes it runs on one thread at a
    /// time, and all state lives in the static fields below and in AppConfig.
    /// </summary>
    class SdlCache
    {
        #region Managed variables

        /// <summary>
        /// The signed-in user. It is replaced only through the ActiveUser setter, which also calls
        /// the server.
        /// </summary>
        private static SdlUser mActiveUser;
        /// <summary>
        /// Each array below stays null until its getter has loaded it. It stays null again after a
        /// failed load, so the next read tries the server again instead of caching the failure.
        /// </summary>
        private static SdlVenue[] mVenues;
        private static SdlProduct[] mProducts;
        private static SdlProductType[] mProductTypes;
        private static SdlRoom[] mRooms;
        private static SdlRoomType[] mRoomTypes;
        private static SdlReferral[] mReferrals;
        private static SdContactText1[] mContactText1;
        private static SdContactText2[] mContactText2;
        private static SdReservationText[] mReservationTexts;
        private static SdhRateName[] mRateNames;
        private static SdlCountry[] mCountries;
        /// <summary>
        /// Unlike the arrays, this cache is filled through DataConverter and not through a
        /// BinaryFormatter.
        /// </summary>
        private static List<ExpenseType> mExpenseTypes;

        #endregion

        /// <summary>
        /// Setting a user also asks LITE2WEB to remove that user's reservation-exists entry for the
        /// user's ID. Assigning null only clears the field and makes no server call.
        /// </summary>
        public static SdlUser ActiveUser
        {
            get { return mActiveUser; }
            set
            {
                mActiveUser = value;

                if (mActiveUser != null)
                    SdlDefault.AppConfig.LITE2WEB.RemoveUserReservationExist(mActiveUser.UserID);
            }
        }

        /// <summary>
        /// Loads the venues the session may switch between. A lite channel loads only the venue
        /// whose ID is AppConfig.ActiveVenueID and wraps it in a one-element array. Other channels
        /// load every venue of AppConfig.ChannelID.
        /// </summary>
        public static SdlVenue[] Venues
        {
            get
            {
                if (mVenues == null)
                {
                    byte[] lb = null;
                    MemoryStream ms = null;
                    BinaryFormatter bf = null;

                    // The two branches expect different payload shapes: a single serialized
                    // SdlVenue versus an SdlVenue[]. Changing either server call means changing
                    // the matching cast.
                    if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
                    {
                        if (SdlDefault.AppConfig.LITE2WEB.LoadVenue(SdlDefault.AppConfig.ActiveVenueID, ref lb))
                        {
                            ms = new MemoryStream(lb);
                            // ResponseDataBinder is attached to every deserializing formatter in
                            // this class, so type resolution for server payloads goes through it.
                            bf = new BinaryFormatter() { Binder = new ResponseDataBinder() };

                            mVenues = new SdlVenue[1];
                            mVenues[0] = (SdlVenue)bf.Deserialize(ms);

                            ms.Close();
                        }
                    }
                    else
                    {
                        if (SdlDefault.AppConfig.LITE2WEB.LoadChannelVenues(SdlDefault.AppConfig.ChannelID, ref lb))
                        {
                            ms = new MemoryStream(lb);
                            bf = new BinaryFormatter() { Binder = new ResponseDataBinder() };

                            mVenues = (SdlVenue[])bf.Deserialize(ms);

                            ms.Close();
                        }
                    }
                }

                return mVenues;
            }
        }

        /// <summary>
        /// Rooms are always scoped by both ActiveVenueID and ChannelID, whatever the channel type.
        /// SetActiveVenue clears this cache when the venue changes on a non-lite channel.
        /// </summary>
        public static SdlRoom[] Rooms
        {
            get
            {
                if (mRooms == null)
                {
                    byte[] lb = null;
                    MemoryStream ms;

                    if (SdlDefault.AppConfig.LITE2WEB.LoadRooms(SdlDefault.AppConfig.ActiveVenueID, SdlDefault.AppConfig.ChannelID, ref lb))
                    {
                        ms = new MemoryStream(lb);
                        BinaryFormatter bf = new BinaryFormatter() { Binder = new ResponseDataBinder() };

                        mRooms = (SdlRoom[])bf.Deserialize(ms);

                        ms.Close();
                    }
                }

                return mRooms;
            }
        }

        /// <summary>
        /// Same load pattern as Rooms. GetRoomTypeName and GetRoomTypeDescription search this array
        /// by ProductTypeID.
        /// </summary>
        public static SdlRoomType[] RoomTypes
        {
            get
            {
                if (mRoomTypes == null)
                {
                    byte[] lb = null;
                    MemoryStream ms;

                    if (SdlDefault.AppConfig.LITE2WEB.LoadRoomTypes(SdlDefault.AppConfig.ActiveVenueID, SdlDefault.AppConfig.ChannelID, ref lb))
                    {
                        ms = new MemoryStream(lb);
                        BinaryFormatter bf = new BinaryFormatter() { Binder = new ResponseDataBinder() };

                        mRoomTypes = (SdlRoomType[])bf.Deserialize(ms);

                        ms.Close();
                    }
                }

                return mRoomTypes;
            }
        }

        /// <summary>
        /// Products are scoped by channel. The venue argument is ActiveVenueID only for lite
        /// channels and -1 otherwise, which requests the channel-wide list. The same rule is used
        /// for product types, referrals, the text lists and expense types.
        /// </summary>
        public static SdlProduct[] Products
        {
            get
            {
                if (mProducts == null)
                {
                    byte[] lb = null;
                    MemoryStream ms;

                    if (SdlDefault.AppConfig.LITE2WEB.LoadProducts(SdlDefault.AppConfig.ChannelID, SdlDefault.AppConfig.ActiveChannel.IsLiteChannel ? SdlDefault.AppConfig.ActiveVenueID : -1, ref lb))
                    {
                        ms = new MemoryStream(lb);
                        BinaryFormatter bf = new BinaryFormatter() { Binder = new ResponseDataBinder() };

                        mProducts = (SdlProduct[])bf.Deserialize(ms);

                        ms.Close();
                    }
                }

                return mProducts;
            }
        }

        /// <summary>
        /// Maps a room name to its product ID by scanning Rooms, not Products. Both sides are
        /// trimmed before an exact, case-sensitive comparison, so " Suite A " matches a room named
        /// "Suite A". It returns -1 for a null or empty name, when Rooms could not be loaded, or
        /// when no room matches.
        /// </summary>
        public static int GetProductID(string pRoom)
        {
            if (string.IsNullOrEmpty(pRoom))
                return -1;

            if (Rooms != null)
                foreach (SdlRoom prd in Rooms)
                    if (pRoom.Trim() == prd.ProductName.Trim())
                        return prd.ProductID;

            return -1;
        }

        /// <summary>
        /// Returns the Code of the first product with this ID, not a name field. It returns "" when
        /// there is no match or Products is null.
        /// </summary>
        public static string GetProductName(int pProductID)
        {
            string lOut = "";

            if (Products != null)
                foreach (SdlProduct prd in Products)
                    if (prd.ProductID == pProductID)
                    {
                        lOut = prd.Code;
                        break;
                    }
            return lOut;
        }

        /// <summary>
        /// Linear search of RoomTypes. Only the first matching ProductTypeID counts, and "" means
        /// there was no match or the list could not be loaded.
        /// </summary>
        public static string GetRoomTypeName(int pProductTypeID)
        {
            string lOut = "";

            if (RoomTypes != null)
                foreach (SdlRoomType prd in RoomTypes)
                    if (prd.ProductTypeID == pProductTypeID)
                    {
                        lOut = prd.ProductTypeName;
                        break;
                    }
            return lOut;
        }

        /// <summary>
        /// Same search as GetRoomTypeName, but it returns the description field.
        /// </summary>
        public static string GetRoomTypeDescription(int pProductTypeID)
        {
            string lOut = "";

            if (RoomTypes != null)
                foreach (SdlRoomType prd in RoomTypes)
                    if (prd.ProductTypeID == pProductTypeID)
                    {
                        lOut = prd.ProductTypeDescription;
                        break;
                    }
            return lOut;
        }

        /// <summary>
        /// Looks the ID up in Rooms and returns the room's ProductName. GetProductID does the
        /// reverse mapping, with trimming.
        /// </summary>
        public static string GetRoomName(int pProductID)
        {
            string lOut = "";
            if (Rooms != null)
                foreach (SdlRoom prd in Rooms)
                    if (prd.ProductID == pProductID)
                    {
                        lOut = prd.ProductName;
                        break;
                    }
            return lOut;

        }

        /// <summary>
        /// Product types must never be empty. If the server returns nothing, the getter creates,
        /// saves and reloads a default type before returning, and it throws when the save fails.
        /// Other code relies on this, because GetProductTaxed and the levy lookups find a product's
        /// type here.
        /// </summary>
        public static SdlProductType[] ProductTypes
        {
            get
            {
                if (mProductTypes == null)
                {
                    byte[] lb = null;
                    MemoryStream ms;

                    if (SdlDefault.AppConfig.LITE2WEB.LoadProductTypes(SdlDefault.AppConfig.ChannelID, SdlDefault.AppConfig.ActiveChannel.IsLiteChannel ? SdlDefault.AppConfig.ActiveVenueID : -1, ref lb))
                    {
                        ms = new MemoryStream(lb);
                        BinaryFormatter bf = new BinaryFormatter() { Binder = new ResponseDataBinder() };

                        mProductTypes = (SdlProductType[])bf.Deserialize(ms);

                        ms.Close();
                    }

                    // Reached when the load call failed, or when it succeeded but the payload
                    // deserialized to null.
                    if (mProductTypes == null)
                    {
                        // The default type is marked as taxed with neither levy applied. With
                        // UseTax on, products of this type therefore get TaxPercentage and no
                        // levies.
                        var prdt1 = new SdlProductType();
                        prdt1.Type = "Extra Product";
                        // This reads AppConfig.ActiveVenue and ActiveChannel objects rather than
                        // the ID values used for the load above, so both objects must be set at
                        // this point.
                        prdt1.VenueID = SdlDefault.AppConfig.ActiveVenue.VenueID;
                        prdt1.ChannelID = SdlDefault.AppConfig.ActiveChannel.ChannelID;
                        prdt1.Taxed = true;
                        prdt1.Levy1Applied = false;
                        prdt1.Levy2Applied = false;

                        ms = new MemoryStream();
                        // The save payload is serialized without a custom binder. Only
                        // deserialization of server responses uses ResponseDataBinder.
                        BinaryFormatter bf = new BinaryFormatter();
                        bf.Serialize(ms, prdt1);
                        lb = ms.ToArray();
                        ms.Close();

                        // On a successful save, ReloadProductTypes nulls the field and calls this
                        // getter again, which fetches the list that now contains the saved default
                        // type.
                        if (SdlDefault.AppConfig.LITE2WEB.SaveProductType(lb))
                            ReloadProductTypes();
                        else
                            throw new Exception("Could not create default product type");
                    }
                }

                return mProductTypes;
            }
        }

        /// <summary>
        /// Referrals are loaded with the same channel/venue scoping rule as products. Nothing in
        /// this class searches them, so callers use the array directly.
        /// </summary>
        public static SdlReferral[] Referrals
        {
            get
            {
                if (mReferrals == null)
                {
                    byte[] lb = null;
                    MemoryStream ms;

                    if (SdlDefault.AppConfig.LITE2WEB.LoadReferrals(SdlDefault.AppConfig.ChannelID, SdlDefault.AppConfig.ActiveChannel.IsLiteChannel ? SdlDefault.AppConfig.ActiveVenueID : -1, ref lb))
                    {
                        ms = new MemoryStream(lb);
                        BinaryFormatter bf = new BinaryFormatter() { Binder = new ResponseDataBinder() };

                        mReferrals = (SdlReferral[])bf.Deserialize(ms);

                        ms.Close();
                    }
                }

                return mReferrals;
            }
        }

        /// <summary>
        /// Loaded with GetContactText1 under the usual channel/venue scoping. The matching label is
        /// ContactText1Label further down.
        /// </summary>
        public static SdContactText1[] ContactText1
        {
            get
            {
                if (mContactText1 == null)
                {
                    byte[] lb = null;
                    MemoryStream ms;

                    if (SdlDefault.AppConfig.LITE2WEB.GetContactText1(SdlDefault.AppConfig.ChannelID, SdlDefault.AppConfig.ActiveChannel.IsLiteChannel ? SdlDefault.AppConfig.ActiveVenueID : -1, ref lb))
                    {
                        ms = new MemoryStream(lb);
                        BinaryFormatter bf = new BinaryFormatter() { Binder = new ResponseDataBinder() };

                        mContactText1 = (SdContactText1[])bf.Deserialize(ms);

                        ms.Close();
                    }
                }

                return mContactText1;
            }
        }

        /// <summary>
        /// Loaded with GetContactText2 under the usual channel/venue scoping. The matching label is
        /// ContactText2Label further down.
        /// </summary>
        public static SdContactText2[] ContactText2
        {
            get
            {
                if (mContactText2 == null)
                {
                    byte[] lb = null;
                    MemoryStream ms;

                    if (SdlDefault.AppConfig.LITE2WEB.GetContactText2(SdlDefault.AppConfig.ChannelID, SdlDefault.AppConfig.ActiveChannel.IsLiteChannel ? SdlDefault.AppConfig.ActiveVenueID : -1, ref lb))
                    {
                        ms = new MemoryStream(lb);
                        BinaryFormatter bf = new BinaryFormatter() { Binder = new ResponseDataBinder() };

                        mContactText2 = (SdContactText2[])bf.Deserialize(ms);

                        ms.Close();
                    }
                }

                return mContactText2;
            }
        }

        /// <summary>
        /// Loaded with GetReservationTexts under the usual channel/venue scoping.
        /// </summary>
        public static SdReservationText[] ReservationTexts
        {
            get
            {
                if (mReservationTexts == null)
                {
                    byte[] lb = null;
                    MemoryStream ms;

                    if (SdlDefault.AppConfig.LITE2WEB.GetReservationTexts(SdlDefault.AppConfig.ChannelID, SdlDefault.AppConfig.ActiveChannel.IsLiteChannel ? SdlDefault.AppConfig.ActiveVenueID : -1, ref lb))
                    {
                        ms = new MemoryStream(lb);
                        BinaryFormatter bf = new BinaryFormatter() { Binder = new ResponseDataBinder() };

                        mReservationTexts = (SdReservationText[])bf.Deserialize(ms);

                        ms.Close();
                    }
                }

                return mReservationTexts;
            }
        }

        /// <summary>
        /// Rate names come from DownloadRates, keyed by the active venue's and channel's own ID
        /// properties. AppConfig.ActiveVenue must therefore be non-null here, unlike the getters
        /// that use AppConfig.ActiveVenueID.
        /// </summary>
        public static SdhRateName[] RateNames
        {
            get
            {
                if (mRateNames == null)
                {
                    byte[] lb = null;
                    MemoryStream ms;

                    if (SdlDefault.AppConfig.LITE2WEB.DownloadRates(SdlDefault.AppConfig.ActiveVenue.VenueID, SdlDefault.AppConfig.ActiveChannel.ChannelID, ref lb))
                    {
                        ms = new MemoryStream(lb);
                        BinaryFormatter bf = new BinaryFormatter() { Binder = new ResponseDataBinder() };

                        mRateNames = (SdhRateName[])bf.Deserialize(ms);

                        ms.Close();
                    }
                }

                return mRateNames;
            }
        }

        /// <summary>
        /// Countries are not scoped by channel or venue, so one load serves every venue.
        /// SetActiveVenue never clears this cache.
        /// </summary>
        public static SdlCountry[] Countries
       {
           get
           {
               if (mCountries == null)
               {
                   byte[] lb = null;
                   MemoryStream ms;

                   if (SdlDefault.AppConfig.LITE2WEB.DownloadCountries(ref lb))
                   {
                       ms = new MemoryStream(lb);
                       BinaryFormatter bf = new BinaryFormatter() { Binder = new ResponseDataBinder() };

                       mCountries = (SdlCountry[])bf.Deserialize(ms);

                       ms.Close();
                   }
               }

               return mCountries;
           }
       }

        /// <summary>
        /// Expense types are fetched for ChannelID, and for ActiveVenueID on lite channels or -1
        /// otherwise. GerExpenseTaxed reads this list first when it decides whether an expense is
        /// taxed.
        /// </summary>
        public static List<ExpenseType> ExpenseTypes
            {
                get
                {
                    if(mExpenseTypes==null)
                    {
                        byte[] lb = null;

                        int venueID = SdlDefault.AppConfig.ActiveChannel.IsLiteChannel ? SdlDefault.AppConfig.ActiveVenueID : -1;

                        if(SdlDefault.AppConfig.LITE2WEB.GetExpenseTypes(SdlDefault.AppConfig.ChannelID,venueID, ref lb))
                        {
                            mExpenseTypes = DataConverter.Deserialize<List<ExpenseType>>(lb);
                        }

                    }
                    return mExpenseTypes;
                }
            }

        /// <summary>
        /// Each Reload method nulls its field and then reads the property at once, so the fetch
        /// happens now rather than on the next use. The local variable only forces the getter to
        /// run. If the fetch fails, the field is left null and the next read retries.
        /// </summary>
        public static void ReloadExpenseTypes()
        {
            mExpenseTypes = null;

            var w = ExpenseTypes;
        }

        public static void ReloadRateNames()
        {
            mRateNames = null;

            var rn = RateNames;
        }

        public static void ReloadProducts()
        {
            mProducts = null;

            var prd = Products;
        }

        /// <summary>
        /// Because the ProductTypes getter can create a default type, this reload can also save to
        /// the server or throw.
        /// </summary>
        public static void ReloadProductTypes()
        {
            mProductTypes = null;

            var prdT = ProductTypes;
        }

        public static void ReloadRooms()
        {
            mRooms = null;
            SdlRoom[] r = Rooms;
        }

        public static void ReloadRoomTypes()
        {
            mRoomTypes = null;
            SdlRoomType[] r = RoomTypes;
        }

        public static void ReloadReferrals()
        {
            mReferrals = null;

            var r = Referrals;
        }

        public static void ReloadContactText1()
        {
            mContactText1 = null;

            var r = ContactText1;
        }

        public static void ReloadContactText2()
        {
            mContactText2 = null;

            var r = ContactText2;
        }

        public static void ReloadReservationText()
        {
            mReservationTexts = null;

            var r = ReservationTexts;
        }

        /// <summary>
        /// Returns the Name of the venue with this ID among those loaded for the session, or ""
        /// when there is none.
        /// </summary>
        public static string GetVenueName(int venID)
        {
            if (Venues != null)
                foreach (SdlVenue ven in Venues)
                    if (ven.VenueID == venID)
                        return ven.Name;

            return "";
        }

        /// <summary>
        /// Makes the matching venue from Venues the AppConfig.ActiveVenue. When the venue changes
        /// on a non-lite channel, it also reloads the caches scoped by venue. Nothing happens when
        /// Venues cannot be loaded.
        /// </summary>
        public static void SetActiveVenue(int venID)
        {
            if (Venues != null)
            {
                // setRT stays false on lite channels, where the venue list holds only the active
                // venue. It also stays false on the first selection, when ActiveVenue is still
                // null, and when the same venue is chosen again.
                bool setRT = false;

                try
                {
                    if (!SdlDefault.AppConfig.ActiveChannel.IsLiteChannel && SdlDefault.AppConfig.ActiveVenue != null)
                        if (SdlDefault.AppConfig.ActiveVenue.VenueID != venID)
                            setRT = true;
                }
                catch { }

                // If no venue has this ID, ActiveVenue keeps its old value. The caches below are
                // still reset when setRT was set.
                foreach (SdlVenue ven in Venues)
                    if (ven.VenueID == venID)
                    {
                        SdlDefault.AppConfig.ActiveVenue = ven;
                        break;
                    }

                if (setRT)
                {
                    // Only these five caches are reset here. Referrals, contact and reservation
                    // texts, expense types and countries keep their current contents.
                    mRoomTypes = null;
                    mRooms = null;
                    mRateNames = null;
                    mProducts = null;
                    mProductTypes = null;            //important. for rate types
                    // These reads re-fetch right away for the new venue, because RateNames and
                    // ProductTypes use AppConfig.ActiveVenue.VenueID, which was just changed.
                    var rt = RoomTypes;
                    var r = Rooms;
                    var hrn = RateNames;
                    var hp = Products;
                    var pt = ProductTypes;         //important. for rate types
                }
            }
        }

        /// <summary>
        /// Tax rate for a commission entry: not accommodation, no product, and the CommissionVat
        /// expense type ID. The result is TaxPercentage or 0 according to GetTaxPercentage's rules.
        /// </summary>
        public static float GetCommissionTaxPercentage()
        {
            return GetTaxPercentage(false, -1, (int)ExpenseType.TaxID.CommissionVat);
        }

        /// <summary>
        /// Accommodation is always treated as taxed, so this returns TaxPercentage whenever UseTax
        /// is on and 0 otherwise.
        /// </summary>
        public static float GetAccommodationTaxPercentage()
        {
            return GetTaxPercentage(true, -1, -1);
        }

        /// <summary>
        /// Uses the transaction's accommodation flag, product ID and expense type ID. pTran must
        /// not be null.
        /// </summary>
        public static float GetTaxPercentage(SdlTransaction pTran)
        {
            return GetTaxPercentage(pTran.IsAccommodation, pTran.ProductID, pTran.ExpenseTypeID);
        }

        /// <summary>
        /// Returns either the venue's full TaxPercentage or 0, never a partial rate. The first
        /// matching rule wins: accommodation, then product -2, then a positive expense type ID,
        /// then a positive product ID. For example, with UseTax on and TaxPercentage 15, a
        /// non-accommodation line with product -2 returns 15. A line with product 7 and expense
        /// type 3 is decided only by expense type 3.
        /// </summary>
        private static float GetTaxPercentage(bool pIsAccommodation, int pProductID, int pExpenseTypeID)
        {
            // When the venue does not use tax, nothing is taxed, whatever the other arguments are.
            if (!UseTax)
                return 0;

            bool lTaxed = false;

            if (pIsAccommodation)
                lTaxed = true;
            else if (pProductID == -2)
                lTaxed = true;
            else if (pExpenseTypeID > 0)
                lTaxed = GerExpenseTaxed(pExpenseTypeID);
            else if (pProductID > 0)
                lTaxed = GetProductTaxed(pProductID);

            if (lTaxed)
                return TaxPercentage;
            else
                return 0;
        }

        /// <summary>
        /// Looks up the expense type's IsTaxable flag in ExpenseTypes. When the ID is not positive,
        /// the list is unavailable or no entry matches, it falls back to a fixed rule: only the
        /// Accommodation_Taxable and CommissionVat IDs count as taxed.
        /// </summary>
        public static bool GerExpenseTaxed(int pExpenseTypeID)
        {
            if (pExpenseTypeID > 0 && ExpenseTypes != null)
            {
                foreach (ExpenseType exp in ExpenseTypes)
                {
                    if (exp.ExpenseTypeID == pExpenseTypeID)
                        return exp.IsTaxable;
                }
            }

            bool applyTax = false;

            if (pExpenseTypeID == (int)ExpenseType.TaxID.Accommodation_Taxable)
                applyTax = true;
            else if (pExpenseTypeID == (int)ExpenseType.TaxID.CommissionVat)
                applyTax = true;

            return applyTax;
        }

        /// <summary>
        /// Resolves a product to its product type and returns that type's Taxed flag. The default
        /// is UseTax, so a product or type that cannot be found is taxed exactly when the venue
        /// uses tax. Product ID -2 is always taxed, and 0 or any other negative ID falls back to
        /// UseTax.
        /// </summary>
        public static bool GetProductTaxed(int pProductID)
        {
            bool lTaxed = UseTax;

            if (pProductID > 0)
            {
                if (Products != null)
                    foreach (SdlProduct prd in Products)
                        if (prd.ProductID == pProductID)
                        {
                            // Reading ProductTypes here may trigger its load, and with it the
                            // creation of the default type.
                            if (ProductTypes != null)
                                foreach (SdlProductType prdt in ProductTypes)
                                    if (prdt.ProductTypeID == prd.ProductTypeID)
                                    {
                                        lTaxed = prdt.Taxed;
                                        break;
                                    }
                            // Leaves the product loop after the first product with this ID,
                            // whether or not a matching type was found.
                            break;
                        }
            }
            else if (pProductID == -2)
                lTaxed = true;

            return lTaxed;
        }

        /// <summary>
        /// Levy 1 is considered off for every product while the venue has no Levy1Name. Otherwise
        /// it returns the Levy1Applied flag of the product's type, and false when the product ID is
        /// not positive or the product or its type cannot be found.
        /// </summary>
        public static bool GetLevy1Applied(int pProductID)
        {
            if (string.IsNullOrEmpty(Levy1Name))
                return false;

            if (pProductID > 0)
            {
                if (Products != null)
                    foreach (SdlProduct prd in Products)
                        if (prd.ProductID == pProductID)
                        {
                            if (ProductTypes != null)
                                foreach (SdlProductType prdt in ProductTypes)
                                    if (prdt.ProductTypeID == prd.ProductTypeID)
                                    {
                                        return prdt.Levy1Applied;
                                    }
                            break;
                        }
            }

            return false;
        }

        /// <summary>
        /// Same resolution as GetLevy1Applied, but gated on Levy2Name and reading Levy2Applied.
        /// </summary>
        public static bool GetLevy2Applied(int pProductID)
        {
            if (string.IsNullOrEmpty(Levy2Name))
                return false;

            if (pProductID > 0)
            {
                if (Products != null)
                    foreach (SdlProduct prd in Products)
                        if (prd.ProductID == pProductID)
                        {
                            if (ProductTypes != null)
                                foreach (SdlProductType prdt in ProductTypes)
                                    if (prdt.ProductTypeID == prd.ProductTypeID)
                                    {
                                        return prdt.Levy2Applied;
                                    }
                            break;
                        }
            }

            return false;
        }

        /// <summary>
        /// Maps a country ID to its name, or "" when it is unknown or the list did not load.
        /// </summary>
        public static string GetCountryString(int pCountryID)
        {
            if (Countries != null)
                foreach (SdlCountry ct in Countries)
                    if (ct.ID == pCountryID)
                        return ct.Name;

            return "";
        }

        /// <summary>
        /// Exact, case-sensitive, untrimmed name match. It returns -1 when no country matches or
        /// Countries is null.
        /// </summary>
        public static int GetCountryID(string pCountry)
        {
            if (Countries != null)
                foreach (SdlCountry ct in Countries)
                    if (ct.Name == pCountry)
                        return ct.ID;

            return -1;
        }


        #region Venue funcs and properties

        /// <summary>
        /// Reads and writes the active venue object directly, so changes affect
        /// AppConfig.ActiveVenue in memory. This class itself does not send them to the server.
        /// </summary>
        public static int DefaultRateNameID
        {
            get { return SdlDefault.AppConfig.ActiveVenue.DefaultRateNameID; }
            set { SdlDefault.AppConfig.ActiveVenue.DefaultRateNameID = value; }
        }

        /// <summary>
        /// In this property and in most of the settings below, a lite channel keeps the setting on
        /// the active venue and any other channel keeps it on the active channel. A setter writes
        /// to the same object its getter reads, so a value set under one channel type is not seen
        /// after the type changes.
        /// </summary>
        public static string TimeArrive
        {
            get { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) return SdlDefault.AppConfig.ActiveVenue.TimeArrive; else return SdlDefault.AppConfig.ActiveChannel.TimeArrive; }
            set { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) SdlDefault.AppConfig.ActiveVenue.TimeArrive = value; else SdlDefault.AppConfig.ActiveChannel.TimeArrive = value; }
        }

        public static string TimeDepart
        {
            get { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) return SdlDefault.AppConfig.ActiveVenue.TimeDepart; else return SdlDefault.AppConfig.ActiveChannel.TimeDepart; }
            set { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) SdlDefault.AppConfig.ActiveVenue.TimeDepart = value; else SdlDefault.AppConfig.ActiveChannel.TimeDepart = value; }
        }

        /// <summary>
        /// The four reservation text labels follow the venue-or-channel rule. They are labels only;
        /// the text lists themselves come from ReservationTexts.
        /// </summary>
        public static string ReservationText1Label
        {
            get
            {
                if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
                    return SdlDefault.AppConfig.ActiveVenue.ReservationText1;
                else
                    return SdlDefault.AppConfig.ActiveChannel.ReservationText1;
            }
            set
            {
                if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
                    SdlDefault.AppConfig.ActiveVenue.ReservationText1 = value;
                else
                    SdlDefault.AppConfig.ActiveChannel.ReservationText1 = value;
            }
        }

        public static string ReservationText2Label
        {
            get
            {
                if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
                    return SdlDefault.AppConfig.ActiveVenue.ReservationText2;
                else
                    return SdlDefault.AppConfig.ActiveChannel.ReservationText2;
            }
            set
            {
                if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
                    SdlDefault.AppConfig.ActiveVenue.ReservationText2 = value;
                else
                    SdlDefault.AppConfig.ActiveChannel.ReservationText2 = value;
            }
        }

        public static string ReservationText3Label
        {
            get
            {
                if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
                    return SdlDefault.AppConfig.ActiveVenue.ReservationText3;
                else
                    return SdlDefault.AppConfig.ActiveChannel.ReservationText3;
            }
            set
            {
                if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
                    SdlDefault.AppConfig.ActiveVenue.ReservationText3 = value;
                else
                    SdlDefault.AppConfig.ActiveChannel.ReservationText3 = value;
            }
        }

        public static string ReservationText4Label
        {
            get
            {
                if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
                    return SdlDefault.AppConfig.ActiveVenue.ReservationText4;
                else
                    return SdlDefault.AppConfig.ActiveChannel.ReservationText4;
            }
            set
            {
                if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel)
                    SdlDefault.AppConfig.ActiveVenue.ReservationText4 = value;
                else
                    SdlDefault.AppConfig.ActiveChannel.ReservationText4 = value;
            }
        }

        /// <summary>
        /// Always stored on the venue. An empty or null stored text reads back as the fixed default
        /// label "Child1", while the setter stores exactly what it is given, including empty
        /// values.
        /// </summary>
        public static string Child1Label
        {
            get { string st = SdlDefault.AppConfig.ActiveVenue.Child1Text; return string.IsNullOrEmpty(st) ? "Child1" : st; }
            set { SdlDefault.AppConfig.ActiveVenue.Child1Text = value; }
        }

        /// <summary>
        /// Same fallback as Child1Label, with "Child2" as the default.
        /// </summary>
        public static string Child2Label
        {
            get { string st = SdlDefault.AppConfig.ActiveVenue.Child2Text; return string.IsNullOrEmpty(st) ? "Child2" : st; }
            set { SdlDefault.AppConfig.ActiveVenue.Child2Text = value; }
        }

        /// <summary>
        /// Same fallback as Child1Label, with "Child3" as the default.
        /// </summary>
        public static string Child3Label
        {
            get { string st = SdlDefault.AppConfig.ActiveVenue.Child3Text; return string.IsNullOrEmpty(st) ? "Child3" : st; }
            set { SdlDefault.AppConfig.ActiveVenue.Child3Text = value; }
        }

        /// <summary>
        /// Label for the ContactText1 list, chosen by the venue-or-channel rule.
        /// </summary>
        public static string ContactText1Label
        {
            get { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) return SdlDefault.AppConfig.ActiveVenue.ContactText1Label; else return SdlDefault.AppConfig.ActiveChannel.ContactText1Label; }
            set { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) SdlDefault.AppConfig.ActiveVenue.ContactText1Label = value; else SdlDefault.AppConfig.ActiveChannel.ContactText1Label = value; }
        }

        public static string ContactText2Label
        {
            get { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) return SdlDefault.AppConfig.ActiveVenue.ContactText2Label; else return SdlDefault.AppConfig.ActiveChannel.ContactText2Label; }
            set { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) SdlDefault.AppConfig.ActiveVenue.ContactText2Label = value; else SdlDefault.AppConfig.ActiveChannel.ContactText2Label = value; }
        }

        /// <summary>
        /// Venue-only switch. When false, GetTaxPercentage returns 0 for everything and
        /// GetProductTaxed's default becomes false.
        /// </summary>
        public static bool UseTax
        {
            get { return SdlDefault.AppConfig.ActiveVenue.UseTax; }
            set { SdlDefault.AppConfig.ActiveVenue.UseTax = value; }
        }

        /// <summary>
        /// Deposit due days and the from-date-created flag follow the venue-or-channel rule, so
        /// both come from the same object.
        /// </summary>
        public static int DepositDueDays
        {
            get { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) return SdlDefault.AppConfig.ActiveVenue.DepositDueDays; else return SdlDefault.AppConfig.ActiveChannel.DepositDueDays; }
            set { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) SdlDefault.AppConfig.ActiveVenue.DepositDueDays = value; else SdlDefault.AppConfig.ActiveChannel.DepositDueDays = value; }
        }

        public static bool DepositDueFromDateCreated
        {
            get { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) return SdlDefault.AppConfig.ActiveVenue.DepositDueFromDateCreated; else return SdlDefault.AppConfig.ActiveChannel.DepositDueFromDateCreated; }
            set { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) SdlDefault.AppConfig.ActiveVenue.DepositDueFromDateCreated = value; else SdlDefault.AppConfig.ActiveChannel.DepositDueFromDateCreated = value; }
        }

        /// <summary>
        /// The single rate returned by GetTaxPercentage for every taxed item of the active venue.
        /// </summary>
        public static float TaxPercentage
        {
            get { return SdlDefault.AppConfig.ActiveVenue.TaxPercentage; }
            set { SdlDefault.AppConfig.ActiveVenue.TaxPercentage = value; }
        }

        public static string TaxName
        {
            get { return SdlDefault.AppConfig.ActiveVenue.TaxName; }
            set { SdlDefault.AppConfig.ActiveVenue.TaxName = value; }
        }

        /// <summary>
        /// The getter trims the stored symbol and needs it to be non-null. The setter stores "" for
        /// null and trims any other value, so values set here always read back unchanged.
        /// </summary>
        public static string CurrencySymbol
        {
            get { return SdlDefault.AppConfig.ActiveVenue.CRSLITECurrencySymbol.Trim(); }
            set { SdlDefault.AppConfig.ActiveVenue.CRSLITECurrencySymbol = value == null ? "" : value.Trim(); }
        }

        /// <summary>
        /// The default country follows the venue-or-channel rule and is held as a string, not as a
        /// country ID.
        /// </summary>
        public static string DefaultCountry
        {
            get { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) return SdlDefault.AppConfig.ActiveVenue.DefaultCountry; else return SdlDefault.AppConfig.ActiveChannel.DefaultCountry; }
            set { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) SdlDefault.AppConfig.ActiveVenue.DefaultCountry = value; else SdlDefault.AppConfig.ActiveChannel.DefaultCountry = value; }
        }

        /// <summary>
        /// Follows the venue-or-channel rule like the other deposit settings.
        /// </summary>
        public static float ConfirmationDepositPercentage
        {
            get { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) return SdlDefault.AppConfig.ActiveVenue.ConfirmationDepositPercentage; else return SdlDefault.AppConfig.ActiveChannel.ConfirmationDepositPercentage; }
            set { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) SdlDefault.AppConfig.ActiveVenue.ConfirmationDepositPercentage = value; else SdlDefault.AppConfig.ActiveChannel.ConfirmationDepositPercentage = value; }
        }

        /// <summary>
        /// An empty or null Levy1Name turns levy 1 off in GetLevy1Applied, whatever the product
        /// types say.
        /// </summary>
        public static string Levy1Name
        {
            get
            {
                return SdlDefault.AppConfig.ActiveVenue.Levy1Name;
            }
            set { SdlDefault.AppConfig.ActiveVenue.Levy1Name = value; }
        }

        /// <summary>
        /// An empty or null Levy2Name turns levy 2 off in GetLevy2Applied.
        /// </summary>
        public static string Levy2Name
        {
            get
            {
                return SdlDefault.AppConfig.ActiveVenue.Levy2Name;
            }
            set { SdlDefault.AppConfig.ActiveVenue.Levy2Name = value; }
        }

        /// <summary>
        /// The levy percentages and rate types are venue-only values. This class only exposes them
        /// and does not use them in any calculation.
        /// </summary>
        public static float Levy1Percentage
        {
            get
            {
                return SdlDefault.AppConfig.ActiveVenue.Levy1Percentage;
            }
            set { SdlDefault.AppConfig.ActiveVenue.Levy1Percentage = value; }
        }

        public static float Levy2Percentage
        {
            get
            {
                return SdlDefault.AppConfig.ActiveVenue.Levy2Percentage;
            }
            set { SdlDefault.AppConfig.ActiveVenue.Levy2Percentage = value; }
        }

        public static int Levy1RateType
        {
            get
            {
                return SdlDefault.AppConfig.ActiveVenue.Levy1RateType;
            }
            set { SdlDefault.AppConfig.ActiveVenue.Levy1RateType = value; }
        }

        public static int Levy2RateType
        {
            get
            {
                return SdlDefault.AppConfig.ActiveVenue.Levy2RateType;
            }
            set { SdlDefault.AppConfig.ActiveVenue.Levy2RateType = value; }
        }

        /// <summary>
        /// The invoice and pro forma settings from here on follow the venue-or-channel rule.
        /// </summary>
        public static bool AllowInvoiceCancel
        {
            get { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) return SdlDefault.AppConfig.ActiveVenue.AllowInvoiceCancel; else return SdlDefault.AppConfig.ActiveChannel.AllowInvoiceCancel; }
            set { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) SdlDefault.AppConfig.ActiveVenue.AllowInvoiceCancel = value; else SdlDefault.AppConfig.ActiveChannel.AllowInvoiceCancel = value; }
        }

        public static bool InvoiceSummaryDisplayed
        {
            get { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) return SdlDefault.AppConfig.ActiveVenue.InvoiceSummaryDisplayed; else return SdlDefault.AppConfig.ActiveChannel.InvoiceSummaryDisplayed; }
            set { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) SdlDefault.AppConfig.ActiveVenue.InvoiceSummaryDisplayed = value; else SdlDefault.AppConfig.ActiveChannel.InvoiceSummaryDisplayed = value; }
        }

        public static bool ApplyLevy1OnPackageExtras
        {
            get
            {
                return SdlDefault.AppConfig.ActiveVenue.ApplyLevy1OnPackageExtras;
            }
            set { SdlDefault.AppConfig.ActiveVenue.ApplyLevy1OnPackageExtras = value; }
        }

        public static bool ApplyLevy2OnPackageExtras
        {
            get
            {
                return SdlDefault.AppConfig.ActiveVenue.ApplyLevy2OnPackageExtras;
            }
            set { SdlDefault.AppConfig.ActiveVenue.ApplyLevy2OnPackageExtras = value; }
        }

        /// <summary>
        /// On lite channels this maps to the venue's WebCancellationPolicy field, a differently
        /// named field from the channel's CancellationPolicy.
        /// </summary>
        public static string CancellationPolicy
        {
            get { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) return SdlDefault.AppConfig.ActiveVenue.WebCancellationPolicy; else return SdlDefault.AppConfig.ActiveChannel.CancellationPolicy; }
            set { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) SdlDefault.AppConfig.ActiveVenue.WebCancellationPolicy = value; else SdlDefault.AppConfig.ActiveChannel.CancellationPolicy = value; }
        }

        public static string InvoiceHeader
        {
            get { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) return SdlDefault.AppConfig.ActiveVenue.InvoiceHeader; else return SdlDefault.AppConfig.ActiveChannel.InvoiceHeader; }
            set { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) SdlDefault.AppConfig.ActiveVenue.InvoiceHeader = value; else SdlDefault.AppConfig.ActiveChannel.InvoiceHeader = value; }
        }

        public static string ProFormaHeader
        {
            get { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) return SdlDefault.AppConfig.ActiveVenue.ProFormaHeader; else return SdlDefault.AppConfig.ActiveChannel.ProFormaHeader; }
            set { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) SdlDefault.AppConfig.ActiveVenue.ProFormaHeader = value; else SdlDefault.AppConfig.ActiveChannel.ProFormaHeader = value; }
        }

        public static string LevyHeading
        {
            get { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) return SdlDefault.AppConfig.ActiveVenue.LevyHeading; else return SdlDefault.AppConfig.ActiveChannel.LevyHeading; }
            set { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) SdlDefault.AppConfig.ActiveVenue.LevyHeading = value; else SdlDefault.AppConfig.ActiveChannel.LevyHeading = value; }
        }

        public static string InvoiceMessage
        {
            get { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) return SdlDefault.AppConfig.ActiveVenue.InvoiceMessage; else return SdlDefault.AppConfig.ActiveChannel.InvoiceMessage; }
            set { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) SdlDefault.AppConfig.ActiveVenue.InvoiceMessage = value; else SdlDefault.AppConfig.ActiveChannel.InvoiceMessage = value; }
        }

        public static string ProFormaMessage
        {
            get { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) return SdlDefault.AppConfig.ActiveVenue.ProFormaMessage; else return SdlDefault.AppConfig.ActiveChannel.ProFormaMessage; }
            set { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) SdlDefault.AppConfig.ActiveVenue.ProFormaMessage = value; else SdlDefault.AppConfig.ActiveChannel.ProFormaMessage = value; }
        }

        /// <summary>
        /// The banking details follow the venue-or-channel rule, so an invoice shows the bank
        /// details of whichever object the channel type selects.
        /// </summary>
        public static string BankName
        {
            get { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) return SdlDefault.AppConfig.ActiveVenue.BankName; else return SdlDefault.AppConfig.ActiveChannel.BankName; }
            set { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) SdlDefault.AppConfig.ActiveVenue.BankName = value; else SdlDefault.AppConfig.ActiveChannel.BankName = value; }
        }

        public static string BankBranchName
        {
            get { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) return SdlDefault.AppConfig.ActiveVenue.BankBranchName; else return SdlDefault.AppConfig.ActiveChannel.BankBranchName; }
            set { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) SdlDefault.AppConfig.ActiveVenue.BankBranchName = value; else SdlDefault.AppConfig.ActiveChannel.BankBranchName = value; }
        }

        public static string BankBranchCode
        {
            get { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) return SdlDefault.AppConfig.ActiveVenue.BankBranchCode; else return SdlDefault.AppConfig.ActiveChannel.BankBranchCode; }
            set { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) SdlDefault.AppConfig.ActiveVenue.BankBranchCode = value; else SdlDefault.AppConfig.ActiveChannel.BankBranchCode = value; }
        }

         public static string BankAccountHolder
        {
            get { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) return SdlDefault.AppConfig.ActiveVenue.BankAccountHolder; else return SdlDefault.AppConfig.ActiveChannel.BankAccountHolder; }
             set { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) SdlDefault.AppConfig.ActiveVenue.BankAccountHolder = value; else SdlDefault.AppConfig.ActiveChannel.BankAccountHolder = value; }
        }

        public static string BankAccountNumber
        {
            get { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) return SdlDefault.AppConfig.ActiveVenue.BankAccountNumber; else return SdlDefault.AppConfig.ActiveChannel.BankAccountNumber; }
            set { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) SdlDefault.AppConfig.ActiveVenue.BankAccountNumber = value; else SdlDefault.AppConfig.ActiveChannel.BankAccountNumber = value; }
        }

        public static string BankSwiftCode
        {
            get { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) return SdlDefault.AppConfig.ActiveVenue.BankSwiftCode; else return SdlDefault.AppConfig.ActiveChannel.BankSwiftCode; }
            set { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) SdlDefault.AppConfig.ActiveVenue.BankSwiftCode = value; else SdlDefault.AppConfig.ActiveChannel.BankSwiftCode = value; }
        }

        /// <summary>
        /// These two flags are kept separately for invoices and pro forma documents, each under the
        /// venue-or-channel rule.
        /// </summary>
        public static bool InvoiceBanking
        {
            get { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) return SdlDefault.AppConfig.ActiveVenue.InvoiceBanking; else return SdlDefault.AppConfig.ActiveChannel.InvoiceBanking; }
            set { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) SdlDefault.AppConfig.ActiveVenue.InvoiceBanking = value; else SdlDefault.AppConfig.ActiveChannel.InvoiceBanking = value; }
        }

        public static bool ProFormaBanking
        {
            get { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) return SdlDefault.AppConfig.ActiveVenue.ProFormaBanking; else return SdlDefault.AppConfig.ActiveChannel.ProFormaBanking; }
            set { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) SdlDefault.AppConfig.ActiveVenue.ProFormaBanking = value; else SdlDefault.AppConfig.ActiveChannel.ProFormaBanking = value; }
        }

        /// <summary>
        /// The cancel flags for invoices and pro forma documents are separate from
        /// AllowInvoiceCancel above, although all follow the same rule.
        /// </summary>
        public static bool InvoiceCancel
        {
            get { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) return SdlDefault.AppConfig.ActiveVenue.InvoiceCancel; else return SdlDefault.AppConfig.ActiveChannel.InvoiceCancel; }
            set { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) SdlDefault.AppConfig.ActiveVenue.InvoiceCancel = value; else SdlDefault.AppConfig.ActiveChannel.InvoiceCancel = value; }
        }

        public static bool ProFormaCancel
        {
            get { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) return SdlDefault.AppConfig.ActiveVenue.ProFormaCancel; else return SdlDefault.AppConfig.ActiveChannel.ProFormaCancel; }
            set { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) SdlDefault.AppConfig.ActiveVenue.ProFormaCancel = value; else SdlDefault.AppConfig.ActiveChannel.ProFormaCancel = value; }
        }

        /// <summary>
        /// The registration numbers follow the venue-or-channel rule.
        /// </summary>
        public static string CompanyRegNo
        {
            get { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) return SdlDefault.AppConfig.ActiveVenue.CompanyRegNo; else return SdlDefault.AppConfig.ActiveChannel.CompanyRegNo; }
            set { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) SdlDefault.AppConfig.ActiveVenue.CompanyRegNo = value; else SdlDefault.AppConfig.ActiveChannel.CompanyRegNo = value; }
        }

        public static string VATRegNo
        {
            get { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) return SdlDefault.AppConfig.ActiveVenue.VATRegNo; else return SdlDefault.AppConfig.ActiveChannel.VATRegNo; }
            set { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) SdlDefault.AppConfig.ActiveVenue.VATRegNo = value; else SdlDefault.AppConfig.ActiveChannel.VATRegNo = value; }
        }

        /// <summary>
        /// The admin contact details follow the venue-or-channel rule.
        /// </summary>
        public static string AdminEmail
        {
            get { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) return SdlDefault.AppConfig.ActiveVenue.AdminEmail; else return SdlDefault.AppConfig.ActiveChannel.AdminEmail; }
            set { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) SdlDefault.AppConfig.ActiveVenue.AdminEmail = value; else SdlDefault.AppConfig.ActiveChannel.AdminEmail = value; }
        }

        public static string AdminFax
        {
            get { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) return SdlDefault.AppConfig.ActiveVenue.AdminFax; else return SdlDefault.AppConfig.ActiveChannel.AdminFax; }
            set { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) SdlDefault.AppConfig.ActiveVenue.AdminFax = value; else SdlDefault.AppConfig.ActiveChannel.AdminFax = value; }
        }

        public static string AdminTell
        {
            get { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) return SdlDefault.AppConfig.ActiveVenue.AdminTell; else return SdlDefault.AppConfig.ActiveChannel.AdminTell; }
            set { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) SdlDefault.AppConfig.ActiveVenue.AdminTell = value; else SdlDefault.AppConfig.ActiveChannel.AdminTell = value; }
        }

        public static string AdminCell
        {
            get { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) return SdlDefault.AppConfig.ActiveVenue.AdminCell; else return SdlDefault.AppConfig.ActiveChannel.AdminCell; }
            set { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) SdlDefault.AppConfig.ActiveVenue.AdminCell = value; else SdlDefault.AppConfig.ActiveChannel.AdminCell = value; }
        }

        /// <summary>
        /// The physical and postal address parts each switch source separately by channel type.
        /// They are never mixed within one read, though, because every property checks the same
        /// flag.
        /// </summary>
        public static string PhysicalAddress
        {
            get { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) return SdlDefault.AppConfig.ActiveVenue.PhysicalAddress; else return SdlDefault.AppConfig.ActiveChannel.PhysicalAddress; }
            set { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) SdlDefault.AppConfig.ActiveVenue.PhysicalAddress = value; else SdlDefault.AppConfig.ActiveChannel.PhysicalAddress = value; }
        }

        public static string PhysicalCity
        {
            get { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) return SdlDefault.AppConfig.ActiveVenue.PhysicalCity; else return SdlDefault.AppConfig.ActiveChannel.PhysicalCity; }
            set { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) SdlDefault.AppConfig.ActiveVenue.PhysicalCity = value; else SdlDefault.AppConfig.ActiveChannel.PhysicalCity = value; }
        }

        public static string PhysicalCode
        {
            get { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) return SdlDefault.AppConfig.ActiveVenue.PhysicalCode; else return SdlDefault.AppConfig.ActiveChannel.PhysicalCode; }
            set { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) SdlDefault.AppConfig.ActiveVenue.PhysicalCode = value; else SdlDefault.AppConfig.ActiveChannel.PhysicalCode = value; }
        }

        public static int PhysicalCountryID //important that it becomes int
        {
            get { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) return SdlDefault.AppConfig.ActiveVenue.PhysicalCountryID; else return SdlDefault.AppConfig.ActiveChannel.PhysicalCountryID; }
            set { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) SdlDefault.AppConfig.ActiveVenue.PhysicalCountryID = value; else SdlDefault.AppConfig.ActiveChannel.PhysicalCountryID = value; }
        }

        public static string PhysicalProv
        {
            get { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) return SdlDefault.AppConfig.ActiveVenue.PhysicalProv; else return SdlDefault.AppConfig.ActiveChannel.PhysicalProv; }
            set { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) SdlDefault.AppConfig.ActiveVenue.PhysicalProv = value; else SdlDefault.AppConfig.ActiveChannel.PhysicalProv = value; }
        }

        public static string PostalAddress
        {
            get { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) return SdlDefault.AppConfig.ActiveVenue.PostalAddress; else return SdlDefault.AppConfig.ActiveChannel.PostalAddress; }
            set { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) SdlDefault.AppConfig.ActiveVenue.PostalAddress = value; else SdlDefault.AppConfig.ActiveChannel.PostalAddress = value; }
        }

        public static string PostalCity
        {
            get { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) return SdlDefault.AppConfig.ActiveVenue.PostalCity; else return SdlDefault.AppConfig.ActiveChannel.PostalCity; }
            set { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) SdlDefault.AppConfig.ActiveVenue.PostalCity = value; else SdlDefault.AppConfig.ActiveChannel.PostalCity = value; }
        }

        public static string PostalCode
        {
            get { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) return SdlDefault.AppConfig.ActiveVenue.PostalCode; else return SdlDefault.AppConfig.ActiveChannel.PostalCode; }
            set { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) SdlDefault.AppConfig.ActiveVenue.PostalCode = value; else SdlDefault.AppConfig.ActiveChannel.PostalCode = value; }
        }

        public static int PostalCountryID //important that it becomes int
        {
            get { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) return SdlDefault.AppConfig.ActiveVenue.PostalCountryID; else return SdlDefault.AppConfig.ActiveChannel.PostalCountryID; }
            set { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) SdlDefault.AppConfig.ActiveVenue.PostalCountryID = value; else SdlDefault.AppConfig.ActiveChannel.PostalCountryID = value; }
        }

        public static string PostalProv
        {
            get { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) return SdlDefault.AppConfig.ActiveVenue.PostalProv; else return SdlDefault.AppConfig.ActiveChannel.PostalProv; }
            set { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) SdlDefault.AppConfig.ActiveVenue.PostalProv = value; else SdlDefault.AppConfig.ActiveChannel.PostalProv = value; }
        }

        public static string Website
        {
            get { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) return SdlDefault.AppConfig.ActiveVenue.Website; else return SdlDefault.AppConfig.ActiveChannel.Website; }
            set { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) SdlDefault.AppConfig.ActiveVenue.Website = value; else SdlDefault.AppConfig.ActiveChannel.Website = value; }
        }

        /// <summary>
        /// Lite channels have no separate invoice name: the getter returns the venue's Name and the
        /// setter does nothing. Only non-lite channels store a value.
        /// </summary>
        public static string CompanyInvoiceName
        {
            get { if (SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) return SdlDefault.AppConfig.ActiveVenue.Name; else return SdlDefault.AppConfig.ActiveChannel.CompanyInvoiceName; }
            set { if (!SdlDefault.AppConfig.ActiveChannel.IsLiteChannel) SdlDefault.AppConfig.ActiveChannel.CompanyInvoiceName = value; }
        }

        /// <summary>
        /// From here to the end, the survey and integration settings are always kept on the active
        /// venue and ignore the channel type.
        /// </summary>
        public static string SurveyEmailAddress
        {
            get { return SdlDefault.AppConfig.ActiveVenue.SurveyEmailAddress; }
            set { SdlDefault.AppConfig.ActiveVenue.SurveyEmailAddress = value; }
        }

        public static bool GuestRevuActive
        {
            get { return SdlDefault.AppConfig.ActiveVenue.GuestRevuActive; }
            set { SdlDefault.AppConfig.ActiveVenue.GuestRevuActive = value; }
        }

        public static bool SurveyManualControlActive
        {
            get { return SdlDefault.AppConfig.ActiveVenue.SurveyManualControlActive; }
            set { SdlDefault.AppConfig.ActiveVenue.SurveyManualControlActive = value; }
        }

        public static bool MajesticActive
        {
            get { return SdlDefault.AppConfig.ActiveVenue.MajesticActive; }
            set { SdlDefault.AppConfig.ActiveVenue.MajesticActive = value; }
        }

        public static bool RevinateActive
        {
            get { return SdlDefault.AppConfig.ActiveVenue.RevinateActive; }
            set { SdlDefault.AppConfig.ActiveVenue.RevinateActive = value; }
        }

        public static string RevinateUsername
        {
            get { return SdlDefault.AppConfig.ActiveVenue.RevinateUsername; }
            set { SdlDefault.AppConfig.ActiveVenue.RevinateUsername = value; }
        }

        public static string RevinatePassword
        {
            get { return SdlDefault.AppConfig.ActiveVenue.RevinatePassword; }
            set { SdlDefault.AppConfig.ActiveVenue.RevinatePassword = value; }
        }

        public static bool eGuestSurvActive
        {
            get { return SdlDefault.AppConfig.ActiveVenue.eGuestSurvActive; }
            set { SdlDefault.AppConfig.ActiveVenue.eGuestSurvActive = value; }
        }

        /// <summary>
        /// Integer ID setting kept on the active venue.
        /// </summary>
        public static int eGuestSurvUserID
        {
            get { return SdlDefault.AppConfig.ActiveVenue.eGuestSurvUserID; }
            set { SdlDefault.AppConfig.ActiveVenue.eGuestSurvUserID = value; }
        }

        public static string eGuestSurvPassword
        {
            get { return SdlDefault.AppConfig.ActiveVenue.eGuestSurvPassword; }
            set { SdlDefault.AppConfig.ActiveVenue.eGuestSurvPassword = value; }
        }

        public static int eGuestSurvEstID
        {
            get { return SdlDefault.AppConfig.ActiveVenue.eGuestSurvEstID; }
            set { SdlDefault.AppConfig.ActiveVenue.eGuestSurvEstID = value; }
        }

        /// <summary>
        /// Activation flag kept on the active venue, like the other integration switches above.
        /// </summary>
        public static bool EverlyticActive
        {
            get { return SdlDefault.AppConfig.ActiveVenue.EverlyticActive; }
            set { SdlDefault.AppConfig.ActiveVenue.EverlyticActive = value; }
        }

        public static string EverlyticUserName
        {
            get { return SdlDefault.AppConfig.ActiveVenue.EverlyticUserName; }
            set { SdlDefault.AppConfig.ActiveVenue.EverlyticUserName = value; }
        }

        public static string EverlyticAPIKey
        {
            get { return SdlDefault.AppConfig.ActiveVenue.EverlyticAPIKey; }
            set { SdlDefault.AppConfig.ActiveVenue.EverlyticAPIKey = value; }
        }
        #endregion

    }
}
