namespace Valmetor.WebSignIn.Models.EntityView
{
    /// <summary>
    /// Texts of the kiosk start page (Home/Index) and the employee page (Employee/Index), read from the store's config.
    /// </summary>
    public class HomeView
    {
        public string BannerAds { get; set; }
        public string StoreName { get; set; }
        public string Footer { get; set; }
        public string NoService { get; set; }
        public string NoTechnician { get; set; }
        public string NoCheckPoint { get; set; }
        public string NoCheckIn { get; set; }
    }
}
