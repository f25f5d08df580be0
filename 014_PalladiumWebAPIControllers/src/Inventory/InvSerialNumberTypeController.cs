/*
 * Exposes HTTP endpoints for serial-number types and sends every action to one
 * InvSerialNumberTypeService instance created with the controller. Each action passes its service
 * call as a lambda to the inherited HandleException, which returns the HttpResponseMessage for
 * that delegate. Argument conversion placed inside the lambda therefore runs within that wrapper
 * too. The two POST actions receive untyped ArrayList bodies and read them purely by element
 * position, so the client and this controller must agree on the index order.
 */
using Newtonsoft.Json;
using Palladium.BusinessService.Inventory;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Net.Http;
using System.Web.Http;

namespace Palladium.WebAPI.Controllers.Inventory
{
    /// <summary>
    /// HandleException comes from Common.ApiController, and every action here returns whatever it
    /// produces for the delegate it is given.
    /// </summary>
    public class InvSerialNumberTypeController : Common.ApiController
    {
        private readonly InvSerialNumberTypeService _invSerialNumberTypeService;

        /// <summary>
        /// The service is built in the constructor, so each controller instance gets its own
        /// service object. Web API normally creates a controller per request, so a new service is
        /// made per request too.
        /// </summary>
        public InvSerialNumberTypeController()
        {
            _invSerialNumberTypeService = new InvSerialNumberTypeService();
        }

        [HttpGet]
        public HttpResponseMessage GetDimensionProfiles()
        {
            return HandleException(() => _invSerialNumberTypeService.GetDimensionProfiles());
        }

        [HttpGet]
        public HttpResponseMessage GetSingleInvSerialNumberType(string id)
        {
            return HandleException(() => _invSerialNumberTypeService.GetSingleInvSerialNumberType(id));
        }

        [HttpGet]
        public HttpResponseMessage GetInvSerialNumberCount(string type)
        {
            return HandleException(() => _invSerialNumberTypeService.GetInvSerialNumberCount(type));
        }

        /// <summary>
        /// Only element 0 is read, as the id, and any extra elements are ignored. Convert.ToString
        /// turns a null element into an empty string and a number such as 42 into "42" before the
        /// service sees it. An empty list throws when indexed, inside the lambda.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage DeleteInventorySerialType(ArrayList paramList)
        {
            return HandleException(() => 
            {
                var id = Convert.ToString(paramList[0]);
                return _invSerialNumberTypeService.DeleteInventorySerialType(id);
            });
        }

        /// <summary>
        /// Reads 51 positional values, indexes 0 to 50, and forwards them in the same order.
        /// Inserting or removing an element anywhere shifts every later index, so the client array
        /// and this list must change together.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage InsertUpdateInvSerialTypes(ArrayList paramList)
        {
            return HandleException(() => 
            {
                // Convert.ToBoolean accepts booleans, the strings "True"/"False" in any case, and
                // numbers, where non-zero is true. A null element yields false, while a string
                // such as "1" throws FormatException.
                var isModeNew = Convert.ToBoolean(paramList[0]);
                // Text fields use Convert.ToString, so an omitted or null element arrives at the
                // service as "" rather than null.
                var serialType = Convert.ToString(paramList[1]);
                var desc = Convert.ToString(paramList[2]);
                var lotSerialNums = Convert.ToString(paramList[3]);
                var isActive = Convert.ToBoolean(paramList[4]);
                // Convert.ToInt32 parses numeric strings like "12", throws FormatException on the
                // string "12.5" and maps null to 0. It rounds fractional numbers to even, so 12.5
                // becomes 12 and 13.5 becomes 14.
                var width1 = Convert.ToInt32(paramList[5]);
                var dsgn1 = Convert.ToInt32(paramList[6]);
                var dimID = Convert.ToInt32(paramList[7]);
                var isDimProfilesActive = Convert.ToBoolean(paramList[8]);
                var ver1 = Convert.ToBoolean(paramList[9]);
                var itemID = Convert.ToInt32(paramList[10]);
                var isSelectedCheckLast = Convert.ToBoolean(paramList[11]);
                var eTHSoftwareRev = Convert.ToInt32(paramList[12]);
                var pIERevNum = Convert.ToInt32(paramList[13]);
                var pGM = Convert.ToInt32(paramList[14]);
                var fMID = Convert.ToInt32(paramList[15]);
                var CDKitID = Convert.ToInt32(paramList[16]);
                var hHSMID = Convert.ToInt32(paramList[17]);
                var tblHardwareIDNew = Convert.ToInt32(paramList[18]);
                var tblHardwareIDOld = Convert.ToInt32(paramList[19]);
                var elex = Convert.ToBoolean(paramList[20]);
                var bin = Convert.ToString(paramList[21]);
                var btO_ASM_Bin = Convert.ToBoolean(paramList[22]);
                var Doc = Convert.ToString(paramList[23]);
                var EndMarkup = Convert.ToInt32(paramList[24]);
                var DLCFeedID = Convert.ToInt32(paramList[25]);
                var HHSLinearModules = Convert.ToBoolean(paramList[26]);
                var OffPriceList = Convert.ToString(paramList[27]);                
                var Ext1 = Convert.ToInt32(paramList[28]);
                var Ext2 = Convert.ToInt32(paramList[29]);
                var GDSVer = Convert.ToBoolean(paramList[30]);
                var GDSVersion = Convert.ToString(paramList[31]);
                var GDS_MonWidth = Convert.ToInt32(paramList[32]);
                var Qty = Convert.ToInt32(paramList[33]);
                var ReferenceDesigner = Convert.ToBoolean(paramList[34]);
                var Row = Convert.ToString(paramList[35]);
                var SMTDimID = Convert.ToInt32(paramList[36]);
                var SMTRuleID_Min = Convert.ToInt32(paramList[37]);
                var SpecialInstruction = Convert.ToBoolean(paramList[38]);
                var SpecialSotwareCommands = Convert.ToString(paramList[39]);
                var SQTY = Convert.ToInt32(paramList[40]);
                var tblBinNo = Convert.ToInt32(paramList[41]);
                var tblDocID = Convert.ToInt32(paramList[42]);
                var TblDuration = Convert.ToBoolean(paramList[43]);
                var TblDurationList = Convert.ToString(paramList[44]);
                var ThruLast = Convert.ToBoolean(paramList[45]);
                var IsVirtualNumber = Convert.ToBoolean(paramList[46]);
                var ASMBinRequirements = Convert.ToBoolean(paramList[47]);
                var userRefID = Convert.ToInt32(paramList[48]);
                var MagentoWebCustGroupID = Convert.ToInt32(paramList[49]);
                var CurrencyGrpID = Convert.ToInt32(paramList[50]);

                // Arguments are matched to the service signature only by position. Many
                // neighbouring parameters share the int or bool type, so a swapped pair still
                // compiles and silently sends values to the wrong fields.
                return _invSerialNumberTypeService.InsertUpdateInvSerialTypes(isModeNew, serialType, desc, lotSerialNums, isActive, width1, dsgn1,  dimID,  isDimProfilesActive,  ver1,  itemID,  isSelectedCheckLast,  eTHSoftwareRev,  pIERevNum,  pGM,  fMID,  CDKitID,  hHSMID,  tblHardwareIDNew,  tblHardwareIDOld,  elex,  bin,  btO_ASM_Bin,  Doc,  EndMarkup,  DLCFeedID,  HHSLinearModules,  OffPriceList,  Ext1,  Ext2,  GDSVer,  GDSVersion,  GDS_MonWidth,  Qty,  ReferenceDesigner,  Row,  SMTDimID,  SMTRuleID_Min,  SpecialInstruction,  SpecialSotwareCommands,  SQTY,  tblBinNo,  tblDocID,  TblDuration,  TblDurationList,  ThruLast,  IsVirtualNumber,  ASMBinRequirements,  userRefID,  MagentoWebCustGroupID, CurrencyGrpID);
            });
        }
    }
}
