/*
 * Defines an inventory service that adds no operations and only passes false to its base
 * constructor.
 */
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Entities.Inventory;

namespace Palladium.BusinessService.Inventory
{
    public class CellNoteService : BaseService
    {
        #region constructor
        public CellNoteService() : base(false)
        {

        }
        #endregion
    }
}
