/*
 * Looks up inventory location, bin, lot, serial and related-company data by running stored
 * procedures through the shared _dBContext. Each method sets ProcedureName, creates the parameter
 * set, adds its values and executes, so the context's parameter state is rebuilt on every call.
 * The four-argument GetInvLocationData overload also adjusts the returned quantities in memory.
 * GetInvBinLocationData sends empty text and unset nullable flags as DBNull, and adds a user-name
 * parameter only for newer mobile database versions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Palladium.Common;
using Palladium.Entities;
using Palladium.Entities.AccountsReceivable;
using Palladium.Entities.CommonEntity;
using InvBinExtEntity = Palladium.Entities.AccountsReceivable.InvBinExtEntity;
using InvBinLocationPickerEntity = Palladium.Entities.CommonEntity.InvBinLocationPickerEntity;
using Palladium.Model;
using System.Transactions;


namespace Palladium.BusinessService
{
    public class InvLocationPickerService : BaseService
    {
        public InvLocationPickerService() : base(false) { }

        /// <summary>
        /// Passes all five filters to GetInvLocationPickerData and returns the rows unchanged,
        /// without the quantity adjustments that the four-argument overload applies.
        /// </summary>
        public IEnumerable<InvLocationPickerEntity> GetInvLocationData(bool isServiceExpense, string partNumber,
                                                                         bool isWarehousesOnly, string userName, bool allowInactive)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvLocationPickerData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsServiceExpense", isServiceExpense);
                _dBContext.AddParameters("PartNumber", partNumber);
                _dBContext.AddParameters("IsWarehousesOnly", isWarehousesOnly);
                _dBContext.AddParameters("UserName", userName);
                _dBContext.AddParameters("AllowInactive", allowInactive);
                return _dBContext.ExecWithStoreProcedure<InvLocationPickerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Takes the same inputs as the five-argument GetInvLocationData but runs them against
        /// GetInvLocationPickerDataMobile. Its rows are returned without quantity adjustments.
        /// </summary>
        public IEnumerable<InvLocationPickerEntity> GetInvLocationDataMobile(bool isServiceExpense, string partNumber,
                                                                         bool isWarehousesOnly, string userName, bool allowInactive)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvLocationPickerDataMobile";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsServiceExpense", isServiceExpense);
                _dBContext.AddParameters("PartNumber", partNumber);
                _dBContext.AddParameters("IsWarehousesOnly", isWarehousesOnly);
                _dBContext.AddParameters("UserName", userName);
                _dBContext.AddParameters("AllowInactive", allowInactive);
                return _dBContext.ExecWithStoreProcedure<InvLocationPickerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Leaves out AllowInactive, so the procedure gets four parameters. ClearParameters runs
        /// before the parameter set is recreated.
        /// </summary>
        public IEnumerable<InvLocationPickerEntity> GetInvLocationData(bool isServiceExpense, string partNumber,
                                                                         bool isWarehousesOnly, string userName)
        {
            try
            {
                _dBContext.ClearParameters();
                _dBContext.ProcedureName = "GetInvLocationPickerData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsServiceExpense", isServiceExpense);
                _dBContext.AddParameters("PartNumber", partNumber);
                _dBContext.AddParameters("IsWarehousesOnly", isWarehousesOnly);
                _dBContext.AddParameters("UserName", userName);

                // ToList materialises the rows so the adjustments below change the same objects
                // that are returned to the caller.
                var result = _dBContext.ExecWithStoreProcedure<InvLocationPickerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                //check on to order quantity, the negative value should be subtracted with allocated quantity less and positive value are deducted from On Order quantity
                foreach (var invItem in result)
                {
                    // Example: Alloc 10 with TransferOrder -3 becomes 7, and OnOrder 20 with
                    // TransferOrder 5 becomes 15. A TransferOrder of 0 leaves both values
                    // unchanged.
                    if (invItem.TransferOrder < 0)
                    {
                        invItem.Alloc = invItem.Alloc + invItem.TransferOrder;// deduct negative value with alloc..
                    }
                    if (invItem.TransferOrder > 0)
                    {
                        invItem.OnOrder = invItem.OnOrder - invItem.TransferOrder;
                    }
                    // Negative goods-in-transit values are clamped to 0, so -2 becomes 0, while 0
                    // and positive values pass through unchanged.
                    if (invItem.GoodsInTransit < 0)
                    {
                        invItem.GoodsInTransit = 0;
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds the prInvBin_Search call from the request, which is dereferenced and so must not
        /// be null. Null or empty strings and unset nullable flags are sent as DBNull, and
        /// SQSearchText is always DBNull.
        /// </summary>
        public IEnumerable<InvBinExtEntity> GetInvBinLocationData(InvBinExtEntity request)
        {
            try
            {
                // Reads the mobile database version once; it decides below whether SQUserName is
                // part of the parameter list.
                int version = MobileDatabaseVersion;
                _dBContext.ProcedureName = "prInvBin_Search";
                _dBContext.CreateParameters();

                if (!String.IsNullOrEmpty(request.strLocName))
                {
                    _dBContext.AddParameters("SQstrLocationName", request.strLocName);
                }
                else
                {
                    _dBContext.AddParameters("SQstrLocationName", DBNull.Value);
                }

                if (!String.IsNullOrEmpty(request.strBinCode))
                {
                    _dBContext.AddParameters("SQBinCode", request.strBinCode);
                }
                else
                {
                    _dBContext.AddParameters("SQBinCode", DBNull.Value);
                }

                // SQUserName is added, always as DBNull, only when the version is 1321 or higher.
                // It sits between SQBinCode and SQstrPartNumber in the parameter order.
                if (version >= 1321)
                {
                    _dBContext.AddParameters("SQUserName", DBNull.Value);
                }


                if (!String.IsNullOrEmpty(request.strPartNumber))
                {
                    _dBContext.AddParameters("SQstrPartNumber", request.strPartNumber);
                }
                else
                {
                    _dBContext.AddParameters("SQstrPartNumber", DBNull.Value);
                }

                _dBContext.AddParameters("SQSearchText", DBNull.Value);

                // HasValue separates an unset flag, which is sent as DBNull, from an explicit
                // false, which is sent as false.
                if (request.bitAllowed.HasValue)
                {
                    _dBContext.AddParameters("SQbitAllowed", request.bitAllowed);
                }
                else
                {
                    _dBContext.AddParameters("SQbitAllowed", DBNull.Value);
                }

                if (request.bitDefault.HasValue)
                {
                    _dBContext.AddParameters("SQbitDefault", request.bitDefault);
                }
                else
                {
                    _dBContext.AddParameters("SQbitDefault", DBNull.Value);
                }

                // The rows are materialised with ToList before the method returns.
                var result = _dBContext.ExecWithStoreProcedure<InvBinExtEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList(); ;
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Looks up extended lot data for one part, lot number and location. Unlike
        /// GetInvBinLocationData, this method does not convert null or empty strings to DBNull.
        /// </summary>
        public IEnumerable<InvLotExtEntity> GetInvLotExt(string partNumber, string lotNumber, string locationName)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvLotExt";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("strPartNumber", partNumber);
                _dBContext.AddParameters("strLotNumber", lotNumber);
                _dBContext.AddParameters("strLocName", locationName);
                return _dBContext.ExecWithStoreProcedure<InvLotExtEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Has the same shape as GetInvLotExt but is keyed by serial number instead of lot number.
        /// </summary>
        public IEnumerable<InvSerialExtEntity> GetInvSerialExt(string partNumber, string strSerialNumber, string locationName)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvSerialExt";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("strPartNumber", partNumber);
                _dBContext.AddParameters("strSerialNumber", strSerialNumber);
                _dBContext.AddParameters("strLocName", locationName);
                return _dBContext.ExecWithStoreProcedure<InvSerialExtEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Uses the same SQstrLocationName parameter name as prInvBin_Search and passes the
        /// location without a null or empty check.
        /// </summary>
        public IEnumerable<InvBinLocationPickerEntity> GetBinsByLocation(string locationName)
        {
            try
            {
                _dBContext.ProcedureName = "GetBinsByLocation";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQstrLocationName", locationName);
                return _dBContext.ExecWithStoreProcedure<InvBinLocationPickerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs a procedure with no parameters, materialises the rows, and calls Save before
        /// returning them.
        /// </summary>
        public IEnumerable<InvLocationPickerEntity> GetInvLocationDataForNonExistingItem()
        {
            try
            {
                _dBContext.ProcedureName = "GetInvLocationDataForNonExistingItem";
                _dBContext.CreateParameters();
                var invLocationPickerList = _dBContext.ExecWithStoreProcedure<InvLocationPickerEntity>(_dBContext.GetExecuteSqlCommand()).ToList();
                _dBContext.Save();
                return invLocationPickerList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Calls GetLocationBinsList with the location, part number, zero-on-hand flag and user
        /// name while a TransactionScope is open, and returns the results mapped to strings.
        /// </summary>
        public IEnumerable<string> GetInventoryLocationListByName(string strLocName, string strPartNumber, string strSearchText, string strBinID, bool blnZeroOnHand, string strUserName)
        {
            try
            {
                using (var scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetLocationBinsList";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("SQstrLocationName", strLocName);
                    _dBContext.AddParameters("SQstrPartNumber", strPartNumber);
                    _dBContext.AddParameters("SQstrSearchText", DBNull.Value);
                    _dBContext.AddParameters("SQstrBinIds", DBNull.Value);
                    _dBContext.AddParameters("SQblnZeroOnHand", blnZeroOnHand);
                    _dBContext.AddParameters("SQstrUserName", strUserName);
                    return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()); ;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the vendor rows of related companies for one part number, using the
        /// GetRelatedCompanyInvData procedure.
        /// </summary>
        public IEnumerable<InvVendorEntity> GetRelatedCompanyInv(string partNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetRelatedCompanyInvData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                IEnumerable<InvVendorEntity> partNumberList = _dBContext.ExecWithStoreProcedure<InvVendorEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return partNumberList;
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

    }
}
