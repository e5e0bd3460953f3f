namespace SelraVel.Site.Presentation.Pages.Admin
{
    public partial class AdminManageUser
    {
        protected global::Telerik.Web.UI.RadGrid rgdUsers;
    }
}
