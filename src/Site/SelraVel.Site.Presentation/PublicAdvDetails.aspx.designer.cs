namespace SelraVel.Site.Presentation
{
    public partial class PublicAdvDetails
    {
        protected global::System.Web.UI.WebControls.Label lblAdvertisementID;
        protected global::System.Web.UI.WebControls.Label lblPropertyType;
        protected global::System.Web.UI.WebControls.SqlDataSource dsPropertyType;
        protected global::System.Web.UI.WebControls.Label lblRoomType;
        protected global::System.Web.UI.WebControls.Label lblDistrict;
        protected global::System.Web.UI.WebControls.Label lblAddress;
        protected global::System.Web.UI.WebControls.Label lblSize;
        protected global::System.Web.UI.WebControls.Label lblNoOfBedRoom;
        protected global::System.Web.UI.WebControls.Image imgBedroom;
        protected global::System.Web.UI.WebControls.Label lblNoOfBathRoom;
        protected global::System.Web.UI.WebControls.Image imgBathroom;
        protected global::System.Web.UI.WebControls.Label lblPrice;
        protected global::System.Web.UI.WebControls.Label lblPostedDate;
        protected global::System.Web.UI.WebControls.Label lblPostedBy;
        protected global::System.Web.UI.WebControls.HyperLink lnkContactEmail;
        protected global::System.Web.UI.WebControls.Label lblContactPhone;
        protected global::System.Web.UI.WebControls.Label lblViewCount;
        protected global::Telerik.Web.UI.RadRating radRateRating;
        protected global::System.Web.UI.WebControls.Label lblPurpose;
        protected global::Telerik.Web.UI.RadGrid rgdComments;
    }
}
