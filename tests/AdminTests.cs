/*
 * Logs in as the existing admin and checks user management, the adverts list by purpose and the
 * two reports against seeded data. Users made here get a stamped name so that repeated runs don't
 * collide. Report runs the reporting page's postbacks in order and scrapes the numbers out of its
 * HTML.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace SelraVel.Tests
{
    public class AdminTests
    {
        private static Browser Admin()
        {
            var admin = new Browser();
            admin.LogIn("admin", "Admin@123");
            return admin;
        }

        [Fact]
        public void AddAndEditAUser()
        {
            Browser admin = Admin();
            // The tick stamp gives each run new names, for example "bob123456".
            string bob = "bob" + System.DateTime.Now.Ticks % 1000000;
            Page form = admin.Click(admin.Get("Pages/Admin/AdminManageUser.aspx"), "Add new record");
            Page list = admin.Click(form, "btnSave", new Dictionary<string, string>
            {
                ["txtUserName"] = bob, ["txtEmail"] = bob + "@example.com", ["ddlRoles"] = "User", ["txtPassword"] = "secret123", ["txtPassword2"] = "secret123",
                ["txtFirstName"] = "Bob", ["txtLastName"] = "Brown", ["ddlGender"] = "Male", ["txtContactNo"] = "555-0123", ["chkIsApproved"] = "on"
            });
            Assert.Contains(bob + "@example.com", list.Html);
            Assert.Equal(bob, new Browser().LogIn(bob, "secret123").Text("HeadLoginName"));
            // Edit is clicked inside the table row that holds bob's email.
            form = admin.Click(list, "Edit", row: bob + "@example.com");
            Assert.Contains("value=\"555-0123\"", form.Html);
            // A null value unchecks the approval box, so the saved row must show False and bob's
            // login must then fail.
            list = admin.Click(form, "btnSave", new Dictionary<string, string> { ["txtLastName"] = "Green", ["chkIsApproved"] = null });
            // This expects the grid columns in the order email, role, first name, last name,
            // gender, phone and approved.
            Assert.Matches(bob + "@example.com</td><td>User</td><td>Bob</td><td>Green</td><td>Male</td><td>555-0123</td><td>False", list.Html);
            Assert.Contains("not successful", new Browser().LogIn(bob, "secret123").Html);
            // This second user is saved without touching the approval box or the profile fields.
            // The login refusal below shows the add form starts with the box unchecked.
            admin.Click(admin.Click(list, "Add new record"), "btnSave", new Dictionary<string, string>
            {
                ["txtUserName"] = "carol" + bob, ["txtEmail"] = "carol" + bob + "@example.com", ["ddlRoles"] = "User", ["txtPassword"] = "secret123", ["txtPassword2"] = "secret123"
            });
            Assert.Contains("not successful", new Browser().LogIn("carol" + bob, "secret123").Html);
        }

        [Fact]
        public void ManageAdsListsEveryAdvertByPurpose()
        {
            Browser admin = Admin();
            Page sale = admin.Get("Pages/Admin/AdminManageAds.aspx");
            // LabelUserID must show the seeded admin's user id.
            Assert.Equal("a0000000-0000-4000-8000-000000000001", sale.Text("LabelUserID"));
            Assert.Contains("12 Quay Street", sale.Html);
            // The page first lists adverts for sale, so the rented one appears only after the "For
            // Rent" link is clicked.
            Assert.DoesNotContain("3 Pier Lane", sale.Html);
            Assert.Contains("3 Pier Lane", admin.Click(sale, "For Rent").Html);
        }

        /// <summary>Runs a report for adverts for sale posted in the range: the chart's values (1, most viewed) or the grid's ratings (2, highest rated).</summary>
        private static List<decimal> Report(Browser admin, string type, string start, string end)
        {
            // The date inputs of both reports must be absent until a report type is chosen, which
            // is why the type dropdown is posted first.
            Page page = admin.Get("Pages/Admin/Reporting.aspx");
            Assert.DoesNotContain("dtStart", page.Html);
            Assert.DoesNotContain("dtHighestRateStart", page.Html);
            page = admin.Click(page, "ddlReportType", new Dictionary<string, string> { ["ddlReportType"] = type });
            // Each report type has its own purpose dropdown, date range inputs and button, in that
            // order. Purpose "1" matches Purpose.ForSale.
            var fields = type == "1" ? new[] { "ddlMostViewPurpose", "dtStart", "dtEnd", "btnViewChart1" } : new[] { "ddlHighestRated", "dtHighestRateStart", "dtHighestRateEnd", "btnViewChart2" };
            page = admin.Click(page, fields[3], new Dictionary<string, string> { [fields[0]] = "1", [fields[1]] = start, [fields[2]] = end });
            // For type 1, the number after each bar's span is taken. For type 2, the number in the
            // third cell of each row that starts with a numeric cell is taken.
            string value = type == "1" ? "class=\"bar\">[^<]* <span[^>]*>&nbsp;</span> ([\\d.]+)</div>" : "<td>\\d+</td><td>[^<]*</td><td>([\\d.]+)</td>";
            return Regex.Matches(page.Html, value).Select(m => decimal.Parse(m.Groups[1].Value)).ToList();
        }

        [Theory]
        [InlineData("1")]
        [InlineData("2")]
        public void ReportShowsAtMostFiveInOrderWithinTheRange(string type)
        {
            Browser admin = Admin();
            List<decimal> values = Report(admin, type, "2026-01-01", "2026-12-31");
            // A 2026 range must give three to five values in descending order, and a 2020 range
            // must give none.
            Assert.InRange(values.Count, 3, 5);
            Assert.Equal(values.OrderByDescending(v => v), values);
            Assert.Empty(Report(admin, type, "2020-01-01", "2020-12-31"));
        }
    }
}
