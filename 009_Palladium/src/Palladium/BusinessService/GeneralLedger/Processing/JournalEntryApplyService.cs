/*
 * Reads apply details from one stored procedure, GetJournalEntryApplyDetails, either by vendor or
 * by customer. Both methods send the same six parameters in the same order and differ only in
 * which of SQVendor and SQstrCustName carries the caller's value, while the other gets an empty
 * string. The rows are read into a list before returning, so any failure surfaces inside the try
 * and is thrown again.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Palladium.Model.DBContext;
using Palladium.Entities.GeneralLedger.Processing;

namespace Palladium.BusinessService.GeneralLedger.Processing
{
    public class JournalEntryApplyService : BaseService
    {
        public JournalEntryApplyService() : base(false)
        {
        }

        /// <summary>
        /// VenderLength is sent as VendorNameLength. Type, SelectedSort and Currency pass through
        /// unchanged, so their meaning is set by the procedure.
        /// </summary>
        public IEnumerable<JournalEntryApplyEntity> GetJournalEntryVendorApplyData(int Type, int VenderLength, string SelectedSort, string Vendor, string Currency)
        {
            try
            {
                _dBContext.ProcedureName = "GetJournalEntryApplyDetails";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Type", Type);
                _dBContext.AddParameters("VendorNameLength", VenderLength);
                _dBContext.AddParameters("SelectedSort", SelectedSort);
                _dBContext.AddParameters("SQVendor", Vendor);
                _dBContext.AddParameters("SQstrCustName", string.Empty); //"Not used for apVendorAdj"
                _dBContext.AddParameters("SQCurrency", Currency);
                return _dBContext.ExecWithStoreProcedure<JournalEntryApplyEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The customer query still passes its length argument as VendorNameLength, the same
        /// parameter the vendor query fills, because both methods call the procedure with the same
        /// parameter names.
        /// </summary>
        public IEnumerable<JournalEntryApplyEntity> GetJournalEntryCustomerApplyData(int Type, int VenderLength, string SelectedSort, string Customer, string Currency)
        {
            try
            {
                _dBContext.ProcedureName = "GetJournalEntryApplyDetails";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Type", Type);
                _dBContext.AddParameters("VendorNameLength", VenderLength);
                _dBContext.AddParameters("SelectedSort", SelectedSort);
                _dBContext.AddParameters("SQVendor", string.Empty); //"Not used for arCustAdj"
                _dBContext.AddParameters("SQstrCustName", Customer);
                _dBContext.AddParameters("SQCurrency", Currency);
                return _dBContext.ExecWithStoreProcedure<JournalEntryApplyEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
