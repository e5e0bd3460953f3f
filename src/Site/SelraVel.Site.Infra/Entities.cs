/*
 * Plain classes that DataAccess.SelectOne fills by matching each property name to a result column.
 * Each property name must therefore equal its column name, and any query mapped to one of these
 * classes must return every column the class declares.
 */
using System;

namespace SelraVel.Site.Infra
{
    /// <summary>
    /// Rows of the database tables, one property per column that the pages read
    /// </summary>
    public class ADVERTISEMENT
    {
        public int ADV_ID { get; set; }
        /// <summary>
        /// The poster's aspnet_Users.UserId, which UpdateAdv matches to restrict changes to that
        /// member.
        /// </summary>
        public Guid USER_ID { get; set; }
        public int PROP_TYPE_ID { get; set; }
        public int ESTATE_ID { get; set; }
        public int ROOM_TYPE_ID { get; set; }
        public int PURPOSE_ID { get; set; }
        public string ADDRESS { get; set; }
        public decimal SIZE { get; set; }
        public decimal PRICE { get; set; }
        public int NO_OF_BEDROOMS { get; set; }
        public int NO_OF_BATHROOMS { get; set; }
        public DateTime POSTED_DATE { get; set; }
        public int VIEW_COUNT { get; set; }
        /// <summary>
        /// Nullable so that a NULL average stays null, since SelectOne skips NULL columns.
        /// </summary>
        public decimal? AVG_RATING { get; set; }
    }

    public class PROPERTY_TYPE
    {
        public int PROP_TYPE_ID { get; set; }
        public string DESCRIPTION { get; set; }
    }

    public class ROOM_TYPE
    {
        public int ROOM_TYPE_ID { get; set; }
        public string DESCRIPTION { get; set; }
    }

    public class ESTATE
    {
        public int ESTATE_ID { get; set; }
        public string DESCRIPTION { get; set; }
    }

    public class PURPOSE
    {
        public int PURPOSE_ID { get; set; }
        public string DESCRIPTION { get; set; }
    }

    /// <summary>
    /// Only two of the table's columns are mapped; SELECT * still supplies them and the rest are
    /// ignored.
    /// </summary>
    public class aspnet_Users
    {
        public Guid UserId { get; set; }
        public string UserName { get; set; }
    }

    public class aspnet_Membership
    {
        public Guid UserId { get; set; }
        /// <summary>
        /// Null when the column is NULL.
        /// </summary>
        public string Email { get; set; }
    }
}
