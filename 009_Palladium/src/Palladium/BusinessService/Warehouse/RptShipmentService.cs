/*
 * Serves the shipment report screens. One call loads the form's rows for a search text and option
 * flags. Three report calls send the user's selection and a date range to different stored
 * procedures. Those three share identical parameter building and differ only in the procedure they
 * name, so a change to one usually belongs in all three. Each call sets ProcedureName, recreates
 * the parameter list and adds values on the shared _dBContext before executing, and that order is
 * kept throughout.
 */
using Palladium.Entities.Warehouse;
using Palladium.Model;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Palladium.BusinessService.Warehouse
{
    public class RptShipmentService : BaseService
    {
        public IEnumerable<RptShipmentEntityRefreshEntity> rptShipmentRefreshForm(string SQSearchBy, string SQUserName, bool optCustomer, bool chkInactive, bool blnBPToolsMode)
        {
                try
                {
                    // The five arguments are passed unchanged, and the three flags reach the
                    // procedure as booleans.
                    _dBContext.ProcedureName = "rptShipmentRefreshForm";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("SQSearchBy", SQSearchBy);
                    _dBContext.AddParameters("SQUserName", SQUserName);
                    _dBContext.AddParameters("optCustomer", optCustomer);
                    _dBContext.AddParameters("chkInactive", chkInactive);
                    _dBContext.AddParameters("blnBPToolsMode", blnBPToolsMode);
                    return _dBContext.ExecWithStoreProcedure<RptShipmentEntityRefreshEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                }
                catch (Exception ex)
                { throw ex; }
            }

        public IEnumerable<RptShipmentEntityRefreshEntity> RptShipmentSummaryReportData(ObservableCollection<RptShipmentEntityRefreshEntity> SelectedInventoryEntities, ObservableCollection<RptShipmentEntityRefreshEntity> InventoryEntities, bool optCustomer, DateTime SQStart, DateTime SQEnd)
        {
                try
                {
                    bool SelectedItems;
                    // SelectedItems is true when the user picked a subset, or when the full list
                    // holds exactly one entry. For example, 10 rows with 3 selected gives true, 10
                    // rows with all 10 selected gives false, and 1 row with 1 selected gives true.
                    SelectedItems = SelectedInventoryEntities.Count() != InventoryEntities.Count() || InventoryEntities.Count() == 1;
                    List<string> SelectedValues = new List<string>();
                    // Collects the CustomerName of each selected row in selection order.
                    for (int j = 0; j < SelectedInventoryEntities.Count; j++)
                    {
                        SelectedValues.Add(SelectedInventoryEntities.ElementAt(j).CustomerName);
                    }
                    _dBContext.ProcedureName = "RptShipmentSummaryReportData";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("optCustomer", optCustomer == null ? (object)DBNull.Value : optCustomer);
                    // DateTime.ToString never returns null, so both dates are always sent as text
                    // in year-month-day hour:minute:second form.
                    _dBContext.AddParameters("SQStart", SQStart.ToString("yyyy-MM-dd HH:mm:ss") == null ? (object)DBNull.Value : SQStart.ToString("yyyy-MM-dd HH:mm:ss"));
                    _dBContext.AddParameters("SQEnd", SQEnd.ToString("yyyy-MM-dd HH:mm:ss") == null ? (object)DBNull.Value : SQEnd.ToString("yyyy-MM-dd HH:mm:ss"));
                    // string.Join never returns null. Names "A" and "B" are sent as "A,B", and an
                    // empty selection is sent as an empty string. The same text goes out as both
                    // SQCustName and SQDelRouteCode.
                    _dBContext.AddParameters("SQCustName", string.Join(",", SelectedValues) == null ? (object)DBNull.Value : string.Join(",", SelectedValues));
                    _dBContext.AddParameters("SQDelRouteCode", string.Join(",", SelectedValues) == null ? (object)DBNull.Value : string.Join(",", SelectedValues));  
                    // optCustomer and SelectedItems are bools, so the DBNull branch is never taken
                    // and the value itself is sent.
                    _dBContext.AddParameters("SelectedItems", SelectedItems == null ? (object)DBNull.Value : SelectedItems);
                    // ToList runs the procedure and reads all rows before the method returns.
                    return _dBContext.ExecWithStoreProcedure<RptShipmentEntityRefreshEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                }
                catch (Exception ex)
                { throw ex; }
            }

        public IEnumerable<RptShipmentEntityRefreshEntity> RptShipmentDetailReportData(ObservableCollection<RptShipmentEntityRefreshEntity> SelectedInventoryEntities, ObservableCollection<RptShipmentEntityRefreshEntity> InventoryEntities, bool optCustomer, DateTime SQStart, DateTime SQEnd)
        {
                try
                {
                    bool SelectedItems;
                    SelectedItems = SelectedInventoryEntities.Count() != InventoryEntities.Count() || InventoryEntities.Count() == 1;
                    List<string> SelectedValues = new List<string>();
                    for (int j = 0; j < SelectedInventoryEntities.Count; j++)
                    {
                        SelectedValues.Add(SelectedInventoryEntities.ElementAt(j).CustomerName);
                    }
                    // The parameter set is the same as the summary report's, sent to the detail
                    // procedure. The notes on the summary method about SelectedItems and the
                    // joined names apply here too.
                    _dBContext.ProcedureName = "RptShipmentDetailReportData";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("optCustomer", optCustomer == null ? (object)DBNull.Value : optCustomer);
                    _dBContext.AddParameters("SQStart", SQStart.ToString("yyyy-MM-dd HH:mm:ss") == null ? (object)DBNull.Value : SQStart.ToString("yyyy-MM-dd HH:mm:ss"));
                    _dBContext.AddParameters("SQEnd", SQEnd.ToString("yyyy-MM-dd HH:mm:ss") == null ? (object)DBNull.Value : SQEnd.ToString("yyyy-MM-dd HH:mm:ss"));
                    _dBContext.AddParameters("SQCustName", string.Join(",", SelectedValues) == null ? (object)DBNull.Value : string.Join(",", SelectedValues));
                    _dBContext.AddParameters("SQDelRouteCode", string.Join(",", SelectedValues) == null ? (object)DBNull.Value : string.Join(",", SelectedValues));  
                    _dBContext.AddParameters("SelectedItems", SelectedItems == null ? (object)DBNull.Value : SelectedItems);
                    return _dBContext.ExecWithStoreProcedure<RptShipmentEntityRefreshEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                }
                catch (Exception ex)
                { throw ex; }
            }

        public IEnumerable<RptShipmentEntityRefreshEntity> RptShipmentDetail2ReportData(ObservableCollection<RptShipmentEntityRefreshEntity> SelectedInventoryEntities, ObservableCollection<RptShipmentEntityRefreshEntity> InventoryEntities, bool optCustomer, DateTime SQStart, DateTime SQEnd)
        {
                try
                {
                    bool SelectedItems;
                    SelectedItems = SelectedInventoryEntities.Count() != InventoryEntities.Count() || InventoryEntities.Count() == 1;
                    List<string> SelectedValues = new List<string>();
                    for (int j = 0; j < SelectedInventoryEntities.Count; j++)
                    {
                        SelectedValues.Add(SelectedInventoryEntities.ElementAt(j).CustomerName);
                    }
                    // The procedure name is the only difference from the other two report calls.
                    _dBContext.ProcedureName = "RptShipmentDetail2ReportData";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("optCustomer", optCustomer == null ? (object)DBNull.Value : optCustomer);
                    _dBContext.AddParameters("SQStart", SQStart.ToString("yyyy-MM-dd HH:mm:ss") == null ? (object)DBNull.Value : SQStart.ToString("yyyy-MM-dd HH:mm:ss"));
                    _dBContext.AddParameters("SQEnd", SQEnd.ToString("yyyy-MM-dd HH:mm:ss") == null ? (object)DBNull.Value : SQEnd.ToString("yyyy-MM-dd HH:mm:ss"));
                    _dBContext.AddParameters("SQCustName", string.Join(",", SelectedValues) == null ? (object)DBNull.Value : string.Join(",", SelectedValues));
                    _dBContext.AddParameters("SQDelRouteCode", string.Join(",", SelectedValues) == null ? (object)DBNull.Value : string.Join(",", SelectedValues));  
                    _dBContext.AddParameters("SelectedItems", SelectedItems == null ? (object)DBNull.Value : SelectedItems);
                    return _dBContext.ExecWithStoreProcedure<RptShipmentEntityRefreshEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                }
                catch (Exception ex)
                { throw ex; }
            }

        public RptShipmentService() : base(false) { }
    }
}
