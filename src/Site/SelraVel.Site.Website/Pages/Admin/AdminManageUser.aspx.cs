/*
 * Admin page for listing, adding and editing user accounts in a RadGrid. The grid gets its rows
 * from AccountBLL through NeedDataSource, which Rebind on the first load triggers. Its edit form
 * gets a roles combo box filled during item data-binding. The insert and update commands read the
 * form controls by ID, pass the values to AccountBLL, and then add the user to the chosen role.
 */
using System;
using System.Web.UI;
using Telerik.Web.UI;
using SelraVel.Site.Business;

namespace SelraVel.Site.Presentation.Pages.Admin
{
    public partial class AdminManageUser : Page
    {
        #region Page Load

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                LoadAllUsers();
            }
        }
        #endregion

        #region Methods

        protected void LoadAllUsers()
        {
            // Rebind makes the grid raise NeedDataSource, so loading stays in one handler, which
            // the grid also calls for its own later rebinds.
            rgdUsers.Rebind();
        }

        #endregion

        #region Control Events

        protected void rgdUsers_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            rgdUsers.DataSource = _accountBLL.GetAllUsers();
        }

        protected void rgdUsers_ItemDataBound(object sender, GridItemEventArgs e)
        {
            // Only items in edit mode carry the form holding ddlRoles. Roles are bound with
            // RoleName as both value and text, so SelectedValue later yields the role name.
            if (e.Item is GridEditableItem && e.Item.IsInEditMode)
            {
                GridEditableItem editItem = e.Item as GridEditableItem;
                RadComboBox ddlRoles = editItem.FindControl("ddlRoles") as RadComboBox;
                ddlRoles.DataSource = _accountBLL.GetAllRoles();
                ddlRoles.DataValueField = "RoleName";
                ddlRoles.DataTextField = "RoleName";
                ddlRoles.DataBind();
            }
        }

        /// <summary>
        /// Each control ID must match the grid's edit form template, because a missing ID makes
        /// FindControl return null and the property access then throws. The account is created
        /// before the role is added.
        /// </summary>
        protected void rgdUsers_InsertCommand(object source, GridCommandEventArgs e)
        {
            GridEditFormInsertItem insertItem = e.Item as GridEditFormInsertItem;
            string username = (insertItem.FindControl("txtUserName") as RadTextBox).Text;
            string email = (insertItem.FindControl("txtEmail") as RadTextBox).Text;
            string role = (insertItem.FindControl("ddlRoles") as RadComboBox).SelectedValue;
            string password = (insertItem.FindControl("txtPassword") as RadTextBox).Text;
            string confirmedPassword = (insertItem.FindControl("txtPassword2") as RadTextBox).Text;
            string firstName = (insertItem.FindControl("txtFirstName") as RadTextBox).Text;
            string lastName = (insertItem.FindControl("txtLastName") as RadTextBox).Text;
            string gender = (insertItem.FindControl("ddlGender") as RadComboBox).SelectedValue;
            string contactNo = (insertItem.FindControl("txtContactNo") as RadTextBox).Text;
            bool isApproved = (insertItem.FindControl("chkIsApproved") as System.Web.UI.WebControls.CheckBox).Checked;

            _accountBLL.CreateNewUserAccount(username, password, email, role, firstName, lastName, gender, contactNo, isApproved);
            _accountBLL.AddUserToRole(username, role);
        }

        /// <summary>
        /// The username identifies the account. The role is not part of UpdateUserAccount and is
        /// applied separately through AddUserToRole after the profile update.
        /// </summary>
        protected void rgdUsers_OnUpdateCommand(object source, GridCommandEventArgs e)
        {
            GridEditableItem editItem = e.Item as GridEditableItem;
            string username = (editItem.FindControl("txtUserName") as RadTextBox).Text;
            string email = (editItem.FindControl("txtEmail") as RadTextBox).Text;
            string role = (editItem.FindControl("ddlRoles") as RadComboBox).SelectedValue;
            string firstName = (editItem.FindControl("txtFirstName") as RadTextBox).Text;
            string lastName = (editItem.FindControl("txtLastName") as RadTextBox).Text;
            string gender = (editItem.FindControl("ddlGender") as RadComboBox).SelectedValue;
            string contactNo = (editItem.FindControl("txtContactNo") as RadTextBox).Text;
            bool isApproved = (editItem.FindControl("chkIsApproved") as System.Web.UI.WebControls.CheckBox).Checked;

            _accountBLL.UpdateUserAccount(username, firstName, lastName, gender, contactNo, isApproved);
            _accountBLL.AddUserToRole(username, role);
        }


        #endregion

        AccountBLL _accountBLL = AccountBLL.Instance;
    }
}
