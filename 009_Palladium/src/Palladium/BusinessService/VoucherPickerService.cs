/*
 * Fetches every voucher for a picker by running the parameterless GetAllVouchers procedure through
 * the shared _dBContext. The rows are materialised with ToList, and Save is called before they are
 * returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Palladium.Common;
using Palladium.Entities;
using Palladium.Model;
using Palladium.Model.DBContext;

namespace Palladium.BusinessService
{
    public class VoucherPickerService : BaseService
    {
        public VoucherPickerService() : base(false) { }

        public IEnumerable<VoucherPickerEntity> GetAllVouchers()
        {
            try
            {
                _dBContext.ProcedureName = "GetAllVouchers";
                _dBContext.CreateParameters();
                // ToList runs the procedure and reads its rows before Save is called.
                var voucherPickerList = _dBContext.ExecWithStoreProcedure<VoucherPickerEntity>(_dBContext.GetExecuteSqlCommand()).ToList();
                _dBContext.Save();
                return voucherPickerList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


    }
}
