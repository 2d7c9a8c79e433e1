/*
 * Empty DbConfiguration subclass, so Entity Framework keeps its default settings.
 */
using System.Data.Entity;

namespace Valmetor.Data
{
    public class ValmetorDbConfiguration : DbConfiguration
    {
        public ValmetorDbConfiguration()
        {
        }
    }
}
