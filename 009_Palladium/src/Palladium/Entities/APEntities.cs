/*
 * Declares two entity classes that have no members.
 */
namespace Palladium.Entities
{
    public class RptVendContactsEntity { }
    public class RebateProcessEntity { }
}
