/*
 * Loads sales documents for a picker. For a chosen document number it also returns sales order
 * conversion details and picked invoice document numbers. Each method runs a stored procedure on
 * the shared _dBContext in the same sequence: name the procedure, call CreateParameters, add
 * parameters, then execute. A second constructor can replace the context with one built from a
 * given connection string.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Model;
using Palladium.Model.DBContext;

namespace Palladium.BusinessService
{
    public class SalesDocPickerService : BaseService
    {
        public SalesDocPickerService() : base(false) { }

        /// <summary>
        /// A non-empty connection string replaces the inherited _dBContext with a new DbContext on
        /// that connection. A null or empty string keeps the base context.
        /// </summary>
        public SalesDocPickerService(string connectionString) : base(false)
        {
            // Create Database Context for General purpose
            if (!string.IsNullOrEmpty(connectionString))
            {
                _dBContext = new DbContext(connectionString);
            }
        }

        //SP 'GetSalesDocumentData'
        public IEnumerable<SalesDocPartialEntity> GetSalesDocumentList(String customerName, String pickedCustomer, int invoiceType, int sortType,
                                                                DateTime startDate, DateTime endDate, int selectedQuote, bool isBookmark, bool isCriteriaWorkflow,
                                                                bool isARCreateReturnIcon, String location, int department, String deliveryRouteID, String search, bool isWorkShop, bool IsCreditNote, String UserName)
        {
            try
            {
                _dBContext.ProcedureName = "GetSalesDocumentData";
                _dBContext.CreateParameters();
                // A null customer name or picked customer is sent as an empty string rather than
                // NULL, as is a null delivery route further down.
                _dBContext.AddParameters("CustName", (customerName ?? ""));
                _dBContext.AddParameters("PickedCustName", (pickedCustomer ?? ""));
                _dBContext.AddParameters("InvoiceType", invoiceType);
                _dBContext.AddParameters("SortType", sortType);
                _dBContext.AddParameters("StartDate", startDate);
                _dBContext.AddParameters("EndDate", endDate);
                _dBContext.AddParameters("SelectedQuote", selectedQuote);
                _dBContext.AddParameters("IsBookmark", isBookmark);
                _dBContext.AddParameters("IsCriteriaWorkflow", isCriteriaWorkflow);
                _dBContext.AddParameters("IsARCreateReturnIcon", isARCreateReturnIcon);
                // An empty location becomes "%%", which as a LIKE pattern matches any value.
                _dBContext.AddParameters("Location", string.IsNullOrEmpty(location) ? "%%" : location);
                _dBContext.AddParameters("Department", department);
                _dBContext.AddParameters("DeliveryRouteID", (deliveryRouteID ?? ""));
                // Search is wrapped for substring matching, so "bolt" becomes "%bolt%". A null or
                // empty search becomes "%%".
                _dBContext.AddParameters("Search", string.IsNullOrEmpty(search) ? "%%" : "%" + search + "%");
                _dBContext.AddParameters("isWorkShop", isWorkShop);
                _dBContext.AddParameters("IsCreditNote", IsCreditNote);
                // IsBPToolsMode is read from the static SystemVariables at call time, not taken
                // from the caller's arguments.
                _dBContext.AddParameters("IsBPToolsMode", SystemVariables.IsBPToolsMode);
                // UserName is passed exactly as given, with no conversion of null.
                _dBContext.AddParameters("UserName", UserName);
                return _dBContext.ExecWithStoreProcedure<SalesDocPartialEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<ConvertSalesOrderDTDetails> GetSalesOrderConvertDetails(string Docnumber)
        {
            try
            {
                _dBContext.ProcedureName = "SPGetSalesOrderConvertDetails";
                _dBContext.CreateParameters();
                // A null document number is sent as an empty string.
                _dBContext.AddParameters("SQdocNumber", (Docnumber ?? ""));               
                return _dBContext.ExecWithStoreProcedure<ConvertSalesOrderDTDetails>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        public IEnumerable<OrderDocDTEntity> GetPickedInvDocNumber(string Docnumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetPickedInvDocNumber";
                _dBContext.CreateParameters();
                // A null document number is sent as an empty string here as well.
                _dBContext.AddParameters("DocNumber", (Docnumber ?? ""));
                return _dBContext.ExecWithStoreProcedure<OrderDocDTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
