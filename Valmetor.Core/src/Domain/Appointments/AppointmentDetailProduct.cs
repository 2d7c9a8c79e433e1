namespace Valmetor.Core.Domain.Appointments
{
    /// <summary>
    /// One "id|qty|price" entry of AppointmentDetail.QtyPrice.
    /// </summary>
    public class AppointmentDetailProduct
    {
        public int Id { get; set; }

        public int Qty { get; set; }

        public decimal Price { get; set; }

        public int EmployeeID { get; set; }
    }
}
