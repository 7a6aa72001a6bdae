/*
 * Lists five column kinds: text, date-time, integer, decimal and BLOB.
 */
namespace System.Data.SQLite
{
    public enum ColType
    {
        Text = 0,
        DateTime = 1,
        Integer = 2,
        Decimal = 3,
        BLOB = 4,
    }
}
