/*
 * Serves the serial and lot tracking report: it lists locations, loads the item and serial/lot
 * selection grids, runs the report procedure and reads an update date, all through the _dBContext
 * inherited from BaseService. The two grid loaders turn the caller's grid collections into one
 * delimited string and a flag that is set when the selected collection is smaller or larger than
 * the full one, then pass them with the filter values. Four generic methods run caller-built
 * statement text and map rows to whatever type the caller names. Several methods call ToList so
 * rows are read before they return.
 */
using Palladium.Entities.Inventory;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;

namespace Palladium.BusinessService.Inventory
{
    public class RptSerialLotItemTrackingService : BaseService
    {
        /// <summary>
        /// Sends sqlquery unchanged to ExecuteStetement and maps each row to T, so the caller's
        /// statement must produce columns that fit T.
        /// </summary>
        public IEnumerable<T> OrderStatSPCustStateOrdersOpt8<T>(string sqlquery)
        {
            try
            {
                _dBContext.ProcedureName = "ExecuteStetement";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("sqlquery", sqlquery);
                return _dBContext.ExecWithStoreProcedure<T>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception e) { throw e; }
        }
        /// <summary>
        /// Identical in body to OrderStatSPCustStateOrdersOpt8; only the name differs.
        /// </summary>
        public IEnumerable<T> OrderStatSPCustStateOrdersOpt9<T>(string sqlquery)
        {
            try
            {
                _dBContext.ProcedureName = "ExecuteStetement";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("sqlquery", sqlquery);
                return _dBContext.ExecWithStoreProcedure<T>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Same body again as OrderStatSPCustStateOrdersOpt8.
        /// </summary>
        public IEnumerable<T> OrderStatSPCustStateOrdersOpt10<T>(string sqlquery)
        {
            try
            {
                _dBContext.ProcedureName = "ExecuteStetement";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("sqlquery", sqlquery);
                return _dBContext.ExecWithStoreProcedure<T>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception e) { throw e; }
        }
        /// <summary>
        /// Same body again; the four Opt methods behave the same for the same arguments.
        /// </summary>
        public IEnumerable<T> OrderStatSPCustStateOrdersOpt11<T>(string sqlquery)
        {
            try
            {
                _dBContext.ProcedureName = "ExecuteStetement";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("sqlquery", sqlquery);
                return _dBContext.ExecWithStoreProcedure<T>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception e) { throw e; }
        }
        /// <summary>
        /// Reads the location list for one user name; ToList forces the rows to be read inside the
        /// try block before the list is returned.
        /// </summary>
        public IEnumerable<RptSerialLotLocationEntity> GetRptSerialLotLocationData(string username)
        {
            try
            {
                _dBContext.ProcedureName = "GetRptSerialLotLocationData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Username", username);
                return _dBContext.ExecWithStoreProcedure<RptSerialLotLocationEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Loads the item grid. isSelectedItem turns on whenever the selected and full collections
        /// differ in count, while the SerialNumber value is built from the full collection, not the
        /// selected one. Both collections must be non-null, since their Count is read first.
        /// </summary>
        public IEnumerable<RptSerialLotCustGridEntity> GetRptSerialLotItemData(ObservableCollection<RptSerialLotCustGridEntity> SelectedSerialLotCustGridEntities
                                                                            , ObservableCollection<RptSerialLotCustGridEntity> SerialLotCustGridEntities
                                                                            , bool isOptSearchItem, string search, bool isCheckedInActiveItem, int serialLotType, bool isOptFilterOptSN, bool isChkLocationAll, string location, bool isBPToolsMode, string username, bool isPLInvSortDescription)
        {
            try
            {
                string strSerialNumberList = string.Empty;
                bool isSelectedItem = false;
                if (SelectedSerialLotCustGridEntities.Count != SerialLotCustGridEntities.Count)
                {
                    isSelectedItem = true;
                }

                // Appends every entity's strSerialNumber followed by a comma, unquoted; a null
                // serial number adds nothing but still its comma, so "S1", null, "S3" give
                // "S1,,S3," before trimming.
                for (int index = 0; index < SerialLotCustGridEntities.Count; index++)
                {
                    strSerialNumberList = strSerialNumberList + SerialLotCustGridEntities.ElementAt(index).strSerialNumber + ",";
                }

                // Drops the trailing comma; an empty collection leaves nothing to trim and the
                // value becomes two single quotes instead of an empty string.
                if (strSerialNumberList.Length > 0)
                    strSerialNumberList = strSerialNumberList.Substring(0, strSerialNumberList.Length - 1);
                else
                    strSerialNumberList = "''";

                _dBContext.ProcedureName = "GetRptSerialLotItemData";
                _dBContext.CreateParameters();
                // A bool or int boxed to object is never null, so for these the DBNull.Value
                // fallback is not reached and the value itself is sent; only the string inputs
                // search, location and username can fall back to DBNull.
                _dBContext.AddParameters("IsOptSearchItem", (object)isOptSearchItem ?? DBNull.Value);
                _dBContext.AddParameters("SearchTextItem", search ?? (object)DBNull.Value);
                _dBContext.AddParameters("IsCheckedInActiveItem", (object)isCheckedInActiveItem ?? DBNull.Value);
                _dBContext.AddParameters("SerialLotType", (object)serialLotType ?? DBNull.Value);
                _dBContext.AddParameters("IsOptFilterOptSN", (object)isOptFilterOptSN ?? DBNull.Value);
                _dBContext.AddParameters("IsSelectedItem", (object)isSelectedItem ?? DBNull.Value);
                // strSerialNumberList is never null here, so this always sends the built list.
                _dBContext.AddParameters("SerialNumber", strSerialNumberList ?? (object)DBNull.Value);
                _dBContext.AddParameters("IsChkLocationAll", (object)isChkLocationAll ?? DBNull.Value);
                _dBContext.AddParameters("Location", location ?? (object)DBNull.Value);
                _dBContext.AddParameters("IsBPToolsMode", (object)isBPToolsMode ?? DBNull.Value);
                _dBContext.AddParameters("Username", username ?? (object)DBNull.Value);
                _dBContext.AddParameters("IsPLInvSortDescription", (object)isPLInvSortDescription ?? DBNull.Value);
                return _dBContext.ExecWithStoreProcedure<RptSerialLotCustGridEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Loads the serial/lot grid. A selection list is sent only when three things hold
        /// together: the selected and full counts differ, AllItemsFilter is false and
        /// AllSelectedItemsFilter is true; otherwise isSelectedItem is false and PartNumber gets
        /// two single quotes.
        /// </summary>
        public IEnumerable<RptSerialLotCustGridEntity> GetRptSerialLotData(ObservableCollection<RptSerialLotCustGridEntity> SelectedSerialLotCustGridEntities, ObservableCollection<RptSerialLotCustGridEntity> SerialLotCustGridEntities, bool isOptFilterOptSN, bool isOptSearchItem, string search, bool isCheckedInActiveItem, int serialLotType, bool isChkLocationAll, string location, bool AllItemsFilter, bool AllSelectedItemsFilter)
        {
            try
            {
                string strItems = string.Empty;
                bool isSelectedItem;
                if ((SelectedSerialLotCustGridEntities.Count != SerialLotCustGridEntities.Count && !AllItemsFilter) && AllSelectedItemsFilter)
                {
                    isSelectedItem = true;
                    for (int index = 0; index < SelectedSerialLotCustGridEntities.Count; index++)
                    {
                        // Here each serial number is wrapped in single quotes, unlike
                        // GetRptSerialLotItemData: selected "A" and "B" give "'A','B'," and then
                        // "'A','B'" after the trim below.
                        strItems = strItems + "'" + SelectedSerialLotCustGridEntities.ElementAt(index).strSerialNumber + "'" + ",";
                    }
                }
                else
                {
                    isSelectedItem = false;
                }

                if (strItems.Length > 0)
                    strItems = strItems.Substring(0, strItems.Length - 1);
                else
                    strItems = "''";


                // The quoted list goes out under the name PartNumber even though it is built from
                // strSerialNumber values.
                _dBContext.ProcedureName = "GetRptSerialLotData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsOptFilterOptSN", (object)isOptFilterOptSN ?? DBNull.Value);
                _dBContext.AddParameters("IsOptSearchItem", (object)isOptSearchItem ?? DBNull.Value);
                _dBContext.AddParameters("SearchTextItem", search ?? (object)DBNull.Value);
                _dBContext.AddParameters("SerialLotType", (object)serialLotType ?? DBNull.Value);
                _dBContext.AddParameters("IsSelectedItem", (object)isSelectedItem ?? DBNull.Value);
                _dBContext.AddParameters("PartNumber", strItems ?? (object)DBNull.Value);
                _dBContext.AddParameters("IsChkLocationAll", (object)isChkLocationAll ?? DBNull.Value);
                _dBContext.AddParameters("Location", location ?? (object)DBNull.Value);

                return _dBContext.ExecWithStoreProcedure<RptSerialLotCustGridEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Runs the report with fifteen values passed by name in signature order, each exactly as
        /// given; no null-to-DBNull conversion is done for the three strings here, unlike the grid
        /// loaders.
        /// </summary>
        public IEnumerable<RptSerialLotReportEntity> RptSerialLotReport1(bool OptAllItems, bool OptAllSN, bool ChkLocationAll, bool OptFilterOptItem, int SQType1, int SQType2, int SQType3, int SQType4, DateTime SQStart, DateTime SQFinish, string SQstrLocation, string SQstrSerialNumber, string SQstrPartNumber, int SQSerialLotType, int SQSerialLotStatus)
        {
            try
            {
                _dBContext.ProcedureName = "RptSerialLotReport1";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("OptAllItems", OptAllItems);
                _dBContext.AddParameters("OptAllSN", OptAllSN);
                _dBContext.AddParameters("ChkLocationAll", ChkLocationAll);
                _dBContext.AddParameters("OptFilterOptItem", OptFilterOptItem);
                _dBContext.AddParameters("SQType1", SQType1);
                _dBContext.AddParameters("SQType2", SQType2);
                _dBContext.AddParameters("SQType3", SQType3);
                _dBContext.AddParameters("SQType4", SQType4);
                _dBContext.AddParameters("SQStart", SQStart);
                _dBContext.AddParameters("SQFinish", SQFinish);
                _dBContext.AddParameters("SQstrLocation", SQstrLocation);
                _dBContext.AddParameters("SQstrSerialNumber", SQstrSerialNumber);
                _dBContext.AddParameters("SQstrPartNumber", SQstrPartNumber);
                _dBContext.AddParameters("SQSerialLotType", SQSerialLotType);
                _dBContext.AddParameters("SQSerialLotStatus", SQSerialLotStatus);
                return _dBContext.ExecWithStoreProcedure<RptSerialLotReportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Takes no inputs; no AddParameters call follows CreateParameters, so the procedure
        /// receives no values from this method.
        /// </summary>
        public IEnumerable<RptSerialLotDateEntity> GetRptSerialLotUpdateDate()
        {
            try
            {
                _dBContext.ProcedureName = "GetRptSerialLotUpdateDate";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<RptSerialLotDateEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception e) { throw e; }
        }

        public RptSerialLotItemTrackingService() : base(false)
        {
        }
    }
}
