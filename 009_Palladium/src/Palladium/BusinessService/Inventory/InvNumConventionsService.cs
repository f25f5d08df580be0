/*
 * Wraps the stored procedures and the two repository calls that create, update, delete, count,
 * page and search inventory number conventions and their item segment setup rows. Each procedure
 * call runs the same steps on the inherited _dBContext: assign ProcedureName, call
 * CreateParameters, add named parameters, then execute GetExecuteSqlCommand with
 * Parameters.ToArray(). The procedure name and parameter list are therefore state held on that
 * context between those steps. Write methods return "Done" on success and pass any exception on to
 * the caller. Some wrap the work in a TransactionScope, so a failure before Complete rolls it
 * back. Read methods return entity sequences, a single entity or a single int.
 */
using Palladium.Entities;
using Palladium.Entities.Inventory;
using Palladium.Model;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;

namespace Palladium.BusinessService.Inventory
{
    /// <summary>
    /// Declares no fields of its own; every method works through the inherited _dBContext and
    /// assigns ProcedureName and calls CreateParameters before adding its own parameters.
    /// </summary>
    public class InvNumConventionsService : BaseService
    {
        /// <summary>
        /// Runs DeleteItemNumConv with the convention key as its only parameter, inside a
        /// TransactionScope, so the procedure call and the following Save commit or roll back
        /// together.
        /// </summary>
        public string DeleteItemNumConv(string selectedItemNumConv)
        {
            try
            {
                // Disposing the scope without Complete rolls the transaction back, which is what
                // happens when the execute or Save call throws.
                using (TransactionScope ts = new TransactionScope())
                {
                    _dBContext.ProcedureName = "DeleteItemNumConv";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("ItemNumConv", selectedItemNumConv);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    // Complete is reached only after both the procedure and Save have returned;
                    // the commit itself happens when the using block disposes the scope on the
                    // return below.
                    ts.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                // Failures reach the caller as exceptions; the only value this method ever returns
                // is "Done".
                throw ex;
            }
        }

        /// <summary>
        /// Sends only the numeric Type to UpdateInvNumConv, using the same transaction steps as
        /// DeleteItemNumConv; which rows change for that type is decided by the procedure, not
        /// here.
        /// </summary>
        public string UpdateInvNumConv(int type)
        {
            try
            {
                using (TransactionScope ts = new TransactionScope())
                {
                    _dBContext.ProcedureName = "UpdateInvNumConv";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("Type", type);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    ts.Complete();
                    return "Done";

                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds the full parameter set for one convention and runs InsertInvNumConv in a
        /// transaction. Segment 1 values are always sent as given. Segments 2 to 4 send their name,
        /// attribute, places and type only when the name has non-whitespace text, and otherwise
        /// send those four as empty strings. Each segment's enable, checked and start-at values are
        /// sent whatever its name is.
        /// </summary>
        public string InsertInvNumConv(string invNumConv, string description, int type, bool isAutoInvokeChecked, bool isSegment1Enable,
         bool isSegment1Checked, string segment1Name, int selectedSegment1Attribute, int seg1PlacesValue, bool isSegment2Enable, bool isSegment2Checked,
         string segment2Name, int selectedSegment2Attribute, int seg2PlacesValue, bool isSegment3Enable, bool isSegment3Checked,
         string segment3Name, int selectedSegment3Attribute, int seg3PlacesValue, bool isSegment4Enable, bool isSegment4Checked,
         string segment4Name, int selectedSegment4Attribute, int seg4PlacesValue, bool isInactiveCheck, bool isAllowHyphensChecked, int numberType,
         int seg4Type, int seg4StartAtValue, int seg1Type, int seg1StartAtValue, int seg2Type, int seg2StartAtValue, int seg3Type, int seg3StartAtValue, DateTime rowUpdateDate)
        {
            try
            {
                using (TransactionScope ts = new TransactionScope())
                {
                    _dBContext.ProcedureName = "InsertInvNumConv";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("InvNumConv", invNumConv);
                    _dBContext.AddParameters("Description", description);
                    _dBContext.AddParameters("Type", type);
                    _dBContext.AddParameters("IsAutoInvokeChecked", isAutoInvokeChecked);
                    _dBContext.AddParameters("IsSegment1Enable", isSegment1Enable);
                    _dBContext.AddParameters("IsSegment1Checked", isSegment1Checked);
                    _dBContext.AddParameters("Segment1Name", segment1Name);
                    _dBContext.AddParameters("SelectedSegment1Attribute", selectedSegment1Attribute);
                    _dBContext.AddParameters("Seg1PlacesValue", seg1PlacesValue);
                    _dBContext.AddParameters("Seg1Type", seg1Type);
                    // Start-at values are sent as strings produced by ToString, so 100 goes as
                    // "100" while the places and attribute values go as ints.
                    _dBContext.AddParameters("seg1StartAtValue", seg1StartAtValue.ToString());

                    _dBContext.AddParameters("IsSegment2Enable", isSegment2Enable);
                    _dBContext.AddParameters("IsSegment2Checked", isSegment2Checked);
                    _dBContext.AddParameters("seg2StartAtValue", seg2StartAtValue.ToString());
                    // IsNullOrWhiteSpace treats null, "" and "   " alike. For example,
                    // segment2Name = "  " with selectedSegment2Attribute = 3 takes the else
                    // branch, and the 3 is never sent.
                    if (!string.IsNullOrWhiteSpace(segment2Name))
                    {
                        _dBContext.AddParameters("Segment2Name", segment2Name);
                        _dBContext.AddParameters("SelectedSegment2Attribute", selectedSegment2Attribute);
                        _dBContext.AddParameters("Seg2PlacesValue", seg2PlacesValue);
                        _dBContext.AddParameters("Seg2Type", seg2Type);
                    }
                    else
                    {
                        // An unused segment is marked with empty strings rather than DBNull,
                        // including for attribute, places and type, which carry ints when a name
                        // is present.
                        _dBContext.AddParameters("Segment2Name", "");
                        _dBContext.AddParameters("SelectedSegment2Attribute", "");
                        _dBContext.AddParameters("Seg2PlacesValue", "");
                        _dBContext.AddParameters("Seg2Type", "");
                    }

                    // Segment 3 follows the same blank-name rule as segment 2, with its enable,
                    // checked and start-at values sent before the check.
                    _dBContext.AddParameters("IsSegment3Enable", isSegment3Enable);
                    _dBContext.AddParameters("IsSegment3Checked", isSegment3Checked);
                    _dBContext.AddParameters("seg3StartAtValue", seg3StartAtValue.ToString());
                    if (!string.IsNullOrWhiteSpace(segment3Name))
                    {
                        _dBContext.AddParameters("Segment3Name", segment3Name);
                        _dBContext.AddParameters("SelectedSegment3Attribute", selectedSegment3Attribute);
                        _dBContext.AddParameters("Seg3PlacesValue", seg3PlacesValue);
                        _dBContext.AddParameters("Seg3Type", seg3Type);
                    }
                    else
                    {
                        _dBContext.AddParameters("Segment3Name", "");
                        _dBContext.AddParameters("SelectedSegment3Attribute", "");
                        _dBContext.AddParameters("Seg3PlacesValue", "");
                        _dBContext.AddParameters("Seg3Type", "");
                    }

                    // Segment 4 uses the same rule again; only segments 2 to 4 are conditional,
                    // segment 1 never is.
                    _dBContext.AddParameters("IsSegment4Enable", isSegment4Enable);
                    _dBContext.AddParameters("IsSegment4Checked", isSegment4Checked);
                    _dBContext.AddParameters("Seg4StartAtValue", seg4StartAtValue.ToString());
                    if (!string.IsNullOrWhiteSpace(segment4Name))
                    {
                        _dBContext.AddParameters("Segment4Name", segment4Name);
                        _dBContext.AddParameters("SelectedSegment4Attribute", selectedSegment4Attribute);
                        _dBContext.AddParameters("Seg4PlacesValue", seg4PlacesValue);
                        _dBContext.AddParameters("Seg4Type", seg4Type);
                    }
                    else
                    {
                        _dBContext.AddParameters("Segment4Name", "");
                        _dBContext.AddParameters("SelectedSegment4Attribute", "");
                        _dBContext.AddParameters("Seg4PlacesValue", "");
                        _dBContext.AddParameters("Seg4Type", "");
                    }

                    // These flags and NumberType are passed through unchecked; any range rules for
                    // them live in the procedure.
                    _dBContext.AddParameters("IsInactiveCheck", isInactiveCheck);
                    _dBContext.AddParameters("IsAllowHyphensChecked", isAllowHyphensChecked);
                    _dBContext.AddParameters("NumberType", numberType);
                    // RowUpdateDate comes from the caller; this method does not read the clock
                    // itself.
                    _dBContext.AddParameters("RowUpdateDate", rowUpdateDate);

                    // All parameters are in place before this single execution, Save follows it,
                    // and Complete follows Save.
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    ts.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds the same parameters as InsertInvNumConv, with the same segment rules, and sends
        /// them to UpdateInvNumConventionDetails. In place of RowUpdateDate it passes OldName, so
        /// the procedure receives both the InvNumConv value and OldName.
        /// </summary>
        public string UpdateInvNumConventionDetails(string invNumConv, string description, int type, bool isAutoInvokeChecked, bool isSegment1Enable,
          bool isSegment1Checked, string segment1Name, int selectedSegment1Attribute, int seg1PlacesValue, bool isSegment2Enable, bool isSegment2Checked,
          string segment2Name, int selectedSegment2Attribute, int seg2PlacesValue, bool isSegment3Enable, bool isSegment3Checked,
          string segment3Name, int selectedSegment3Attribute, int seg3PlacesValue, bool isSegment4Enable, bool isSegment4Checked,
          string segment4Name, int selectedSegment4Attribute, int seg4PlacesValue, bool isInactiveCheck, bool isAllowHyphensChecked, int numberType,
          int seg4Type, int seg4StartAtValue, int seg1Type, int seg1StartAtValue, int seg2Type, int seg2StartAtValue, int seg3Type, int seg3StartAtValue, string OldName)
        {
            try
            {
                using (TransactionScope ts = new TransactionScope())
                {
                    _dBContext.ProcedureName = "UpdateInvNumConventionDetails";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("InvNumConv", invNumConv);
                    _dBContext.AddParameters("Description", description);
                    _dBContext.AddParameters("Type", type);
                    _dBContext.AddParameters("IsAutoInvokeChecked", isAutoInvokeChecked);
                    _dBContext.AddParameters("IsSegment1Enable", isSegment1Enable);
                    _dBContext.AddParameters("IsSegment1Checked", isSegment1Checked);
                    _dBContext.AddParameters("Segment1Name", segment1Name);
                    _dBContext.AddParameters("SelectedSegment1Attribute", selectedSegment1Attribute);
                    _dBContext.AddParameters("Seg1PlacesValue", seg1PlacesValue);
                    _dBContext.AddParameters("Seg1Type", seg1Type);
                    _dBContext.AddParameters("seg1StartAtValue", seg1StartAtValue.ToString());

                    _dBContext.AddParameters("IsSegment2Enable", isSegment2Enable);
                    _dBContext.AddParameters("IsSegment2Checked", isSegment2Checked);
                    _dBContext.AddParameters("seg2StartAtValue", seg2StartAtValue.ToString());
                    // Same blank-name rule as the insert: a null or whitespace segment2Name sends
                    // four empty strings.
                    if (!string.IsNullOrWhiteSpace(segment2Name))
                    {
                        _dBContext.AddParameters("Segment2Name", segment2Name);
                        _dBContext.AddParameters("SelectedSegment2Attribute", selectedSegment2Attribute);
                        _dBContext.AddParameters("Seg2PlacesValue", seg2PlacesValue);
                        _dBContext.AddParameters("Seg2Type", seg2Type);
                    }
                    else
                    {
                        _dBContext.AddParameters("Segment2Name", "");
                        _dBContext.AddParameters("SelectedSegment2Attribute", "");
                        _dBContext.AddParameters("Seg2PlacesValue", "");
                        _dBContext.AddParameters("Seg2Type", "");
                    }

                    _dBContext.AddParameters("IsSegment3Enable", isSegment3Enable);
                    _dBContext.AddParameters("IsSegment3Checked", isSegment3Checked);
                    _dBContext.AddParameters("seg3StartAtValue", seg3StartAtValue.ToString());
                    // A blank segment3Name drops selectedSegment3Attribute, seg3PlacesValue and
                    // seg3Type, exactly as in InsertInvNumConv.
                    if (!string.IsNullOrWhiteSpace(segment3Name))
                    {
                        _dBContext.AddParameters("Segment3Name", segment3Name);
                        _dBContext.AddParameters("SelectedSegment3Attribute", selectedSegment3Attribute);
                        _dBContext.AddParameters("Seg3PlacesValue", seg3PlacesValue);
                        _dBContext.AddParameters("Seg3Type", seg3Type);
                    }
                    else
                    {
                        _dBContext.AddParameters("Segment3Name", "");
                        _dBContext.AddParameters("SelectedSegment3Attribute", "");
                        _dBContext.AddParameters("Seg3PlacesValue", "");
                        _dBContext.AddParameters("Seg3Type", "");
                    }

                    _dBContext.AddParameters("IsSegment4Enable", isSegment4Enable);
                    _dBContext.AddParameters("IsSegment4Checked", isSegment4Checked);
                    _dBContext.AddParameters("Seg4StartAtValue", seg4StartAtValue.ToString());
                    // Segment 4 is checked last; seg4StartAtValue has already been added as a
                    // string above, whatever the name.
                    if (!string.IsNullOrWhiteSpace(segment4Name))
                    {
                        _dBContext.AddParameters("Segment4Name", segment4Name);
                        _dBContext.AddParameters("SelectedSegment4Attribute", selectedSegment4Attribute);
                        _dBContext.AddParameters("Seg4PlacesValue", seg4PlacesValue);
                        _dBContext.AddParameters("Seg4Type", seg4Type);
                    }
                    else
                    {
                        _dBContext.AddParameters("Segment4Name", "");
                        _dBContext.AddParameters("SelectedSegment4Attribute", "");
                        _dBContext.AddParameters("Seg4PlacesValue", "");
                        _dBContext.AddParameters("Seg4Type", "");
                    }

                    _dBContext.AddParameters("IsInactiveCheck", isInactiveCheck);
                    _dBContext.AddParameters("IsAllowHyphensChecked", isAllowHyphensChecked);
                    _dBContext.AddParameters("NumberType", numberType);
                    // OldName is passed as given, with no null check and no DBNull substitution,
                    // added after all the other parameters.
                    _dBContext.AddParameters("OldName", OldName);

                    // The procedure, Save and Complete run in that order inside the scope, so an
                    // exception at any of them leaves the update uncommitted.
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    ts.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends a temporary GUID string and a segment id to DeleteItemSegmentSetup. This method
        /// opens no TransactionScope of its own and calls Save straight after the procedure.
        /// </summary>
        public string DeleteItemSegmentSetup(string guidTempNumber, int segmentId)
        {
            try
            {
                _dBContext.ProcedureName = "DeleteItemSegmentSetup";
                _dBContext.CreateParameters();
                // The GUID is passed as a string and is not parsed here, so any text reaches the
                // procedure unchanged.
                _dBContext.AddParameters("GUidTempNumber", guidTempNumber);
                _dBContext.AddParameters("SegmentId", segmentId);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Works like DeleteItemSegmentSetup, but identifies the setup by the integer
        /// SegmentSetupId instead of the temporary GUID string; SegmentId is sent in both.
        /// </summary>
        public string DeleteItemSegmentSetupBySetupId(int segmentSetupId, int segmentId)
        {
            try
            {
                _dBContext.ProcedureName = "DeleteItemSegmentSetupBySetupId";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SegmentSetupId", segmentSetupId);
                _dBContext.AddParameters("SegmentId", segmentId);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Sends InvNumConv together with the same GUidTempNumber parameter name that
        /// DeleteItemSegmentSetup uses; like the other segment setup writes, it opens no
        /// TransactionScope.
        /// </summary>
        public string updateItemSegmentSetup(string invNumConv, string guidTempNumber)
        {
            try
            {
                _dBContext.ProcedureName = "updateItemSegmentSetup";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("InvNumConv", invNumConv);
                _dBContext.AddParameters("GUidTempNumber", guidTempNumber);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Uses yet another key pair, the string InvNumSegNo with the integer SegmentNo, and the
        /// same execute-then-Save steps with no scope.
        /// </summary>
        public string DeleteSegmentSetup(string invNumSegNo, int segmentNo)
        {
            try
            {
                _dBContext.ProcedureName = "DeleteSegmentSetup";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("InvNumSegNo", invNumSegNo);
                _dBContext.AddParameters("SegmentNo", segmentNo);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads a single integer. FirstOrDefault takes the first value of the result and yields 0
        /// when the procedure returns no rows, so a 0 here covers both an empty result and an
        /// actual count of zero.
        /// </summary>
        public int GetInvNumConvCount(int type)
        {
            try
            {
                // instantiate the result type
                _dBContext.ProcedureName = "GetInvNumConvCount";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Type", type);
                var conventionItemNumConvList = _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                // Save also runs after this read, once the value has already been taken.
                _dBContext.Save();
                return conventionItemNumConvList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same single-integer read as GetInvNumConvCount, but the Type parameter is a string here,
        /// so callers pass text rather than the numeric type.
        /// </summary>
        public int GetInvCount(string type)
        {
            try
            {
                // instantiate the result type
                _dBContext.ProcedureName = "GetInvCount";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Type", type);
                var conventionItemNumConvList = _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                _dBContext.Save();
                return conventionItemNumConvList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Deletes the tblItemSegmentSetup rows that belong to the given number convention
        /// </summary>
        /// <returns></returns>
        public string DeleteItemSegmentSetupBasedOnInvNumConv(string guid)
        {
            // Works through the repository instead of a stored procedure. Rows whose strInvNumConv
            // equals the argument are deleted, and Save and Complete both run inside the scope, so
            // a failure in either rolls the deletion back.
            try
            {
                using (TransactionScope ts = new TransactionScope())
                {
                    _dBContext.Repository<tblItemSegmentSetup>().Delete(t => t.strInvNumConv == guid);
                    _dBContext.Save();
                    ts.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the sequence exactly as ExecWithStoreProcedure gives it, with no ToList and no
        /// Save, unlike GetInvNumConvListData, which reads its rows into a list inside a
        /// transaction.
        /// </summary>
        public IEnumerable<ConventionItemNumConvEntity> GetInvNumConvList(bool IsInactiveCheck)
        {
            try
            {
                // instantiate the result type

                _dBContext.ProcedureName = "GetInvNumConvList";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsInactiveCheck", IsInactiveCheck);
                var conventionItemNumConvList = _dBContext
                    .ExecWithStoreProcedure<ConventionItemNumConvEntity>(_dBContext.GetExecuteSqlCommand(),
                        _dBContext.Parameters.ToArray());
                return conventionItemNumConvList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Supplies the total that goes with GetInvNumConvListData. It sends the same InActive and
        /// Search parameters, so both calls filter alike when given the same flag and search text.
        /// </summary>
        public int GetInvNumConvListDataCount(bool isActive, string SearchText)
        {
            try
            {
                // instantiate the result type
                _dBContext.ProcedureName = "GetInvNumConvListDataCount";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("InActive", (object)isActive ?? System.DBNull.Value);
                // A null SearchText is sent as DBNull.Value, while an empty string is sent as "",
                // so the procedure receives two different values for these cases.
                _dBContext.AddParameters("Search", SearchText ?? (object)System.DBNull.Value);

                // ToList reads every row before FirstOrDefault takes the first; with no rows the
                // result is 0.
                var invNumConvData = _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();

                return invNumConvData;


            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns one page: the same InActive and Search parameters as the count method, plus
        /// PageNumber and PageSize passed through unchanged, so the paging itself is done by the
        /// procedure.
        /// </summary>
        public IEnumerable<ConventionItemNumConvEntity> GetInvNumConvListData(bool isActive, int pageNumber, int pageSize, string searchText)
        {
            try
            {
                using (TransactionScope ts = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetInvNumConvListData";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("InActive", (object)isActive ?? System.DBNull.Value);
                    _dBContext.AddParameters("PageNumber", (object)pageNumber ?? System.DBNull.Value);
                    _dBContext.AddParameters("PageSize", (object)pageSize ?? System.DBNull.Value);
                    _dBContext.AddParameters("Search", searchText ?? (object)System.DBNull.Value);
                    // ToList reads the whole page while the scope is still open, so the list
                    // returned after the using block is already in memory.
                    var ConvList = _dBContext.ExecWithStoreProcedure<ConventionItemNumConvEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                    _dBContext.Save();
                    ts.Complete();
                    return ConvList;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Adds no parameters after CreateParameters, so the procedure runs without arguments,
        /// unlike GetItemSegmentFormatSetupSelect, which filters by convention.
        /// </summary>
        public IEnumerable<ItemSegmentFormatSetupEntity> GetItemSegmentFormatSetupSelectAllList()
        {
            try
            {
                _dBContext.ProcedureName = "GetItemSegmentFormatSetupSelectAllList";
                _dBContext.CreateParameters();
                // instantiate the result type
                var invNumConventionsEntityData = _dBContext
                    .ExecWithStoreProcedure<ItemSegmentFormatSetupEntity>(_dBContext.GetExecuteSqlCommand(),
                        _dBContext.Parameters.ToArray());
                return invNumConventionsEntityData;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends all five filter parameters every time, with any null property turned into
        /// DBNull.Value, so the procedure always receives the same parameter list. A null entity
        /// argument throws on the first property access.
        /// </summary>
        public IEnumerable<ItemSegmentSetupEntity> GetItemSegmentSetupSearch(ItemSegmentSetupEntity ItemSegmentSetupEntities)
        {
            try
            {
                _dBContext.ProcedureName = "GetItemSegmentSetupSearch";
                _dBContext.CreateParameters();
                // For example, an entity with only Code = "A1" set sends Code "A1" and
                // DBNull.Value for SegmentSetupId, SegmentId, Description and InvNumConv.
                _dBContext.AddParameters("SegmentSetupId", ItemSegmentSetupEntities.SegmentSetupId == null ? (object)DBNull.Value : ItemSegmentSetupEntities.SegmentSetupId);
                _dBContext.AddParameters("SegmentId", ItemSegmentSetupEntities.SegmentId == null ? (object)DBNull.Value : ItemSegmentSetupEntities.SegmentId);
                _dBContext.AddParameters("Code", ItemSegmentSetupEntities.Code == null ? (object)DBNull.Value : ItemSegmentSetupEntities.Code);
                _dBContext.AddParameters("Description", ItemSegmentSetupEntities.Description == null ? (object)DBNull.Value : ItemSegmentSetupEntities.Description);
                _dBContext.AddParameters("InvNumConv", ItemSegmentSetupEntities.InvNumConv == null ? (object)DBNull.Value : ItemSegmentSetupEntities.InvNumConv);
                // instantiate the result type
                var itemSegmentSetupSearchData = _dBContext.ExecWithStoreProcedure<ItemSegmentSetupEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return itemSegmentSetupSearchData;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }



        /// <summary>
        /// Filters format setup rows by one convention key, which is passed as given with no DBNull
        /// substitution.
        /// </summary>
        public IEnumerable<ItemSegmentFormatSetupEntity> GetItemSegmentFormatSetupSelect(string invNumConv)
        {
            try
            {
                _dBContext.ProcedureName = "GetItemSegmentFormatSetupSelect";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("InvNumConv", invNumConv);



                // instantiate the result type
                var invNumConventionsEntityData = _dBContext
                    .ExecWithStoreProcedure<ItemSegmentFormatSetupEntity>(_dBContext.GetExecuteSqlCommand(),
                        _dBContext.Parameters.ToArray());

                return invNumConventionsEntityData;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Unlike GetItemSegmentSetupSearch, null properties are left out of the parameter list
        /// instead of being sent as DBNull, so the list holds anywhere from zero to five entries.
        /// An entity with only SegmentId and InvNumConv set sends just those two parameters, in the
        /// order written below.
        /// </summary>
        public IEnumerable<InvItemNumberingLookupSetupEntity> GetItemSegmentSetupSearchBinding(ItemSegmentSetupEntity itemSegmentSetupList)
        {
            try
            {
                _dBContext.ProcedureName = "GetItemSegmentSetupSearchBinding";
                _dBContext.CreateParameters();
                if (itemSegmentSetupList.SegmentSetupId != null)
                {
                    _dBContext.AddParameters("SegmentSetupId", itemSegmentSetupList.SegmentSetupId);
                }
                if (itemSegmentSetupList.SegmentId != null)
                {
                    _dBContext.AddParameters("SegmentId", itemSegmentSetupList.SegmentId);
                }
                if (itemSegmentSetupList.Code != null)
                {
                    _dBContext.AddParameters("Code", itemSegmentSetupList.Code);
                }
                if (itemSegmentSetupList.Description != null)
                {
                    _dBContext.AddParameters("Description", itemSegmentSetupList.Description);
                }
                if (itemSegmentSetupList.InvNumConv != null)
                {
                    _dBContext.AddParameters("InvNumConv", itemSegmentSetupList.InvNumConv);
                }
                // instantiate the result type
                var itemSegmentSetupSearchBindingResultData = _dBContext.ExecWithStoreProcedure<InvItemNumberingLookupSetupEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                return itemSegmentSetupSearchBindingResultData;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads through the repository table with LINQ rather than a procedure. Rows are filtered
        /// on strInvNumConv and projected into InvNumConvEntity within the query. FirstOrDefault
        /// then yields the first match, or null when none exists.
        /// </summary>
        public InvNumConvEntity GettblInvNumConvDetails(string InvNumConv)
        {
            InvNumConvEntity getInvNumConv;
            try
            {
                // Each bit column maps to an Is or flag property and each str or int column to a
                // name, attribute, places, type or start-at property, covering all four segments
                // plus IsDefault.
                getInvNumConv = _dBContext.Repository<tblInvNumConv>().Table().Where(i => i.strInvNumConv == InvNumConv)
                    .Select(invNumConv => new InvNumConvEntity
                    {
                        InvNumConv = invNumConv.strInvNumConv,
                        Desc = invNumConv.strDesc,
                        Type = invNumConv.intType,
                        AllowHyphens = invNumConv.bitAllowHyphens,
                        IsSeg1Enabled = invNumConv.bitSeg1Enabled,
                        IsSeg1Checked = invNumConv.bitSeg1Checked,
                        Seg1Name = invNumConv.strSeg1Name,
                        Seg1Attribute = invNumConv.intSeg1Attribute,
                        Seg1Places = invNumConv.intSeg1Places,
                        IsSeg2Enabled = invNumConv.bitSeg2Enabled,
                        IsSeg2Checked = invNumConv.bitSeg2Checked,
                        Seg2Name = invNumConv.strSeg2Name,
                        Seg2Attribute = invNumConv.intSeg2Attribute,
                        Seg2Places = invNumConv.intSeg2Places,
                        IsSeg3Enabled = invNumConv.bitSeg3Enabled,
                        IsSeg3Checked = invNumConv.bitSeg3Checked,
                        Seg3Name = invNumConv.strSeg3Name,
                        Seg3Attribute = invNumConv.intSeg3Attribute,
                        Seg3Places = invNumConv.intSeg3Places,
                        IsSeg4Enabled = invNumConv.bitSeg4Enabled,
                        IsSeg4Checked = invNumConv.bitSeg4Checked,
                        Seg4Name = invNumConv.strSeg4Name,
                        Seg4Attribute = invNumConv.intSeg4Attribute,
                        Seg4Places = invNumConv.intSeg4Places,
                        IsInactive = invNumConv.bitInactive,
                        IsDefault = invNumConv.bitDefault,
                        NumberType = invNumConv.intNumberType,
                        Seg4Type = invNumConv.intSeg4Type,
                        Seg4StartAt = invNumConv.strSeg4StartAt,
                        Seg1Type = invNumConv.intSeg1Type,
                        Seg1StartAt = invNumConv.strSeg1StartAt,
                        Seg2Type = invNumConv.intSeg2Type,
                        Seg2StartAt = invNumConv.strSeg2StartAt,
                        Seg3Type = invNumConv.intSeg3Type,
                        Seg3StartAt = invNumConv.strSeg3StartAt
                    }).FirstOrDefault();
            }
            catch (Exception)
            {
                // Plain throw rethrows the caught exception unchanged; getInvNumConv is assigned
                // only when the query succeeds.
                throw;
            }
            // Null means no row matched, so callers must check before reading properties.
            return getInvNumConv;
        }

        /// <summary>
        /// Sends the same five nullable entity fields as GetItemSegmentSetupSearch, each null sent
        /// as DBNull.Value, plus OldInvNumConv. It calls neither Save nor TransactionScope, so the
        /// procedure execution is the only work done before "Done".
        /// </summary>
        public string InvItemSegmentSetupSave(ItemSegmentSetupEntity itemSegmentSetupEntities, string oldInvNumConv)
        {
            try
            {
                _dBContext.ProcedureName = "InvItemSegmentSetupSave";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SegmentSetupId", itemSegmentSetupEntities.SegmentSetupId == null ? (object)DBNull.Value : itemSegmentSetupEntities.SegmentSetupId);
                _dBContext.AddParameters("SegmentId", itemSegmentSetupEntities.SegmentId == null ? (object)DBNull.Value : itemSegmentSetupEntities.SegmentId);
                _dBContext.AddParameters("Code", itemSegmentSetupEntities.Code == null ? (object)DBNull.Value : itemSegmentSetupEntities.Code);
                _dBContext.AddParameters("Description", itemSegmentSetupEntities.Description == null ? (object)DBNull.Value : itemSegmentSetupEntities.Description);
                _dBContext.AddParameters("InvNumConv", itemSegmentSetupEntities.InvNumConv == null ? (object)DBNull.Value : itemSegmentSetupEntities.InvNumConv);
                // OldInvNumConv uses IsNullOrEmpty, so both null and "" become DBNull.Value. An
                // empty Code or Description on the entity, by contrast, is sent as "".
                _dBContext.AddParameters("OldInvNumConv", string.IsNullOrEmpty(oldInvNumConv) ? (object)DBNull.Value : oldInvNumConv);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public InvNumConventionsService() : base(false) { }
    }
}
