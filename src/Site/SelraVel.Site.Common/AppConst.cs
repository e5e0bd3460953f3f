namespace SelraVel.Site.Common.Constant
{
    /// <summary>
    /// Constants shared by the site's layers
    /// </summary>
    public static class AppConst
    {
        /// <summary>
        /// Rows of the PURPOSE table
        /// </summary>
        public enum Purpose
        {
            ForSale = 1,
            ForRent = 2
        }
    }
}
