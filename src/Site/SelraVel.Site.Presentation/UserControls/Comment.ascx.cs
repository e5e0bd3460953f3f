/*
 * User control that posts a comment on the advertisement named by the AdvID request parameter and
 * refreshes the comments grid beside it.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SelraVel.Site.Business;
using Telerik.Web.UI;

namespace SelraVel.Site.Presentation.UserControls
{
    public partial class Comment : System.Web.UI.UserControl
    {
        protected Label lblPostedDate;
        protected global::Telerik.Web.UI.RadTextBox txtContent;
        protected Button btnSubmit;

        protected FeedbackBLL _feedbackBLL = FeedbackBLL.Instance;
        protected AccountBLL _accountBLL = AccountBLL.Instance;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Only requests with a non-empty current user name may submit; anonymous visitors see
            // a disabled button.
            btnSubmit.Enabled = !string.IsNullOrEmpty(_accountBLL.GetCurrentUserName());
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            // Convert.ToInt32 turns a missing AdvID into 0 and throws on non-numeric text.
            int advID = Convert.ToInt32(Request.Params["AdvID"]);
            Guid userId = _accountBLL.GetMembership(_accountBLL.GetCurrentUserName()).UserId;
            // AddFeedback returns the stored posting time, shown as day, abbreviated month,
            // four-digit year and 24-hour time; afterwards the box is emptied and the grid named
            // rgdComments in the same naming container is rebound so the new comment appears.
            lblPostedDate.Text = _feedbackBLL.AddFeedback(advID, userId, txtContent.Text).ToString("dd-MMM-yyyy HH:mm:ss");
            txtContent.Text = "";
            ((RadGrid)NamingContainer.FindControl("rgdComments")).Rebind();
        }
    }
}
