/*
 * Master page shared by the site's pages; Page_Load does nothing, and Page_Error writes a fixed
 * error message to the response.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SelraVel.Site.Presentation
{
    public partial class SiteMaster : System.Web.UI.MasterPage
    {
        protected void Page_Load(object sender, System.EventArgs e)
        {

        }

        protected void Page_Error(object sender, System.EventArgs e)
        {
            
            this.Response.Write("Error happened. Please retry or contact administrator");
        }
    }
}
