/*
 * Holds the process-wide GuidCpuValue, which the Save overrides and CheckExistChange read.
 */
namespace Valmetor.Services
{
    public class Globals
    {
        public static string GuidCpuValue = "";

        public Globals()
        {

        }
    }
}
