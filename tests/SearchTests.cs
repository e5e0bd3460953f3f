/*
 * Runs the home page searches without logging in, posting criteria on the sale and rent tabs. It
 * checks which of the seeded adverts 1, 2 and 3 are linked in the results.
 */
using System.Collections.Generic;
using Xunit;

namespace SelraVel.Tests
{
    public class SearchTests
    {
        /// <summary>
        /// Field names take the tab suffix. For example, "ForSale" gives radCbxPropertyTypeForSale.
        /// An empty minimum number of bedrooms means no limit is entered.
        /// </summary>
        private static Dictionary<string, string> Criteria(string tab, string propertyType, string estate, string bedroomMin = "")
        {
            return new Dictionary<string, string>
            {
                ["radCbxPropertyType" + tab] = propertyType, ["radCbxEstate" + tab] = estate, ["radTxtMinBedroom" + tab] = bedroomMin
            };
        }

        [Fact]
        public void SearchForSaleListsMatchingAdvertsOnly()
        {
            var browser = new Browser();
            Page home = browser.Get("Default.aspx");
            Assert.Contains("Harbour View", home.Html);
            Page result = browser.Click(home, "btnSearchForSale", Criteria("ForSale", "1", "1"));
            // The closing quote in the match stops AdvID=1 from also matching ids such as 12.
            Assert.Contains("PublicAdvDetails.aspx?AdvID=1\"", result.Html);
            Assert.DoesNotContain("AdvID=2\"", result.Html);
        }

        [Fact]
        public void SearchForRentOnItsTab()
        {
            var browser = new Browser();
            // The rent search button is posted from the page returned by the tab click, not from
            // the home page.
            Page rent = browser.Click(browser.Get("Default.aspx"), "For Rent");
            Page result = browser.Click(rent, "btnSearchForRent", Criteria("ForRent", "1", "1"));
            Assert.Contains("PublicAdvDetails.aspx?AdvID=2\"", result.Html);
            Assert.DoesNotContain("AdvID=1\"", result.Html);
        }

        [Fact]
        public void EmptyOrWrongBoxesFallBackToBoundsAndPriceRangeFilters()
        {
            var browser = new Browser();
            Page home = browser.Get("Default.aspx");
            // A minimum of "abc" is not a number, but the search still returns advert 3.
            Assert.Contains("AdvID=3\"", browser.Click(home, "btnSearchForSale", Criteria("ForSale", "2", "2", "abc")).Html);
            var tooCheap = Criteria("ForSale", "2", "2");
            tooCheap["radTxtPriceMaxForSale"] = "1000";
            // Reuses the same home page. A maximum price of 1000 alone must exclude advert 3 and
            // leave the empty-results message.
            Page none = browser.Click(home, "btnSearchForSale", tooCheap);
            Assert.DoesNotContain("AdvID=3\"", none.Html);
            Assert.Contains("No records to display.", none.Html);
        }

        [Fact]
        public void AboutAndErrorPagesOpen()
        {
            var browser = new Browser();
            Assert.Contains("About SelraVel", browser.Get("About.aspx").Html);
            Assert.Contains("An error happened", browser.Get("Error.aspx").Html);
        }
    }
}
