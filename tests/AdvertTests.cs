/*
 * Checks the public advert page and the member advert page against seeded adverts: every field,
 * the view counter, ratings, comments and an id that doesn't exist. Rating and commenting are each
 * done by freshly registered members, while a plain Browser stands for a visitor.
 */
using System.Collections.Generic;
using Xunit;

namespace SelraVel.Tests
{
    public class AdvertTests
    {
        [Fact]
        public void DetailsShowEveryFieldAndCountViews()
        {
            var visitor = new Browser();
            Page first = visitor.Get("PublicAdvDetails.aspx?AdvID=3");
            Assert.Equal("House", first.Text("lblPropertyType"));
            Assert.Equal("Detached", first.Text("lblRoomType"));
            Assert.Equal("Green Park", first.Text("lblDistrict"));
            Assert.Equal("8 Elm Road", first.Text("lblAddress"));
            Assert.Equal("$720,000.00", first.Text("lblPrice"));
            // The poster's name, mailto link and phone come from the advert's owner, here the
            // seeded admin.
            Assert.Equal("admin", first.Text("lblPostedBy"));
            Assert.Contains("href=\"mailto:admin@selravel.example\"", first.Html);
            Assert.Equal("555-0100", first.Text("lblContactPhone"));
            Assert.Equal("For Sale", first.Text("lblPurpose"));
            int views = int.Parse(first.Text("lblViewCount"));
            // Every request counts as a view, so the second load must show exactly one more.
            Assert.Equal(views + 1, int.Parse(visitor.Get("PublicAdvDetails.aspx?AdvID=3").Text("lblViewCount")));
            // An unknown id still returns a successful page, with empty fields, since Read fails
            // the test on any error status.
            Assert.Equal("", visitor.Get("PublicAdvDetails.aspx?AdvID=999999").Text("lblAddress"));
        }

        [Fact]
        public void RatingIsForMembersAndAveraged()
        {
            // A visitor's rating control is rendered disabled.
            Assert.Contains("disabled=\"disabled\"", new Browser().Get("PublicAdvDetails.aspx?AdvID=4").Html);
            foreach (string stars in new[] { "4", "2" })
            {
                Browser member = Browser.Register("rater");
                Page page = member.Get("PublicAdvDetails.aspx?AdvID=4");
                // The radio ids count from zero, so 4 stars is radRateRating_3 and 2 stars is
                // radRateRating_1.
                member.Click(page, "radRateRating_" + (int.Parse(stars) - 1), new Dictionary<string, string> { ["radRateRating"] = stars });
            }
            // Ratings of 4 and 2 average to 3. Each run adds one of each, so the average stays 3
            // across runs as long as advert 4 has no other ratings.
            Assert.Contains("value=\"3\" checked=\"checked\"", new Browser().Get("PublicAdvDetails.aspx?AdvID=4").Html);
        }

        [Fact]
        public void CommentShowsOnItsAdvertOnly()
        {
            // A visitor's submit button is disabled.
            Assert.Matches("<input[^>]*btnSubmit\"[^>]*disabled=\"disabled\"", new Browser().Get("PublicAdvDetails.aspx?AdvID=2").Html);
            Browser member = Browser.Register("writer");
            Page page = member.Get("PublicAdvDetails.aspx?AdvID=2");
            Page after = member.Click(page, "btnSubmit", new Dictionary<string, string> { ["txtContent"] = "Is parking included?" });
            Assert.Contains("Is parking included?", after.Html);
            Assert.NotEqual("", after.Text("lblPostedDate"));
            // The comment must not appear on advert 4.
            Assert.DoesNotContain("Is parking included?", member.Get("PublicAdvDetails.aspx?AdvID=4").Html);
        }

        [Fact]
        public void AdvertDetailPageChoosesThePropertyType()
        {
            Browser member = Browser.Register("reader");
            Page page = member.Get("Pages/User/ViewAdvDetail.aspx?AdvID=4");
            Assert.Equal("4", page.Text("lblAdvertisementID"));
            Assert.Equal("21 Oak Avenue", page.Text("lblAddress"));
            // The property type dropdown must preselect the advert's type, value 2, House.
            Assert.Matches("<option selected=\"selected\" value=\"2\">House</option>", page.Html);
            Assert.Equal("", member.Get("Pages/User/ViewAdvDetail.aspx?AdvID=999999").Text("lblAddress"));
        }
    }
}
