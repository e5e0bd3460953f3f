/*
 * Backs the page shown after a password change; Page_Load, getClassInstance and getClass all have
 * empty bodies, so everything displayed comes from the page markup.
 */
#region Using Statments
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

#endregion

namespace SelraVel.Site.Presentation.Account
{
    /// <summary>
    /// Summary description for ChangePasswordSuccess
    /// </summary>
    public partial class ChangePasswordSuccess : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
           
        }

        protected void getClassInstance(){ }

        protected void getClass()
        { }


    }
}
