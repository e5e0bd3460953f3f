/*
 * Lists and records the paths of advert pictures in IMAGE_GALLERY; only path strings reach the
 * database, and no file is read or written here.
 */
#region Using Statments
using System.Data;
using SelraVel.Site.Infra;
#endregion

namespace SelraVel.Site.Business
{
    /// <summary>
    /// Pictures of adverts, kept under ~/ImageGallery/Ads/
    /// </summary>
    public class ImageGalleryBLL
    {
        public static readonly ImageGalleryBLL Instance = new ImageGalleryBLL();

        private ImageGalleryBLL() { }

        public DataTable RetrieveImageByAdv(int advId)
        {
            return DataAccess.Select("SELECT IMAGE_ID, IMAGE_PATH FROM IMAGE_GALLERY WHERE ADV_ID = @p0 ORDER BY IMAGE_ID", advId);
        }

        public void AddImage(int advId, string imagePath)
        {
            // The path is stored as given; nothing checks that the file or the advert exists.
            DataAccess.Execute("INSERT INTO IMAGE_GALLERY (ADV_ID, IMAGE_PATH) VALUES (@p0, @p1)", advId, imagePath);
        }
    }
}
