/*
 * Builds a flat, parent-linked list of center nodes for a tree picker from stored-procedure rows
 * that carry up to five level names (Lvl1–Lvl5), and separately reads autocomplete values by
 * module. GetCenterPickerData clears the shared CenterTreeData list, fetches the rows, then calls
 * GetCenterDataWithLevel once per level from 1 to 5. Each new node takes the next sequential ID
 * and asks GetParentID for its parent, which looks the parent up by name among nodes already in
 * CenterTreeData. Because of that name lookup, levels must be added top-down. GetAutoCompleteData
 * reads the autocomplete table filtered by module.
 */
using Palladium.Entities;
using Palladium.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using System.Windows;


namespace Palladium.BusinessService
{
    public partial class CommonService : BaseService
    {
        /// <summary>
        /// Returns the CenterTreeData list it fills, not a copy.
        /// </summary>
        public IEnumerable<CenterPickerTreeViewDataEntity> GetCenterPickerData(bool useLastYear, string gLNumber, string search)
        {
            try
            {
                // Clearing first makes node IDs restart at 1, since each ID is derived from the
                // list's current count.
                CenterTreeData.Clear();

                // The procedure call and Save run inside this scope. Without the later Complete
                // call, disposing the scope rolls the transaction back.
                using (var ts = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetCenterPickerData";
                    _dBContext.CreateParameters();
                    // Null arguments are sent as DBNull.Value so the procedure receives SQL NULL.
                    _dBContext.AddParameters("useLastYear", (object)useLastYear ?? DBNull.Value);
                    _dBContext.AddParameters("gLNumber", gLNumber ?? (object)DBNull.Value);
                    _dBContext.AddParameters("Search", search ?? (object)DBNull.Value);
                    var executeSqlCommand = _dBContext.GetExecuteSqlCommand();
                    var resut = _dBContext.ExecWithStoreProcedure<CenterPickCustomEntity>(executeSqlCommand, _dBContext.Parameters.ToArray()).ToList();

                    if (resut != null && resut.Count > 0)
                    {
                        // Order matters: nodes at level n find their parents by name among nodes
                        // added for level n-1, so the levels go from 1 to 5. Example: rows (A,B)
                        // and (A,C) give A as ID 1 with parent 0, then B as ID 2 and C as ID 3,
                        // both with parent 1.
                        GetCenterDataWithLevel(resut.Where(a => a.Lvl1 != null).Select(a => a.Lvl1).Distinct().ToList(), resut);
                        GetCenterDataWithLevel(resut.Where(a => a.Lvl2 != null).Select(a => a.Lvl2).Distinct().ToList(), resut, 2);
                        GetCenterDataWithLevel(resut.Where(a => a.Lvl3 != null).Select(a => a.Lvl3).Distinct().ToList(), resut, 3);
                        GetCenterDataWithLevel(resut.Where(a => a.Lvl4 != null).Select(a => a.Lvl4).Distinct().ToList(), resut, 4);
                        GetCenterDataWithLevel(resut.Where(a => a.Lvl5 != null).Select(a => a.Lvl5).Distinct().ToList(), resut, 5);
                    }

                    _dBContext.Save();
                    ts.Complete();
                    return CenterTreeData;
                }
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// Appends one node per value in data, in list order. CenterID and tree colour come from
        /// the first row whose column for this level equals the value. A level outside 1–5 falls
        /// back to matching on Lvl1.
        /// </summary>
        public void GetCenterDataWithLevel<T>(List<T> data, List<CenterPickCustomEntity> result, int level = 1) where T : class
        {
            if (data.Count() > 0 || data != null)
            {
                for (int i = 0; i < data.Count(); i++)
                {
                    GetParentID(data[i].ToString(), result);
                    CenterPickerTreeViewDataEntity entity = new CenterPickerTreeViewDataEntity();
                    if (data[i] != null)
                    {
                        // IDs are 1-based and sequential across the whole tree, so a node's ID
                        // depends on how many nodes earlier levels and earlier values added.
                        entity.ID = CenterTreeData.Count + 1;
                        entity.Node = data[i].ToString();
                        entity.ParentID = GetParentID(data[i].ToString(), result);
                        switch (level)
                        {
                            case 1:
                                entity.CenterID = result.Where(a => a.Lvl1 == (data[i].ToString())).Select(a => a.CenterID).FirstOrDefault();
                                entity.IsTreeForeColor = result.Where(a => a.Lvl1 == data[i].ToString()).Select(a => a.TreeForeColor).FirstOrDefault();
                                break;
                            case 2:
                                entity.CenterID = result.Where(a => a.Lvl2 == (data[i].ToString())).Select(a => a.CenterID).FirstOrDefault();
                                entity.IsTreeForeColor = result.Where(a => a.Lvl2 == data[i].ToString()).Select(a => a.TreeForeColor).FirstOrDefault();
                                break;
                            case 3:
                                entity.CenterID = result.Where(a => a.Lvl3 == (data[i].ToString())).Select(a => a.CenterID).FirstOrDefault();
                                entity.IsTreeForeColor = result.Where(a => a.Lvl3 == data[i].ToString()).Select(a => a.TreeForeColor).FirstOrDefault();
                                break;
                            case 4:
                                entity.CenterID = result.Where(a => a.Lvl4 == (data[i].ToString())).Select(a => a.CenterID).FirstOrDefault();
                                entity.IsTreeForeColor = result.Where(a => a.Lvl4 == data[i].ToString()).Select(a => a.TreeForeColor).FirstOrDefault();
                                break;
                            case 5:
                                entity.CenterID = result.Where(a => a.Lvl5 == (data[i].ToString())).Select(a => a.CenterID).FirstOrDefault();
                                entity.IsTreeForeColor = result.Where(a => a.Lvl5 == data[i].ToString()).Select(a => a.TreeForeColor).FirstOrDefault();
                                break;
                            default:
                                entity.CenterID = result.Where(a => a.Lvl1 == (data[i].ToString())).Select(a => a.CenterID).FirstOrDefault();
                                entity.IsTreeForeColor = result.Where(a => a.Lvl1 == data[i].ToString()).Select(a => a.TreeForeColor).FirstOrDefault();
                                break;
                        }
                        CenterTreeData.Add(entity);
                    }
                }
            }
        }

        /// <summary>
        /// Tests Lvl1 through Lvl5 in order and returns the CenterID of the first row matching at
        /// the shallowest level where the name appears. Returns Guid.Empty if no level matches.
        /// </summary>
        public Guid GetCenterID(string node, List<CenterPickCustomEntity> result)
        {
            if (result.Where(x => x.Lvl1 == node).Any())
            {
                return result.Where(a => a.Lvl1 == node).Select(a => a.CenterID).FirstOrDefault();
            }
            else if (result.Where(x => x.Lvl2 == node).Any())
            {
                return result.Where(a => a.Lvl2 == node).Select(a => a.CenterID).FirstOrDefault();
            }
            else if (result.Where(x => x.Lvl3 == node).Any())
            {
                return result.Where(a => a.Lvl3 == node).Select(a => a.CenterID).FirstOrDefault();
            }
            else if (result.Where(x => x.Lvl4 == node).Any())
            {
                return result.Where(a => a.Lvl4 == node).Select(a => a.CenterID).FirstOrDefault();
            }
            else if (result.Where(x => x.Lvl5 == node).Any())
            {
                return result.Where(a => a.Lvl5 == node).Select(a => a.CenterID).FirstOrDefault();
            }
            return new Guid();
        }

        /// <summary>
        /// Returns 0 for a name found in Lvl1. Otherwise it returns the ID of the already-added
        /// node named by the matching row's column one level up. Levels are tested from Lvl1 down,
        /// so a name that appears at several levels is treated as its shallowest one.
        /// </summary>
        public int GetParentID(string node, List<CenterPickCustomEntity> result)
        {
            // This entity is added to the tree only when the name matches no level at all. It is
            // then appended as a root, and 0 is returned.
            CenterPickerTreeViewDataEntity entity = new CenterPickerTreeViewDataEntity();
            entity.ID = CenterTreeData.Count + 1;
            entity.Node = (node.ToString());
            string find = string.Empty;
            if (result.Where(x => x.Lvl1 == node).Any())
            {
                if (node != null)
                {
                    entity.ParentID = 0;
                    entity.CenterID = result.Where(a => a.Lvl1 == (node)).Select(a => a.CenterID).FirstOrDefault();
                }
                return 0;
            }
            else if (result.Where(x => x.Lvl2 == node).Any())
            {
                CenterPickCustomEntity data = result.Where(x => x.Lvl2 == node).FirstOrDefault();
                find = data.Lvl1;
                // Relies on the parent node having been added by an earlier level pass. When
                // several rows share this Lvl2 value, the first row decides which Lvl1 name is
                // used as the parent.
                return CenterTreeData.Where(x => x.Node == find).FirstOrDefault().ID;
            }
            else if (result.Where(x => x.Lvl3 == node).Any())
            {
                CenterPickCustomEntity data = result.Where(x => x.Lvl3 == node).FirstOrDefault();
                find = data.Lvl2;
                return CenterTreeData.Where(x => x.Node == find).FirstOrDefault().ID;
            }
            else if (result.Where(x => x.Lvl4 == node).Any())
            {
                CenterPickCustomEntity data = result.Where(x => x.Lvl4 == node).FirstOrDefault();
                find = data.Lvl3;
                return CenterTreeData.Where(x => x.Node == find).FirstOrDefault().ID;
            }
            else if (result.Where(x => x.Lvl5 == node).Any())
            {
                CenterPickCustomEntity data = result.Where(x => x.Lvl5 == node).FirstOrDefault();
                find = data.Lvl4;
                return CenterTreeData.Where(x => x.Node == find).FirstOrDefault().ID;
            }
            else
            {
                CenterTreeData.Add(entity);
            }
            return 0;
        }

        /// <summary>
        /// Where, OrderBy and Select are deferred, so the query runs only when the caller
        /// enumerates the result, outside this try block.
        /// </summary>
        public IEnumerable<AutoCompleteEntity> GetAutoCompleteData(byte module)
        {
            try
            {
                // Takes the rows for the given module, sorts them by string value, and maps each
                // to a field/value pair.
                return _dBContext.Repository<tblAutoComplete>().Table()
                    .Where(s => s.intModule == module).OrderBy(s => s.strValue).Select(item => new AutoCompleteEntity
                    {
                        Field = item.intField,
                        Value = item.strValue
                    });
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
