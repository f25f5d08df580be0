/*
 * Supplies sales item import with inventory identifiers for matching imported lines, plus a
 * customer description lookup.
 */
using Palladium.Entities;
using Palladium.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Palladium.BusinessService.AccountsReceivable
{
    public class SalesItemImportService:BaseService
    {

        public IEnumerable<InvEntity> GetInvDataForSalesImport()
        {
            try
            {
                // This deferred query covers every inventory row and keeps only the part number
                // and both barcodes. It runs when the caller enumerates the result.
                return _dBContext.Repository<tblInv>().Table().Select(inventory => new InvEntity
                {
                    PartNumber = inventory.strPartNumber,
                    BarCode=inventory.strBarCode,
                    BarCode2=inventory.strBarCode2

                });
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string GetCustomerName(string customerId)
        {
            try
            {
                // Despite the method name, this returns strCustDesc for the customer whose
                // strCustName equals customerId, or null when none matches.
                return _dBContext.Repository<tblCustomer>().Table().Where(i => i.strCustName == customerId).Select(i => i.strCustDesc)
                 .FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public SalesItemImportService() : base(false)
        {

        }

    }
}
