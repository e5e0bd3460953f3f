/*
 * Backs the login page, whose login control is declared in markup; the only server code carries
 * the caller's ReturnUrl onto the registration link so the return target survives a detour through
 * sign-up.
 */
#region Using Statments
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using SelraVel.Site.Business;
using Telerik.Web.UI;
using SelraVel.Site.Common;
#endregion

namespace SelraVel.Site.Presentation.Account {
    /// <summary>
    /// Summary description for Login
    /// </summary>
    public partial class Login : Page {

        #region Controls

        protected HyperLink RegisterHyperLink;
        protected global::System.Web.UI.WebControls.Login LoginUser;

        #endregion

        #region Event Handlers

        protected void Page_Load(object sender, EventArgs e) {
            // UrlEncode keeps characters such as & or ? inside the ReturnUrl from splitting the
            // query string; with no ReturnUrl the link ends in an empty value.
            RegisterHyperLink.NavigateUrl = "Register.aspx?ReturnUrl=" + HttpUtility.UrlEncode(Request.QueryString["ReturnUrl"]);
        }

        #endregion
    }
}
