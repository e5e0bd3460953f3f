/*
 * Reads and writes advert comments through DataAccess, joining aspnet_Users so each comment comes
 * back with its poster's name.
 */
#region Using Statments
using System;
using System.Data;
using SelraVel.Site.Infra;
#endregion

namespace SelraVel.Site.Business
{
    /// <summary>
    /// Members' comments on adverts
    /// </summary>
    public class FeedbackBLL
    {
        public static readonly FeedbackBLL Instance = new FeedbackBLL();

        private FeedbackBLL() { }

        public DataTable SelectFeedbackByAdv(int advId)
        {
            // Oldest first, with FEEDBACK_ID breaking ties between comments of the same time; the
            // inner join drops comments whose USER_ID has no aspnet_Users row.
            return DataAccess.Select("SELECT f.FEEDBACK_ID, f.CONTENT, f.POSTED_DATE, u.UserName FROM FEEDBACK f " +
                "JOIN aspnet_Users u ON u.UserId = f.USER_ID WHERE f.ADV_ID = @p0 ORDER BY f.POSTED_DATE, f.FEEDBACK_ID", advId);
        }

        public DateTime AddFeedback(int advId, Guid userId, string content)
        {
            // Taken on the web server and returned, so the page can show the stored time without
            // reading the row back.
            DateTime postedDate = DateTime.Now;
            DataAccess.Execute("INSERT INTO FEEDBACK (ADV_ID, USER_ID, CONTENT, POSTED_DATE) VALUES (@p0, @p1, @p2, @p3)", advId, userId, content, postedDate);
            return postedDate;
        }
    }
}
