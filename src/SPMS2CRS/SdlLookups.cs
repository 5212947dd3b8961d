/*
 * Serializable lookup records for users, rooms, room types, products, product types, countries,
 * referrals, text lists, expense types and allocations. Most ID fields start at -1 and strings
 * start empty. The only logic is RoomID and RoomTypeID, which read back ProductID and
 * ProductTypeID.
 */
using System;
using System.Collections.Generic;

namespace SPMS2CRS
{
    [Serializable]
    public class SdlUser
    {
        public int UserID = -1, Held_UserID = -1, VenueID = -1, ThemeSelected;
        public string DisplayName = "";
        public bool HasAdminRights, SyncStatus = true;
    }

    /// <summary>A room (a product of a room type).</summary>
    [Serializable]
    public class SdlRoom
    {
        public int ProductID = -1, ProductTypeID = -1, VenueID = -1;
        public string ProductName = "", Description = "";

        /// <summary>
        /// Read-only alias; set ProductID to change it.
        /// </summary>
        public int RoomID { get { return ProductID; } }
    }

    [Serializable]
    public class SdlRoomType
    {
        /// <summary>
        /// MaxPax starts at 2 and RoomCount at 0.
        /// </summary>
        public int ProductTypeID = -1, VenueID = -1, MaxPax = 2, RoomCount;
        public string ProductTypeName = "", ProductTypeDescription = "";

        /// <summary>
        /// Read-only alias of ProductTypeID.
        /// </summary>
        public int RoomTypeID { get { return ProductTypeID; } }
    }

    /// <summary>An extra product (not a room) sold with a stay.</summary>
    [Serializable]
    public class SdlProduct
    {
        public int ProductID = -1, ProductTypeID = -1, VenueID = -1, ChannelID = -1;
        public string Code = "", Description = "";
    }

    [Serializable]
    public class SdlProductType
    {
        public int ProductTypeID = -1, VenueID = -1, ChannelID = -1;
        public string Type = "";
        public bool Taxed, Levy1Applied, Levy2Applied;
    }

    [Serializable]
    public class SdlCountry
    {
        /// <summary>
        /// Unlike the other records here, ID starts at 0, not -1.
        /// </summary>
        public int ID;
        public string Name = "";
    }

    /// <summary>A business source.</summary>
    [Serializable]
    public class SdlReferral
    {
        public int ReferralID = -1, VenueID = -1, ChannelID = -1;
        public string Name = "";
    }

    [Serializable]
    public class SdContactText1
    {
        public int ContactText1ID = -1, VenueID = -1, ChannelID = -1;
        public string Name = "";
    }

    [Serializable]
    public class SdContactText2
    {
        public int ContactText2ID = -1, VenueID = -1, ChannelID = -1;
        public string Name = "";
    }

    [Serializable]
    public class SdReservationText
    {
        public int ReservationTextID = -1, VenueID = -1, ChannelID = -1;
        public string Name = "";
    }

    [Serializable]
    public class ExpenseType
    {
        /// <summary>Expense type IDs that are taxed when the venue keeps no list of its own.</summary>
        public enum TaxID
        {
            /// <summary>
            /// Explicit values fix the ints these names convert to. No member is 0, so
            /// default(TaxID) matches neither.
            /// </summary>
            CommissionVat = 2, Accommodation_Taxable = 3
        }

        public int ExpenseTypeID = -1, VenueID = -1, ChannelID = -1;
        public string Name = "";
        public bool IsTaxable;
    }

    /// <summary>A room held back for a company (or nobody) over a period.</summary>
    [Serializable]
    public class SdlAllocation
    {
        public int AllocationID = -1, ProductID = -1, VenueID = -1, ResetDays;
        public string RoomInfo = "", Comment = "", Company = "";
        public DateTime StartDate = DateTime.Today, EndDate = DateTime.Today;
    }
}
