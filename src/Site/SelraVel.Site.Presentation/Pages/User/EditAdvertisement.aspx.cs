/*
 * Loads one advertisement into an edit form, saves changes and records uploaded images in its
 * gallery. On the first request, Page_Load fills the property-type, estate and purpose combos. If
 * an AdvID parameter is present, it then loads the record and selects the matching items. Room
 * types depend on the property type, so they are loaded inside LoadAdsDetail once that type is
 * known. The ID survives postbacks as the text of lblAdvertisementID, which btnEdit_Click reads
 * back. When the update succeeds, btnEdit_Click stores a gallery path for each uploaded file,
 * picking a numbered name when the name is taken. RadUpload1_FileExists saves such colliding files
 * with the same numbering.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using SelraVel.Site.Business;

using System.IO;
using Telerik.Web.UI;
namespace SelraVel.Site.Presentation.Pages.User
{
    public partial class EditAdvertisement : System.Web.UI.Page
    {      
        MaintenanceBLL _maintenanceBll = MaintenanceBLL.Instance;
        RatingBLL _bll = RatingBLL.Instance;
        AccountBLL _acctBll = AccountBLL.Instance;
        AdvertisementBLL _adsBLL = AdvertisementBLL.Instance;
        ImageGalleryBLL _imageBLL = ImageGalleryBLL.Instance;
        /// <summary>
        /// Set only during the first request; a new page object is built for each request, so
        /// postback handlers read the ID from lblAdvertisementID instead.
        /// </summary>
        int adv_id;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                LoadPropertyType();
                LoadEstate();
                LoadPurpose();

                // Request.Params looks in the query string, form, cookies and server variables.
                // Convert.ToInt32 throws if the value is not an integer.
                if (Request.Params["AdvID"] != null)
                {
                    adv_id = Convert.ToInt32(Request.Params["AdvID"]);
                    LoadAdsDetail(adv_id);
                }
            }
        }
       
        protected void LoadPropertyType()
        {
            comboPropertyType.DataSource= _maintenanceBll.GetAllActivePropertyType();
            comboPropertyType.DataTextField = "DESCRIPTION";
            comboPropertyType.DataValueField = "PROP_TYPE_ID";
            comboPropertyType.DataBind();
        }
        /// <summary>
        /// The list holds only room types for the given property type, so it must be rebuilt before
        /// a room type can be selected.
        /// </summary>
        protected void LoadRoomType(int prop_type_id)
        {          
                comboRoomType.DataSource = _maintenanceBll.GetAllActiveRoomTypeByProp(prop_type_id);
                comboRoomType.DataTextField = "DESCRIPTION";
                comboRoomType.DataValueField = "ROOM_TYPE_ID";
                comboRoomType.DataBind();          
        }
        protected void LoadEstate()
        {
            comboEstate.DataSource = _maintenanceBll.GetAllActiveEstate();
            comboEstate.DataTextField = "DESCRIPTION";
            comboEstate.DataValueField = "ESTATE_ID";
            comboEstate.DataBind();
        }
        protected void LoadPurpose()
        {

            comboPurpose.DataSource=_maintenanceBll.GetAllActivePurpose();
            comboPurpose.DataTextField = "DESCRIPTION";
            comboPurpose.DataValueField = "PURPOSE_ID";
            comboPurpose.DataBind();
        }

        /// <summary>
        /// Returns without touching the form when no advertisement has this ID. Otherwise each
        /// combo is set to the item whose value equals the stored ID.
        /// </summary>
        protected void LoadAdsDetail(int adsID)
        {
            SelraVel.Site.Infra.ADVERTISEMENT adv = _adsBLL.RetrieveAdvByid(adsID);
            if (adv == null)
                return;
            //general information
            lblAdvertisementID.Text = adv.ADV_ID.ToString();
            comboPropertyType.SelectedIndex = comboPropertyType.Items.IndexOf(comboPropertyType.Items.FindItemByValue(adv.PROP_TYPE_ID.ToString()));
            // Must come after the property type is known and before the room-type selection on the
            // next line, which searches this freshly bound list.
            LoadRoomType(adv.PROP_TYPE_ID);
            comboRoomType.SelectedIndex = comboRoomType.Items.IndexOf(comboRoomType.Items.FindItemByValue(adv.ROOM_TYPE_ID.ToString()));
            comboEstate.SelectedIndex = comboEstate.Items.IndexOf(comboEstate.Items.FindItemByValue(adv.ESTATE_ID.ToString()));
            txtAddress.Text = adv.ADDRESS;            
            txtSize.Text = adv.SIZE.ToString();
            txtBedroom.Text = adv.NO_OF_BEDROOMS.ToString();
            txtBathroom.Text = adv.NO_OF_BATHROOMS.ToString();
            txtPrice.Text = adv.PRICE.ToString();            
            RadPostedDatePicker.SelectedDate = adv.POSTED_DATE;
            // A null average rating shows as 0.
            radRateRating.Value = (double) adv.AVG_RATING.GetValueOrDefault();
            comboPurpose.SelectedIndex=comboPurpose.Items.IndexOf(comboPurpose.Items.FindItemByValue(adv.PURPOSE_ID.ToString()));
        }
        protected void btnEdit_Click(object sender, EventArgs e)
        {
            string username = _acctBll.GetCurrentUserName();
            // The advertisement is saved under the membership UserId of whoever is signed in now.
            Guid userid = _acctBll.GetMembership(username).UserId;
            int adv_id = Convert.ToInt32(lblAdvertisementID.Text);
            int prop_type_id = Convert.ToInt32(comboPropertyType.SelectedValue);
            int estate_id = Convert.ToInt32(comboEstate.SelectedValue);
            int room_type_id = Convert.ToInt32(comboRoomType.SelectedValue);
            int purpose_id = Convert.ToInt32(comboPurpose.SelectedValue);
            string address = txtAddress.Text;
            decimal size = Convert.ToDecimal(txtSize.Text);
            decimal price = Convert.ToDecimal(txtPrice.Text);
            int noofbedroom = Convert.ToInt32(txtBedroom.Text);
            int noofbathroom = Convert.ToInt32(txtBathroom.Text);
            // SelectedDate is nullable; Convert.ToDateTime turns a null into DateTime.MinValue.
            DateTime posteddate = Convert.ToDateTime(RadPostedDatePicker.SelectedDate);

            // Uploaded files are recorded in the gallery only when UpdateAdv returns true.
            if (_adsBLL.UpdateAdv(adv_id,userid, prop_type_id, estate_id, room_type_id, purpose_id, address, size, price, noofbedroom, noofbathroom, posteddate))
            {
                UploadedFileCollection files = RadUpload1.UploadedFiles;
                string path = Server.MapPath(RadUpload1.TargetFolder);
                foreach (UploadedFile file in files)
                {
                    // The gallery stores this virtual prefix plus the chosen file name, while
                    // existence checks use the physical folder mapped from
                    // RadUpload1.TargetFolder.
                    string ImgPath = "~/ImageGallery/Ads/";
                    string filename = file.GetName();
                    string fullFilePath = System.IO.Path.Combine(path, file.GetName());
                    // If photo.jpg and photo1.jpg already exist, the loop tries photo2.jpg, finds
                    // it free and records "~/ImageGallery/Ads/photo2.jpg".
                    if (File.Exists(fullFilePath))
                    {
                        int fileNameSuffix = 1;
                        filename = file.GetNameWithoutExtension() + fileNameSuffix.ToString() + file.GetExtension();
                        fullFilePath = System.IO.Path.Combine(path, filename);
                        while (File.Exists(fullFilePath))
                        {
                            fileNameSuffix++;
                            filename = file.GetNameWithoutExtension() + fileNameSuffix.ToString() + file.GetExtension();
                            fullFilePath = System.IO.Path.Combine(path, filename);
                        }
                        // Records the numbered name found by the loop above.
                        _imageBLL.AddImage(adv_id, ImgPath + filename);
                    }
                    else  _imageBLL.AddImage(adv_id, ImgPath + filename); 
                }
               
                 }               
            }           
        
        /// <summary>
        /// Discards unsaved edits by rebinding the lists and reloading the record named in the
        /// request.
        /// </summary>
        protected void btnReset_Click(object sender, EventArgs e)
        {
            LoadPropertyType();
            LoadEstate();
            LoadPurpose();
            if (Request.Params["AdvID"] != null)
                LoadAdsDetail(Convert.ToInt32(Request.Params["AdvID"]));
        }

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            // Leaves without saving anything.
            Response.Redirect("UserManageAds.aspx");
        }

        /// <summary>
        /// Telerik raises this when an upload's target file already exists. The file is saved under
        /// the first free numbered name, e.g. plan.png becomes plan1.png, or plan2.png if plan1.png
        /// also exists.
        /// </summary>
        protected void RadUpload1_FileExists(object sender, Telerik.Web.UI.Upload.UploadedFileEventArgs e)
        {
            int fileNameSuffix = 1;
            UploadedFile file = e.UploadedFile;
            string path = Server.MapPath(RadUpload1.TargetFolder);
            string fileName = file.GetNameWithoutExtension() + fileNameSuffix.ToString() + file.GetExtension();
            string pathToSave = System.IO.Path.Combine(path, fileName);
            while (System.IO.File.Exists(pathToSave))
            {
                fileNameSuffix++;
                fileName = file.GetNameWithoutExtension() + fileNameSuffix.ToString() + file.GetExtension();
                pathToSave = System.IO.Path.Combine(path, fileName);
            }
            // The upload is written only here, under the numbered path.
            file.SaveAs(pathToSave);
        }

     

      
    }
}
