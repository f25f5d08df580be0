using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using Palladium.Entities;

namespace Palladium.BusinessService.Inventory
{
    /// <summary>
    /// Reads and writes serial and lot number types through stored procedures; the two writes each
    /// run inside their own TransactionScope.
    /// </summary>
    public class InvSerialNumberTypeService : BaseService
    {
        /// <summary>
        /// Gets the dimension profiles.
        /// </summary>
        /// <returns>IEnumerable&lt;System.String&gt;.</returns>
        /// <exception cref="System.Exception"></exception>
        public IEnumerable<String> GetDimensionProfiles()
        {
            try
            {
                _dBContext.ProcedureName = "GetDimensionProfiles";
                _dBContext.CreateParameters();
                // ToList runs the query here, inside the try, so database errors are thrown from
                // this method rather than later while the caller iterates.
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the single inv serial number type.
        /// </summary>
        /// <param name="number">The number.</param>
        /// <returns>InvSerialNumberTypeEntity.</returns>
        /// <exception cref="System.Exception"></exception>
        public InvSerialNumberTypeEntity GetSingleInvSerialNumberType(string number)
        {
            try
            {
                _dBContext.ProcedureName = "GetSingleInvSerialNumberType";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Number", number);
                // FirstOrDefault returns null when no type matches the number, so callers must
                // check for null.
                return _dBContext.ExecWithStoreProcedure<InvSerialNumberTypeEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Deletes the inventory serial type.
        /// </summary>
        /// <param name="serialType">Type of the serial.</param>
        /// <returns>System.String.</returns>
        /// <exception cref="System.Exception"></exception>
        public string DeleteInventorySerialType(string serialType)
        {
            try
            {
                // The default TransactionScope uses Serializable isolation and a one minute
                // timeout; the delete and Save commit together only when Complete is reached.
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "DeleteInventorySerialType";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("InvSerialType", serialType);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    // Save runs inside the scope, so any pending context changes are rolled back
                    // together with the delete if a later step fails.
                    _dBContext.Save();
                    // If an exception is thrown before Complete, disposing the scope rolls
                    // everything back.
                    transactionScope.Complete();

                    // The method returns the fixed string "Done" on success; failure is reported
                    // only by an exception.
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the inv serial number count.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <returns>System.Int32.</returns>
        /// <exception cref="System.Exception"></exception>
        public int GetInvSerialNumberCount(string type)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvSerialNumberCount";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Type", type);
                // FirstOrDefault yields 0 when the procedure returns no rows, so an empty result
                // reads the same as a zero count.
                int count = _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                // Save runs even though this is a read; it also commits any changes still pending
                // on the shared context.
                _dBContext.Save();
                return count;
            }

            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Inserts the update inv serial types.
        /// </summary>
        /// <param name="isEdit">if set to <c>true</c> [is edit].</param>
        /// <param name="oldName">The old name.</param>
        /// <param name="Serialtypes">The serialtypes.</param>
        /// <param name="desc">The desc.</param>
        /// <param name="isMethod">if set to <c>true</c> [is method].</param>
        /// <param name="min">The minimum.</param>
        /// <param name="max">The maximum.</param>
        /// <param name="format">The format.</param>
        /// <param name="isPrintInv">if set to <c>true</c> [is print inv].</param>
        /// <param name="isInactive">if set to <c>true</c> [is inactive].</param>
        /// <param name="type">The type.</param>
        /// <param name="isTrack">if set to <c>true</c> [is track].</param>
        /// <param name="isAuthGRV">The is authentic grv.</param>
        /// <param name="isAuthPI">The is authentic pi.</param>
        /// <param name="isAuthDN">The is authentic dn.</param>
        /// <param name="isSI">The is si.</param>
        /// <param name="isCN">The is cn.</param>
        /// <param name="isAuthAD">The is authentic ad.</param>
        /// <param name="isAuthAS">The is authentic as.</param>
        /// <param name="isAuthTR">The is authentic tr.</param>
        /// <param name="isBCEnabled">if set to <c>true</c> [is bc enabled].</param>
        /// <param name="isBCFlag">The is bc flag.</param>
        /// <param name="is1Enable">if set to <c>true</c> [is1 enable].</param>
        /// <param name="bC1Type">Type of the b c1.</param>
        /// <param name="startPOS1">The start pos1.</param>
        /// <param name="endPOS1">The end pos1.</param>
        /// <param name="is2Enable">if set to <c>true</c> [is2 enable].</param>
        /// <param name="bC2Type">Type of the b c2.</param>
        /// <param name="startPOS2">The start pos2.</param>
        /// <param name="endPOS2">The end pos2.</param>
        /// <param name="is3Enable">if set to <c>true</c> [is3 enable].</param>
        /// <param name="bC3Type">Type of the b c3.</param>
        /// <param name="startPOS3">The start pos3.</param>
        /// <param name="endPOS3">The end pos3.</param>
        /// <param name="is4Enable">if set to <c>true</c> [is4 enable].</param>
        /// <param name="bC4Type">Type of the b c4.</param>
        /// <param name="startPOS4">The start pos4.</param>
        /// <param name="endPOS4">The end pos4.</param>
        /// <param name="is5Enable">if set to <c>true</c> [is5 enable].</param>
        /// <param name="bC5Type">Type of the b c5.</param>
        /// <param name="startPOS5">The start pos5.</param>
        /// <param name="endPOS5">The end pos5.</param>
        /// <param name="isAuthDA">The is authentic da.</param>
        /// <param name="isDimensionExits">if set to <c>true</c> [is dimension exits].</param>
        /// <param name="dimProCode">The dim pro code.</param>
        /// <param name="isDPSingleSNChecked">if set to <c>true</c> [is dp single sn checked].</param>
        /// <param name="isBCFormat">if set to <c>true</c> [is bc format].</param>
        /// <param name="isAutoCreateLotNumber">if set to <c>true</c> [is automatic create lot number].</param>
        /// <param name="lotNumberStartsFrom">The lot number starts from.</param>
        /// <param name="nextLotNumber">The next lot number.</param>
        /// <param name="DaysExpire">The days expire.</param>
        /// <returns>System.String.</returns>
        /// <exception cref="System.Exception"></exception>
        public string InsertUpdateInvSerialTypes(bool isEdit, string oldName, string Serialtypes, string desc, bool isMethod, int min, int max, int format,
            bool isPrintInv, bool isInactive, int type, bool isTrack, int isAuthGRV, int isAuthPI, int isAuthDN, int isSI, int isCN, int isAuthAD, int isAuthAS,
            int isAuthTR, bool isBCEnabled, string isBCFlag, bool is1Enable, string bC1Type, int startPOS1, int endPOS1, bool is2Enable, string bC2Type, int startPOS2, int endPOS2,
            bool is3Enable, string bC3Type, int startPOS3, int endPOS3, bool is4Enable, string bC4Type, int startPOS4, int endPOS4, bool is5Enable, string bC5Type, int startPOS5, int endPOS5,
            int isAuthDA, bool isDimensionExits, string dimProCode, bool isDPSingleSNChecked, bool isBCFormat, bool isAutoCreateLotNumber, int lotNumberStartsFrom, int nextLotNumber, int DaysExpire)
        {
            try
            {
                // The single procedure call and Save commit together or not at all.
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "InsertUpdateInvSerialTypes";
                    _dBContext.CreateParameters();
                    // When IsEdit is true, OldName identifies the existing type to update;
                    // otherwise a new type is inserted.
                    _dBContext.AddParameters("IsEdit", isEdit);
                    _dBContext.AddParameters("OldName", oldName);
                    _dBContext.AddParameters("Serialtypes", Serialtypes);
                    _dBContext.AddParameters("Description", desc);
                    _dBContext.AddParameters("IsMethod", isMethod);
                    _dBContext.AddParameters("Min", min);
                    _dBContext.AddParameters("Max", max);
                    _dBContext.AddParameters("Format", format);
                    _dBContext.AddParameters("IsPrintInv", isPrintInv);
                    _dBContext.AddParameters("IsInactive", isInactive);
                    _dBContext.AddParameters("Type", type);
                    _dBContext.AddParameters("IsTrack", isTrack);
                    // Parameters are matched by name, not position, so the IsAuthPI parameter can
                    // be added further down without effect on the call.
                    _dBContext.AddParameters("IsAuthGRV", isAuthGRV);
                    _dBContext.AddParameters("IsAuthDN", isAuthDN);
                    _dBContext.AddParameters("IsSI", isSI);
                    _dBContext.AddParameters("IsCN", isCN);
                    _dBContext.AddParameters("IsAuthAD", isAuthAD);
                    _dBContext.AddParameters("IsAuthAS", isAuthAS);
                    _dBContext.AddParameters("IsAuthTR", isAuthTR);
                    _dBContext.AddParameters("IsBCEnabled", isBCEnabled);
                    _dBContext.AddParameters("IsBCFlag", isBCFlag);
                    _dBContext.AddParameters("IsAuthPI", isAuthPI);
                    _dBContext.AddParameters("Is1Enable", is1Enable);
                    _dBContext.AddParameters("BC1Type", bC1Type);
                    // Start and end positions of all five barcode parts are sent unchecked,
                    // including when the part is disabled.
                    _dBContext.AddParameters("StartPOS1", startPOS1);
                    _dBContext.AddParameters("EndPos1", endPOS1);
                    _dBContext.AddParameters("Is2Enable", is2Enable);
                    _dBContext.AddParameters("BC2Type", bC2Type);
                    _dBContext.AddParameters("StartPOS2", startPOS2);
                    _dBContext.AddParameters("EndPos2", endPOS2);
                    _dBContext.AddParameters("Is3Enable", is3Enable);
                    _dBContext.AddParameters("BC3Type", bC3Type);
                    _dBContext.AddParameters("StartPOS3", startPOS3);
                    _dBContext.AddParameters("EndPos3", endPOS3);
                    _dBContext.AddParameters("Is4Enable", is4Enable);
                    _dBContext.AddParameters("BC4Type", bC4Type);
                    _dBContext.AddParameters("StartPOS4", startPOS4);
                    _dBContext.AddParameters("EndPos4", endPOS4);
                    _dBContext.AddParameters("Is5Enable", is5Enable);
                    _dBContext.AddParameters("BC5Type", bC5Type);
                    _dBContext.AddParameters("StartPOS5", startPOS5);
                    _dBContext.AddParameters("EndPos5", endPOS5);
                    _dBContext.AddParameters("IsAuthDA", isAuthDA);
                    _dBContext.AddParameters("IsDimensionExits", isDimensionExits);
                    // A null profile code is sent as DBNull; a plain null value could leave the
                    // parameter unset.
                    _dBContext.AddParameters("DimProCode", dimProCode ?? (object)DBNull.Value);
                    _dBContext.AddParameters("IsDPSingleSNChecked", isDPSingleSNChecked);
                    _dBContext.AddParameters("IsBCFormat", isBCFormat);
                    _dBContext.AddParameters("IsAutoCreateLotNumber", isAutoCreateLotNumber);
                    // The lot numbering settings are sent even when isAutoCreateLotNumber is
                    // false; the procedure decides whether to use them.
                    _dBContext.AddParameters("LotNumberStartsFrom", lotNumberStartsFrom);
                    _dBContext.AddParameters("NextLotNumber", nextLotNumber);
                    _dBContext.AddParameters("DaysExpire", DaysExpire);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    transactionScope.Complete();

                    // "Done" is returned only after Complete; any failure is thrown instead.
                    return "Done";
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the inv serial type flag.
        /// </summary>
        /// <param name="isEdit">if set to <c>true</c> [is edit].</param>
        /// <param name="Serialtypes">The serialtypes.</param>
        /// <param name="BCFlag">The bc flag.</param>
        /// <returns>System.String.</returns>
        /// <exception cref="System.Exception"></exception>
        public string GetInvSerialTypeFlag(bool isEdit, string Serialtypes, string BCFlag)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvSerialTypeFlag";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsEdit", isEdit);
                // A null BCFlag becomes DBNull so the procedure gets SQL NULL instead of a missing
                // parameter.
                _dBContext.AddParameters("BCFlag", BCFlag ?? (object)DBNull.Value);
                _dBContext.AddParameters("Serialtypes", Serialtypes);
                // Returns the first string from the result, or null when the procedure returns no
                // rows.
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
