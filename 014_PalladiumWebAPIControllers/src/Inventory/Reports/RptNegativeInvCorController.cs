/*
 * Provides the negative inventory correction screen with four grid loads plus detail and summary
 * report data. Each is a POST action that unpacks a positional ArrayList and calls a
 * RptNegativeInvCorService held in a field. The grids share a three-element prefix: a Negative
 * string and two show flags. Grid 3 adds a where field, and grid 4 adds that plus a print-level
 * flag. Detail and summary read eleven shared elements, four of them JSON string arrays, and
 * summary appends a sort-by-GL flag at index 11.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Web;

using Palladium.BusinessService.Inventory;
using Palladium.Common;
using Palladium.Entities;

using Test = Palladium.WebAPI.Controllers;
using Palladium.WebAPI.Controllers.Common;
using Palladium.Entities.Inventory;
using Palladium.WebAPI.Controllers.Inventory.Reports;
using System.Web.Mvc;
using Newtonsoft.Json;

namespace Palladium.WebAPI.Controllers.Inventory.Reports
{
    public class RptNegativeInvCorController : ApiController
    {
        /// <summary>
        /// Created in the constructor and shared by all six actions.
        /// </summary>
        private Palladium.BusinessService.Inventory.RptNegativeInvCorService _RptNegativeInvCorService;

        public RptNegativeInvCorController()
        {
            _RptNegativeInvCorService = new Palladium.BusinessService.Inventory.RptNegativeInvCorService();
        }

  

        #region Grid1
        [HttpPost]
        public HttpResponseMessage rptInvNegativeInvCorGird_1(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Index 0 is kept as text, with the serial and lot flags following at 1 and 2;
                // every grid action in this controller reads this same prefix.
                var Negative = Convert.ToString(paramList[0]);
                var chkSHOW_SERIAL = Convert.ToBoolean(paramList[1]);
                var chkSHOW_LOT = Convert.ToBoolean(paramList[2]);

                return _RptNegativeInvCorService.rptInvNegativeInvCorGird_1(Negative, chkSHOW_SERIAL, chkSHOW_LOT);
            });
        }
        #endregion
        #region Grid2
        [HttpPost]
        public HttpResponseMessage rptInvNegativeInvCorGird_2(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Same three-element layout as grid 1; only the service method differs.
                var Negative = Convert.ToString(paramList[0]);
                var chkSHOW_SERIAL = Convert.ToBoolean(paramList[1]);
                var chkSHOW_LOT = Convert.ToBoolean(paramList[2]);

                return _RptNegativeInvCorService.rptInvNegativeInvCorGird_2(Negative, chkSHOW_SERIAL, chkSHOW_LOT);
            });
        }
        #endregion

        #region Grid3
        [HttpPost]
        public HttpResponseMessage rptInvNegativeInvCorGird_3(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var Negative = Convert.ToString(paramList[0]);
                var chkSHOW_SERIAL = Convert.ToBoolean(paramList[1]);
                var chkSHOW_LOT = Convert.ToBoolean(paramList[2]);
                // whereField at index 3 is forwarded as text, and the service decides what it
                // selects.
                var whereField = Convert.ToString(paramList[3]);

                return _RptNegativeInvCorService.rptInvNegativeInvCorGird_3(Negative, chkSHOW_SERIAL, chkSHOW_LOT, whereField);

            });
        }
        #endregion
        #region Grid4
        [HttpPost]
        public HttpResponseMessage rptInvNegativeInvCorGird_4(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var Negative = Convert.ToString(paramList[0]);
                var chkSHOW_SERIAL = Convert.ToBoolean(paramList[1]);
                var chkSHOW_LOT = Convert.ToBoolean(paramList[2]);
                var whereField = Convert.ToString(paramList[3]);
                // Grid 4 extends grid 3's layout with bPrintLvl at index 4. A grid 3 array sent
                // here fails with ArgumentOutOfRangeException when index 4 is read.
                var bPrintLvl = Convert.ToBoolean(paramList[4]);

                return _RptNegativeInvCorService.rptInvNegativeInvCorGird_4(Negative, chkSHOW_SERIAL, chkSHOW_LOT, whereField, bPrintLvl);

            });
        }
        #endregion


        #region NegativeInvCorReport Details
        [HttpPost]
        public HttpResponseMessage NegativeInvCorReportDetail(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Declared and assigned on separate lines, which has the same effect as the var
                // form used for the other elements.
                bool bUnApply;
                bUnApply = Convert.ToBoolean(paramList[0]);
                // BinLocation must be JSON text for an array of strings, such as ["A1","B2"];
                // Convert.ToString runs first, so a value sent as a string is parsed as is.
                var BinLocation=JsonConvert.DeserializeObject<List<string>>(Convert.ToString(paramList[1]));
                
                bool bAdvancedMode;
                bAdvancedMode = Convert.ToBoolean(paramList[2]);
                // BinUsage, PartList and Category at indexes 3, 5 and 6 follow the same JSON
                // string-list rule as BinLocation. The flags bAdvancedMode and bIncludeInactive
                // sit between them, at 2 and 4.
                var BinUsage =JsonConvert.DeserializeObject<List<string>>(Convert.ToString(paramList[3]));
                  
                bool bIncludeInactive;
                bIncludeInactive = Convert.ToBoolean(paramList[4]);
               var PartList = JsonConvert.DeserializeObject<List<string>>(Convert.ToString(paramList[5]));
               var Category = JsonConvert.DeserializeObject<List<string>>(Convert.ToString(paramList[6]));
               // FromPeriod and ToPeriod at 7 and 8 come before the serial and lot flags at 9 and
               // 10, the reverse of the grid actions, where the flags come first.
               var FromPeriod = Convert.ToDateTime(paramList[7]);
               var ToPeriod = Convert.ToDateTime(paramList[8]);
               var ShowSerial = Convert.ToBoolean(paramList[9]);
               var ShowLot = Convert.ToBoolean(paramList[10]);
                return _RptNegativeInvCorService.NegativeInvCorReportDetail(bUnApply, BinLocation,
                                          bAdvancedMode, BinUsage, bIncludeInactive, PartList, Category,
                                          FromPeriod, ToPeriod, ShowSerial, ShowLot );

            }
            );

        }
        #endregion
        #region NegativeInvCorReport Summary (report data)
        [HttpPost]
        public HttpResponseMessage NegativeInvCorReportSummary(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Summary reads the same eleven elements at the same positions as the detail
                // action, so a client can build one array for both and add one flag for this call.
                bool bUnApply;
                bUnApply = Convert.ToBoolean(paramList[0]);
                var BinLocation = JsonConvert.DeserializeObject<List<string>>(Convert.ToString(paramList[1]));

                bool bAdvancedMode;
                bAdvancedMode = Convert.ToBoolean(paramList[2]);
                var BinUsage = JsonConvert.DeserializeObject<List<string>>(Convert.ToString(paramList[3]));

                bool bIncludeInactive;
                bIncludeInactive = Convert.ToBoolean(paramList[4]);
                var PartList = JsonConvert.DeserializeObject<List<string>>(Convert.ToString(paramList[5]));
                var Category = JsonConvert.DeserializeObject<List<string>>(Convert.ToString(paramList[6]));
                var FromPeriod = Convert.ToDateTime(paramList[7]);
                var ToPeriod = Convert.ToDateTime(paramList[8]);
                var ShowSerial = Convert.ToBoolean(paramList[9]);
                var ShowLot = Convert.ToBoolean(paramList[10]);
                // chkSortByGL at index 11 is the only element the detail action does not read;
                // leaving it out here throws ArgumentOutOfRangeException.
                var chkSortByGL = Convert.ToBoolean(paramList[11]);
                return _RptNegativeInvCorService.NegativeInvCorReportSummary(bUnApply, BinLocation,
                                          bAdvancedMode, BinUsage, bIncludeInactive, PartList, Category,
                                          FromPeriod, ToPeriod, ShowSerial, ShowLot,chkSortByGL);

            }
            );

        }
        #endregion

    }
}
