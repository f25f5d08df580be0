/*
 * Returns the document transaction and VAT transaction reports as DataSets, so a procedure can
 * hand back several result tables in one call. Each method sets ProcedureName, builds its
 * parameters on _dBContext, and calls ExecWithStoreProcedureDataset with that name.
 */
using System;
using System.Data;
using Palladium.Model.DBContext;

namespace Palladium.BusinessService.GeneralLedger.Reports
{
    public class RptDocTransService : BaseService
    {
        public RptDocTransService() : base(false)
        {
        }

        /// <summary>
        /// dtpFinish is sent as SQEnd, and the optEntDate_IsChecked flag is forwarded unchanged
        /// along with the range.
        /// </summary>
        public DataSet ucRptDocTransLoadQuery_1(bool optEntDate_IsChecked, DateTime dtpStart, DateTime dtpFinish)
        {
            try
            {
                _dBContext.ProcedureName = "SPRptDocTransLoadQuery_1";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("optEntDate_IsChecked", optEntDate_IsChecked);
                _dBContext.AddParameters("SQStart", dtpStart);
                _dBContext.AddParameters("SQEnd", dtpFinish);
                return _dBContext.ExecWithStoreProcedureDataset(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// itemList goes as SQTaxList and IsAll as SQAllChecked. Each is sent whatever the other
        /// holds, so the item list still reaches the procedure when IsAll is true.
        /// </summary>
        public DataSet ucRptZRAVatTransLoadQuery(bool IsAll, string itemList , DateTime dtpStart, DateTime dtpFinish)
        {
            try
            {
                _dBContext.ProcedureName = "GetRptZRAVatTransDetails";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQTaxList", itemList);
                _dBContext.AddParameters("SQAllChecked", IsAll);
                _dBContext.AddParameters("SQStart", dtpStart);
                _dBContext.AddParameters("SQEnd", dtpFinish);
                return _dBContext.ExecWithStoreProcedureDataset(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
