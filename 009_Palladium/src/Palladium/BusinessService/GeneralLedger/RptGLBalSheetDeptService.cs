/*
 * Declares a department balance sheet service on BaseService with no members of its own.
 */
namespace Palladium.BusinessService.GeneralLedger
{
    public class RptGLBalSheetDeptService : BaseService
    {
    }
}
