/*
 * Supports inventory search in two ways: one method lists active category names straight from
 * tblInvCat through the repository, and the other runs a stored procedure with sixteen filter
 * flags and values. Both go through the inherited _dBContext and rethrow any exception.
 */
using Palladium.Entities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Palladium.BusinessService.Inventory
{
    public class InvAdvanceSearchService : BaseService
    {
        public IEnumerable<String> GetInvCategoryList()
        {
            try
            {
                // Only rows with bitInactive false are kept, and only the category name is
                // returned. No Distinct or OrderBy is applied, so duplicates and order come as the
                // table gives them.
                return _dBContext.Repository<Model.tblInvCat>().Table()
                    .Where(i => i.bitInactive == false)
                    .Select(i => i.strCategory);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<InvEntity> GetInventorySearchData(bool showInactive, bool isInStock, bool isNoStock, bool isAllItems, bool isService, string category, bool isSearchNumber, bool isSearchDesc, bool isSearchBarcode, string searchValue, bool isField1, bool isField2, bool isField3, bool isField4, bool isField5, bool isField6)
        {
            try
            {
                _dBContext.ProcedureName = "GetInventorySearchData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ShowInactive", showInactive);
                _dBContext.AddParameters("IsInStock", isInStock);
                _dBContext.AddParameters("IsNoStock", isNoStock);
                _dBContext.AddParameters("IsAllItems", isAllItems);
                _dBContext.AddParameters("IsService", isService);
                // Null and empty categories are both sent as DBNull, while a null searchValue
                // becomes an empty string. A category of "" therefore reaches the procedure as
                // NULL, but a search value of null reaches it as ''. The fourteen boolean flags
                // pass through as given.
                _dBContext.AddParameters("Category", string.IsNullOrEmpty(category) ? (object)DBNull.Value : category);
                _dBContext.AddParameters("IsSearchNumber", isSearchNumber);
                _dBContext.AddParameters("IsSearchDesc", isSearchDesc);
                _dBContext.AddParameters("IsSearchBarcode", isSearchBarcode);
                _dBContext.AddParameters("SearchValue", searchValue ?? string.Empty);
                _dBContext.AddParameters("IsField1", isField1);
                _dBContext.AddParameters("IsField2", isField2);
                _dBContext.AddParameters("IsField3", isField3);
                _dBContext.AddParameters("IsField4", isField4);
                _dBContext.AddParameters("IsField5", isField5);
                _dBContext.AddParameters("IsField6", isField6);
                return _dBContext.ExecWithStoreProcedure<InvEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
