/*
 * Lists the signed-in user's own advertisements in two grids, one for sale and one for rent, and
 * lets the user delete them or go to the create page. Page_Load records the current user's
 * provider key on every request; each grid's NeedDataSource turns that key into a Guid and asks
 * AdvertisementBLL for the user's ads of its purpose. Delete links get a browser confirm prompt as
 * rows bind, and the delete commands read the row's ADV_ID cell and pass it to DeleteAdv.
 */
namespace SelraVel.Site.Presentation.Pages.User
{
    #region usings

    using System;
    using System.Security.Principal;
    using System.Data;
    using System.Data.SqlClient;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using Telerik.Web.UI;
    using Telerik.Charting;
    using SelraVel.Site.Business;
    using SelraVel.Site.Infra;
    #endregion
    /// <summary>
    /// Summary description for UserManageAds
    /// </summary>
    public partial class UserManageAds : System.Web.UI.Page
    {
        #region controls
        protected Label LabelUserID;
        protected RadTabStrip rtsSearchView;
        protected RadMultiPage rmpSearch;
        protected RadPageView rpvForSale;
        protected RadGrid RadGridSale;
        protected Button ButtonCreateNewSale;
        protected RadPageView rpvForRent;
        protected RadGrid RadGridRent;
        protected Button ButtonCreateNewRent;
        #endregion

        #region instance variable
        private AdvertisementBLL _advBLL = AdvertisementBLL.Instance;
        /// <summary>
        /// Starts at -1 and is set only by a delete command; each request gets a new page instance,
        /// so nothing carries over.
        /// </summary>
        private int _advId = -1;
        /// <summary>
        /// Filled in Page_Load, which runs before the grids ask for data; NeedDataSource parses it
        /// as a Guid.
        /// </summary>
        private String _userId = "";
        #endregion

        //for gridview datakey
        public string appConFileEditAdvertisement = "";
        public string QUERY_ADVERTISEMENT_ID = "";
        #region Page Events
        /// <summary>
        /// Needs a signed-in user: with none, Membership.GetUser returns null and reading
        /// ProviderUserKey throws.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            //determine current user
            MembershipUser user = Membership.GetUser();

            //UserId
            _userId = user.ProviderUserKey.ToString();
            LabelUserID.Text = _userId;

            // Same request key that ViewAdvDetail and the Comment control read the ad id from.
            QUERY_ADVERTISEMENT_ID = "AdvID";
        }

        #endregion

        #region grid and button event

        /// <summary>
        /// Adds a confirm prompt to the LinkButton in each data row's DeleteColumn cell; if the
        /// user cancels, the script returns false and the browser skips the postback, so
        /// DeleteCommand never fires. Header and footer items are not GridDataItem and are skipped.
        /// </summary>
        protected void RadGridSale_ItemDataBound(object sender, GridItemEventArgs e)
        {

            if (e.Item is GridDataItem)
            {

                GridDataItem item = e.Item as GridDataItem;

                LinkButton DeleteButton = item["DeleteColumn"].Controls[0] as LinkButton;

                DeleteButton.Attributes["onclick"] = "return confirm('Are you sure you want to delete the selected row?')";

            }
        }
        /// <summary>
        /// Same prompt for the rent grid, again only on data rows.
        /// </summary>
        protected void RadGridRent_ItemDataBound(object sender, GridItemEventArgs e)
        {

            if (e.Item is GridDataItem)
            {

                GridDataItem item = e.Item as GridDataItem;

                LinkButton DeleteButton = item["DeleteColumn"].Controls[0] as LinkButton;

                DeleteButton.Attributes["onclick"] = "return confirm('Are you sure you want to delete the selected row?')";

            }
        }

        /// <summary>
        /// Parses the row's ADV_ID cell text into _advId and hands it to DeleteAdv; the cell must
        /// hold the numeric id as rendered text.
        /// </summary>
        protected void RadGridSale_DeleteCommand(object source, GridCommandEventArgs e)

        {
            if (e.Item is GridDataItem)
            {
                foreach (GridColumn column in RadGridSale.MasterTableView.RenderColumns)
                {
                    GridDataItem item = (GridDataItem)e.Item;
                    int.TryParse(item["ADV_ID"].Text, out _advId);
                }
            }

            _advBLL.DeleteAdv(_advId);

        }

        /// <summary>
        /// Mirrors the sale delete for the rent grid, reading the same ADV_ID cell.
        /// </summary>
        protected void RadGridRent_DeleteCommand(object source, GridCommandEventArgs e)
        {

            if (e.Item is GridDataItem)
            {
                foreach (GridColumn column in RadGridSale.MasterTableView.RenderColumns)
                {
                    GridDataItem item = (GridDataItem)e.Item;
                    int.TryParse(item["ADV_ID"].Text, out _advId);
                }
            }

            _advBLL.DeleteAdv(_advId);
            
        }



        /// <summary>
        /// Runs whenever the grid needs data, so it depends on _userId having been set in
        /// Page_Load; GetForSalePurpose supplies the purpose id used as the filter.
        /// </summary>
        protected void RadGridSale_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            Guid _userMembershipId = new Guid(_userId);
            int _purpose_id = _advBLL.GetForSalePurpose();
            DataTable _advTable = _advBLL.RetrieveAdvByUserAndPurpose(_userMembershipId, _purpose_id);
            if (_advTable != null)
            {
                // A null or empty table becomes an empty array, so the grid always gets a non-null
                // source and renders with no rows.
                if (_advTable.Rows.Count > 0)
                    this.RadGridSale.DataSource = _advTable;
                else
                    this.RadGridSale.DataSource = new object[0];
            }
            else
            {
                this.RadGridSale.DataSource = new object[0];
            }

        }

        /// <summary>
        /// Same as the sale grid, filtered by the for-rent purpose id.
        /// </summary>
        protected void RadGridRent_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            Guid _userMembershipId = new Guid(_userId);
            int _purpose_id = _advBLL.GetForRentPurpose();
            DataTable _advTable = _advBLL.RetrieveAdvByUserAndPurpose(_userMembershipId, _purpose_id);
            if (_advTable != null)
            {
                if (_advTable.Rows.Count > 0)
                    this.RadGridRent.DataSource = _advTable;
                else
                    this.RadGridRent.DataSource = new object[0];
            }
            else
            {
                this.RadGridRent.DataSource = new object[0];
            }

        }

        /// <summary>
        /// Both create buttons open the same page; the purpose is picked there, not passed along.
        /// </summary>
        protected void ButtonCreateNewRent_Click(object sender, EventArgs e)
        {
            Response.Redirect("UserCreateNewAdv.aspx");
            
        }
      
        protected void ButtonCreateNewSale_Click(object sender, EventArgs e)
        {
            Response.Redirect("UserCreateNewAdv.aspx");
            
        }

       #endregion

    }
}
