/*
 * Drives the running site through Browser to check registration, login, password change, profile
 * editing and which pages a visitor, a member and the admin may open. Each test registers its own
 * user under a stamped name. Only the admin account, with a known password, must already exist.
 */
using System.Collections.Generic;
using Xunit;

namespace SelraVel.Tests
{
    public class AccountTests
    {
        [Fact]
        public void RegisterLogsInAsUser()
        {
            Browser alice = Browser.Register("alice");
            // HeadLoginName shows the new name right after registering, which shows that
            // registering also logs the user in.
            Assert.Equal(alice.UserName, alice.Get("Default.aspx").Text("HeadLoginName"));
            Assert.Contains("My Profile", alice.Get("Pages/User/UpdateProfile.aspx").Html);
            // An ordinary member asking for an admin page is given the login page, which is what
            // "Log In" detects.
            Assert.Contains("Log In", alice.Get("Pages/Admin/AdminManageAds.aspx").Html);
        }

        [Fact]
        public void LogInRefusesWrongPassword()
        {
            string carol = Browser.Register("carol").UserName;
            // Each login uses a fresh Browser so that no cookie from an earlier login carries
            // over.
            Assert.Equal(carol, new Browser().LogIn(carol, "secret123").Text("HeadLoginName"));
            Assert.Contains("Your login attempt was not successful", new Browser().LogIn(carol, "wrong-one").Html);
        }

        [Fact]
        public void ChangePasswordReplacesTheOldOne()
        {
            Browser dave = Browser.Register("dave");
            Page form = dave.Get("Account/ChangePassword.aspx");
            Page done = dave.Click(form, "ChangePasswordPushButton", new Dictionary<string, string>
            {
                ["CurrentPassword"] = "secret123", ["NewPassword"] = "better456", ["ConfirmNewPassword"] = "better456"
            });
            Assert.Contains("changed successfully", dave.Click(done, "ContinuePushButton").Html);
            // The old password must now be refused, and the next line checks that the new one
            // works.
            Assert.Contains("not successful", new Browser().LogIn(dave.UserName, "secret123").Html);
            Assert.Equal(dave.UserName, new Browser().LogIn(dave.UserName, "better456").Text("HeadLoginName"));
        }

        [Fact]
        public void UpdateProfileSavesAndResetReloads()
        {
            Browser erin = Browser.Register("erin");
            Page profile = erin.Get("Pages/User/UpdateProfile.aspx");
            Assert.Equal(erin.UserName, profile.Text("lblUserName"));
            Assert.Contains(erin.UserName + "@example.com", profile.Html);
            erin.Click(profile, "btnSave", new Dictionary<string, string> { ["radTxtFirstName"] = "Erin", ["radTxtLastName"] = "Stone", ["radTxtMobilePhone"] = "555-0199" });
            profile = erin.Get("Pages/User/UpdateProfile.aspx");
            Assert.Contains("value=\"Stone\"", profile.Html);
            // Reset is posted with a changed phone number, and the reply must show the saved
            // 555-0199 again, not the edited value.
            Page reset = erin.Click(profile, "btnReset", new Dictionary<string, string> { ["radTxtMobilePhone"] = "changed" });
            Assert.Contains("value=\"555-0199\"", reset.Html);
        }

        [Fact]
        public void VisitorIsSentToLoginWithReturnUrlAndAdminIsLetIn()
        {
            Page login = new Browser().Get("Pages/User/UpdateProfile.aspx");
            Assert.Contains("Account/Login.aspx", login.Uri.AbsolutePath);
            // The requested path is carried URL-encoded as ReturnUrl on the register link of the
            // login page.
            Assert.Contains("Register.aspx?ReturnUrl=%2fPages%2fUser%2fUpdateProfile.aspx", login.Html);
            var admin = new Browser();
            admin.LogIn("admin", "Admin@123");
            Assert.Contains("LabelUserID", admin.Get("Pages/Admin/AdminManageAds.aspx").Html);
        }
    }
}
