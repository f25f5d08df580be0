/*
 * Serves the general-ledger center screens by running named stored procedures through the
 * inherited _dBContext and shaping their rows for display. Each call follows one order on that
 * shared context: set ProcedureName, call CreateParameters, add named parameters, execute, and in
 * most methods call Save. GetCenterPickerData turns center rows that carry up to five level names
 * into a flat list of numbered tree nodes with parent numbers. It builds that list one level at a
 * time through GetCenterDataWithLevel and GetParentID, which share the CenterTreeData field. The
 * remaining methods read, insert, update or delete center figures and center-to-account links,
 * returning a status string, a row, a row set or a Guid's text.
 */
using Palladium.Entities;
using Palladium.Entities.GeneralLedger;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Collections.ObjectModel;
using System.Runtime.Remoting.Contexts;
using System.Transactions;
using NorreLio.Obberen.Common.Settings;

namespace Palladium.BusinessService.GeneralLedger
{
    public class CentersService : BaseService
    {
        /// <summary>
        /// Flat list of tree nodes rebuilt by GetCenterPickerData. Each node's ID is the list's
        /// Count plus one at the moment it is added, so IDs run 1, 2, 3 in insertion order.
        /// GetParentID reads parent IDs back out of this list by node name.
        /// </summary>
        ObservableCollection<CenterPickerTreeViewDataEntity> CenterTreeData = new ObservableCollection<CenterPickerTreeViewDataEntity>();
        /// <summary>
        /// Holds the rows of the latest GetCenterPickerData call; that call replaces the whole
        /// collection rather than clearing it.
        /// </summary>
        ObservableCollection<CenterPickCustomEntity> CenterPickCustomEntities = new ObservableCollection<CenterPickCustomEntity>();
        /// <summary>
        /// Passes false to BaseService and keeps whatever _dBContext the base class provides.
        /// </summary>
        public CentersService()
            : base(false)
        {

        }
        /// <summary>
        /// An empty or missing connection string leaves the base context in place; any other string
        /// replaces it with a new DbContext on that connection. A call with no argument binds to
        /// the parameterless constructor above, because C# prefers the overload that needs no
        /// omitted optional parameters.
        /// </summary>
        public CentersService(string connectionString="") : base(false)
        {
            if (!string.IsNullOrEmpty(connectionString))
            {
                _dBContext = new DbContext(connectionString);
            }
        }
        /// <summary>
        /// GetCenterPickerData
        /// </summary>
        public IEnumerable<CenterPickerTreeViewDataEntity> GetCenterPickerData(string searchText)
        {
            try
            {
                // Cleared first because node IDs come from its Count, and leftover nodes from an
                // earlier search would shift every new ID and parent lookup. The method returns
                // this same collection object, so a caller still holding an earlier result sees it
                // emptied and refilled by the next call.
                CenterTreeData.Clear();
                // The query and the tree build run inside an ambient transaction. If anything
                // throws before Complete, disposing the scope rolls the transaction back.
                using (TransactionScope scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetCentersBySearchStringFromWPF";
                    _dBContext.CreateParameters();
                    // A blank or whitespace search sends no search parameter at all, so the
                    // procedure is called without it.
                    if (!string.IsNullOrWhiteSpace(searchText))
                    {
                        _dBContext.AddParameters("search", searchText);
                    }
                    // ToList runs the procedure once and keeps the rows in memory, since the level
                    // passes below scan them many times.
                    var center = _dBContext.ExecWithStoreProcedure<CenterPickCustomEntity>
                      (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                    CenterPickCustomEntities = new ObservableCollection<CenterPickCustomEntity>(center);
                    // With no rows, no node is built and the empty CenterTreeData is returned.
                    if (center != null && center.Count() > 0)
                    {
                        // Levels are processed from 1 down to 5 so each parent node is already in
                        // CenterTreeData when its children look up its ID. Distinct gives one node
                        // per name per level. A level-2 name shared by two level-1 parents
                        // therefore becomes a single node, under whichever parent GetParentID
                        // finds first in row order.
                        GetCenterDataWithLevel(center.Where(a => a.Lvl1 != null).Select(a => a.Lvl1).Distinct().ToList(), center);
                        GetCenterDataWithLevel(center.Where(a => a.Lvl2 != null).Select(a => a.Lvl2).Distinct().ToList(), center);
                        GetCenterDataWithLevel(center.Where(a => a.Lvl3 != null).Select(a => a.Lvl3).Distinct().ToList(), center);
                        GetCenterDataWithLevel(center.Where(a => a.Lvl4 != null).Select(a => a.Lvl4).Distinct().ToList(), center);
                        GetCenterDataWithLevel(center.Where(a => a.Lvl5 != null).Select(a => a.Lvl5).Distinct().ToList(), center);
                    }
                    // Save and Complete run only after the whole tree is built, inside the scope.
                    _dBContext.Save();
                    scope.Complete();
                    return CenterTreeData;
                }
                
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Appends one node per entry of data to CenterTreeData and fills in its ID, ParentID,
        /// CenterID and colour flag. data holds one level's distinct names, and result holds all
        /// fetched rows. Entries are matched against the rows by their ToString text.
        /// </summary>
        public void GetCenterDataWithLevel<T>(List<T> data, List<CenterPickCustomEntity> result)
            where T : class
        {
            if (data != null && data.Count() > 0)
            {
                for (int i = 0; i < data.Count(); i++)
                {
                    GetParentID(data[i].ToString(), result);
                    CenterPickerTreeViewDataEntity entity = new CenterPickerTreeViewDataEntity();
                    if (data[i] != null)
                    {
                        // Example: with level-1 names A and B already added as IDs 1 and 2, a
                        // level-2 name C found in a row under A gets ID 3 and ParentID 1.
                        entity.ID = CenterTreeData.Count + 1;
                        entity.Node = data[i].ToString();
                        entity.ParentID = GetParentID(data[i].ToString(), result);
                        // CenterID comes from the first row, in result order, whose level-1 name
                        // equals this node. Each following check moves one level down only while
                        // the value still equals the all-zero Guid. A name found at level 1
                        // therefore never looks at deeper levels, even when a deeper row carries
                        // the same name.
                        entity.CenterID = result.Where(a => a.Lvl1 == data[i].ToString()).Select(a => a.CenterID)
                      .FirstOrDefault();
                        if (entity.CenterID == Guid.Parse("00000000-0000-0000-0000-000000000000"))
                        {
                            entity.CenterID = result.Where(a => a.Lvl2 == data[i].ToString()).Select(a => a.CenterID)
                            .FirstOrDefault();
                        }
                        if (entity.CenterID == Guid.Parse("00000000-0000-0000-0000-000000000000"))
                        {
                            entity.CenterID = result.Where(a => a.Lvl3 == data[i].ToString()).Select(a => a.CenterID)
                            .FirstOrDefault();
                        }
                        if (entity.CenterID == Guid.Parse("00000000-0000-0000-0000-000000000000"))
                        {
                            entity.CenterID = result.Where(a => a.Lvl4 == data[i].ToString()).Select(a => a.CenterID)
                            .FirstOrDefault();
                        }
                        if (entity.CenterID == Guid.Parse("00000000-0000-0000-0000-000000000000"))
                        {
                            entity.CenterID = result.Where(a => a.Lvl5 == data[i].ToString()).Select(a => a.CenterID)
                            .FirstOrDefault();
                        }
                        // The colour flag is matched on level 1 only. A node whose name appears
                        // only at deeper levels gets whatever FirstOrDefault yields for no match.
                        entity.IsTreeForeColor = result.Where(a => a.Lvl1 == data[i].ToString()).Select(a => a.TreeForeColor)
                      .FirstOrDefault();
                        CenterTreeData.Add(entity);
                    }
                }
            }
        }
        /// <summary>
        /// GetParentID
        /// </summary>
        public int GetParentID(string node, List<CenterPickCustomEntity> result)
        {
            // Returns the tree ID of a name's parent node. A name that is any row's level 1 gets
            // 0, meaning root. Otherwise the first row holding the name at the highest level where
            // it occurs supplies the name one level up, and that node's ID in CenterTreeData is
            // returned. Levels are tested from 1 down, so a name present at both levels 1 and 3 is
            // treated as a root. Example: with rows (A, C) and A stored as node 1,
            // GetParentID("C") returns 1.
            CenterPickerTreeViewDataEntity entity = new CenterPickerTreeViewDataEntity();
            entity.ID = CenterTreeData.Count + 1;
            entity.Node = node.ToString();
            string find = string.Empty;
            if (result.Where(x => x.Lvl1 == node).Any())
            {
                if (node != null)
                {
                    entity.ParentID = 0;
                    entity.CenterID = result.Where(a => a.Lvl1 == node).Select(a => a.CenterID)
                    .FirstOrDefault();
                }
                return 0;
            }
            else if (result.Where(x => x.Lvl2 == node).Any())
            {
                CenterPickCustomEntity parent = result.Where(x => x.Lvl2 == node).FirstOrDefault();
                find = parent.Lvl1;
                // Expects the parent's node to be in CenterTreeData already, which the top-down
                // order in GetCenterPickerData arranges. If names repeat across levels, the first
                // node with the parent's name supplies the ID.
                return CenterTreeData.Where(x => x.Node == find).FirstOrDefault().ID;
            }
            else if (result.Where(x => x.Lvl3 == node).Any())
            {
                CenterPickCustomEntity parent = result.Where(x => x.Lvl3 == node).FirstOrDefault();
                find = parent.Lvl2;
                return CenterTreeData.Where(x => x.Node == find).FirstOrDefault().ID;
            }
            else if (result.Where(x => x.Lvl4 == node).Any())
            {
                CenterPickCustomEntity parent = result.Where(x => x.Lvl4 == node).FirstOrDefault();
                find = parent.Lvl3;
                return CenterTreeData.Where(x => x.Node == find).FirstOrDefault().ID;
            }
            else if (result.Where(x => x.Lvl5 == node).Any())
            {
                CenterPickCustomEntity parent = result.Where(x => x.Lvl5 == node).FirstOrDefault();
                find = parent.Lvl4;
                return CenterTreeData.Where(x => x.Node == find).FirstOrDefault().ID;
            }
            // Reached only when the name matches no level of any row. Only then is the entity
            // built above added to CenterTreeData, with no ParentID set, and 0 is returned.
            CenterTreeData.Add(entity);
            return 0;
        }
        /// <summary>
        /// GetAccountNumber
        /// </summary>
        public IEnumerable<AccountPickerDisplayEntity> GetAccountNumber()
        {
            try
            {
                // Runs the procedure with no parameters and hands back the rows exactly as
                // ExecWithStoreProcedure returns them.
                _dBContext.ProcedureName = "GetAccountNumber";
                _dBContext.CreateParameters();
                var result = _dBContext.ExecWithStoreProcedure<AccountPickerDisplayEntity>
                  (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// GetAccountNumberByCenterID
        /// </summary>
        public IEnumerable<AccountPickerDisplayEntity> GetAccountNumberByCenterID(Nullable<Guid> centerId)
        {
            try
            {
                _dBContext.ProcedureName = "GetAccountNumberByCenterID";
                _dBContext.CreateParameters();
                // centerId reaches the procedure as given, null included.
                _dBContext.AddParameters("CenterID", centerId);
                var result = _dBContext.ExecWithStoreProcedure<AccountPickerDisplayEntity>
                  (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// InsertProfitCenterCurrentYearData
        /// </summary>
        public string InsertProfitCenterCurrentYearData(ProfitCentersEntity profitCentersEntity)
        {
            try
            {
                // Blank or whitespace level names 2 to 5 become null, so the ?? operators below
                // send DBNull instead of an empty string. This changes the entity the caller
                // passed in. Lvl1 is not normalised, so an empty Lvl1 is sent as an empty string.
                if (string.IsNullOrWhiteSpace(profitCentersEntity.Lvl2))
                {
                    profitCentersEntity.Lvl2 = null;
                }
                if (string.IsNullOrWhiteSpace(profitCentersEntity.Lvl3))
                {
                    profitCentersEntity.Lvl3 = null;
                }
                if (string.IsNullOrWhiteSpace(profitCentersEntity.Lvl4))
                {
                    profitCentersEntity.Lvl4 = null;
                }
                if (string.IsNullOrWhiteSpace(profitCentersEntity.Lvl5))
                {
                    profitCentersEntity.Lvl5 = null;
                }
                // Parameters are added by name. They cover five level names and two opening
                // balances. A budget figure follows, then an R set and an E set, each made of a
                // budget flag and twelve period values, and finally the inactive flag.
                _dBContext.ProcedureName = "InsertProfitCenterCurrentYearData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Lvl1", profitCentersEntity.Lvl1 ?? (object)DBNull.Value);
                _dBContext.AddParameters("Lvl2", profitCentersEntity.Lvl2 ?? (object)DBNull.Value);
                _dBContext.AddParameters("Lvl3", profitCentersEntity.Lvl3 ?? (object)DBNull.Value);
                _dBContext.AddParameters("Lvl4", profitCentersEntity.Lvl4 ?? (object)DBNull.Value);
                _dBContext.AddParameters("Lvl5", profitCentersEntity.Lvl5 ?? (object)DBNull.Value);
                _dBContext.AddParameters("OpenBalanceR", profitCentersEntity.OpenBalanceR);
                _dBContext.AddParameters("OpenBalanceE", profitCentersEntity.OpenBalanceE);
                _dBContext.AddParameters("BudProfit", profitCentersEntity.BudProfit);
                _dBContext.AddParameters("IsBudgetR", profitCentersEntity.IsBudgetR);
                _dBContext.AddParameters("Period1R", profitCentersEntity.Period1R);
                _dBContext.AddParameters("Period2R", profitCentersEntity.Period2R);
                _dBContext.AddParameters("Period3R", profitCentersEntity.Period3R);
                _dBContext.AddParameters("Period4R", profitCentersEntity.Period4R);
                _dBContext.AddParameters("Period5R", profitCentersEntity.Period5R);
                _dBContext.AddParameters("Period6R", profitCentersEntity.Period6R);
                _dBContext.AddParameters("Period7R", profitCentersEntity.Period7R);
                _dBContext.AddParameters("Period8R", profitCentersEntity.Period8R);
                _dBContext.AddParameters("Period9R", profitCentersEntity.Period9R);
                _dBContext.AddParameters("Period10R", profitCentersEntity.Period10R);
                _dBContext.AddParameters("Period11R", profitCentersEntity.Period11R);
                _dBContext.AddParameters("Period12R", profitCentersEntity.Period12R);
                _dBContext.AddParameters("IsBudgetE", profitCentersEntity.IsBudgetE);
                _dBContext.AddParameters("Period1E", profitCentersEntity.Period1E);
                _dBContext.AddParameters("Period2E", profitCentersEntity.Period2E);
                _dBContext.AddParameters("Period3E", profitCentersEntity.Period3E);
                _dBContext.AddParameters("Period4E", profitCentersEntity.Period4E);
                _dBContext.AddParameters("Period5E", profitCentersEntity.Period5E);
                _dBContext.AddParameters("Period6E", profitCentersEntity.Period6E);
                _dBContext.AddParameters("Period7E", profitCentersEntity.Period7E);
                _dBContext.AddParameters("Period8E", profitCentersEntity.Period8E);
                _dBContext.AddParameters("Period9E", profitCentersEntity.Period9E);
                _dBContext.AddParameters("Period10E", profitCentersEntity.Period10E);
                _dBContext.AddParameters("Period11E", profitCentersEntity.Period11E);
                _dBContext.AddParameters("Period12E", profitCentersEntity.Period12E);
                _dBContext.AddParameters("IsInactive", profitCentersEntity.IsInactive);
                // ExecuteWithStoreProcedure is used here because no rows are read back; the query
                // methods use the generic ExecWithStoreProcedure instead.
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                // Returns lowercase "done", unlike the "Done" of the other write methods, so
                // callers comparing the text must match case.
                return "done";
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// InsertProfitCenterLastYearData
        /// </summary>
        public string InsertProfitCenterLastYearData(ProfitCentersEntity profitCentersEntity)
        {
            try
            {
                // Sends the same fields as InsertProfitCenterCurrentYearData plus CenterId. There
                // is no blank-to-null cleanup here, so blank level names arrive as empty strings
                // while null ones become DBNull.
                _dBContext.ProcedureName = "InsertProfitCenterLastYearData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Lvl1", profitCentersEntity.Lvl1 ?? (object)DBNull.Value);
                _dBContext.AddParameters("Lvl2", profitCentersEntity.Lvl2 ?? (object)DBNull.Value);
                _dBContext.AddParameters("Lvl3", profitCentersEntity.Lvl3 ?? (object)DBNull.Value);
                _dBContext.AddParameters("Lvl4", profitCentersEntity.Lvl4 ?? (object)DBNull.Value);
                _dBContext.AddParameters("Lvl5", profitCentersEntity.Lvl5 ?? (object)DBNull.Value);
                _dBContext.AddParameters("OpenBalanceR", profitCentersEntity.OpenBalanceR);
                _dBContext.AddParameters("OpenBalanceE", profitCentersEntity.OpenBalanceE);
                _dBContext.AddParameters("BudProfit", profitCentersEntity.BudProfit);
                _dBContext.AddParameters("IsBudgetR", profitCentersEntity.IsBudgetR);
                _dBContext.AddParameters("Period1R", profitCentersEntity.Period1R);
                _dBContext.AddParameters("Period2R", profitCentersEntity.Period2R);
                _dBContext.AddParameters("Period3R", profitCentersEntity.Period3R);
                _dBContext.AddParameters("Period4R", profitCentersEntity.Period4R);
                _dBContext.AddParameters("Period5R", profitCentersEntity.Period5R);
                _dBContext.AddParameters("Period6R", profitCentersEntity.Period6R);
                _dBContext.AddParameters("Period7R", profitCentersEntity.Period7R);
                _dBContext.AddParameters("Period8R", profitCentersEntity.Period8R);
                _dBContext.AddParameters("Period9R", profitCentersEntity.Period9R);
                _dBContext.AddParameters("Period10R", profitCentersEntity.Period10R);
                _dBContext.AddParameters("Period11R", profitCentersEntity.Period11R);
                _dBContext.AddParameters("Period12R", profitCentersEntity.Period12R);
                _dBContext.AddParameters("IsBudgetE", profitCentersEntity.IsBudgetE);
                _dBContext.AddParameters("Period1E", profitCentersEntity.Period1E);
                _dBContext.AddParameters("Period2E", profitCentersEntity.Period2E);
                _dBContext.AddParameters("Period3E", profitCentersEntity.Period3E);
                _dBContext.AddParameters("Period4E", profitCentersEntity.Period4E);
                _dBContext.AddParameters("Period5E", profitCentersEntity.Period5E);
                _dBContext.AddParameters("Period6E", profitCentersEntity.Period6E);
                _dBContext.AddParameters("Period7E", profitCentersEntity.Period7E);
                _dBContext.AddParameters("Period8E", profitCentersEntity.Period8E);
                _dBContext.AddParameters("Period9E", profitCentersEntity.Period9E);
                _dBContext.AddParameters("Period10E", profitCentersEntity.Period10E);
                _dBContext.AddParameters("Period11E", profitCentersEntity.Period11E);
                _dBContext.AddParameters("Period12E", profitCentersEntity.Period12E);
                _dBContext.AddParameters("IsInactive", profitCentersEntity.IsInactive);
                _dBContext.AddParameters("CenterId", profitCentersEntity.CenterId);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "Done";
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// InsertProfitCenterDataByUser
        /// </summary>
        public string InsertProfitCenterDataByUser(ObservableCollection<AccountPickerDisplayEntity> accountPickerDisplayEntities, Guid centerId)
        {
            try
            {
                // Each account runs the procedure and Save on its own, with no TransactionScope
                // around the loop as there is in GetCenterPickerData. An empty collection makes no
                // call and still returns "Done".
                foreach (AccountPickerDisplayEntity accountPickerDisplay in accountPickerDisplayEntities)
                {
                    _dBContext.ProcedureName = "InsertProfitCenterDataByUser";
                    _dBContext.CreateParameters();
                    // The GL number is passed through mSysFunctions.GetAccountNumber before
                    // sending, and a null result goes as DBNull.
                    _dBContext.AddParameters("GLNumber", mSysFunctions.GetAccountNumber(accountPickerDisplay.GLNumber) ?? (object)DBNull.Value);
                    // centerId is a non-nullable Guid, so its boxed value is never null and the
                    // DBNull branch is never taken.
                    _dBContext.AddParameters("CenterId", (object)centerId ?? DBNull.Value);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                }
                return "Done";
            }
            catch (Exception e)
            {
                throw e;
            }

        }
        /// <summary>
        /// DeleteProfitCenterData
        /// </summary>
        public string DeleteProfitCenterData(Nullable<Guid> centerId)
        {
            try
            {
                _dBContext.ProcedureName = "DeleteProfitCenterData";
                _dBContext.CreateParameters();
                // A null centerId is sent as DBNull.
                _dBContext.AddParameters("CenterId", centerId ?? (object)DBNull.Value);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "Done";
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// GetProfitCenterData
        /// </summary>
        public ProfitCentersEntity GetProfitCenterData(Nullable<Guid> centerId)
        {

            try
            {
                _dBContext.ProcedureName = "GetProfitCenterDataByCenterID";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CenterID", centerId);
                var result = _dBContext.ExecWithStoreProcedure<ProfitCentersEntity>
                  (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                // Only the first row is returned. With no rows, FirstOrDefault gives the type's
                // default.
                return result.FirstOrDefault();
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// UpdateProfitCenterLevel
        /// </summary>
        public string UpdateProfitCenterLevel(int parentId, string newName, string[] splitStr)
        {
            try
            {
                string OldName = string.Empty;
                // OldName becomes the last element of splitStr, so {"North", "Sales"} gives
                // "Sales". A null or empty array leaves OldName as the empty string, which is sent
                // as is because it is not null.
                if (splitStr != null && splitStr.Count() > 0)
                {
                    OldName = splitStr[splitStr.Count() - 1];
                }
                _dBContext.ProcedureName = "UpdateProfitCenterLevel";
                _dBContext.CreateParameters();
                // Only NewName and OldName reach the procedure, and a null newName goes as DBNull.
                _dBContext.AddParameters("NewName", newName ?? (object)DBNull.Value);
                _dBContext.AddParameters("OldName", OldName ?? (object)DBNull.Value);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "Done";
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// UpdateProfitCenterdata
        /// </summary>
        public string UpdateProfitCenterdata(ProfitCentersEntity profitCentersEntity)
        {
            try
            {
                // Updates by CenterID. Level names and opening balances are not sent here, only
                // the budget figure, both budget flags with their twelve period values each, and
                // the inactive flag.
                _dBContext.ProcedureName = "UpdateProfitCenterdata";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("BudProfit", profitCentersEntity.BudProfit);
                _dBContext.AddParameters("IsBudgetR", profitCentersEntity.IsBudgetR);
                _dBContext.AddParameters("Period1R", profitCentersEntity.Period1R);
                _dBContext.AddParameters("Period2R", profitCentersEntity.Period2R);
                _dBContext.AddParameters("Period3R", profitCentersEntity.Period3R);
                _dBContext.AddParameters("Period4R", profitCentersEntity.Period4R);
                _dBContext.AddParameters("Period5R", profitCentersEntity.Period5R);
                _dBContext.AddParameters("Period6R", profitCentersEntity.Period6R);
                _dBContext.AddParameters("Period7R", profitCentersEntity.Period7R);
                _dBContext.AddParameters("Period8R", profitCentersEntity.Period8R);
                _dBContext.AddParameters("Period9R", profitCentersEntity.Period9R);
                _dBContext.AddParameters("Period10R", profitCentersEntity.Period10R);
                _dBContext.AddParameters("Period11R", profitCentersEntity.Period11R);
                _dBContext.AddParameters("Period12R", profitCentersEntity.Period12R);
                _dBContext.AddParameters("IsBudgetE", profitCentersEntity.IsBudgetE);
                _dBContext.AddParameters("Period1E", profitCentersEntity.Period1E);
                _dBContext.AddParameters("Period2E", profitCentersEntity.Period2E);
                _dBContext.AddParameters("Period3E", profitCentersEntity.Period3E);
                _dBContext.AddParameters("Period4E", profitCentersEntity.Period4E);
                _dBContext.AddParameters("Period5E", profitCentersEntity.Period5E);
                _dBContext.AddParameters("Period6E", profitCentersEntity.Period6E);
                _dBContext.AddParameters("Period7E", profitCentersEntity.Period7E);
                _dBContext.AddParameters("Period8E", profitCentersEntity.Period8E);
                _dBContext.AddParameters("Period9E", profitCentersEntity.Period9E);
                _dBContext.AddParameters("Period10E", profitCentersEntity.Period10E);
                _dBContext.AddParameters("Period11E", profitCentersEntity.Period11E);
                _dBContext.AddParameters("Period12E", profitCentersEntity.Period12E);
                _dBContext.AddParameters("IsInactive", profitCentersEntity.IsInactive);
                _dBContext.AddParameters("CenterID", profitCentersEntity.CenterId);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "Done";
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// GetCenterID
        /// </summary>
        public string GetCenterID(int parentId, ProfitCentersEntity profitCentersEntity)
        {
            try
            {
                // Looks up a center's Guid from a parent number and the five level names, returned
                // as text.
                _dBContext.ProcedureName = "GetCenterIDBasedOnParent";
                _dBContext.CreateParameters();
                // parentId is an int, so it is always sent as a number and never as DBNull.
                _dBContext.AddParameters("ParentID", (object)parentId ?? DBNull.Value);
                _dBContext.AddParameters("Lvl1", profitCentersEntity.Lvl1 ?? (object)DBNull.Value);
                _dBContext.AddParameters("Lvl2", profitCentersEntity.Lvl2 ?? (object)DBNull.Value);
                _dBContext.AddParameters("Lvl3", profitCentersEntity.Lvl3 ?? (object)DBNull.Value);
                _dBContext.AddParameters("Lvl4", profitCentersEntity.Lvl4 ?? (object)DBNull.Value);
                _dBContext.AddParameters("Lvl5", profitCentersEntity.Lvl5 ?? (object)DBNull.Value);
                // Takes the first Guid returned. With no row, FirstOrDefault gives the default
                // Guid, and its text is returned. Unlike the write methods, no Save follows here
                // or in GetCenterIDBasedOnName.
                var result = _dBContext.ExecWithStoreProcedure<System.Guid>
                   (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                return result.ToString();
            }
            catch (Exception ex)
            {

                throw ex;
            }

        }
        /// <summary>
        /// GetCenterIDBasedOnName
        /// </summary>
        public string GetCenterIDBasedOnName(ProfitCentersEntity profitCentersEntity)
        {
            try
            {
                _dBContext.ProcedureName = "GetCenterIDBasedOnName";
                _dBContext.CreateParameters();
                // Only Lvl1 is sent, and it is passed without the DBNull substitution used
                // elsewhere.
                _dBContext.AddParameters("Lvl1", profitCentersEntity.Lvl1);
                var result = _dBContext.ExecWithStoreProcedure<System.Guid>
                   (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                return result.ToString();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// InsertProfitCenterSubItemEditData
        /// </summary>
        public string InsertProfitCenterSubItemEditData(ObservableCollection<AccountPickerDisplayEntity> accountPickerDisplayEntities, Guid centerId)
        {
            try
            {
                // Brings the center's account links in line with the row selection. Each selected
                // row is inserted. An unselected row is deleted only when GetCenterAccountData
                // returns a non-blank first value for that account and center. Every procedure
                // call in the loop is followed by its own Save.
                foreach (AccountPickerDisplayEntity accountPickerDisplay in accountPickerDisplayEntities)
                {
                    if (accountPickerDisplay.IsRowSelected)
                    {
                        _dBContext.ProcedureName = "InsertProfitCenterSubItemEditData";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("GLNumber", mSysFunctions.GetAccountNumber(accountPickerDisplay.GLNumber) ?? (object)DBNull.Value);
                        _dBContext.AddParameters("CenterId", (object)centerId ?? DBNull.Value);
                        // IsRowSelected is always true in this branch, and being a bool it is
                        // never null.
                        _dBContext.AddParameters("IsRowSelected", (object)accountPickerDisplay.IsRowSelected ?? DBNull.Value);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }
                    else
                    {
                        // A different procedure is set up on the same shared context, so
                        // ProcedureName and CreateParameters come before its parameters, as they
                        // do again for the delete below.
                        _dBContext.ProcedureName = "GetCenterAccountData";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("GLNumber", mSysFunctions.GetAccountNumber(accountPickerDisplay.GLNumber) ?? (object)DBNull.Value);
                        _dBContext.AddParameters("CenterId", (object)centerId ?? DBNull.Value);
                        // A null or whitespace first value, which includes the case of no rows at
                        // all, means nothing is deleted.
                        if (!string.IsNullOrWhiteSpace(_dBContext.ExecWithStoreProcedure<string>
                            (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault()))
                        {
                            _dBContext.ProcedureName = "DeleteAccountData";
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("GLNumber", mSysFunctions.GetAccountNumber(accountPickerDisplay.GLNumber) ?? (object)DBNull.Value);
                            _dBContext.AddParameters("CenterId", (object)centerId ?? DBNull.Value);
                            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                            _dBContext.Save();
                        }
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
        /// InsertProfitCenterSubItemDataByUser
        /// </summary>
        public string InsertProfitCenterSubItemDataByUser(ObservableCollection<AccountPickerDisplayEntity> accountPickerDisplayEntities, Guid centerId)
        {
            try
            {
                // Same per-account loop as InsertProfitCenterDataByUser but with its own
                // procedure. Every row is sent regardless of IsRowSelected, and each call is
                // followed by Save.
                foreach (AccountPickerDisplayEntity accountPickerDisplay in accountPickerDisplayEntities)
                {
                    _dBContext.ProcedureName = "InsertProfitCenterSubItemDataByUser";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("GLNumber", mSysFunctions.GetAccountNumber(accountPickerDisplay.GLNumber) ?? (object)DBNull.Value);
                    _dBContext.AddParameters("CenterId", (object)centerId ?? DBNull.Value);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                }
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
