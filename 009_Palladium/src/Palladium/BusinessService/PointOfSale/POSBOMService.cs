/*
 * Reads and saves bill-of-material data for point-of-sale documents, through stored procedures and
 * LINQ queries on tblInv, all via the inherited _dBContext. Each stored-procedure method sets
 * ProcedureName, calls CreateParameters, adds its parameters and then executes, in that order.
 * These steps share the single context's state, so a method's parameters must be built and run
 * before another method starts building. The connection-string constructor replaces the context,
 * while the parameterless one keeps whatever base(false) sets up.
 */
using Palladium.Entities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Palladium.BusinessService.PointOfSale
{
    public class POSBOMService : BaseService
    {
        #region Fields

        /// <summary>
        /// Holds the connection string exactly as given to the constructor and stays empty with the
        /// parameterless constructor.
        /// </summary>
        private string _connectionString = string.Empty;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructors
        /// </summary>
        public POSBOMService() : base(false) // to prevent new object intantiation
        {

        }

        public POSBOMService(string connectionString) : base(false)
        {
            _connectionString = connectionString;
            // A context is created only for a non-empty string, so passing null or "" leaves
            // _dBContext as the base constructor set it.
            if (!string.IsNullOrEmpty(_connectionString))
            {
                _dBContext = new Model.DBContext.DbContext(_connectionString);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Get Part Item Bill of Material
        /// </summary>
        public IEnumerable<InvBOMEntity> GetItemBOM(DateTime docDate, string partNumber = "", string location = "", string docId = "",
                                                    string docType = "", int lineNo = 0, int GPCalcLPP = 0, int GPCalcInvLevel = 0, string pricelist = "")
        {
            try
            {
                // Required parameters are PartNumber, LocName and DocDate; the rest are sent only
                // when set. A non-blank docId adds both DocId and DocType, nonzero lineNo,
                // GPCalcLPP and GPCalcInvLevel are added, and a non-blank pricelist is added. For
                // example, lineNo 0 sends no LineNo parameter at all.
                _dBContext.ProcedureName = "GetItemBOMSelectAll";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                // A null location is sent as an empty string, while partNumber is passed through
                // unchanged.
                _dBContext.AddParameters("LocName", location == null ? "" : location);
                if (!string.IsNullOrWhiteSpace(docId) && docId != "")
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
                if (!string.IsNullOrWhiteSpace(pricelist) && pricelist != "")
                {
                    _dBContext.AddParameters("Pricelist", pricelist);
                }
                // ToList runs the procedure and materializes every row before returning.
                _dBContext.AddParameters("DocDate", docDate);
                return _dBContext.ExecWithStoreProcedure<InvBOMEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public bool GetSerialTypeForBOM(string partNumber)
        {
            // Takes the first tblInv row with this part number and intType 1. When no row matches,
            // FirstOrDefault yields a default value, and the conversion gives false.
            return Convert.ToBoolean(_dBContext.Repository<Model.tblInv>().Table().Where(p => p.strPartNumber == partNumber && p.intType == 1).Select(x => x.bitInvSerialType).FirstOrDefault());
        }

        public InvEntity GetInventoryDataForBOM(string partNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetInventoryDataForBOM";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                // Returns null when the procedure yields no rows; only the first row is used
                // otherwise.
                return _dBContext.ExecWithStoreProcedure<InvEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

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
                // Only the first returned row is used, and the result is null when no row comes
                // back.
                return _dBContext.ExecWithStoreProcedure<InvBOMEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public bool SaveSalesBOM(List<InvBOMEntity> listBOM, string transactionType)
        {
            try
            {
                // Runs POSBOMSave once per item, rebuilding the parameter list each time so values
                // from the previous item are not carried over. An empty list makes no database
                // call and still returns true. The item's Selling value is sent as GLCalc.
                foreach (var itemBOM in listBOM)
                {
                    _dBContext.ProcedureName = "POSBOMSave";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("InvDocId", itemBOM.DocId);
                    _dBContext.AddParameters("LineNo", itemBOM.LineNo);
                    _dBContext.AddParameters("MainLineNo", itemBOM.MainLineNo);
                    _dBContext.AddParameters("PartNumber", itemBOM.PartItemNumber);
                    _dBContext.AddParameters("Location", itemBOM.LocName);
                    _dBContext.AddParameters("Qty", itemBOM.Qty);
                    _dBContext.AddParameters("BinId", itemBOM.BinId);
                    _dBContext.AddParameters("TransactionType", transactionType);
                    _dBContext.AddParameters("BOMQty", itemBOM.BOMQty);
                    _dBContext.AddParameters("GLCalc", itemBOM.Selling);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                }

                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public bool GetBOMIsSumComp(string partNumber)
        {
            try
            {
                // Only rows with bitAutoBuild set are considered, and bitSumComp comes from the
                // first match. A part that is not auto-built, or is missing, gives false.
                return Convert.ToBoolean(_dBContext.Repository<Model.tblInv>().Table().Where(p => p.strPartNumber == partNumber && p.bitAutoBuild == true).Select(x => x.bitSumComp).FirstOrDefault());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
    }
}
