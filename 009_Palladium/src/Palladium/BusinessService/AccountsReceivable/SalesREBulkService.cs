/*
 * Loads the data that bulk processing of recurring sales entries works on. GetAllSalesREBulkData
 * returns recurring entries from a stored procedure for a given user and the global BPTools mode
 * flag. GetSalesREBulkProcessData gathers several lookup sets into one SalesREBulkPartialEntity.
 * It reads recurring entries, accounts, inventory images, inventory extensions and invoice
 * dimensions through the context's repositories, and runs two stored procedures for inventory and
 * sales detail rows. Both procedure calls reuse the shared context's procedure name and parameter
 * list, so each one is configured just before it is executed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Palladium.Entities;
using System.Data.SqlClient;
using Palladium.Model;
using System.Data.Entity.Infrastructure;
using Palladium.Model.DBContext;
using Palladium.Common.Shared;

namespace Palladium.BusinessService.AccountsReceivable
{
    public class SalesREBulkService : BaseService
    {
        public SalesREBulkService() : base(false)
        {
        }

        #region Public Methods
        public IEnumerable<SalesREEntity> GetAllSalesREBulkData(string UserName)
        {
            try
            {
                _dBContext.ProcedureName = "GetAllSalesREBulk";
                _dBContext.CreateParameters();
                // IsBPToolsMode is read from the global SystemVariables at call time instead of
                // being taken as an argument, so the caller cannot choose its value.
                _dBContext.AddParameters("IsBPToolsMode", SystemVariables.IsBPToolsMode);
                _dBContext.AddParameters("UserName", UserName);
                return _dBContext.ExecWithStoreProcedure<SalesREEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        public SalesREBulkPartialEntity GetSalesREBulkProcessData()
        {
            try
            {
                // Each repository query is projected to a small entity and materialized with
                // ToList, so the rows are loaded into memory here. These queries have no filters,
                // so every row of tblSalesRE, tblAccount and tblInvImg is read. Only the columns
                // named in each projection are copied: for example, accounts keep just the GL
                // number and the description.
                SalesREBulkPartialEntity salesREBulkPartialEntity = new SalesREBulkPartialEntity()
                {
                    SalesREData = _dBContext.Repository<tblSalesRE>().Table().Select(salesRE => new SalesREEntity()
                    {
                        RecurringName = salesRE.strREName,
                        LastProcDate = salesRE.dteLastProcDate,
                        CustomerName = salesRE.strCustName,
                        SoldTo = salesRE.strSoldTo,
                        ShipTo = salesRE.strShipTo,
                        Reference = salesRE.strReference,
                        SubTotal = salesRE.decSubTotal,
                        VAT = salesRE.decVAT,
                        Total = salesRE.decTotal,
                        Notes = salesRE.strNotes,
                        PaidByCode = salesRE.intPaidBy,
                        AccountNumber = salesRE.intAccount,
                        SalesName = salesRE.strSalesName,
                        AdditionalInfo = salesRE.strAddInfo,
                        DiscountPerc = salesRE.decDiscPerc,
                        DiscountAmount = salesRE.decDiscAmt,
                        PaidBy = salesRE.strPaidBy
                    }).ToList(),
                    AccountData = _dBContext.Repository<tblAccount>().Table().Select(account => new AccountEntity()
                    {
                        GLNumber = account.intGLNumber,
                        Description = account.strDesc
                    }).ToList(),
                    InvImageData = _dBContext.Repository<tblInvImg>().Table().Select(invImage => new InventoryImagesEntity()
                    {
                        PartNumber = invImage.strPartNumber
                    }).ToList()
                };

                // CreateParameters is still called even though no parameters are added. This keeps
                // the same setup order used for every procedure call.
                try
                {
                    _dBContext.ProcedureName = "GetInvDataForSalesREBulk";
                    _dBContext.CreateParameters();
                    // ToList copies the inventory rows into the result before the context is
                    // reconfigured for the later GetSalesREDTData call.
                    salesREBulkPartialEntity.InvData = _dBContext.ExecWithStoreProcedure<InventoryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                // Only part numbers and tax names are copied from the inventory extension table.
                salesREBulkPartialEntity.InvExData = _dBContext.Repository<tblInvEx>().Table().Select(inventoryExt => new InvExEntity()
                {
                    PartNumber = inventoryExt.strPartNumber,
                    TaxName = inventoryExt.strTaxName
                }).ToList();

                salesREBulkPartialEntity.DimensionData = _dBContext.Repository<tblInvoiceDocDimension>().Table().Select(dimension => new DimensionsEntity()
                {
                    LineNo = dimension.intDimLineNo,
                    ColNo = dimension.intDimColNo,
                    Value = dimension.decValue,
                    ColHeading = dimension.strDimColHeading,
                    Visible = dimension.bitVisible,
                    AllowEditing = dimension.bitAllowEditing
                }).ToList();

                // Overwriting the procedure name here does not affect InvData, because ToList
                // already copied those rows. The sales detail rows fill SalesREDTData, and then
                // the assembled entity is returned.
                _dBContext.ProcedureName = "GetSalesREDTData";
                _dBContext.CreateParameters();
                salesREBulkPartialEntity.SalesREDTData = _dBContext.ExecWithStoreProcedure<SalesEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                return salesREBulkPartialEntity;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
