/*
 * Maps table ellatra_report_sumary_real; its key and audit columns come from BaseEntity.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;

namespace Valmetor.Core.Domain.Reports
{
    [Table("ellatra_report_sumary_real")]
    [DataContract]
    public class ReportSumaryReal : BaseEntity
    {
    }
}
