/*
 * Drives a member's browser session through the create, manage, edit and view pages for adverts,
 * asserting on the returned HTML and labels. Each test registers its own member and creates
 * adverts with distinct addresses through Create. AdvId then finds an advert's id by its address
 * on the manage page, and the id builds the URLs of the other pages. Served checks, outside the
 * member's session, that uploaded pictures are reachable.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

namespace SelraVel.Tests
{
    public class MemberAdvertTests
    {
        /// <summary>
        /// Submits the create form with fixed values and attaches a picture only when one is given.
        /// With room type 5 and purpose 2, the view test expects "Detached" and "For Rent".
        /// </summary>
        private static Page Create(Browser member, string address, string picture = null)
        {
            Page form = member.Get("Pages/User/UserCreateNewAdv.aspx");
            // The room-type list changes with the property type, so type 2 is posted first and its
            // options are checked before the create button is clicked.
            form = member.Click(form, "comboPropertyType", new Dictionary<string, string> { ["comboPropertyType"] = "2" });
            Assert.Contains(">Detached</option>", form.Html);
            Assert.DoesNotContain(">Studio</option>", form.Html);
            return member.Click(form, "btnCreate", new Dictionary<string, string>
            {
                ["comboRoomType"] = "5", ["comboEstate"] = "2", ["comboPurpose"] = "2", ["txtAddress"] = address,
                ["txtSize"] = "90", ["txtPrice"] = "1500", ["txtBedroom"] = "3", ["txtBathroom"] = "1"
            }, fileField: picture == null ? null : "RadUpload1", fileName: picture);
        }

        private static string AdvId(Browser member, string address)
        {
            // Adverts from Create use purpose 2, so they are listed under the "For Rent" tab
            // rather than the default list.
            Page rent = member.Click(member.Get("Pages/User/UserManageAds.aspx"), "For Rent");
            // The address must be written as it appears in the HTML, for example with "&amp;".
            // Singleline lets the lazy ".*?" cross line breaks to reach the first view link after
            // the address. If nothing matches, the result is an empty string.
            return Regex.Match(rent.Html, Regex.Escape(address) + ".*?ViewMyAdvertisement.aspx\\?AdvID=(\\d+)", RegexOptions.Singleline).Groups[1].Value;
        }

        private static bool Served(string path)
        {
            // Uses a fresh HttpClient without the member's cookies and blocks on Result. Only a
            // 2xx status counts as served.
            return new HttpClient().GetAsync(new Uri(Browser.Site, path)).Result.IsSuccessStatusCode;
        }

        [Fact]
        public void CreateSavesTheAdvertAndNumbersAPictureOfATakenName()
        {
            Browser member = Browser.Register("creator");
            string picture = member.UserName + ".jpg";
            Page created = Create(member, "5 Birch Close", picture);
            Assert.Contains("successfully created", created.Text("lbltesting"));
            Assert.DoesNotContain("5 Birch Close", created.Html);
            // Uploading the same file name again must not overwrite the first picture: it is
            // stored with a "1" before the extension.
            Create(member, "6 Birch Close", picture);
            Assert.True(Served("ImageGallery/Ads/" + picture));
            Assert.True(Served("ImageGallery/Ads/" + member.UserName + "1.jpg"));
        }

        [Fact]
        public void ManageListsOwnAdvertsByPurposeAndDeletes()
        {
            Browser member = Browser.Register("manager");
            Create(member, "7 Cedar Court");
            Page sale = member.Get("Pages/User/UserManageAds.aspx");
            // The first 13 characters of a GUID-style user id are enough to show it is the label's
            // format.
            Assert.Matches("[0-9a-f]{8}-[0-9a-f]{4}-", sale.Text("LabelUserID"));
            Assert.DoesNotContain("7 Cedar Court", sale.Html);
            Assert.DoesNotContain("12 Quay Street", sale.Html);
            Page rent = member.Click(sale, "For Rent");
            Assert.Contains("return confirm(", rent.Html);
            // Passing the row limits the click to the Delete button in the row with this address.
            Page deleted = member.Click(rent, "Delete", row: "7 Cedar Court");
            Assert.DoesNotContain("7 Cedar Court", deleted.Html);
            // Reloading the manage page shows that the deletion was saved, not just hidden in the
            // postback response.
            Assert.DoesNotContain("7 Cedar Court", member.Click(member.Get("Pages/User/UserManageAds.aspx"), "For Rent").Html);
        }

        [Fact]
        public void EditSavesResetsReloadsAndRecordsPictures()
        {
            Browser member = Browser.Register("editor");
            Create(member, "9 Pine Walk");
            string id = AdvId(member, "9 Pine Walk");
            Page form = member.Get("Pages/User/EditAdvertisement.aspx?AdvID=" + id);
            Assert.Contains("value=\"9 Pine Walk\"", form.Html);
            string picture = member.UserName + ".png";
            member.Click(form, "btnEdit", new Dictionary<string, string> { ["txtPrice"] = "1750" }, fileField: "RadUpload1", fileName: picture);
            form = member.Get("Pages/User/EditAdvertisement.aspx?AdvID=" + id);
            // The saved price comes back with two decimals, so 1750 is shown as "1750.00".
            Assert.Contains("value=\"1750.00\"", form.Html);
            // Reset must ignore the posted "1" and show the saved price again.
            Assert.Contains("value=\"1750.00\"", member.Click(form, "btnReset", new Dictionary<string, string> { ["txtPrice"] = "1" }).Html);
            Assert.EndsWith("UserManageAds.aspx", member.Click(form, "btnCancel").Uri.AbsolutePath);
            Page view = member.Get("Pages/User/ViewMyAdvertisement.aspx?AdvID=" + id);
            Assert.Contains("ImageGallery/Ads/" + picture, view.Html);
            Assert.True(Served("ImageGallery/Ads/" + picture));
            // A second edit with the same picture name must be stored as "1.png" and become the
            // picture linked from the view page.
            member.Click(member.Get("Pages/User/EditAdvertisement.aspx?AdvID=" + id), "btnEdit", fileField: "RadUpload1", fileName: picture);
            Assert.Contains("ImageGallery/Ads/" + member.UserName + "1.png", member.Get("Pages/User/ViewMyAdvertisement.aspx?AdvID=" + id).Html);
            Assert.True(Served("ImageGallery/Ads/" + member.UserName + "1.png"));
            // An id with no advert leaves the id label empty instead of failing the page.
            Assert.Equal("", member.Get("Pages/User/EditAdvertisement.aspx?AdvID=999999").Text("lblAdvertisementID"));
        }

        [Fact]
        public void AddressShowsAsTextWhereverTheAdvertIsShown()
        {
            Browser member = Browser.Register("lister");
            // The ampersand tests encoding: each page must show the address between tags as
            // "&amp;", meaning it is shown as text.
            Create(member, "2 & 4 Mill Lane");
            string id = AdvId(member, "2 &amp; 4 Mill Lane");
            foreach (string page in new[] { "PublicAdvDetails.aspx", "Pages/User/ViewMyAdvertisement.aspx", "Pages/User/ViewAdvDetail.aspx" })
                Assert.Contains(">2 &amp; 4 Mill Lane<", member.Get(page + "?AdvID=" + id).Html);
            Page rent = member.Click(member.Get("Default.aspx"), "For Rent");
            rent = member.Click(rent, "btnSearchForRent", new Dictionary<string, string> { ["radCbxPropertyTypeForRent"] = "2", ["radCbxEstateForRent"] = "2" });
            Assert.Contains(">2 &amp; 4 Mill Lane<", rent.Html);
        }

        [Fact]
        public void ViewMyAdvertShowsDetailsAndGoesBack()
        {
            Browser member = Browser.Register("viewer");
            Create(member, "11 Ash Row");
            Page view = member.Get("Pages/User/ViewMyAdvertisement.aspx?AdvID=" + AdvId(member, "11 Ash Row"));
            Assert.Equal("11 Ash Row", view.Text("lblAddress"));
            Assert.Equal("Detached", view.Text("lblRoomType"));
            Assert.Equal("For Rent", view.Text("lblPurpose"));
            // No picture was uploaded, so the page shows the empty-list message.
            Assert.Contains("No records to display.", view.Html);
            Assert.EndsWith("UserManageAds.aspx", member.Click(view, "btnBack").Uri.AbsolutePath);
        }
    }
}
