/*
 * Runs two property-advertisement searches, one for sale and one for rent, each shown in its own
 * Telerik grid. A search button only calls Rebind on its grid. That makes the grid raise its
 * NeedDataSource handler, which reads the property-type and estate combos and the range text
 * boxes. Any box that does not parse is replaced by one of the bound constants. The handler then
 * asks the advertisement business layer for matching rows and binds them. The business-layer
 * objects come from each class's static Instance when the page object is built.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SelraVel.Site.Business;
using SelraVel.Site.Common;
using Telerik.Web.UI;
using System.Data;

namespace SelraVel.Site.Presentation
{
    public partial class _Default : System.Web.UI.Page
    {
        /// <summary>
        /// Both grids' NeedDataSource handlers query through this object, passing a different
        /// purpose each.
        /// </summary>
        AdvertisementBLL _advBLL = AdvertisementBLL.Instance;
        MaintenanceBLL _MaintenanceBLL = MaintenanceBLL.Instance;
        AccountBLL _acctBLL = AccountBLL.Instance;

        #region Search Bounds

        //Bedroom & Bathroom
        private const int MAX_BATH_ROOM = 10;
        /// <summary>
        /// These bounds are only fallbacks for boxes that fail to parse: a value that parses, even
        /// one outside them such as 0 or 50 bedrooms, is passed on unchanged.
        /// </summary>
        private const int MIN_BATH_ROOM = 1;
        private const int MAX_BED_ROOM = 10;
        private const int MIN_BED_ROOM = 1;

        //Price & Size
        private const decimal MIN_SIZE = 1M;
        /// <summary>
        /// With an empty max-size box the search uses 10000 as the upper size limit.
        /// </summary>
        private const decimal MAX_SIZE = 10000M;
        private const decimal MIN_PRICE = 10M;
        /// <summary>
        /// With an empty max-price box the search uses 10,000,000 as the upper price limit.
        /// </summary>
        private const decimal MAX_PRICE = 10000000M;
        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {
        
        }

        protected void btnGetTop10MostView_Click(object sender, EventArgs e)
        {

        }

        #region ForSale
        /// <summary>
        /// The search itself runs in radGridForSale_NeedDataSource, which Rebind causes the grid to
        /// raise.
        /// </summary>
        protected void btnSearchForSale_Click(object sender, EventArgs e)
        {
            radGridForSale.Rebind();
        }
        /// <summary>
        /// Telerik raises this on Rebind and whenever the grid needs its data again, so the
        /// criteria are read fresh from the controls each time.
        /// </summary>
        protected void radGridForSale_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            int purpose_type = _advBLL.GetForSalePurpose();
            // int.Parse throws if the combo's selected value is empty or not an integer, so both
            // combos need a numeric item selected.
            int prop_type_id = int.Parse(radCbxPropertyTypeForSale.SelectedValue);
            int estate_id = int.Parse(radCbxEstateForSale.SelectedValue);
            decimal priceMin;
            decimal priceMax;
            decimal sizeMin;
            decimal sizeMax;
            int noOfBedroomMin;
            int noOfBedroomMax;
            int noOfBathroomMin;
            int noOfBathroomMax;
            DataTable adv_list;

            // TryParse uses the current culture and sets priceMin to 0 on failure, so the fallback
            // below is what keeps the search from running with 0. For example, "abc" becomes
            // MIN_PRICE 10.
            bool check = decimal.TryParse(radTxtPriceMinForSale.Text, out priceMin);
            if (!check)
            {
                priceMin = MIN_PRICE;
            }
            check = decimal.TryParse(radTxtPriceMaxForSale.Text, out priceMax);
            if (!check)
            {
                priceMax = MAX_PRICE;
            }
            check = decimal.TryParse(radTxtMinSizeForSale.Text, out sizeMin);
            if (!check)
            {
                sizeMin = MIN_SIZE;
            }
            check = decimal.TryParse(radTxtMaxSizeForSale.Text, out sizeMax);
            if (!check)
            {
                sizeMax = MAX_SIZE;
            }
            // int.TryParse rejects fractions, so "2.5" fails here and the minimum becomes
            // MIN_BED_ROOM 1.
            check = int.TryParse(radTxtMinBedroomForSale.Text, out noOfBedroomMin);
            if (!check)
            {
                noOfBedroomMin = MIN_BED_ROOM;
            }
            check = int.TryParse(radTxtMaxBedroomForSale.Text, out noOfBedroomMax);
            if (!check)
            {
                noOfBedroomMax = MAX_BED_ROOM;
            }
            check = int.TryParse(radTxtMinBathroomForSale.Text, out noOfBathroomMin);
            if (!check)
            {
                noOfBathroomMin = MIN_BATH_ROOM;
            }
            check = int.TryParse(radTxtMaxBathroomForSale.Text, out noOfBathroomMax);
            if (!check)
            {
                noOfBathroomMax = MAX_BATH_ROOM;
            }
            // Arguments go as purpose, property type, estate, then the min/max pair for price,
            // size, bedrooms and bathrooms, in that order.
            adv_list = _advBLL.GetAdvByCriteria(purpose_type, prop_type_id, estate_id, priceMin, priceMax, sizeMin, sizeMax, noOfBedroomMin, noOfBedroomMax, noOfBathroomMin, noOfBathroomMax);
            // A zero-row result is bound as an empty object array rather than the table itself.
            check = adv_list.Rows.Count != 0;
            if (!check)
                radGridForSale.DataSource = new object[] { };
            else
                radGridForSale.DataSource = adv_list;
        }
        #endregion
        #region ForRent
        /// <summary>
        /// Same flow as the for-sale search, but with the rent controls and radGridForRent.
        /// </summary>
        protected void btnSearchForRent_Click(object sender, EventArgs e)
        {
            radGridForRent.Rebind();
        }


        /// <summary>
        /// Mirrors radGridForSale_NeedDataSource step for step. Only the purpose, taken from
        /// GetForRentPurpose, and the ForRent controls differ.
        /// </summary>
        protected void radGridForRent_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            int purpose_type = _advBLL.GetForRentPurpose();
            int prop_type_id = int.Parse(radCbxPropertyTypeForRent.SelectedValue);
            int estate_id = int.Parse(radCbxEstateForRent.SelectedValue);
            decimal priceMin;
            decimal priceMax;
            decimal sizeMin;
            decimal sizeMax;
            int noOfBedroomMin;
            int noOfBedroomMax;
            int noOfBathroomMin;
            int noOfBathroomMax;
            DataTable adv_list;

            bool check = decimal.TryParse(radTxtPriceMinForRent.Text, out priceMin);
            if (!check)
            {
                priceMin = MIN_PRICE;
            }
            check = decimal.TryParse(radTxtPriceMaxForRent.Text, out priceMax);
            if (!check)
            {
                priceMax = MAX_PRICE;
            }
            check = decimal.TryParse(radTxtMinSizeForRent.Text, out sizeMin);
            if (!check)
            {
                sizeMin = MIN_SIZE;
            }
            check = decimal.TryParse(radTxtMaxSizeForRent.Text, out sizeMax);
            if (!check)
            {
                sizeMax = MAX_SIZE;
            }
            check = int.TryParse(radTxtMinBedroomForRent.Text, out noOfBedroomMin);
            if (!check)
            {
                noOfBedroomMin = MIN_BED_ROOM;
            }
            check = int.TryParse(radTxtMaxBedroomForRent.Text, out noOfBedroomMax);
            if (!check)
            {
                noOfBedroomMax = MAX_BED_ROOM;
            }
            check = int.TryParse(radTxtMinBathroomForRent.Text, out noOfBathroomMin);
            if (!check)
            {
                noOfBathroomMin = MIN_BATH_ROOM;
            }
            check = int.TryParse(radTxtMaxBathroomForRent.Text, out noOfBathroomMax);
            if (!check)
            {
                noOfBathroomMax = MAX_BATH_ROOM;
            }
            // Argument order matches the for-sale call: ranges are passed min before max.
            adv_list = _advBLL.GetAdvByCriteria(purpose_type, prop_type_id, estate_id, priceMin, priceMax, sizeMin, sizeMax, noOfBedroomMin, noOfBedroomMax, noOfBathroomMin, noOfBathroomMax);
            check = adv_list.Rows.Count != 0;
            if (!check)
                radGridForRent.DataSource = new object[] { };
            else
                radGridForRent.DataSource = adv_list;
        }
        #endregion 
    }
}
