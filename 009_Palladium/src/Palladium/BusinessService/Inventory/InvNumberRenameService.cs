/*
 * Lists items and numbering conventions for renaming inventory numbers, and applies renames
 * through stored procedures on the shared _dBContext. UpdatetblInvData runs its procedure without
 * a TransactionScope, while UpdateAllInvtbls wraps its procedure in one. Both update methods turn
 * failures whose message contains certain known texts into InvalidUserOperationException and
 * rethrow all other failures. GetItemNumberType has no exception handling, so its errors reach the
 * caller unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Palladium.Common.Enums;
using Palladium.Common.Helpers;
using Palladium.Common.Shared;
using Palladium.Entities.Inventory;
using Palladium.Entities;
using NorreLio.Obberen.Common.Settings;
using System.Transactions;

namespace Palladium.BusinessService.Inventory
{
    public class InvNumberRenameService : BaseService
    {
        public InvNumberRenameService() : base(false)
        {
        }

        #region Method

        /// <summary>
        /// Gets the Count
        /// </summary>
        /// <returns></returns>
        public int GetCountTblPOSDrs()
        {
            try
            {
                _dBContext.ProcedureName = "GetCountTblPOSDrs";
                _dBContext.CreateParameters();
                   // The int from ExecuteWithStoreProc is returned unchanged. No parameters are
                   // added and no Save is called.
                   return _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                
            }

            catch (Exception ex)
            {
                throw ex;

            }

        }

        /// <summary>
        /// Gets the inv number rename entities, based on the type of the inventory number.
        /// </summary>
        /// <param name="type"></param>
        /// <param name="itemSearch"></param>
        /// <returns></returns>
        public IEnumerable<InvNumberRenameEntity> GetInvItemList(int type, string itemSearch)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvItemForNumberRename";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Type", type);
                // type is sent as given. A null search string is sent as DBNull.
                _dBContext.AddParameters("ItemSearch", (object)itemSearch ?? DBNull.Value);
                return _dBContext.ExecWithStoreProcedure<InvNumberRenameEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }

            catch (Exception ex)
            {
                throw ex;

            }

        }

        /// <summary>
        /// Gets the InvNumConv entities based on the given type param.
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public IEnumerable<InvNumConvEntity> GetItemNumConvList(int type, int typeBoth)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvItemNumConvForNumberRename";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Type", type);
                // Both type and typeBoth are sent, so the procedure can use either value.
                _dBContext.AddParameters("TypeBoth", typeBoth);
                return _dBContext.ExecWithStoreProcedure<InvNumConvEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }

            catch (Exception ex)
            {
                throw ex;

            }

        }

        /// <summary>
        /// Updates the tblInvData items.
        /// </summary>
        /// <param name="items">The items.</param>
        /// <param name="itemRename">The item rename.</param>
        /// <returns>
        /// Done!
        /// </returns>
        public string UpdatetblInvData(string items, string itemRename, bool useItemBuild, string itemSegment1, string itemSegment2, string itemSegment3, string itemSegment4, string invNumConv )
        {
            try
            {

                _dBContext.ProcedureName = "UpdatetblInvData";
                _dBContext.CreateParameters();
                // items and itemRename are passed as plain strings, without DBNull substitution.
                _dBContext.AddParameters("Items", items);
                _dBContext.AddParameters("ItemRename", itemRename);
                // The flag and the four segments are passed as given, so null segments go through
                // as null.
                _dBContext.AddParameters("UseItemBuild", useItemBuild);
                _dBContext.AddParameters("ItemSegment1", itemSegment1);
                _dBContext.AddParameters("ItemSegment2", itemSegment2);
                _dBContext.AddParameters("ItemSegment3", itemSegment3);
                _dBContext.AddParameters("ItemSegment4", itemSegment4);
                // Null, empty and whitespace-only values all become DBNull. For example, "  " is
                // stored as NULL, while "ABC" is passed as "ABC".
                if (string.IsNullOrWhiteSpace(invNumConv))
                {
                    _dBContext.AddParameters("InvNumConv", DBNull.Value);
                }
                else
                {
                    _dBContext.AddParameters("InvNumConv", invNumConv);
                }
               
                // This update is not wrapped in a TransactionScope, unlike UpdateAllInvtbls.
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(),
            _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "Done";
            }
            catch (Exception exception)
            {
                // The message checks run in order and the first match wins. String.Contains is
                // case-sensitive here, so the message must contain the exact text.
                if (exception.Message.Contains(ExceptionMessage.HTTPstatusNotFoundMessage))
                {
                    throw new InvalidUserOperationException(ExceptionMessage.SetCorrectURL);

                }
                else if (exception.Message.Contains(ExceptionMessage.RemoteNameNotResolved))
                {
                    // A name-resolution failure gets the same SetCorrectURL message as the
                    // not-found case.
                    throw new InvalidUserOperationException(ExceptionMessage.SetCorrectURL);

                }
                else if (exception.Message.Contains(ExceptionMessage.InvalidCredentials))
                {
                    // A credentials failure is mapped to the InvalidUsernamePassword message
                    // instead.
                    throw new InvalidUserOperationException(ExceptionMessage.InvalidUsernamePassword);

                }
                else
                {

                    // Any message matching none of the three texts is rethrown as the original
                    // exception.
                    throw exception;

                }
            }
        }



        /// <summary>
        /// Updates all inv tbls.
        /// </summary>
        /// <param name="items">The items.</param>
        /// <param name="itemRename">The item rename.</param>
        /// <returns></returns>
        public string UpdateAllInvtbls(string items, string itemRename)
        {
            try
            {
                // If the procedure or Save throws, the scope is disposed without Complete as the
                // exception leaves the using block. The rename is rolled back before the catch
                // translates the message.
                using (TransactionScope transaction = new TransactionScope())
                {
                    _dBContext.ProcedureName = "UpdateAllInvtbls";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("Items", items);
                    _dBContext.AddParameters("ItemRename", itemRename);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(),
                _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    // Complete comes after Save, so the rename commits only if both succeeded.
                    transaction.Complete();
                    return "Done";
                }
            }
            catch (Exception exception)
            {
                // The mapping is the same as in UpdatetblInvData: the first matching text decides
                // the exception thrown.
                if (exception.Message.Contains(ExceptionMessage.HTTPstatusNotFoundMessage))
                {
                    throw new InvalidUserOperationException(ExceptionMessage.SetCorrectURL);

                }
                else if (exception.Message.Contains(ExceptionMessage.RemoteNameNotResolved))
                {
                    throw new InvalidUserOperationException(ExceptionMessage.SetCorrectURL);

                }
                else if (exception.Message.Contains(ExceptionMessage.InvalidCredentials))
                {
                    throw new InvalidUserOperationException(ExceptionMessage.InvalidUsernamePassword);

                }
                else
                {

                    // Any other failure is rethrown as the original exception.
                    throw exception;

                }
            }
        }

        /// <summary>
        /// Gets the item number type.
        /// </summary>
        /// <param name="itemRename">The item rename.</param>
        /// <returns></returns>
        public int GetItemNumberType(string itemRename)
        {
            // No try block is used, so database errors reach the caller without the message
            // mapping used by the update methods.
            _dBContext.ProcedureName = "GetItemNumberType";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("ItemRename", (object)itemRename ?? DBNull.Value);
            // FirstOrDefault takes the first returned value. If no row is returned, the result is
            // 0.
            var result = _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(),
           _dBContext.Parameters.ToArray()).FirstOrDefault();
            // Save runs after the value is read, so it cannot change the returned result.
            _dBContext.Save();
            return result;

        }
        #endregion
    }
}
