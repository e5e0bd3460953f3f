#region Using Statments
using SelraVel.Site.Infra;
#endregion

namespace SelraVel.Site.Business
{
    /// <summary>
    /// Members' ratings of adverts; an advert's AVG_RATING is the average of its ratings
    /// </summary>
    public class RatingBLL
    {
        public static readonly RatingBLL Instance = new RatingBLL();

        private RatingBLL() { }

        public void AddRating(int advId, int value, string userName)
        {
            DataAccess.Execute(
                "REPLACE INTO RATING (ADV_ID, USER_ID, RATING) SELECT @p0, UserId, @p1 FROM aspnet_Users WHERE LoweredUserName = LOWER(@p2); " +
                "UPDATE ADVERTISEMENT SET AVG_RATING = (SELECT AVG(RATING) FROM RATING WHERE ADV_ID = @p0) WHERE ADV_ID = @p0",
                advId, value, userName);
        }
    }
}
