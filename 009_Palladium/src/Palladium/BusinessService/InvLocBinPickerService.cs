/*
 * Reads the company option flag bitNegInv from the first tblCoOpt row; an empty table gives false,
 * the default that FirstOrDefault returns for bool.
 */
using Palladium.Entities;
using System;
using System.Linq;
using Palladium.Model;

namespace Palladium.BusinessService
{
    public class InvLocBinPickerService : BaseService
    {
        public InvLocBinPickerService() : base(false)
        {

        }

        public bool GetNegInvCheck()
        {
            try
            {
                return _dBContext.Repository<tblCoOpt>().Table().Select(a => a.bitNegInv).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw;
            }
        }
    }
}
