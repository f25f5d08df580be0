/*
 * Reads and writes the EFRIS register settings for Uganda through two stored procedures on the
 * inherited context. The getter returns the first settings row, or null when the procedure yields
 * none. The save method maps each field of the same entity type to a named procedure parameter and
 * runs the procedure inside a transaction scope. The entity returned by the getter can therefore
 * be edited and passed back to be saved.
 */
using Palladium.Entities;
using Palladium.Model;
using Palladium.Model.DBContext;
using System;
using System.Linq;
using System.Transactions;
using CommonEntity = Palladium.Entities.CommonEntity;

namespace Palladium.BusinessService
{
    public class UgandaEFRISRegisterConfigService : BaseService
    {
        #region Constructors
        public UgandaEFRISRegisterConfigService() : base(false) { }
        #endregion
        public CommonEntity.UgandaEFRISTransactionHelperEntity GetEFRISRegisterUgandaSettings()
        {
            try
            {
                _dBContext.ProcedureName = "GetEFRISRegisterUgandaSettings";//Changing the procedure name
                _dBContext.CreateParameters();
                // FirstOrDefault keeps only the first row, so any extra rows are ignored and no
                // rows gives null.
                return _dBContext.ExecWithStoreProcedure<CommonEntity.UgandaEFRISTransactionHelperEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// The argument must not be null, since each field is read from it before the procedure
        /// runs.
        /// </summary>
        public string AddUpdateEFRISRegisterConfigUganda(CommonEntity.UgandaEFRISTransactionHelperEntity eFRISRegisterConfigUgandaSettings)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "AddUpdateEFRISRegisterConfigUganda";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("IPAddress", eFRISRegisterConfigUgandaSettings.ipAddress);
                    _dBContext.AddParameters("TIN", eFRISRegisterConfigUgandaSettings.tin);
                    _dBContext.AddParameters("LegalName", eFRISRegisterConfigUgandaSettings.legalName);
                    _dBContext.AddParameters("Email", eFRISRegisterConfigUgandaSettings.emailAddress);
                    _dBContext.AddParameters("MobileNo", eFRISRegisterConfigUgandaSettings.mobilePhone);
                    _dBContext.AddParameters("LinePhone", eFRISRegisterConfigUgandaSettings.linePhone);
                    _dBContext.AddParameters("BranchID", eFRISRegisterConfigUgandaSettings.branchId);
                    _dBContext.AddParameters("BusinessName", eFRISRegisterConfigUgandaSettings.businessName);
                    _dBContext.AddParameters("Address", eFRISRegisterConfigUgandaSettings.address);
                    _dBContext.AddParameters("DeviceNo", eFRISRegisterConfigUgandaSettings.deviceNo);
                    _dBContext.AddParameters("PlaceOfBusiness", eFRISRegisterConfigUgandaSettings.placeOfBusiness);
                    _dBContext.AddParameters("InvoiceKind", eFRISRegisterConfigUgandaSettings.invoiceKind);
                    _dBContext.AddParameters("InterfaceCode", eFRISRegisterConfigUgandaSettings.interfaceCode);
                    _dBContext.AddParameters("InvoiceRowAllowed", eFRISRegisterConfigUgandaSettings.invoiceRowAllowed);
                    // Add or update is not chosen in this method; the same parameter set,
                    // including ID, is sent in both cases.
                    _dBContext.AddParameters("ID", eFRISRegisterConfigUgandaSettings.id);

                    // ExecuteWithStoreProc is used rather than the reading call, since no rows are
                    // mapped back from this procedure.
                    _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                    _dBContext.Save();
                    scope.Complete();
                    // The fixed string Done is returned only after Complete. Any failure is
                    // rethrown instead, so callers never see another return value.
                    return "Done";
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
    }
}
