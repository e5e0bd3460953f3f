/*
 * Typed accessors over ASP.NET profile storage: each property reads and writes the profile value
 * of the same name, which the configured profile provider loads and saves.
 */
using System.Web.Profile;

namespace SelraVel.Site.Infra
{
    /// <summary>
    /// The members' profile (Web.config's profile inherits it)
    /// </summary>
    public class UserProfile : ProfileBase
    {
        public string FirstName
        {
            // The string must match the property name in the profile configuration, and the cast
            // expects the stored value to be a string.
            get { return (string)GetPropertyValue("FirstName"); }
            // Setting marks the value changed; it reaches storage only when the profile is saved.
            set { SetPropertyValue("FirstName", value); }
        }

        public string LastName
        {
            get { return (string)GetPropertyValue("LastName"); }
            set { SetPropertyValue("LastName", value); }
        }

        public string MobileNo
        {
            get { return (string)GetPropertyValue("MobileNo"); }
            set { SetPropertyValue("MobileNo", value); }
        }

        public string Gender
        {
            get { return (string)GetPropertyValue("Gender"); }
            set { SetPropertyValue("Gender", value); }
        }
    }
}
