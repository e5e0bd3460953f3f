/*
 * Displays one advertisement, chosen by the AdvID request parameter, as labels, a star rating, an
 * image rotator and a feedback grid. Page_Load parses the id into the _advID field. On the first
 * request LoadAdvId fills the labels and the rotator, while the grid fetches feedback itself
 * through NeedDataSource using that field. The id is parsed again on every postback because the
 * field starts at 0 in each new page instance.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using Telerik.Web.UI;
using SelraVel.Site.Business;
using SelraVel.Site.Infra;

namespace SelraVel.Site.Presentation.Pages.User
{
    public partial class ViewMyAdvertisement : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

            // A missing or non-numeric AdvID leaves _advID at 0 and skips loading, so the labels
            // keep their markup defaults.
            if (!IsPostBack)
            {   
                if (int.TryParse(Request.Params["AdvID"], out _advID))
                {
                    LoadAdvId(_advID);
                    LoadImage(_advID);
                }
            }
            else
                int.TryParse(Request.Params["AdvID"], out _advID);
        }

        protected void LoadImage(int _advID)
        {
            DataTable dt = _imageBLL.RetrieveImageByAdv(_advID);

            int row = dt.Rows.Count;
            String col_name = "IMAGE_PATH";

            for (int i = 0; i < row; i++)
            {
                String strImageUrl = dt.Rows[i][col_name].ToString();
            }

            
        }

        /// <summary>
        /// Fetches the advertisement, then its property type, room type, estate and purpose records
        /// by their ids. Any exception is caught and its message shown in lblFeedback, so labels
        /// set before the failure keep their values.
        /// </summary>
        protected void LoadAdvId(int adv_id)
        {
            try
            {
                ADVERTISEMENT adv = _AdvBLL.RetrieveAdvByid(adv_id);
                PROPERTY_TYPE prop = _MaintBLL.GetPropertyTypeById(adv.PROP_TYPE_ID);
                ROOM_TYPE room = _MaintBLL.GetRoomTypeById(adv.ROOM_TYPE_ID);
                ESTATE est = _MaintBLL.GetEstateById(adv.ESTATE_ID);
                PURPOSE purp = _MaintBLL.GetPurposeById(adv.PURPOSE_ID);

                if (adv!=null)
                {
                    lblAdvID.Text = adv.ADV_ID.ToString();
                    lblPropType.Text = prop.DESCRIPTION;
                    lblRoomType.Text = room.DESCRIPTION;
                    lblEstate.Text = est.DESCRIPTION;
                    lblAddress.Text = HttpUtility.HtmlEncode(adv.ADDRESS);
                    lblSize.Text = adv.SIZE.ToString();
                    lblNumBedRm.Text = adv.NO_OF_BEDROOMS.ToString();
                    lblNumBathRm.Text = adv.NO_OF_BATHROOMS.ToString();
                    lblPrice.Text = adv.PRICE.ToString();
                    lblPostDt.Text = adv.POSTED_DATE.ToString();
                    // A null average rating becomes 0 through GetValueOrDefault.
                    RadRating.Value = (double)adv.AVG_RATING.GetValueOrDefault();
                    lblPurpose.Text = purp.DESCRIPTION;


                    //binding for Rotator
                    DataTable dt = _imageBLL.RetrieveImageByAdv(adv.ADV_ID);
                    radRotator.DataSource = dt;
                    radRotator.DataMember = "Path";

                    radRotator.DataBind();
                }
            }
            catch (Exception e)
            {
                lblFeedback.Text = e.Message;
            }
        }

        /// <summary>
        /// The grid raises this whenever it needs rows, and it relies on _advID already having been
        /// set by Page_Load. An empty result binds an empty array, so the grid shows zero rows.
        /// </summary>
        protected void radGridFeedback_NeedDataSource(object source, Telerik.Web.UI.GridNeedDataSourceEventArgs e)
        {
            try
            {

                DataTable dt = _FbBLL.SelectFeedbackByAdv(_advID);

                if (dt.Rows.Count == 0)
                {
                    radGridFeedback.DataSource = new object[] { };
                }
                else
                {
                    radGridFeedback.DataSource = dt;
                    

                }
            }
            catch (Exception ex)
            {
                lblFeedback.Text = ex.Message;
            }


        }

        protected AdvertisementBLL _AdvBLL = AdvertisementBLL.Instance;
        protected MaintenanceBLL _MaintBLL = MaintenanceBLL.Instance;
        protected FeedbackBLL _FbBLL = FeedbackBLL.Instance;
        ImageGalleryBLL _imageBLL = ImageGalleryBLL.Instance;
        private int _advID;

        /// <summary>
        /// Sends the user to UserManageAds.aspx, resolved relative to this page's folder.
        /// </summary>
        protected void Button1_Click(object sender, EventArgs e)
        {
            Response.Redirect("UserManageAds.aspx");
        }
        
    }
}
