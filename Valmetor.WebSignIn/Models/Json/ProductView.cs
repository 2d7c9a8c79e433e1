/*
 * Flat data holder for a kiosk tile: category id, grid position fields, display text and colours.
 * Price is held as text and PricePC as a decimal.
 */
using Valmetor.Core;

namespace Valmetor.WebSignIn.Models.Json
{
    /// <summary>
    /// A service tile of the kiosk (Service/ReloadService JSON, Service/SaleItems); Price is formatted as currency.
    /// </summary>
    public class ProductView
    {
        public int CatID { get; set; }
        public int Id { get; set; }
        public string Name { get; set; }
        public int Order { get; set; }
        public int ColIndex { get; set; }
        public int RowIndex { get; set; }
        public int TopIndex { get; set; }
        public int Page { get; set; }
        public int Row { get; set; }
        public int Col { get; set; }
        public string WorkTime { get; set; }
        public string Type { get; set; }
        /// <summary>
        /// Price is a string so that it can carry a formatted currency value, while PricePC stays
        /// numeric.
        /// </summary>
        public string Price { get; set; }
        public decimal PricePC { get; set; }
        /// <summary>
        /// Defaults to Unspecial, the enum's zero value, when it is not set.
        /// </summary>
        public Status Status { get; set; }
        public bool DisplayPrice { get; set; }
        public string Path { get; set; }
        public string BackgroundColor { get; set; }
        public string ForeColor { get; set; }
    }
}
