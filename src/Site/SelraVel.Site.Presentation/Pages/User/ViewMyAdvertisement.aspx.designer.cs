namespace SelraVel.Site.Presentation.Pages.User
{
    public partial class ViewMyAdvertisement
    {
        protected global::Telerik.Web.UI.RadRotator radRotator;

        protected global::Telerik.Web.UI.RadRotatorItem RadItem1;

        protected global::System.Web.UI.WebControls.Label lblAdvID;

        protected global::System.Web.UI.WebControls.Label lblPropType;

        protected global::System.Web.UI.WebControls.Label lblRoomType;

        protected global::System.Web.UI.WebControls.Label lblEstate;

        protected global::System.Web.UI.WebControls.Label lblAddress;

        protected global::System.Web.UI.WebControls.Label lblSize;

        protected global::System.Web.UI.WebControls.Label lblNumBedRm;

        protected global::System.Web.UI.WebControls.Label lblNumBathRm;

        protected global::System.Web.UI.WebControls.Label lblPrice;

        protected global::System.Web.UI.WebControls.Label lblPostDt;

        protected global::Telerik.Web.UI.RadRating RadRating;

        protected global::System.Web.UI.WebControls.Label lblPurpose;

        protected global::System.Web.UI.WebControls.Button btnBack;

        protected global::System.Web.UI.WebControls.Label lblFeedback;

        protected global::Telerik.Web.UI.RadGrid radGridFeedback;
    }
}
