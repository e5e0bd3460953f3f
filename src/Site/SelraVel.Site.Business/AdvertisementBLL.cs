/*
 * Turns the advert pages' requests into SQL run through DataAccess, which binds the arguments to
 * @p0, @p1, ... by position, so each argument list must follow the numbering of its statement.
 * List queries share AdvListSelect and return DataTables newest first. A single advert comes back
 * as an ADVERTISEMENT entity, and writes report success as exactly one affected row.
 */
#region Using Statments
using System;
using System.Data;
using SelraVel.Site.Common.Constant;
using SelraVel.Site.Infra;
#endregion

namespace SelraVel.Site.Business
{
    /// <summary>
    /// Adverts: search, details, view count, a member's own adverts
    /// </summary>
    public class AdvertisementBLL
    {
        /// <summary>
        /// The constructor is private and the class holds no state, so every caller shares this one
        /// instance.
        /// </summary>
        public static readonly AdvertisementBLL Instance = new AdvertisementBLL();

        /// <summary>
        /// Ends with a space so each caller can append its WHERE clause. The inner joins swap the
        /// type and estate ids for their descriptions, and an advert whose type or estate row is
        /// missing drops out of every list.
        /// </summary>
        private const string AdvListSelect =
            "SELECT a.ADV_ID, a.ADDRESS, a.SIZE, a.PRICE, a.NO_OF_BEDROOMS, a.NO_OF_BATHROOMS, a.POSTED_DATE, a.VIEW_COUNT, a.AVG_RATING, " +
            "p.DESCRIPTION AS PROPERTY_TYPE, e.DESCRIPTION AS ESTATE FROM ADVERTISEMENT a " +
            "JOIN PROPERTY_TYPE p ON p.PROP_TYPE_ID = a.PROP_TYPE_ID JOIN ESTATE e ON e.ESTATE_ID = a.ESTATE_ID ";

        private AdvertisementBLL() { }

        public int GetForSalePurpose()
        {
            return (int)AppConst.Purpose.ForSale;
        }

        public int GetForRentPurpose()
        {
            return (int)AppConst.Purpose.ForRent;
        }

        public DataTable GetAdvByCriteria(int purposeId, int propTypeId, int estateId, decimal priceMin, decimal priceMax, decimal sizeMin, decimal sizeMax,
            int noOfBedroomMin, int noOfBedroomMax, int noOfBathroomMin, int noOfBathroomMax)
        {
            // Every filter must be given, since none has a wildcard value. BETWEEN includes both
            // ends, so priceMin 100000 and priceMax 200000 keep an advert priced exactly 200000,
            // while a minimum above its maximum matches nothing.
            return DataAccess.Select(AdvListSelect +
                "WHERE a.PURPOSE_ID = @p0 AND a.PROP_TYPE_ID = @p1 AND a.ESTATE_ID = @p2 AND a.PRICE BETWEEN @p3 AND @p4 " +
                "AND a.SIZE BETWEEN @p5 AND @p6 AND a.NO_OF_BEDROOMS BETWEEN @p7 AND @p8 AND a.NO_OF_BATHROOMS BETWEEN @p9 AND @p10 " +
                "ORDER BY a.POSTED_DATE DESC",
                purposeId, propTypeId, estateId, priceMin, priceMax, sizeMin, sizeMax, noOfBedroomMin, noOfBedroomMax, noOfBathroomMin, noOfBathroomMax);
        }

        public DataTable RetrieveAdvByUserAndPurpose(Guid userId, int purposeId)
        {
            return DataAccess.Select(AdvListSelect + "WHERE a.USER_ID = @p0 AND a.PURPOSE_ID = @p1 ORDER BY a.POSTED_DATE DESC", userId, purposeId);
        }

        public ADVERTISEMENT RetrieveAdvByid(int advId)
        {
            // Null when no advert has this id.
            return DataAccess.SelectOne<ADVERTISEMENT>("SELECT * FROM ADVERTISEMENT WHERE ADV_ID = @p0", advId);
        }

        public void IncreaseAdvViewCount(int advId)
        {
            // Incremented inside the UPDATE itself, so no read is needed; an unknown id changes
            // nothing and raises no error.
            DataAccess.Execute("UPDATE ADVERTISEMENT SET VIEW_COUNT = VIEW_COUNT + 1 WHERE ADV_ID = @p0", advId);
        }

        public bool AddNewAdvertisment(Guid userId, int propTypeId, int estateId, int roomTypeId, int purposeId, string address,
            decimal size, decimal price, int noOfBedrooms, int noOfBathrooms)
        {
            // POSTED_DATE comes from the database server's clock, and columns not listed, such as
            // VIEW_COUNT, take the table's defaults.
            return DataAccess.Execute(
                "INSERT INTO ADVERTISEMENT (USER_ID, PROP_TYPE_ID, ESTATE_ID, ROOM_TYPE_ID, PURPOSE_ID, ADDRESS, SIZE, PRICE, NO_OF_BEDROOMS, NO_OF_BATHROOMS, POSTED_DATE) " +
                "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, NOW())",
                userId, propTypeId, estateId, roomTypeId, purposeId, address, size, price, noOfBedrooms, noOfBathrooms) == 1;
        }

        public bool UpdateAdv(int advId, Guid userId, int propTypeId, int estateId, int roomTypeId, int purposeId, string address,
            decimal size, decimal price, int noOfBedrooms, int noOfBathrooms, DateTime postedDate)
        {
            // USER_ID is matched, never set, so only the poster's own userId changes the row;
            // another user or an unknown id gives false. userId is @p1, which is why the SET list
            // starts at @p2.
            return DataAccess.Execute(
                "UPDATE ADVERTISEMENT SET PROP_TYPE_ID = @p2, ESTATE_ID = @p3, ROOM_TYPE_ID = @p4, PURPOSE_ID = @p5, ADDRESS = @p6, SIZE = @p7, " +
                "PRICE = @p8, NO_OF_BEDROOMS = @p9, NO_OF_BATHROOMS = @p10, POSTED_DATE = @p11 WHERE ADV_ID = @p0 AND USER_ID = @p1",
                advId, userId, propTypeId, estateId, roomTypeId, purposeId, address, size, price, noOfBedrooms, noOfBathrooms, postedDate) == 1;
        }

        public void DeleteAdv(int advId)
        {
            // Rows that refer to the advert are deleted before the advert itself; only
            // IMAGE_GALLERY rows go, not the picture files.
            DataAccess.Execute("DELETE FROM FEEDBACK WHERE ADV_ID = @p0; DELETE FROM RATING WHERE ADV_ID = @p0; " +
                "DELETE FROM IMAGE_GALLERY WHERE ADV_ID = @p0; DELETE FROM ADVERTISEMENT WHERE ADV_ID = @p0", advId);
        }
    }
}
