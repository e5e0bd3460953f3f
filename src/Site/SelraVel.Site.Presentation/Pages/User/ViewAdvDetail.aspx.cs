/*
 * Shows one advertisement, chosen by the AdvID request parameter. Page_Init binds the
 * property-type combo and stores the index of the ad's property type in view state; Page_Load,
 * which runs later, rebinds the combo from dsPropertyType and, when AdvID is present, loads the
 * ad, selects its property type and fills the address and id labels.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SelraVel.Site.Business;
using SelraVel.Site.Infra;
using Telerik.Web.UI;
using SelraVel.Site.Common;

namespace SelraVel.Site.Presentation.Pages.User
{
    /// <summary>
    /// Summary description for ViewAdvDetail
    /// </summary>
    public partial class ViewAdvDetail : Page
    {
        protected Label lblAdvertisementID;
        protected Label lblPropertyType;
        protected RadComboBox RadComboBox1;
        protected SqlDataSource dsPropertyType;
        protected Label lblRoomType;
        protected Label lblDistrict;
        protected Label lblAddress;
        protected Label lblSize;
        protected Label lblNoOfBedRoom;
        protected Label lblNoOfBathRoom;
        protected Label lblPrice;
        protected Label lblPostedDate;
        protected Label lblPostedBy;
        protected Label lblContactEmail;
        protected Label lblContactPhone;
        protected RadRating radRateRating;
        protected Label lblPurpose;
        protected Button btnBack;

        protected AdvertisementBLL _AdvBLL = AdvertisementBLL.Instance;
        protected MaintenanceBLL _MtBLL = MaintenanceBLL.Instance;
        /// <summary>
        /// Position of the ad's property type within RadComboBox1, kept in view state; read it only
        /// after GetPropertyIndex has stored a value, since the getter converts the stored entry.
        /// </summary>
        protected int PropertyTypeIndex
        {
            get
            {
                return Convert.ToInt32(ViewState["PropertyTypeIndex"].ToString());
            }
            set
            {
                ViewState["PropertyTypeIndex"] = value;
            }

        }


        /// <summary>
        /// Runs on every request, postbacks included, so the combo is rebound and the ad reloaded
        /// each time.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            LoadPropertyType();
            // Request.Params searches form fields and cookies as well as the query string; a
            // non-numeric value makes Convert.ToInt32 throw.
            String advId = Request.Params["AdvID"];
            if (!String.IsNullOrEmpty(advId))
            {
                LoadAdsDetail(Convert.ToInt32(advId));
            }
        }
        protected void Page_Init(object sender, EventArgs e)
        {
            // Binds during Init so the items exist for the index lookup that follows.
            this.RadComboBox1.DataBind();
            int advId;
            // A missing or non-numeric AdvID leaves advId at 0 instead of throwing.
            int.TryParse(Request.Params["AdvID"], out advId);
            GetPropertyIndex(advId);
        }

        /// <summary>
        /// Returns without changes when no ad matches the id, leaving the labels as the markup sets
        /// them.
        /// </summary>
        protected void LoadAdsDetail(int AdvId)
        {
            ADVERTISEMENT adv = _AdvBLL.RetrieveAdvByid(AdvId);
            if (adv == null)
                return;
            // Selects the combo item whose value equals the ad's PROP_TYPE_ID, e.g. an ad with
            // type 3 selects the item with value "3".
            this.RadComboBox1.SelectedIndex = RadComboBox1.Items.IndexOf(RadComboBox1.Items.FindItemByValue(adv.PROP_TYPE_ID.ToString()));
            // HtmlEncode keeps markup typed into the address from being rendered as HTML by the
            // label.
            this.lblAddress.Text = HttpUtility.HtmlEncode(adv.ADDRESS);
            this.lblAdvertisementID.Text = adv.ADV_ID.ToString();
        }



        #region ReferenceDropDownList container
        /// <summary>
        /// Reference
        /// </summary>
        protected void LoadPropertyType()
        {
            this.RadComboBox1.DataSource = this.dsPropertyType;
            this.RadComboBox1.DataTextField = "DESCRIPTION";
            this.RadComboBox1.DataValueField = "PROP_TYPE_ID";
            this.RadComboBox1.DataBind();

        }


        /// <summary>
        /// Scans the bound items for the first value matching the ad's PROP_TYPE_ID and stores its
        /// position; with no match PropertyTypeIndex is left unset.
        /// </summary>
        protected void GetPropertyIndex(int AdvId)
        {
            ADVERTISEMENT adv = _AdvBLL.RetrieveAdvByid(AdvId);
            if (adv == null)
                return;

            foreach (RadComboBoxItem item in RadComboBox1.Items)
            {
                if (item.Value.Equals(adv.PROP_TYPE_ID.ToString()))
                {
                    PropertyTypeIndex = item.Index;
                    break;
                }

            }
        }



        #endregion



    }
}
