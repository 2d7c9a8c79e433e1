namespace Valmetor.WebSignIn.Models.EntityView
{
    /// <summary>
    /// A customer as the kiosk lists it (Customer/ReloadCustomer, Customer/CheckReWard).
    /// </summary>
    public class CustomerView
    {
        public string Phone { get; set; }
        public string FullName { get; set; }
        public int ID { get; set; }
        public string TotalPoint { get; set; }
        public string DiscountPoint { get; set; }
    }
}
