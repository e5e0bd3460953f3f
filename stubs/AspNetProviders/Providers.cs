// Stand-in for System.Web's SqlMembershipProvider, SqlRoleProvider and SqlProfileProvider, which
// need SQL Server. These keep the same aspnet_* tables in MariaDB (schema.sql) through the site's
// DataAccess (linked in), with Guid user ids and salted SHA-256 password hashes. Only the members that SelraVel's pages, the login controls,
// Roles and Web.config's authorization call do work; the others throw NotSupportedException.
using System;
using System.Configuration;
using System.Data;
using System.Security.Cryptography;
using System.Text;
using System.Web.Profile;
using System.Web.Security;
using SelraVel.Site.Infra;

namespace AspNetProviders
{
    public class MariaDbMembershipProvider : MembershipProvider
    {
        public override string ApplicationName { get; set; }
        public override bool EnablePasswordReset { get { return false; } }
        public override bool EnablePasswordRetrieval { get { return false; } }
        /// <summary>
        /// Only reported: ValidateUser never counts failures or locks an account, unlike
        /// SqlMembershipProvider, which locks a user after this many failures within
        /// PasswordAttemptWindow minutes.
        /// </summary>
        public override int MaxInvalidPasswordAttempts { get { return 5; } }
        public override int MinRequiredNonAlphanumericCharacters { get { return 0; } }
        public override int MinRequiredPasswordLength { get { return 6; } }
        public override int PasswordAttemptWindow { get { return 10; } }
        public override MembershipPasswordFormat PasswordFormat { get { return MembershipPasswordFormat.Hashed; } }
        public override string PasswordStrengthRegularExpression { get { return ""; } }
        public override bool RequiresQuestionAndAnswer { get { return false; } }
        public override bool RequiresUniqueEmail { get { return false; } }

        private static string Hash(string salt, string password)
        {
            using (SHA256 sha = SHA256.Create())
                return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(salt + password)));
        }

        public override MembershipUser CreateUser(string username, string password, string email, string passwordQuestion,
            string passwordAnswer, bool isApproved, object providerUserKey, out MembershipCreateStatus status)
        {
            // Only length and user name are checked. A null password throws here instead of giving
            // InvalidPassword, and providerUserKey is ignored for a new Guid, where
            // SqlMembershipProvider would use a Guid passed in.
            if (password.Length < MinRequiredPasswordLength)
            {
                status = MembershipCreateStatus.InvalidPassword;
                return null;
            }
            if (GetUser(username, false) != null)
            {
                status = MembershipCreateStatus.DuplicateUserName;
                return null;
            }
            Guid userId = Guid.NewGuid();
            string salt = Convert.ToBase64String(Guid.NewGuid().ToByteArray());
            DataAccess.Execute(
                "INSERT INTO aspnet_Users (UserId, UserName, LoweredUserName, LastActivityDate) VALUES (@p0, @p1, LOWER(@p1), NOW());" +
                "INSERT INTO aspnet_Membership (UserId, Password, PasswordSalt, Email, IsApproved, CreateDate) VALUES (@p0, @p2, @p3, @p4, @p5, NOW())",
                userId, username, Hash(salt, password), salt, email, isApproved);
            status = MembershipCreateStatus.Success;
            return GetUser(username, false);
        }

        public override MembershipUser GetUser(string username, bool userIsOnline)
        {
            DataTable table = DataAccess.Select(
                "SELECT u.UserId, u.UserName, m.Email, m.IsApproved, m.CreateDate FROM aspnet_Users u " +
                "JOIN aspnet_Membership m ON m.UserId = u.UserId WHERE u.LoweredUserName = LOWER(@p0)", username);
            if (table.Rows.Count == 0)
                return null;
            DataRow row = table.Rows[0];
            DateTime created = (DateTime)row["CreateDate"];
            // Locked-out is always false, every date is the creation date, and userIsOnline is
            // ignored; SqlMembershipProvider reads the stored dates and updates last activity when
            // it is true.
            return new MembershipUser(Name, (string)row["UserName"], row["UserId"], row["Email"] as string, null, null,
                Convert.ToBoolean(row["IsApproved"]), false, created, created, created, created, DateTime.MinValue);
        }

        public override bool ValidateUser(string username, string password)
        {
            DataTable table = DataAccess.Select(
                "SELECT m.Password, m.PasswordSalt FROM aspnet_Users u JOIN aspnet_Membership m ON m.UserId = u.UserId " +
                "WHERE u.LoweredUserName = LOWER(@p0) AND m.IsApproved = 1", username);
            // No lockout check and no last-login update, unlike SqlMembershipProvider; an approved
            // user with a matching hash passes.
            return table.Rows.Count == 1 && (string)table.Rows[0]["Password"] == Hash((string)table.Rows[0]["PasswordSalt"], password);
        }

        public override bool ChangePassword(string username, string oldPassword, string newPassword)
        {
            // A too-short new password gives false here, where SqlMembershipProvider throws
            // ArgumentException.
            if (newPassword.Length < MinRequiredPasswordLength || !ValidateUser(username, oldPassword))
                return false;
            string salt = Convert.ToBase64String(Guid.NewGuid().ToByteArray());
            return DataAccess.Execute(
                "UPDATE aspnet_Membership m JOIN aspnet_Users u ON m.UserId = u.UserId SET m.Password = @p1, m.PasswordSalt = @p2 " +
                "WHERE u.LoweredUserName = LOWER(@p0)", username, Hash(salt, newPassword), salt) == 1;
        }

        public override void UpdateUser(MembershipUser user)
        {
            // Only Email and IsApproved are written; SqlMembershipProvider also stores the comment
            // and the login and activity dates.
            DataAccess.Execute("UPDATE aspnet_Membership SET Email = @p1, IsApproved = @p2 WHERE UserId = @p0",
                user.ProviderUserKey, user.Email, user.IsApproved);
        }

        public override string GetUserNameByEmail(string email)
        {
            DataTable table = DataAccess.Select(
                "SELECT u.UserName FROM aspnet_Users u JOIN aspnet_Membership m ON m.UserId = u.UserId WHERE m.Email = @p0", email);
            return table.Rows.Count == 0 ? null : (string)table.Rows[0][0];
        }

        public override bool ChangePasswordQuestionAndAnswer(string username, string password, string newPasswordQuestion, string newPasswordAnswer) { throw new NotSupportedException(); }
        public override bool DeleteUser(string username, bool deleteAllRelatedData) { throw new NotSupportedException(); }
        public override MembershipUserCollection FindUsersByEmail(string emailToMatch, int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
        public override MembershipUserCollection FindUsersByName(string usernameToMatch, int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
        public override MembershipUserCollection GetAllUsers(int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
        public override int GetNumberOfUsersOnline() { throw new NotSupportedException(); }
        public override string GetPassword(string username, string answer) { throw new NotSupportedException(); }
        public override MembershipUser GetUser(object providerUserKey, bool userIsOnline) { throw new NotSupportedException(); }
        public override string ResetPassword(string username, string answer) { throw new NotSupportedException(); }
        public override bool UnlockUser(string userName) { throw new NotSupportedException(); }
    }

    public class MariaDbRoleProvider : RoleProvider
    {
        public override string ApplicationName { get; set; }

        public override void AddUsersToRoles(string[] usernames, string[] roleNames)
        {
            // Unknown users or roles insert nothing and raise no error, unlike SqlRoleProvider,
            // which throws ProviderException.
            foreach (string username in usernames)
                foreach (string roleName in roleNames)
                    DataAccess.Execute(
                        "INSERT INTO aspnet_UsersInRoles (UserId, RoleId) SELECT u.UserId, r.RoleId FROM aspnet_Users u, aspnet_Roles r " +
                        "WHERE u.LoweredUserName = LOWER(@p0) AND r.RoleName = @p1", username, roleName);
        }

        public override string[] GetRolesForUser(string username)
        {
            DataTable table = DataAccess.Select(
                "SELECT r.RoleName FROM aspnet_Roles r JOIN aspnet_UsersInRoles ur ON ur.RoleId = r.RoleId " +
                "JOIN aspnet_Users u ON u.UserId = ur.UserId WHERE u.LoweredUserName = LOWER(@p0)", username);
            string[] roles = new string[table.Rows.Count];
            for (int i = 0; i < roles.Length; i++)
                roles[i] = (string)table.Rows[i][0];
            return roles;
        }

        public override bool IsUserInRole(string username, string roleName)
        {
            return Array.IndexOf(GetRolesForUser(username), roleName) >= 0;
        }

        public override bool RoleExists(string roleName)
        {
            return DataAccess.Select("SELECT RoleId FROM aspnet_Roles WHERE RoleName = @p0", roleName).Rows.Count == 1;
        }

        public override void CreateRole(string roleName) { throw new NotSupportedException(); }
        public override bool DeleteRole(string roleName, bool throwOnPopulatedRole) { throw new NotSupportedException(); }
        public override string[] FindUsersInRole(string roleName, string usernameToMatch) { throw new NotSupportedException(); }
        public override string[] GetAllRoles() { throw new NotSupportedException(); }
        public override string[] GetUsersInRole(string roleName) { throw new NotSupportedException(); }
        public override void RemoveUsersFromRoles(string[] usernames, string[] roleNames) { throw new NotSupportedException(); }
    }

    /// <summary>Keeps each profile property in the aspnet_Profile column of the same name.</summary>
    public class MariaDbProfileProvider : ProfileProvider
    {
        public override string ApplicationName { get; set; }

        public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext context, SettingsPropertyCollection collection)
        {
            DataTable table = DataAccess.Select(
                "SELECT p.* FROM aspnet_Profile p JOIN aspnet_Users u ON u.UserId = p.UserId WHERE u.LoweredUserName = LOWER(@p0)",
                context["UserName"]);
            SettingsPropertyValueCollection values = new SettingsPropertyValueCollection();
            foreach (SettingsProperty property in collection)
            {
                SettingsPropertyValue value = new SettingsPropertyValue(property);
                if (table.Rows.Count == 1 && table.Columns.Contains(property.Name))
                {
                    value.PropertyValue = table.Rows[0][property.Name] as string;
                    value.IsDirty = false;
                }
                values.Add(value);
            }
            return values;
        }

        public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection collection)
        {
            // Each value is written whether or not it changed, while SqlProfileProvider skips
            // saving when no value is dirty.
            foreach (SettingsPropertyValue value in collection)
                DataAccess.Execute(
                    "INSERT INTO aspnet_Profile (UserId, " + value.Name + ") SELECT UserId, @p1 FROM aspnet_Users WHERE LoweredUserName = LOWER(@p0) " +
                    "ON DUPLICATE KEY UPDATE " + value.Name + " = @p1", context["UserName"], value.PropertyValue);
        }

        public override int DeleteProfiles(ProfileInfoCollection profiles) { throw new NotSupportedException(); }
        public override int DeleteProfiles(string[] usernames) { throw new NotSupportedException(); }
        public override int DeleteInactiveProfiles(ProfileAuthenticationOption authenticationOption, DateTime userInactiveSinceDate) { throw new NotSupportedException(); }
        public override int GetNumberOfInactiveProfiles(ProfileAuthenticationOption authenticationOption, DateTime userInactiveSinceDate) { throw new NotSupportedException(); }
        public override ProfileInfoCollection GetAllProfiles(ProfileAuthenticationOption authenticationOption, int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
        public override ProfileInfoCollection GetAllInactiveProfiles(ProfileAuthenticationOption authenticationOption, DateTime userInactiveSinceDate, int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
        public override ProfileInfoCollection FindProfilesByUserName(ProfileAuthenticationOption authenticationOption, string usernameToMatch, int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
        public override ProfileInfoCollection FindInactiveProfilesByUserName(ProfileAuthenticationOption authenticationOption, string usernameToMatch, DateTime userInactiveSinceDate, int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
    }
}
