/*
 * Table-name prefix that the Table attributes of the mapped entities begin with.
 */
namespace Valmetor.Data
{
    public static class TablePrefix
    {
        public const string Key = "ellatra_";
    }
}
