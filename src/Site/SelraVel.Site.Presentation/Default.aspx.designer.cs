namespace SelraVel.Site.Presentation
{
    public partial class _Default
    {
        protected global::Telerik.Web.UI.RadAjaxManagerProxy RadAjaxManagerProxy1;
        protected global::System.Web.UI.WebControls.Label lblMobileNo;
        protected global::Telerik.Web.UI.RadTabStrip radTabAll;
        protected global::Telerik.Web.UI.RadMultiPage radMultiPageForSale;
        protected global::Telerik.Web.UI.RadPageView radPageForSale;
        protected global::Telerik.Web.UI.RadComboBox radCbxPropertyTypeForSale;
        protected global::System.Web.UI.WebControls.SqlDataSource dsProperty;
        protected global::Telerik.Web.UI.RadComboBox radCbxEstateForSale;
        protected global::System.Web.UI.WebControls.SqlDataSource dsEstateArea;
        protected global::Telerik.Web.UI.RadTextBox radTxtPriceMinForSale;
        protected global::Telerik.Web.UI.RadTextBox radTxtPriceMaxForSale;
        protected global::Telerik.Web.UI.RadTextBox radTxtMinSizeForSale;
        protected global::Telerik.Web.UI.RadTextBox radTxtMaxSizeForSale;
        protected global::Telerik.Web.UI.RadTextBox radTxtMinBedroomForSale;
        protected global::Telerik.Web.UI.RadTextBox radTxtMaxBedroomForSale;
        protected global::Telerik.Web.UI.RadTextBox radTxtMinBathroomForSale;
        protected global::Telerik.Web.UI.RadTextBox radTxtMaxBathroomForSale;
        protected global::System.Web.UI.WebControls.Button btnSearchForSale;
        protected global::System.Web.UI.WebControls.Button btnResetForSale;
        protected global::Telerik.Web.UI.RadAjaxLoadingPanel radLoadPnl1;
        protected global::Telerik.Web.UI.RadAjaxPanel radPnlResult;
        protected global::Telerik.Web.UI.RadGrid radGridForSale;
        protected global::System.Web.UI.WebControls.SqlDataSource dsAdv;
        protected global::Telerik.Web.UI.RadPageView radPageForRent;
        protected global::Telerik.Web.UI.RadPageView RadPageView1;
        protected global::Telerik.Web.UI.RadComboBox radCbxPropertyTypeForRent;
        protected global::System.Web.UI.WebControls.SqlDataSource SqlDataSource1;
        protected global::Telerik.Web.UI.RadComboBox radCbxEstateForRent;
        protected global::System.Web.UI.WebControls.SqlDataSource SqlDataSource2;
        protected global::Telerik.Web.UI.RadTextBox radTxtPriceMinForRent;
        protected global::Telerik.Web.UI.RadTextBox radTxtPriceMaxForRent;
        protected global::Telerik.Web.UI.RadTextBox radTxtMinSizeForRent;
        protected global::Telerik.Web.UI.RadTextBox radTxtMaxSizeForRent;
        protected global::Telerik.Web.UI.RadTextBox radTxtMinBedroomForRent;
        protected global::Telerik.Web.UI.RadTextBox radTxtMaxBedroomForRent;
        protected global::Telerik.Web.UI.RadTextBox radTxtMinBathroomForRent;
        protected global::Telerik.Web.UI.RadTextBox radTxtMaxBathroomForRent;
        protected global::System.Web.UI.WebControls.Button btnSearchForRent;
        protected global::System.Web.UI.WebControls.Button btnResetForRent;
        protected global::Telerik.Web.UI.RadAjaxLoadingPanel RadAjaxLoadingPanel1;
        protected global::Telerik.Web.UI.RadAjaxPanel RadAjaxPanel1;
        protected global::Telerik.Web.UI.RadGrid radGridForRent;
        protected global::System.Web.UI.WebControls.SqlDataSource SqlDataSource3;
    }
}
