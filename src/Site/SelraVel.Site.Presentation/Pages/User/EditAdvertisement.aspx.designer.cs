namespace SelraVel.Site.Presentation.Pages.User
{
    public partial class EditAdvertisement
    {
        protected global::Telerik.Web.UI.RadRotator RadRotator1;
        protected global::Telerik.Web.UI.RadRotatorItem RadItem1;
        protected global::Telerik.Web.UI.RadRotatorItem RadRotatorItem2;
        protected global::Telerik.Web.UI.RadRotatorItem RadRotatorItem3;
        protected global::Telerik.Web.UI.RadUpload RadUpload1;
        protected global::Telerik.Web.UI.RadComboBox comboPropertyType;
        protected global::Telerik.Web.UI.RadComboBox comboRoomType;
        protected global::Telerik.Web.UI.RadComboBox comboEstate;
        protected global::Telerik.Web.UI.RadTextBox txtAddress;
        protected global::Telerik.Web.UI.RadTextBox txtSize;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::Telerik.Web.UI.RadTextBox txtBedroom;
        protected global::System.Web.UI.WebControls.RangeValidator RangeValidator1;
        protected global::Telerik.Web.UI.RadTextBox txtBathroom;
        protected global::Telerik.Web.UI.RadTextBox txtPrice;
        protected global::Telerik.Web.UI.RadDatePicker RadPostedDatePicker;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::Telerik.Web.UI.RadRating radRateRating;
        protected global::Telerik.Web.UI.RadComboBox comboPurpose;
        protected global::System.Web.UI.WebControls.Label lblAdvertisementID;
        protected global::System.Web.UI.WebControls.Button btnEdit;
        protected global::System.Web.UI.WebControls.Button btnReset;
        protected global::System.Web.UI.WebControls.Button btnCancel;
    }
}
