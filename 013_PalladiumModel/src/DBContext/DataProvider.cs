/*
 * Five database provider kinds as enum values; Oracle, listed first, is the default zero.
 */
namespace Palladium.Model.DBContext
{
    public enum DataProvider
    {
        Oracle,
        SqlServer,
        OleDb,
        Odbc,
        MySql
    }
}
