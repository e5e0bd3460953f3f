/*
 * Shows the signed-in member's provider key on the admin ad-management page; the grids, data
 * sources and buttons in the designer half of this partial class get no handling here.
 */
namespace SelraVel.Site.Presentation.Pages.Admin
{
    using System;
    using System.Security.Principal;
    using System.Data.SqlClient;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using Telerik.Web.UI;
   

    /// <summary>
    /// Summary description for AdminManageAds
    /// </summary>
   public partial class AdminManageAds : System.Web.UI.Page
	{
        #region page load
    /// <summary>
    /// Needs a signed-in user: with none, Membership.GetUser returns null and reading
    /// ProviderUserKey throws.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {

        //determine current user
        MembershipUser user = Membership.GetUser();

        //UserId
        string UserId = user.ProviderUserKey.ToString();
        LabelUserID.Text = UserId;
    }
        #endregion
    }
}
