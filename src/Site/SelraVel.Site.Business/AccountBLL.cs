/*
 * Wraps the ASP.NET membership, role and profile providers, plus direct SQL over their aspnet_
 * tables, behind one shared instance. Creating an account runs three separate provider calls in
 * order: the membership user first, then the role, then the profile. Creating and updating an
 * account both end in SaveProfile, which loads the profile through GetProfileByUserName and writes
 * the same four fields.
 */
#region Using Statments
using System.Data;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using SelraVel.Site.Infra;
#endregion

namespace SelraVel.Site.Business
{
    /// <summary>
    /// Members' accounts: membership, roles and profile
    /// </summary>
    public class AccountBLL
    {
        /// <summary>
        /// The only instance; the private constructor below stops other code from creating more.
        /// </summary>
        public static readonly AccountBLL Instance = new AccountBLL();

        private AccountBLL() { }

        /// <summary>
        /// The logged-in user's name, empty for a visitor
        /// </summary>
        public string GetCurrentUserName()
        {
            // HttpContext.Current is set only while a request is being handled, so this can be
            // called only on a request thread.
            return HttpContext.Current.User.Identity.Name;
        }

        public aspnet_Membership GetMembership(string userName)
        {
            // The match is case-insensitive because LoweredUserName is compared with LOWER of the
            // argument, so "Bob" finds the user stored as "bob".
            return DataAccess.SelectOne<aspnet_Membership>("SELECT m.* FROM aspnet_Membership m JOIN aspnet_Users u ON u.UserId = m.UserId " +
                "WHERE u.LoweredUserName = LOWER(@p0)", userName);
        }

        public UserProfile GetProfileByUserName(string userName)
        {
            // The cast holds only if the configured profile class inherits from UserProfile.
            // Create also works for a name with no stored profile, which then starts with default
            // values.
            return (UserProfile)ProfileBase.Create(userName);
        }

        public DataTable GetAllUsers()
        {
            // Returns one row per user that has a membership row. The LEFT JOIN keeps users with
            // no profile row, whose profile columns are then null. MIN picks one role per user
            // alphabetically, so a user in "User" and "Admin" shows "Admin", and a user in no role
            // shows null.
            return DataAccess.Select("SELECT u.UserName, m.Email, m.IsApproved, p.FirstName, p.LastName, p.Gender, p.MobileNo, " +
                "(SELECT MIN(r.RoleName) FROM aspnet_UsersInRoles ur JOIN aspnet_Roles r ON r.RoleId = ur.RoleId WHERE ur.UserId = u.UserId) AS RoleName " +
                "FROM aspnet_Users u JOIN aspnet_Membership m ON m.UserId = u.UserId LEFT JOIN aspnet_Profile p ON p.UserId = u.UserId ORDER BY u.UserName");
        }

        public DataTable GetAllRoles()
        {
            return DataAccess.Select("SELECT RoleName FROM aspnet_Roles ORDER BY RoleName");
        }

        public void CreateNewUserAccount(string userName, string password, string email, string role, string firstName, string lastName, string gender, string contactNo, bool isApproved)
        {
            MembershipCreateStatus status;
            // No password question or answer is passed. CreateUser reports failure through status
            // rather than by throwing, for example DuplicateUserName, so the next lines turn that
            // status into an exception.
            Membership.CreateUser(userName, password, email, null, null, isApproved, out status);
            if (status != MembershipCreateStatus.Success)
                throw new MembershipCreateUserException(status);
            // Role and profile are written only after the user exists, because both look the user
            // up by name.
            AddUserToRole(userName, role);
            SaveProfile(userName, firstName, lastName, gender, contactNo);
        }

        public void UpdateUserAccount(string userName, string firstName, string lastName, string gender, string contactNo, bool isApproved)
        {
            // GetUser gives null for an unknown name, so the next line would then throw.
            MembershipUser user = Membership.GetUser(userName);
            user.IsApproved = isApproved;
            Membership.UpdateUser(user);
            SaveProfile(userName, firstName, lastName, gender, contactNo);
        }

        /// <summary>
        /// Adds the role unless the user has it already
        /// </summary>
        public void AddUserToRole(string userName, string role)
        {
            // Roles.AddUserToRole throws when the user already has the role, so the check makes
            // the call repeatable.
            if (!Roles.IsUserInRole(userName, role))
                Roles.AddUserToRole(userName, role);
        }

        private void SaveProfile(string userName, string firstName, string lastName, string gender, string contactNo)
        {
            // The profile is loaded by the given name, not the logged-in user's, so an admin can
            // save another member's details.
            UserProfile profile = GetProfileByUserName(userName);
            profile.FirstName = firstName;
            profile.LastName = lastName;
            profile.Gender = gender;
            profile.MobileNo = contactNo;
            profile.Save();
        }
    }
}
