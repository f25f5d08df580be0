/*
 * Wraps the inventory location and bin stored procedures in service methods that return typed
 * rows, scalars or fixed status strings to the caller. Nearly every method drives the shared
 * _dBContext in the same order: set ProcedureName, call CreateParameters, add named parameters,
 * then run GetExecuteSqlCommand with the Parameters array. Because that procedure name and
 * parameter list live on one shared context, each call must finish building and running its
 * command before another method starts. Some writes run inside a TransactionScope that is
 * completed only after every step succeeds. AddUpdateInvLocation also drives UpdateInvBinLocs, so
 * location settings and per-bin user access are saved in one scope.
 */
#region Usings. Do not delete. Add missing usings here.

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Transactions;
using Palladium.Common.Helpers;
using Palladium.Entities;
using Palladium.Entities.Inventory;
using Palladium.Model;
using Palladium.Model.DBContext;

#endregion

namespace Palladium.BusinessService.Inventory
{
    public class InvLocationsService : BaseService
    {
        public InvLocationsService()
            : base(false) { }

        #region GetInvLocations

        /// <summary>
        /// Returns every inventory location row from the procedure without parameters; the scope is
        /// left uncompleted, and the sequence is returned as produced by ExecWithStoreProcedure,
        /// not copied into a list.
        /// </summary>
        public IEnumerable<InvLocEntity> GetInvLocations()
        {
            try
            {
                using (TransactionScope scope = new System.Transactions.TransactionScope())
                {
                    _dBContext.ProcedureName = "GetInventoryLocations";
                    _dBContext.CreateParameters();
                    return _dBContext.ExecWithStoreProcedure<InvLocEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region GetInvLocationsData

        /// <summary>
        /// Fetches one page of location rows filtered by searchText; pair it with
        /// GetInvLocationsDataCount using the same search text to get the total for paging.
        /// </summary>
        public IEnumerable<InventoryLocationEntity> GetInvLocationsData(int pageNumber, int pageSize, string searchText)
        {
            try
            {
                using (TransactionScope scope = new System.Transactions.TransactionScope())
                {
                    _dBContext.ProcedureName = "GetInvLocationsData";
                    _dBContext.CreateParameters();
                    // pageNumber and pageSize are ints, so the boxed values are never null and
                    // both are always sent as numbers; only Search can become DBNull.
                    _dBContext.AddParameters("PageNumber", (object)pageNumber ?? DBNull.Value);
                    _dBContext.AddParameters("PageSize", (object)pageSize ?? DBNull.Value);
                    _dBContext.AddParameters("Search", searchText == null ? DBNull.Value : (object)searchText);
                    // ToList runs the query and holds every row before scope.Complete, so the
                    // returned list does not depend on the scope staying open.
                    var result = _dBContext.ExecWithStoreProcedure<InventoryLocationEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                    _dBContext.Save();
                    scope.Complete();
                    return result;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns the number of rows matching SearchText, taken from the first row of the
        /// procedure result; with no rows FirstOrDefault yields 0. This runs outside any
        /// TransactionScope.
        /// </summary>
        public int GetInvLocationsDataCount(string SearchText)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvLocationsDataCount";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Search", SearchText == null ? DBNull.Value : (object)SearchText);

                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion



        #region GetAllowedUsers

        /// <summary>
        /// Lists user names for the location named _textInvLocationName; the name is passed as
        /// given, with no null-to-DBNull conversion as in the paged query.
        /// </summary>
        public IEnumerable<string> GetAllowedUsers(string _textInvLocationName)
        {
            try
            {
                using (TransactionScope scope = new System.Transactions.TransactionScope())
                {
                    _dBContext.ProcedureName = "GetAllowedUsers";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("LocName", _textInvLocationName);
                    return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region GetNoAccessUsers

        /// <summary>
        /// Same shape as GetAllowedUsers but calls the no-access procedure; its result is the usual
        /// input to GetStrMsg.
        /// </summary>
        public IEnumerable<string> GetNoAccessUsers(string _textInvLocationName)
        {
            try
            {
                using (TransactionScope scope = new System.Transactions.TransactionScope())
                {
                    _dBContext.ProcedureName = "GetInvLocNoAccessUser";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("LocName", _textInvLocationName);
                    return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region UpdateInvLocation

        /// <summary>
        /// Passes the new and old location names to the update procedure and saves; no
        /// TransactionScope is opened here, and the result is the fixed lowercase string "done",
        /// unlike the "Done" used elsewhere.
        /// </summary>
        public string UpdateInvLocation(string SQNewLoc, string SQOldLoc)
        {
            try
            {
                _dBContext.ProcedureName = "UpdateInvLocation";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQNewLoc", SQNewLoc);
                _dBContext.AddParameters("SQOldLoc", SQOldLoc);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region AddUpdateInvLocation
        /// <summary>
        /// Inserts or edits a location from the helper, where isEdit and oldInvLocationName tell
        /// the procedure which row to change, then applies bin-level user access in the same scope.
        /// </summary>
        public String AddUpdateInvLocation(InvLocationHelper invLocationHelperData)
        {
            try
            {
                using (TransactionScope scope = new System.Transactions.TransactionScope())
                {
                    _dBContext.ProcedureName = "AddUpdatetblInvLocation";
                    _dBContext.CreateParameters();
                    // Reading invlocationEntity here throws NullReferenceException if the helper
                    // has no entity, before any command runs.
                    _dBContext.AddParameters("Loc", invLocationHelperData.invlocationEntity.LocationName);
                    _dBContext.AddParameters("Desc", invLocationHelperData.invlocationEntity.Description);
                    _dBContext.AddParameters("Def", invLocationHelperData.invlocationEntity.IsDefault);
                    _dBContext.AddParameters("IntType", invLocationHelperData.invlocationEntity.Type);
                    _dBContext.AddParameters("CustSale", invLocationHelperData.invlocationEntity.IsCustSale);
                    _dBContext.AddParameters("CustReturn", invLocationHelperData.invlocationEntity.IsCustReturn);
                    _dBContext.AddParameters("VendReceive", invLocationHelperData.invlocationEntity.IsVendReceive);
                    _dBContext.AddParameters("VendReturn", invLocationHelperData.invlocationEntity.IsVendReturn);
                    _dBContext.AddParameters("IsEdit", invLocationHelperData.isEdit);
                    _dBContext.AddParameters("OldName", invLocationHelperData.oldInvLocationName);
                    _dBContext.AddParameters("chkEnableSecurity", invLocationHelperData.chkEnableSecurity);
                    _dBContext.AddParameters("allowedUserCount", invLocationHelperData.allowedUserCount);
                    _dBContext.AddParameters("allowedUserCommaSeprated", invLocationHelperData.allowedUserCommaSeprated);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();


                    // InvBinLocSecList must not be null, since Count is read directly. When it has
                    // entries, UpdateInvBinLocs runs inside this scope, so its procedure calls
                    // commit or roll back together with the location change.
                    if (invLocationHelperData.InvBinLocSecList.Count > 0)
                    {
                        UpdateInvBinLocs(invLocationHelperData);
                    }

                    // Reached only if every step above succeeded; an exception skips Complete, so
                    // the disposed scope rolls back work enlisted in it.
                    scope.Complete();

                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region GetStrMsg
        /// <summary>
        /// Builds a message listing which users in NoAccessUserList still have a tblUser row for
        /// textInvLocationName, one query per user.
        /// </summary>
        public String GetStrMsg(IEnumerable<string> NoAccessUserList, string textInvLocationName)
        {
            try
            {
                string strMsg = string.Empty;
                using (TransactionScope scope = new System.Transactions.TransactionScope())
                {
                    foreach (string _user in NoAccessUserList)
                    {
                        // Count() > 0 tests whether a matching row exists; the Select does not
                        // change the count.
                        if (_dBContext.Repository<tblUser>().Table().Where(a => a.strUserName == _user && a.strLocName == textInvLocationName).Select(strLocName => strLocName).Count() > 0)
                        {
                            // The newline goes before each name, so a non-empty result begins with
                            // a line break: matches for A and B give NewLine + "A" + NewLine +
                            // "B", and no matches give an empty string.
                            strMsg = strMsg + Environment.NewLine + _user;
                        }
                    }

                    return strMsg;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        #endregion


        #region DeleteLocation
        /// <summary>
        /// Deletes a location through raw command text rather than the ProcedureName pattern and
        /// returns the count from the procedure's first result row.
        /// </summary>
        public int DeleteLocation(string invLocationName)
        {
            try
            {
                using (TransactionScope scope = new System.Transactions.TransactionScope())
                {
                    // The parameter is declared nvarchar of size 10, so longer names are cut to 10
                    // characters when sent; First throws InvalidOperationException if the
                    // procedure returns no row, which is then rethrown.
                    int deleteRecordCount = _dBContext.ExecWithStoreProcedure<int>("DeleteInvLocation @LocName",
                           new System.Data.SqlClient.SqlParameter("LocName", SqlDbType.NVarChar, 10) { Value = invLocationName }).First();
                    _dBContext.Save();
                    scope.Complete();
                    return Convert.ToInt32(deleteRecordCount);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region DeleteInvBin
        /// <summary>
        /// Removes one bin from a location by location name and bin code, saving without a
        /// TransactionScope; it calls ExecuteWithStoreProc, not ExecuteWithStoreProcedure.
        /// </summary>
        public String DeleteInvBin(string LocName, string BinCode)
        {
            try
            {
                _dBContext.ProcedureName = "DeleteInvLocationBin";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("LocName", LocName);
                _dBContext.AddParameters("BinCode", BinCode);
                _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region DefaultLocationChange

        /// <summary>
        /// Makes the inventory location identified by invLocationName the default location
        /// </summary>
        /// <param name="invLocationName"></param>
        /// <returns></returns>
        public int DefaultLocationChange(string invLocationName)
        {
            try
            {
                using (TransactionScope scope = new System.Transactions.TransactionScope())
                {
                    // First throws InvalidOperationException when no tblInvLoc row has this name,
                    // so an unknown location fails here before any change.
                    int type = _dBContext.Repository<tblInvLoc>().Table().Where(a => a.strLocName == invLocationName).Select(m => m.intType).First();

                    // Only the Warehouse type passes; any other type throws inside the scope, so
                    // Complete is never reached and the default is left unchanged.
                    if (type != (int)Palladium.Common.Enums.InvLocationTypesEnum.Warehouse)
                    {
                        throw new InvalidUserOperationException("Only Warehouses can be set as default.");
                    }
                    _dBContext.ProcedureName = "ChangeDefaultInvLocation";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("LocName", invLocationName);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    scope.Complete();
                    // Success always returns 0; failures surface only as exceptions.
                    return 0;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region GetIngIDInvLocBin

        /// <summary>
        /// Looks up the id of a bin from its location name and bin code; if the procedure returns
        /// no row, FirstOrDefault yields 0, so callers cannot tell a missing bin from id 0.
        /// </summary>
        public Int64 GetIngIDInvLocBin(string strLocationName, string strOldBinCode)
        {
            _dBContext.ProcedureName = "GetIngIDInvLocBin";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("LocationName", strLocationName);
            _dBContext.AddParameters("BinCode", strOldBinCode);
            var result = _dBContext.ExecWithStoreProcedure<Int64>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            return result.FirstOrDefault();
        }

        #endregion

        #region GetBinLocationList

        /// <summary>
        /// Lists bins, filtering by location and bin code only when those fields are set on
        /// invBinLoc.
        /// </summary>
        public IEnumerable<InvBinLocEntity> GetBinLocationList(InvBinLocEntity invBinLoc)
        {
            _dBContext.ProcedureName = "GetInvBinLocation";
            _dBContext.CreateParameters();
            // A null field is left out of the call altogether rather than sent as DBNull.
            if (invBinLoc.LocName != null)
                _dBContext.AddParameters("LocationName", invBinLoc.LocName);

            if (invBinLoc.BinCode != null)
                _dBContext.AddParameters("BinCode", invBinLoc.BinCode);

            return _dBContext.ExecWithStoreProcedure<InvBinLocEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
        }

        #endregion

        #region CheckAllBins

        /// <summary>
        /// Returns the first row of the CheckAllBins procedure, or null when it returns none; Save
        /// is called after the read.
        /// </summary>
        public InvBinLocEntity CheckAllBins()
        {
            _dBContext.ProcedureName = "CheckAllBins";
            _dBContext.CreateParameters();
            var res = _dBContext.ExecWithStoreProcedure<InvBinLocEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            _dBContext.Save();
            return res;
        }

        #endregion

        #region AddUpdateInvBinLocation
        /// <summary>
        /// Creates or updates one bin, with IsEdit telling the procedure which case applies and
        /// lngId naming the row.
        /// </summary>
        public String AddUpdateInvBinLocation(InvBinLocEntity InvBinLoc)
        {
            _dBContext.ProcedureName = "AddUpdateInvBinLocation";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("LocationName", InvBinLoc.LocName);
            _dBContext.AddParameters("BinCode", InvBinLoc.BinCode);
            _dBContext.AddParameters("Description", InvBinLoc.BinDesc);
            _dBContext.AddParameters("lngId", InvBinLoc.lngId);
            _dBContext.AddParameters("Capacity", InvBinLoc.Capacity);
            _dBContext.AddParameters("CapacityUnit", InvBinLoc.CapacityUnit);
            _dBContext.AddParameters("PickingBin", InvBinLoc.PickingBin);
            _dBContext.AddParameters("Inactive", InvBinLoc.Inactive);
            // ReceivingBin and ProductionBin are sent only when they have a value, so a null
            // leaves them out of the call instead of sending DBNull.
            if (InvBinLoc.ReceivingBin.HasValue)
            {
                _dBContext.AddParameters("ReceivingBin", InvBinLoc.ReceivingBin);
            }
            if (InvBinLoc.ProductionBin.HasValue)
            {
                _dBContext.AddParameters("ProductionBin", InvBinLoc.ProductionBin);
            }
            // StockingBin, unlike the two flags above, is always sent: a null becomes false.
            _dBContext.AddParameters("StockingBin", InvBinLoc.StockingBin.GetValueOrDefault(false));
            _dBContext.AddParameters("IsEdit", InvBinLoc.IsEdit);
            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            _dBContext.Save();
            return "Done";
        }

        #endregion

        #region GetSumOfOnHand

        /// <summary>
        /// Returns the on-hand total for a bin from the first result row; no row gives 0.
        /// </summary>
        public decimal GetSumOfOnHand(string locName, string code)
        {
            _dBContext.ProcedureName = "GetSumOfOnHand";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("LocationName", locName);
            _dBContext.AddParameters("BinCode", code);
            var result = _dBContext.ExecWithStoreProcedure<decimal>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            return result.FirstOrDefault();
        }

        #endregion

        #region GetBinIdbyBinAndLocation

        /// <summary>
        /// Same lookup idea as GetIngIDInvLocBin with different parameter names; no row gives 0.
        /// </summary>
        public long GetBinIdbyBinAndLocation(string location, string bincode)
        {
            _dBContext.ProcedureName = "GetBinIdbyBinAndLocation";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("location", location);
            _dBContext.AddParameters("bincode", bincode);
            var result = _dBContext.ExecWithStoreProcedure<long>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            return result.FirstOrDefault();
        }

        #endregion

        #region GetInvLocBinItemList

        /// <summary>
        /// Lists the items held in one bin, keyed by location name and bin code; the sequence is
        /// returned without ToList.
        /// </summary>
        public IEnumerable<InvExtBinEntity> GetLocItemsList(InvExtBinEntity invBinLoc)
        {
            _dBContext.ProcedureName = "GetInvLocationBinItem";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("LocationName", invBinLoc.LocName);
            _dBContext.AddParameters("BinCode", invBinLoc.BinCode);
            return _dBContext.ExecWithStoreProcedure<InvExtBinEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
        }

        #endregion

        #region GetLocItemsCategoryList

        /// <summary>
        /// Returns all item category names as a list; this and the next two methods take no
        /// parameters and differ only in the procedure they call.
        /// </summary>
        public List<string> GetLocItemsCategoryList()
        {
            _dBContext.ProcedureName = "GetItemCategoryData";
            _dBContext.CreateParameters();
            return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
        }

        #endregion

        #region GetLocItemsAccountSets

        public List<string> GetLocItemsAccountSets()
        {
            _dBContext.ProcedureName = "GetItemAccountSets";
            _dBContext.CreateParameters();
            return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
        }

        #endregion

        #region GetLocItemsPartNumber

        public List<string> GetLocItemsPartNumber()
        {
            _dBContext.ProcedureName = "GetInvPartNumber";
            _dBContext.CreateParameters();
            return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
        }

        #endregion

        #region DeleteInvBinextByLocByBinIdByPartNummber

        /// <summary>
        /// Removes one part number from a bin; the returned string is always "Done", whatever the
        /// procedure returns.
        /// </summary>
        public string DeleteInvBinExtByLocByBinIdByPartNummber(InvExtBinEntity invExtBin)
        {
            _dBContext.ProcedureName = "DeleteInvBinLocItem";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("PartNumber", invExtBin.PartNumber);
            _dBContext.AddParameters("LocationName", invExtBin.LocName);
            _dBContext.AddParameters("BinId", invExtBin.BinId);
            var result = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            // The value is discarded; the call only forces the result sequence to be read. No Save
            // follows, unlike the other deletes.
            result.FirstOrDefault();
            return "Done";
        }

        #endregion

        #region InvLocationUpdate
        /// <summary>
        /// Renames a bin code in the bin security rows for one location, from strOldBinCode to
        /// binCode, then saves.
        /// </summary>
        public string UpdateTblInvLocBinSec(string TextInvLocationName, string strOldBinCode, string binCode)
        {
            _dBContext.ProcedureName = "UpdateTblInvLocBinSec";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("SQLocName", TextInvLocationName);
            _dBContext.AddParameters("SQBinCode", strOldBinCode);
            _dBContext.AddParameters("SQNewBinCode", binCode);
            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            _dBContext.Save();
            return "Done";
        }

        /// <summary>
        /// Grants each listed user access to each bin in InvBinLocSecList by calling the procedure
        /// once per bin and user pair.
        /// </summary>
        public string UpdateInvBinLocs(InvLocationHelper invBinLocsHelper)
        {
            // allowedUserCommaSeprated must not be null; Split throws before the try block. Pieces
            // are not trimmed, so "a, b" yields "a" and " b".
            IEnumerable<string> allowedUserCommaSeprated = invBinLocsHelper.allowedUserCommaSeprated.Split(',');
            List<string> allowedUserList = allowedUserCommaSeprated.ToList();

            // Removes only the first bin entry whose UserName is empty; if none exists,
            // FirstOrDefault gives null and Remove does nothing.
            invBinLocsHelper.InvBinLocSecList.Remove(invBinLocsHelper.InvBinLocSecList.Where(x => x.UserName == string.Empty).FirstOrDefault());
            // Drops blank pieces from the user list: "a,,b, " splits into "a", "", "b", " " and
            // keeps "a" and "b".
            allowedUserList.RemoveAll((string s) => { return string.IsNullOrWhiteSpace(s); });

            try
            {
                // Iterates over a copy of the bin list, so the source list is not read while the
                // calls run.
                var invBinLocEntitys = invBinLocsHelper.InvBinLocSecList.ToList();

                foreach (var invbinLocEntity in invBinLocEntitys)
                {
                    // Every bin pairs with every user: 3 bins and 2 users give 6 procedure calls,
                    // each followed by Save, so earlier pairs are saved even if a later one fails
                    // outside a TransactionScope.
                    foreach (var userName in allowedUserList)
                    {
                        _dBContext.ProcedureName = "InvLocationBinSecUpdate";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("BinCode", invbinLocEntity.BinCode ?? (object)DBNull.Value);
                        _dBContext.AddParameters("LocName", invbinLocEntity.LocName ?? (object)DBNull.Value);
                        _dBContext.AddParameters("UserName", userName ?? (object)DBNull.Value);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }
                }


                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }


        }


        /// <summary>
        /// Yields one row per bin and non-empty user in the column layout of location name, user
        /// name and bin code; as an iterator, nothing runs until the result is enumerated.
        /// </summary>
        private static IEnumerable<Microsoft.SqlServer.Server.SqlDataRecord> CreateSqlDataRecordsForInvBinLocSecUpdate(IEnumerable<InvBinLocEntity> invBinLocsCollection, List<String> invBinLocsUserCollection)
        {
            // A single record is created and refilled for every row, so each yielded row
            // overwrites the previous one and a consumer must read its values before moving to the
            // next.
            Microsoft.SqlServer.Server.SqlDataRecord InvBinLocUpdate = new Microsoft.SqlServer.Server.SqlDataRecord(new Microsoft.SqlServer.Server.SqlMetaData[] {
                        new Microsoft.SqlServer.Server.SqlMetaData("strLocName", SqlDbType.NVarChar, 10),
                        new Microsoft.SqlServer.Server.SqlMetaData("strUserName", SqlDbType.NVarChar, 20),
                        new Microsoft.SqlServer.Server.SqlMetaData("strBinCode", SqlDbType.NVarChar, 50)});

            foreach (var invBinLocUpdateObj in invBinLocsCollection.ToList())
            {
                foreach (var userName in invBinLocsUserCollection)
                {
                    // Only an exactly empty name is skipped; a whitespace name such as " " still
                    // produces a row, unlike the filter in UpdateInvBinLocs.
                    if (userName != string.Empty)
                    {
                        InvBinLocUpdate.SetSqlString(0, invBinLocUpdateObj.LocName);
                        InvBinLocUpdate.SetSqlString(1, userName);
                        InvBinLocUpdate.SetSqlString(2, invBinLocUpdateObj.BinCode);
                        yield return InvBinLocUpdate;
                    }
                }
            }
        }

        #endregion
    }
}
