/*
 * Gathers vendor information for purchase documents. A vendor's description fields come from a
 * LINQ query on tblVendor. Overdue invoices, open orders and quotes come from stored procedures on
 * the shared _dBContext. Each procedure method sets ProcedureName, calls CreateParameters and
 * AddParameters, then passes GetExecuteSqlCommand() and the parameter array to
 * ExecWithStoreProcedure, which maps the rows to the entity type. Exceptions are caught and
 * rethrown.
 */
using Palladium.Entities;
using Palladium.Entities.AccountsPayable;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Palladium.BusinessService.AccountPayable
{
    public class PurchasesDocInfoService : BaseService
    {
        public PurchasesDocInfoService() : base(false) { }
        /// <summary>
        /// Matches vendorNumber against strVendName rather than a numeric key. Returns null when no
        /// vendor matches, and fills only Description, Currency, Email and VAT.
        /// </summary>
        public VendorEntity GetVendorDescription(string vendorNumber)
        {
            try
            {
                return _dBContext.Repository<Palladium.Model.tblVendor>().Table().Where(a => a.strVendName == vendorNumber).
                        Select(vendor =>
                            new VendorEntity
                            {
                                Description = vendor.strVendDesc,
                                Currency = vendor.strCurrency,
                                Email = vendor.strEmail,
                                VAT = vendor.strVAT,
                            }).FirstOrDefault();
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        public IEnumerable<PurchasesDocInfoEntity> GetOverdueInvoices(string vendorNumber)
        {
            try
            {

                _dBContext.ProcedureName = "GetOverdueInvoicesByVendor";
                _dBContext.CreateParameters();
                // This procedure takes VendName, while the order and quote procedures below take
                // SQstrVendName, so the names cannot be swapped.
                _dBContext.AddParameters("VendName", vendorNumber);

                return _dBContext.ExecWithStoreProcedure<PurchasesDocInfoEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<OrderDocDTEntity> GetOpenOrders(string vendorNumber)
        {
            try
            {

                _dBContext.ProcedureName = "GetOpenOrdersByVendor";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrVendName", vendorNumber);

                return _dBContext.ExecWithStoreProcedure<OrderDocDTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same shape as GetOpenOrders and mapped to the same OrderDocDTEntity, but the rows come
        /// from GetQuotesByVendor.
        /// </summary>
        public IEnumerable<OrderDocDTEntity> GetQuotes(string vendorNumber)
        {
            try
            {

                _dBContext.ProcedureName = "GetQuotesByVendor";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrVendName", vendorNumber);

                return _dBContext.ExecWithStoreProcedure<OrderDocDTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
