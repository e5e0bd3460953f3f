namespace SelraVel.Site.Presentation.UserControls
{
    public partial class SearchPanel
    {
        protected global::Telerik.Web.UI.RadComboBox rcbPropertyType;

        protected global::System.Web.UI.WebControls.SqlDataSource dsPropertyType;

        protected global::Telerik.Web.UI.RadComboBox rcbEstate;

        protected global::System.Web.UI.WebControls.SqlDataSource dsEstate;

        protected global::Telerik.Web.UI.RadTextBox txtMinPrice;

        protected global::Telerik.Web.UI.RadTextBox txtMaxPrice;

        protected global::Telerik.Web.UI.RadTextBox txtMinSize;

        protected global::Telerik.Web.UI.RadTextBox txtMaxSize;

        protected global::Telerik.Web.UI.RadTextBox txtMinBedroom;

        protected global::Telerik.Web.UI.RadTextBox txtMaxBedroom;

        protected global::Telerik.Web.UI.RadTextBox txtMinBathroom;

        protected global::Telerik.Web.UI.RadTextBox txtMaxBathroom;
    }
}
