namespace SelraVel.Site.Presentation
{
    public partial class SiteMaster
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.SiteMapDataSource SiteMapDataSource1;

        protected global::Telerik.Web.UI.RadScriptManager RadScriptManager1;

        protected global::System.Web.UI.WebControls.Image Image1;

        protected global::System.Web.UI.WebControls.LoginView HeadLoginView;

        protected global::System.Web.UI.WebControls.Menu Menu1;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder MainContent;
    }
}
