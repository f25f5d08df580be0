/*
 * Reads bill-of-materials lines, inventory flags, GP calculation data and date-based price lists,
 * and saves sales BOM lines, using stored procedures and tblInv queries on the inherited
 * _dBContext. Stored-procedure calls follow the fixed order ProcedureName, CreateParameters,
 * AddParameters, execute. The tblInv lookups go through Repository<tblInv>().Table() and return
 * false when no row matches. SaveSalesBOM depends on DeleteSalesBOM: in adjust mode it first
 * clears the document's existing lines under a two-letter transaction code, then writes each line.
 */
using Palladium.Entities;
using System.Collections.Generic;
using System.Linq;
using System;
using Palladium.Model.DBContext;
using Palladium.Common.Shared;
using Palladium.Model;

namespace Palladium.BusinessService
{
    public class SalesBOMService : BaseService
    {
        /// <summary>
        /// Holds the connection string given to the second constructor; it stays empty with the
        /// default constructor.
        /// </summary>
        String _connectionString = string.Empty;
        public SalesBOMService() : base(false) { }
        /// <summary>
        /// Only a non-empty connection string creates a new DbContext; otherwise the base context
        /// is kept.
        /// </summary>
        public SalesBOMService(string connectionString) : base(false)
        {
            _connectionString = connectionString;
            if (!string.IsNullOrEmpty(_connectionString))
            {
                _dBContext = new DbContext(_connectionString);
            }
        }

        #region GetItemBOM
        public IEnumerable<InvBOMEntity> GetItemBOM(DateTime docDate, string partNumber = "", string location = "", string docId = "", string docType = "", int lineNo = 0, int GPCalcLPP = 0, int GPCalcInvLevel = 0, string pricelist = "")
        {
            try
            {
                _dBContext.ProcedureName = "GetItemBOMSelectAll";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                _dBContext.AddParameters("LocName", location);
                // Optional filters are sent only when set. DocId and DocType go together when
                // docId is not blank, and LineNo, GPCalcLPP, GPCalcInvLevel and Pricelist are
                // added only when non-zero or not blank, so passing 0 behaves the same as not
                // passing them.
                if (!string.IsNullOrWhiteSpace(docId))
                {
                    _dBContext.AddParameters("DocId ", docId);
                    _dBContext.AddParameters("DocType", docType);
                }
                if (lineNo != 0)
                {
                    _dBContext.AddParameters("LineNo", lineNo);
                }
                if (GPCalcLPP != 0)
                {
                    _dBContext.AddParameters("GPCalcLPP", GPCalcLPP);
                }
                if (GPCalcInvLevel != 0)
                {
                    _dBContext.AddParameters("GPCalcInvLevel", GPCalcInvLevel);
                }
                if (!string.IsNullOrWhiteSpace(pricelist))
                {
                    _dBContext.AddParameters("Pricelist", pricelist);
                }
                // DocDate is always sent, and ToList runs the procedure before returning.
                _dBContext.AddParameters("DocDate", docDate);
                return _dBContext.ExecWithStoreProcedure<InvBOMEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region WinSalesBOMLoad
        public IEnumerable<InvBOMEntity> WinSalesBOMLoad(string SQPartNumber, string SQstrLocName)
        {
            try
            {
                _dBContext.ProcedureName = "WinSalesBOMLoad";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQPartNumber", SQPartNumber);
                _dBContext.AddParameters("SQstrLocName", SQstrLocName);                

                return _dBContext.ExecWithStoreProcedure<InvBOMEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region GetSerialTypeForBOM
        public bool GetSerialTypeForBOM(string partNumber)
        {
            // Finds the first tblInv row with this part number and intType 1 and returns its
            // bitInvSerialType; with no such row the default value reaches Convert.ToBoolean and
            // the result is false.
            return Convert.ToBoolean(_dBContext.Repository<tblInv>().Table().Where(p => p.strPartNumber == partNumber && p.intType == 1).Select(x => x.bitInvSerialType).FirstOrDefault());

        }
        #endregion

        #region GetInventoryDataForBOM
        public InvEntity GetInventoryDataForBOM(string partNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetInventoryDataForBOM";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);                
                return _dBContext.ExecWithStoreProcedure<InvEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }       
        #endregion

        #region GetBOMGPCalc
        public InvBOMEntity GetBOMGPCalc(string partNumber, string barCode, string locName, int GPCalcLPP)
        {
            try
            {
                _dBContext.ProcedureName = "GetBOMGPCalc";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                _dBContext.AddParameters("BarCode", barCode);
                _dBContext.AddParameters("LocName", locName);
                _dBContext.AddParameters("GPCalcLPP", GPCalcLPP);
                // GPCalcLPP is always sent here, unlike GetItemBOM, which drops it when zero; only
                // the first row is returned, or null.
                return _dBContext.ExecWithStoreProcedure<InvBOMEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region SaveSalesBOM
        /// <summary>
        /// transactionType is stored numerically on every line and, in adjust mode, is also mapped
        /// to a code used to clear the document's old BOM rows first. Returns true once all lines
        /// are written; any failure is rethrown.
        /// </summary>
        public bool SaveSalesBOM(List<InvBOMEntity> listBOM, byte transactionType, string strDocID = "", bool isAdjust = false)
        {
            try
            {
                if (isAdjust)
                {
                    String strBOMTransactionType = String.Empty;
                    // Mapping for the delete: 1 or 9 give "SO", 2 gives "QU", 6 gives "DA", and
                    // any other value falls to "SI", so a transactionType of 3 deletes under "SI".
                    if (transactionType == 1 || transactionType == 9)
                    {
                        strBOMTransactionType = "SO";
                    }
                    else if (transactionType == 2)
                    {
                        strBOMTransactionType = "QU";
                    }
                    else if (transactionType == 6)
                    {
                        strBOMTransactionType = "DA";
                    }
                    else
                    {
                        strBOMTransactionType = "SI";
                    }
                    // The old rows are removed by strDocID, but the new rows take their document
                    // id from each entity's DocId, so the two must agree for a clean replacement.
                    // With an empty listBOM, adjust mode deletes and writes nothing.
                    DeleteSalesBOM(strDocID, strBOMTransactionType);
                }
                // Each line is a separate POSBOMSave call with its parameters rebuilt on every
                // iteration; no TransactionScope is opened here, so atomicity across lines depends
                // on any transaction the caller supplies.
                foreach (InvBOMEntity bomValue in listBOM)
                {

                    _dBContext.ProcedureName = "POSBOMSave";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("InvDocId", bomValue.DocId);
                    _dBContext.AddParameters("LineNo", bomValue.LineNo);
                    _dBContext.AddParameters("MainLineNo", bomValue.MainLineNo);
                    _dBContext.AddParameters("PartNumber", bomValue.PartItemNumber);
                    _dBContext.AddParameters("Location", bomValue.LocName);
                    _dBContext.AddParameters("Qty", bomValue.Qty);
                    _dBContext.AddParameters("BinId", bomValue.BinId);
                    _dBContext.AddParameters("TransactionType", transactionType);
                    _dBContext.AddParameters("BOMQty", bomValue.BOMQty);
                    // The entity's Selling value is sent under the GLCalc parameter name.
                    _dBContext.AddParameters("GLCalc", bomValue.Selling);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                }
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region Delete Sales Bom
        /// <summary>
        /// Deletes the sales BOM rows for one document and two-letter transaction code; it can be
        /// called alone or from SaveSalesBOM's adjust path.
        /// </summary>
        public void DeleteSalesBOM(string strDocID, string strTransactionType)
        {
            try
            {
                _dBContext.ProcedureName = "prSalesBOM_Delete";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrInvDocId", strDocID);
                _dBContext.AddParameters("SQstrTransactionType", strTransactionType);

                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region GetBOMIsSumComp
        public bool GetBOMIsSumComp(string partNumber)
        {
            try
            {
                // Reads bitSumComp from the first auto-build tblInv row for the part; a missing
                // row or a null flag yields false.
                return Convert.ToBoolean(_dBContext.Repository<tblInv>().Table().Where(p => p.strPartNumber == partNumber && p.bitAutoBuild == true).Select(x => x.bitSumComp).FirstOrDefault());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion



        #region GetPriceListByDate
        public IEnumerable<PriceListByStartEndDateEntity> GetPriceListByDocDate(string partNumber, string priceList, DateTime docDate, string unit = null)
        {
            try
            {
                _dBContext.ProcedureName = "GetPriceListByDate";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                _dBContext.AddParameters("PriceList", priceList);
                _dBContext.AddParameters("DocDate", docDate);
                // Unit is always added, even when it is left at its default of null.
                _dBContext.AddParameters("Unit", unit);
                return _dBContext.ExecWithStoreProcedure<PriceListByStartEndDateEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region GetInvTypeForBOM
        public InvEntity GetInvTypeForBOM(string partNumber, string location)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvTypeForBOM";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                _dBContext.AddParameters("Location", location);
                // Returns the first row for the part at the location, or null when the procedure
                // returns none.
                return _dBContext.ExecWithStoreProcedure<InvEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
