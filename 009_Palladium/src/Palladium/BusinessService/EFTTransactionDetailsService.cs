/*
 * Records an EFT request and response against an invoice document and module type through the
 * AddEFTTransactionDetails stored procedure. Both public methods send the same five parameters.
 * The first runs inside its own TransactionScope; the second joins whatever ambient transaction
 * the caller already has. Each returns "Done" on success and rethrows any exception.
 */
using System;
using System.Linq;
using Palladium.Common.Enums;
using Palladium.Common.Helpers;
using System.Transactions;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Model;
using Palladium.Model.DBContext;
using Palladium.Entities.CommonEntity;

namespace Palladium.BusinessService
{
    public class EFTTransactionDetailsService : BaseService
    {
        public EFTTransactionDetailsService() : base(false) { }

        /// <summary>
        /// The scope is completed only after Save succeeds. An exception earlier leaves it
        /// uncompleted, so disposing it rolls the insert back.
        /// </summary>
        public string AddEFTTransactionDetails(EFTTransactionDetailsEntity feftTransactionDetails)
        {
            try
            {

                using (TransactionScope ts = new TransactionScope())
                {
                    _dBContext.ProcedureName = "AddEFTTransactionDetails";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("InvoiceDocID", feftTransactionDetails.InvoiceDocID);
                    _dBContext.AddParameters("ModuleType", feftTransactionDetails.ModuleType);
                    _dBContext.AddParameters("EFTType", feftTransactionDetails.EFTType);
                    // A parameter whose value is C# null counts as not supplied in ADO.NET, so
                    // missing request or response data is sent as DBNull to store SQL NULL.
                    _dBContext.AddParameters("RequestData", feftTransactionDetails.RequestData == null ? (object)System.DBNull.Value : feftTransactionDetails.RequestData);
                    _dBContext.AddParameters("ResponseData", feftTransactionDetails.ResponseData == null ? (object)System.DBNull.Value : feftTransactionDetails.ResponseData);


                    _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(),
                            _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    ts.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }
        /// <summary>
        /// Sends the same procedure and parameters as the method above, but opens no scope of its
        /// own. Inside a caller's TransactionScope it commits or rolls back with that scope; with
        /// no ambient transaction it takes effect on its own.
        /// </summary>
        public string AddEFTTransactionResponceDetails(EFTTransactionDetailsEntity feftTransactionDetails)
        {
            try
            {
             
                _dBContext.ProcedureName = "AddEFTTransactionDetails";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("InvoiceDocID", feftTransactionDetails.InvoiceDocID);
                _dBContext.AddParameters("ModuleType", feftTransactionDetails.ModuleType);
                _dBContext.AddParameters("EFTType", feftTransactionDetails.EFTType);
                _dBContext.AddParameters("RequestData", feftTransactionDetails.RequestData == null ? (object)System.DBNull.Value : feftTransactionDetails.RequestData);
                _dBContext.AddParameters("ResponseData", feftTransactionDetails.ResponseData == null ? (object)System.DBNull.Value : feftTransactionDetails.ResponseData);


                _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(),
                        _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "Done";
                
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }
   
      
    }
}
