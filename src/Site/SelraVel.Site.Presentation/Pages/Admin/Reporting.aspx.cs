/*
 * Switches the admin reporting page between two report panels, most-viewed and highest-rated ads,
 * driven by the report-type combo box. Both panels start hidden on first load, and after that the
 * visibility set by the selection handler persists across postbacks through view state.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Telerik.Web.UI;
using System.Data.SqlClient;
using Telerik.Charting;
using SelraVel.Site.Business;
namespace SelraVel.Site.Presentation.Pages.Admin
{
    /// <summary>
    /// Summary description for Reporting
    /// </summary>
    public partial class Reporting : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                this.divHighestRated5Ads.Visible = false;
                this.divMost5View.Visible = false;
            }
        }

        protected void ddlReportType_SelectedIndexChanged(object o, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
        {
            // Value "1" selects the most-viewed panel; any other value, including an empty one,
            // shows the highest-rated panel, so exactly one panel is visible after a change.
            if (this.ddlReportType.SelectedValue == "1")
            {
                this.divMost5View.Visible = true;
                this.divHighestRated5Ads.Visible = false;
            }
            else
            {
                this.divMost5View.Visible = false;
                this.divHighestRated5Ads.Visible = true;
            }
        }
    }
}
