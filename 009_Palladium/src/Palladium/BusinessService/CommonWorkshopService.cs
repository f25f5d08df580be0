/*
 * Supplies workshop document data: optional field definitions for a serviceable item type, next
 * document numbers, revision numbers and the technician list. Most methods query entity tables
 * through the context's Repository and return deferred LINQ sequences, while
 * GetNextServiceableItemNumber calls a stored procedure. GetRevisionNumberWorkshop and
 * GetWorkshopDocRevisionNumber read the same revision table, keyed by document ID and module.
 */
using Palladium.Entities;
using Palladium.Model;
using Palladium.Common.Enums;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Palladium.BusinessService
{
    public class CommonWorkshopService : BaseService
    {
        public CommonWorkshopService() : base(false)
        {

        }

        #region Service Item

        public IEnumerable<ServiceableItemTypeOptFieldsEntity> GetServiceableItemTypeOptFieldsFromCode(long serviceableItemId)
        {
            try
            {

                // The filter compares the item type column with the argument, and
                // IsEnabledItemList is true only when FieldType is 3. The result is sorted by
                // DisplayOrder and does not run until the caller enumerates it, so database errors
                // appear there rather than in this try block.
                return (_dBContext.Repository<tblWSServiceableItemTypeOptFields>().Table().
                    Where(x => x.ServiceableItemTypeId == serviceableItemId).Select(itemTypeOptField => new ServiceableItemTypeOptFieldsEntity
                    {
                        FieldId = itemTypeOptField.FieldId,
                        ServiceableItemTypeId = itemTypeOptField.ServiceableItemTypeId,
                        FieldType = itemTypeOptField.FieldType,
                        FieldName = itemTypeOptField.FieldName,
                        Description = itemTypeOptField.Description,
                        IsMandatory = itemTypeOptField.IsMandatory,
                        DisplayOrder = itemTypeOptField.DisplayOrder,
                        ItemList = itemTypeOptField.ItemList,
                        IsEnabledItemList = itemTypeOptField.FieldType == 3 ? true : false
                    })).OrderBy(x => x.DisplayOrder);
            }
            catch (Exception ex)
            {

                throw;
            }
        }

        #endregion

        public LastIDEntity GetNextServiceableItemNumber()
        {
            try
            {
                // No parameters are set; the result is the first row returned, or null if there is
                // none.
                return (_dBContext.ExecWithStoreProcedure<LastIDEntity>("GetNextWorkshopDocNumbers")).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public IEnumerable<string> GetWorkshopDocRevisionNumber(string documentId, int module)
        {
            try
            {
                // AsEnumerable moves the ToString conversion into memory after the filtered
                // revision numbers are fetched.
                return _dBContext.Repository<tblWSProcessDocREV>().Table().
                Where(i => i.ProcessDocID == documentId && i.Module == module).Select(i => i.RevisionNumber).AsEnumerable().Select(r => r.ToString());
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        public int CheckRevisionNumberWorkshop(string documentId, int module)
        {
            try
            {
                int result = 0;


                // Quotation, ProcessJob and ServiceableItem all count process documents with this
                // ID, with no module filter; any other module value leaves the result at 0.
                switch ((WSTransactionType)module)
                {
                    case WSTransactionType.Quotation:
                    case WSTransactionType.ProcessJob:

                        result = _dBContext.Repository<tblWSProcessDoc>().Table().Where(i => i.ProcessDocID == documentId).Count();
                        break;
                    case WSTransactionType.ServiceableItem:
                        result = _dBContext.Repository<tblWSProcessDoc>().Table().Where(i => i.ProcessDocID == documentId).Count();
                        break;

                }
                return result;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public string GetRevisionNumberWorkshop(string documentId, int module)
        {
            try
            {
                int? result = new int?(0);
                // DefaultIfEmpty keeps Max from failing when the document has no revisions for
                // this module; a missing value becomes 0 and one is added, so revisions 1, 2 and 3
                // give "4" and no revisions give "1".
                result = _dBContext.Repository<tblWSProcessDocREV>().Table().Where(i => i.ProcessDocID == documentId && i.Module == module).Select(i => i.RevisionNumber).DefaultIfEmpty().Max();
                if (!result.HasValue)
                {
                    result = 0;
                }
                result = result + 1;
                return result.ToString();
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public IEnumerable<string> GetTechnicians()
        {
            try
            {
                // Only salespeople flagged as workshop technicians and not marked inactive are
                // returned, as their names.
                return _dBContext.Repository<tblSalesPerson>().Table().Where(i => i.bitIsWorkshopTechnician == true && i.bitInactive == false).Select(i => i.strSalesName).Cast<string>();
            }
            catch (Exception exc)
            {                
                throw exc;
            }
        }
    }
}
