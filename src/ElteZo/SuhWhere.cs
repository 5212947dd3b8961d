using System;

namespace ElteZo
{
	/// <summary>
	/// Where the user clicked on the calendar: the booking (mFolio, -1 for none), the room, the dates and the texts
	/// the calendar shows there. The reservation form opens a new reservation from it.
	/// </summary>
	public struct SuhWhere
	{
		public int mFolio;
		public byte mRetval;
		public DateTime mDateArr, mDateDep;
		public string mRmName, mRmTypeName, mDesc, mRmDesc, mStartTime, mEndTime;
		public int mContactID, mRmID, mRmTypeID, mPosX, mPosY;
		public bool mIs24Hour;
	}
}
