/*
 * Serves the lookup lists and single lookups the pages need, plus read access to a member's user
 * and membership rows. The list methods return DataTables of id and DESCRIPTION limited to
 * IS_ACTIVE = 1. The by-id methods map one row to an entity through DataAccess.SelectOne and give
 * null for an unknown id.
 */
#region Using Statments
using System;
using System.Data;
using SelraVel.Site.Infra;
#endregion

namespace SelraVel.Site.Business
{
    /// <summary>
    /// Lookup tables (property types, room types, estates, purposes) and the posters' accounts
    /// </summary>
    public class MaintenanceBLL
    {
        public static readonly MaintenanceBLL Instance = new MaintenanceBLL();

        private MaintenanceBLL() { }

        #region Lookups

        public DataTable GetAllActivePropertyType()
        {
            return DataAccess.Select("SELECT PROP_TYPE_ID, DESCRIPTION FROM PROPERTY_TYPE WHERE IS_ACTIVE = 1 ORDER BY PROP_TYPE_ID");
        }

        /// <summary>
        /// Filtered by property type, so a type with no active room types gives an empty table
        /// rather than every room.
        /// </summary>
        public DataTable GetAllActiveRoomTypeByProp(int propTypeId)
        {
            return DataAccess.Select("SELECT ROOM_TYPE_ID, DESCRIPTION FROM ROOM_TYPE WHERE IS_ACTIVE = 1 AND PROP_TYPE_ID = @p0 ORDER BY ROOM_TYPE_ID", propTypeId);
        }

        public DataTable GetAllActiveEstate()
        {
            // Sorted by name, unlike the other lists, which follow their ids.
            return DataAccess.Select("SELECT ESTATE_ID, DESCRIPTION FROM ESTATE WHERE IS_ACTIVE = 1 ORDER BY DESCRIPTION");
        }

        public DataTable GetAllActivePurpose()
        {
            return DataAccess.Select("SELECT PURPOSE_ID, DESCRIPTION FROM PURPOSE WHERE IS_ACTIVE = 1 ORDER BY PURPOSE_ID");
        }

        public PROPERTY_TYPE GetPropertyTypeById(int propTypeId)
        {
            // No IS_ACTIVE filter here, unlike the lists, so a deactivated type still resolves for
            // an advert that points at it.
            return DataAccess.SelectOne<PROPERTY_TYPE>("SELECT * FROM PROPERTY_TYPE WHERE PROP_TYPE_ID = @p0", propTypeId);
        }

        public ROOM_TYPE GetRoomTypeById(int roomTypeId)
        {
            return DataAccess.SelectOne<ROOM_TYPE>("SELECT * FROM ROOM_TYPE WHERE ROOM_TYPE_ID = @p0", roomTypeId);
        }

        public ESTATE GetEstateById(int estateId)
        {
            return DataAccess.SelectOne<ESTATE>("SELECT * FROM ESTATE WHERE ESTATE_ID = @p0", estateId);
        }

        public PURPOSE GetPurposeById(int purposeId)
        {
            return DataAccess.SelectOne<PURPOSE>("SELECT * FROM PURPOSE WHERE PURPOSE_ID = @p0", purposeId);
        }

        #endregion

        #region Accounts

        public aspnet_Users GetUserAccountByUserId(Guid userId)
        {
            // Only UserId and UserName are mapped; SelectOne ignores the other columns that SELECT
            // * returns.
            return DataAccess.SelectOne<aspnet_Users>("SELECT * FROM aspnet_Users WHERE UserId = @p0", userId);
        }

        public aspnet_Membership GetMembershipByUserId(Guid userId)
        {
            // Null when the user has no membership row.
            return DataAccess.SelectOne<aspnet_Membership>("SELECT * FROM aspnet_Membership WHERE UserId = @p0", userId);
        }

        #endregion
    }
}
