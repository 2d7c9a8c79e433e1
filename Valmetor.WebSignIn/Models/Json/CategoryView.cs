namespace Valmetor.WebSignIn.Models.Json
{
    /// <summary>
    /// A category tile of the kiosk (Service/ReloadService JSON, Service/Index).
    /// </summary>
    public class CategoryView
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int Order { get; set; }
        public int TopIndex { get; set; }
        public int ColIndex { get; set; }
        public int RowIndex { get; set; }
        public string Photo { get; set; }
        public string BackgroundColor { get; set; }
        public string ForeColor { get; set; }
    }
}
