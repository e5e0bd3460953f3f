/*
 * Form for a signed-in user to post a new property advertisement. On first load the property type,
 * estate and purpose combos are bound from MaintenanceBLL, then the room-type combo is bound for
 * the selected property type, and changing the property type rebinds room types. Create converts
 * the form values and passes them with the user's membership id to AdvertisementBLL, clearing the
 * text fields on success. An upload whose file name already exists is saved under a numbered name
 * instead.
 */
namespace SelraVel.Site.Presentation.Pages.User {
    #region Using Statments
    using System;
    using System.Data;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using Telerik.Web.UI;
    using System.Web.UI.HtmlControls;
    using SelraVel.Site.Business;
    using SelraVel.Site.Common;
    using System.IO;
    using Telerik.Web.UI.Upload;

    using SelraVel.Site.Infra;
    #endregion

    /// <summary>
    /// Summary description for UserCreateNewAdv
    /// </summary>
    public partial class UserCreateNewAdv : Page {
        #region Controls
        protected RadRotator RadRotator1;
        protected RadRotatorItem RadItem1;
        protected RadRotatorItem RadRotatorItem2;
        protected RadRotatorItem RadRotatorItem3;
        protected RadUpload RadUpload1;
        protected RadComboBox comboPropertyType;
        protected RadComboBox comboRoomType;
        protected RadComboBox comboEstate;
        protected RadTextBox txtAddress;
        protected RadTextBox txtSize;
        protected Label Label1;
        protected RangeValidator RangeValidator4;
        protected RadTextBox txtBedroom;
        protected RangeValidator RangeValidator1;
        protected RadTextBox txtBathroom;
        protected RangeValidator RangeValidator2;
        protected RadTextBox txtPrice;
        protected RangeValidator RangeValidator3;
        protected RadComboBox comboPurpose;
        protected Label lbltesting;
        protected Button btnCreate;
        protected Button btnClear;
        protected Button btnCancel;
        #endregion

        #region page load
        protected void Page_Load(object sender, EventArgs e) {
            if (!IsPostBack) {
                LoadPropertyType();
                LoadEstate();
                LoadPurpose();

                // Must follow LoadPropertyType: room types depend on the property type the freshly
                // bound combo has selected, which is why this load comes last.
                int prop_type_id = System.Convert.ToInt32(comboPropertyType.SelectedValue);
                LoadRoomType(prop_type_id);
            }
        }

        #endregion

        #region Business Instances
        private MaintenanceBLL _maintenanceBll = MaintenanceBLL.Instance;
        private RatingBLL _bll = RatingBLL.Instance;
        private AccountBLL _acctBll = AccountBLL.Instance;
        private AdvertisementBLL _adsBLL = AdvertisementBLL.Instance;
        #endregion

        #region ReferenceDropDownList container

        /// <summary>
        /// Each Load method binds a combo to a MaintenanceBLL list, showing the DESCRIPTION column
        /// and posting back the matching id column, which the create handler converts to int.
        /// </summary>
        protected void LoadPropertyType() {

            this.comboPropertyType.DataSource = this._maintenanceBll.GetAllActivePropertyType();
            this.comboPropertyType.DataTextField = "DESCRIPTION";
            this.comboPropertyType.DataValueField = "PROP_TYPE_ID";
            this.comboPropertyType.DataBind();

        }

        /// <summary>
        /// Rebinding replaces all room-type items, so the choice always belongs to the current
        /// property type; called on first load and on each property-type change.
        /// </summary>
        protected void LoadRoomType(int prop_type_id) {
            this.comboRoomType.DataSource = this._maintenanceBll.GetAllActiveRoomTypeByProp(prop_type_id);
            this.comboRoomType.DataTextField = "DESCRIPTION";
            this.comboRoomType.DataValueField = "ROOM_TYPE_ID";
            this.comboRoomType.DataBind();
        }

        protected void LoadEstate() {
            this.comboEstate.DataSource = this._maintenanceBll.GetAllActiveEstate();
            this.comboEstate.DataTextField = "DESCRIPTION";
            this.comboEstate.DataValueField = "ESTATE_ID";
            this.comboEstate.DataBind();
        }

        protected void LoadPurpose() {

            this.comboPurpose.DataSource = this._maintenanceBll.GetAllActivePurpose();
            this.comboPurpose.DataTextField = "DESCRIPTION";
            this.comboPurpose.DataValueField = "PURPOSE_ID";
            this.comboPurpose.DataBind();

        }
        #endregion


        #region Protected
        /// <summary>
        /// Reads every field before saving: Convert throws on empty or non-numeric text in size,
        /// price, bedroom or bathroom, and then nothing is saved. Size and price accept decimals,
        /// room counts only whole numbers, so "2.5" bedrooms fails.
        /// </summary>
        protected void btncreate_Click(object sender, EventArgs e) {
            String UserName = this._acctBll.GetCurrentUserName();
            // The membership UserId is the key the new advertisement is stored under.
            Guid usrmembershipId = _acctBll.GetMembership(UserName).UserId;
            int propertyTypeId = System.Convert.ToInt32(this.comboPropertyType.SelectedValue);
            int estateId = System.Convert.ToInt32(this.comboEstate.SelectedValue);
            int roomtypeId = System.Convert.ToInt32(this.comboRoomType.SelectedValue);
            int purposeId = System.Convert.ToInt32(this.comboPurpose.SelectedValue);
            String strAddress = this.txtAddress.Text;
            Decimal size = System.Convert.ToDecimal(this.txtSize.Text);
            Decimal price = System.Convert.ToDecimal(this.txtPrice.Text);
            int bed = System.Convert.ToInt32(this.txtBedroom.Text);
            int bath = System.Convert.ToInt32(this.txtBathroom.Text);

            // On a false result the message and inputs stay as they were; clearform resets only
            // the text boxes, leaving combo selections in place.
            if (_adsBLL.AddNewAdvertisment(usrmembershipId, propertyTypeId, estateId, roomtypeId, purposeId, strAddress, size, price, bed, bath)) {
                lbltesting.Text = "successfully created";
                clearform();
            }
        }








        /// <summary>
        /// Saves an upload whose name already exists by appending a counter before the extension:
        /// with photo.jpg present it tries photo1.jpg, then photo2.jpg and so on, saving under the
        /// first name not yet on disk.
        /// </summary>
        protected void RadUpload1_FileExists(object sender, UploadedFileEventArgs e) {
            int index = 1;
            UploadedFile file = e.UploadedFile;
            // TargetFolder is a virtual path; MapPath turns it into the physical folder that
            // File.Exists checks.
            string targetFolder = Server.MapPath(RadUpload1.TargetFolder);
            string fullname = Path.Combine(targetFolder, file.GetNameWithoutExtension() + index + file.GetExtension());
            while (File.Exists(fullname)) {
                index++;
                fullname = Path.Combine(targetFolder, file.GetNameWithoutExtension() + index + file.GetExtension());
            }
            file.SaveAs(fullname);
        }

        #endregion
        protected void btnClear_Click(object sender, EventArgs e) {
            clearform();
        }

        private void clearform() {
            this.txtAddress.Text = "";
            this.txtSize.Text = "";
            this.txtPrice.Text = "";
            this.txtBathroom.Text = "";
            this.txtBedroom.Text = "";
        }

        /// <summary>
        /// Rebinds room types for the newly chosen property type, replacing the earlier room-type
        /// choice.
        /// </summary>
        protected void comboPropertyType_SelectedIndexChanged(object o, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e) {
            int prop_type_id = System.Convert.ToInt32(comboPropertyType.SelectedValue);
            LoadRoomType(prop_type_id);
        }
        /// <summary>
        /// Leaves without saving and returns to the user's ad list.
        /// </summary>
        protected void btnCancel_Click(object sender, EventArgs e) {
            Response.Redirect("UserManageAds.aspx");
        }
    }
}
