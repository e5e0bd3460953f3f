/*
 * Shows one advertisement to the public. On the first request it parses AdvID and loads the ad,
 * its owner's account, membership, contact profile and estate into labels. It raises the view
 * count, enables rating only for a signed-in user, and rebinds the comment grid. The ad ID is kept
 * in lblAdvertisementID so the rating handler and the comment grid can read it on later requests.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using SelraVel.Site.Business;
using SelraVel.Site.Infra;
using Telerik.Web.UI;
using SelraVel.Site.Common.Constant;

namespace SelraVel.Site.Presentation
{
    public partial class PublicAdvDetails : System.Web.UI.Page
    {
        #region BLL

        protected AdvertisementBLL _AdvBLL = AdvertisementBLL.Instance;
        protected FeedbackBLL _feedbackBLL = FeedbackBLL.Instance;
        protected MaintenanceBLL _MtBLL = MaintenanceBLL.Instance;
        AccountBLL _accountBLL = AccountBLL.Instance;
        RatingBLL _ratingBLL = RatingBLL.Instance;

        #endregion

        #region Secured Property

        /// <summary>
        /// Reading throws unless a value was stored in ViewState earlier, because the null entry is
        /// dereferenced.
        /// </summary>
        protected int PropertyTypeIndex
        {
            get { return Convert.ToInt32(ViewState["PropertyTypeIndex"].ToString()); }
            set { ViewState["PropertyTypeIndex"] = value; }
        }
        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {
            
           if (!IsPostBack)
            {
                // A missing or non-numeric AdvID leaves the page with its labels unfilled.
                string queryid = Request.Params["AdvID"];
                if (!string.IsNullOrEmpty(queryid))
                {
                    int AdvId;
                    if (Int32.TryParse(queryid, out AdvId))
                    {
                        LoadAdsDetail(AdvId);
                        
                    }
                }
            }
            else
           { 
            }
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            
        }



        protected void LoadAdsDetail(int AdvId)
        {
            ADVERTISEMENT adv = _AdvBLL.RetrieveAdvByid(AdvId);
            if (adv == null)
                return;
            PURPOSE purpose = _MtBLL.GetPurposeById(adv.PURPOSE_ID);
            // The owner's user name from this record is used to look up the contact profile below.
            aspnet_Users user = _MtBLL.GetUserAccountByUserId(adv.USER_ID);
            aspnet_Membership membership = _MtBLL.GetMembershipByUserId(adv.USER_ID);
            UserProfile contact = _accountBLL.GetProfileByUserName(user.UserName);
            ESTATE estate = _MtBLL.GetEstateById(adv.ESTATE_ID);

            radRateRating.Value = Convert.ToDouble(adv.AVG_RATING);
            // Only a signed-in user, one with a non-empty current user name, can submit a rating.
            if(!string.IsNullOrEmpty(_accountBLL.GetCurrentUserName()))
            {
                radRateRating.Enabled = true;
            }
            else
                radRateRating.Enabled = false;

            // Runs once per first-load request, so each page view counts, while postbacks such as
            // rating do not.
            _AdvBLL.IncreaseAdvViewCount(AdvId);

            //general information
            lblAdvertisementID.Text = AdvId.ToString();
            lblDistrict.Text = estate.DESCRIPTION;
            lblPropertyType.Text = _MtBLL.GetPropertyTypeById(adv.PROP_TYPE_ID).DESCRIPTION;
            lblRoomType.Text = _MtBLL.GetRoomTypeById(adv.ROOM_TYPE_ID).DESCRIPTION;
            lblAddress.Text = HttpUtility.HtmlEncode(adv.ADDRESS);
            // The "###,###" format prints 1234567 as "1,234,567", and prints a size of 0 as an
            // empty string.
            lblSize.Text = String.Format("{0:###,###}", adv.SIZE);
            lblNoOfBedRoom.Text = adv.NO_OF_BEDROOMS.ToString();
            lblNoOfBathRoom.Text = adv.NO_OF_BATHROOMS.ToString();
            // The currency symbol and separators follow the current culture.
            lblPrice.Text = String.Format("{0:C}", adv.PRICE);
            lblPostedDate.Text = adv.POSTED_DATE.ToString("dd-MMM-yyyy HH:mm:ss");
            lblPostedBy.Text = user.UserName;

            lnkContactEmail.Text = membership.Email;
            lnkContactEmail.NavigateUrl = "mailto:" + membership.Email;
            lblContactPhone.Text = contact.MobileNo;
            lblViewCount.Text = String.Format("{0:###,###}", adv.VIEW_COUNT);
            // Any purpose other than ForSale is shown as "For Rent".
            lblPurpose.Text = adv.PURPOSE_ID == Convert.ToInt32(AppConst.Purpose.ForSale) ? "For Sale" : "For Rent";
            LoadComment(adv.ADV_ID);
        }

        protected void radRateRating_Rate(object sender, EventArgs e)
        {
            // Math.Round uses banker's rounding here: 3.5 becomes 4 but 2.5 becomes 2.
            int value = Convert.ToInt32(Math.Round(radRateRating.Value, 0));
            int advID;
            if (int.TryParse(lblAdvertisementID.Text, out advID))
            {
                _ratingBLL.AddRating(advID, value, _accountBLL.GetCurrentUserName());
            }
        }


        protected void LoadComment(int adsId)
        {
            // The rebind makes rgdComments_NeedDataSource fetch the comments, using the ID that
            // LoadAdsDetail has already put in lblAdvertisementID.
            rgdComments.Rebind();
        }

        protected void rgdComments_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            int advID;
            // If the label holds no number, the data source is left unset.
            if(Int32.TryParse(lblAdvertisementID.Text,out advID))
            {
                rgdComments.DataSource = _feedbackBLL.SelectFeedbackByAdv(advID);
            }
        }
    }
}
