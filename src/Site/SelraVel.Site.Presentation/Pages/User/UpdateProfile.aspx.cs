/*
 * Lets the signed-in user view and edit their profile. LoadDetail fills the form from the profile
 * and membership records for the current user name on first load and on reset; the save handler
 * fetches the profile again, copies the name and phone fields onto it and saves it. Email is only
 * displayed and is never written back.
 */
#region Using Statments
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls.WebParts;
using SelraVel.Site.Business;
using SelraVel.Site.Infra;
using Telerik.Web.UI;

#endregion

namespace SelraVel.Site.Presentation.Pages.User
{
    /// <summary>
    /// Summary description for UpdateProfile
    /// </summary>
    public partial class UpdateProfile : Page
    {
        #region Controls

        protected Label lblUserName;
        protected RadTextBox radTxtFirstName;
        protected RadTextBox radTxtLastName;
        protected RadTextBox radTxtEmail;
        protected RadTextBox radTxtMobilePhone;
        protected Button btnSave;
        protected Button btnReset;
        protected Label lblStatus;

        #endregion

        #region Business Instances

        private AccountBLL _accountBLL = AccountBLL.Instance;

        #endregion


        protected void Page_Load(object sender, EventArgs e)
        {
            // Cleared on every request so the success message shows only on the postback that
            // saved.
            lblStatus.Text = "";
            if (!IsPostBack)
            {
                LoadDetail();
            }
        }

        /// <summary>
        /// Reads the profile and the membership record separately: email comes from membership,
        /// names and mobile number from the profile. Any edits in the text boxes are overwritten.
        /// </summary>
        protected void LoadDetail()
        {
            string strUserName = _accountBLL.GetCurrentUserName();
            UserProfile profile = _accountBLL.GetProfileByUserName(strUserName);
            aspnet_Membership userdetails = _accountBLL.GetMembership(strUserName);

            lblUserName.Text = strUserName;
            this.radTxtEmail.Text = userdetails.Email;
            this.radTxtFirstName.Text=profile.FirstName;
            this.radTxtLastName.Text = profile.LastName;
            this.radTxtMobilePhone.Text = profile.MobileNo;

        }

        /// <summary>
        /// Fetches the profile again rather than reusing loaded state, since the page keeps no
        /// objects between requests; only first name, last name and mobile number are changed.
        /// </summary>
        protected void btnSave_Click(object sender, EventArgs e)
        {
            string strUserName = _accountBLL.GetCurrentUserName();
            UserProfile profile = _accountBLL.GetProfileByUserName(strUserName);
            profile.FirstName = this.radTxtFirstName.Text;
            profile.LastName = this.radTxtLastName.Text;
            profile.MobileNo = this.radTxtMobilePhone.Text;
            profile.Save();
            this.lblStatus.Text = "Updated successsfully";

        }
        /// <summary>
        /// Discards unsaved edits by reloading the stored values.
        /// </summary>
        protected void btnReset_Click(object sender, EventArgs e)
        {
            LoadDetail();
        }

    }
}
