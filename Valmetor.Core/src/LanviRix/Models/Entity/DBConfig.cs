/*
 * Holds application settings as plain string properties with no validation, defaults or
 * annotations: a connection value, hardware identifiers, payment, cash-drawer and license values,
 * culture, receipt and report printer settings, and screen and skin names.
 */
using System.ComponentModel.DataAnnotations;

namespace LanviRix.Models.Entity
{
    public class DBConfig
    {
        public string Connection { get; set; }
        public string CPUID { get; set; }
        public string HardDriveID { get; set; }
        public string MacAddress { get; set; }
     
        public string Payment { get; set; }
        public string OpenCashDraw { get; set; }
        public string LicenseKey { get; set; }
        public string Culture { get; set; }

        public string PrinterReceipt { get; set; }
        /// <summary>
        /// Flags like this are held as strings rather than bools, so nothing here constrains their
        /// format.
        /// </summary>
        public string PrinterReceiptEnable { get; set; }
        public string PrinterReceiptDrawCash { get; set; }



        public string PrinterReport { get; set; }
        public string PrinterReportEnable { get; set; }
        public string Drawer { get; set; }
        public string MainScreen { get; set; }
        public string SkinName { get; set; }
    }
   
}
