// Stand-in for the CRS web service: allocations, rooms held back over a period (see Service.cs).
// An allocation's EndDate is the first day the room is free again.
using System;
using System.Collections.Generic;
using SPMS2CRS;

namespace Lite2Web
{
    public partial class Service
    {
        public bool LoadChannelAllocations(int pChannelID, ref byte[] pData)
        {
            List<SdlAllocation> list = mStore.Allocations.FindAll(a => mStore.Venues.Exists(v => v.VenueID == a.VenueID && v.ChannelID == pChannelID));
            list.Sort((a, b) => a.StartDate.CompareTo(b.StartDate));
            return answer(list, ref pData);
        }

        /// <summary>The venue's allocations (of one room, or all for -1) that hold any day from pFrom to pTo.</summary>
        public bool LoadAllocationsByDate(int pVenueID, int pProductID, DateTime pFrom, DateTime pTo, ref byte[] pData)
        {
            return answer(mStore.Allocations.FindAll(a => a.VenueID == pVenueID && (pProductID == -1 || a.ProductID == pProductID)
                && a.StartDate.Date <= pTo.Date && a.EndDate.Date > pFrom.Date), ref pData);
        }

        public bool InsertAllocation(byte[] pData)
        {
            SdlAllocation alloc = unpack<SdlAllocation>(pData);
            alloc.AllocationID = -1;
            return upsert(mStore.Allocations, alloc, a => a.AllocationID, (a, id) => a.AllocationID = id) > 0;
        }

        public bool DeleteAllocation(int pAllocationID)
        {
            if (mStore.Allocations.RemoveAll(a => a.AllocationID == pAllocationID) == 0)
                return false;
            mStore.Save();
            return true;
        }

        /// <summary>Removes the allocations whose end date has passed.</summary>
        public bool RemoveOldAllocations()
        {
            if (mStore.Allocations.RemoveAll(a => a.EndDate.Date < DateTime.Today) > 0)
                mStore.Save();
            return true;
        }
    }

    public partial class Store
    {
        public List<SdlAllocation> Allocations = new List<SdlAllocation>();
    }
}
