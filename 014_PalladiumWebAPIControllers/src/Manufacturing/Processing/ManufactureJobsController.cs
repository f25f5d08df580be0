/*
 * Exposes manufacturing job operations as POST endpoints. Each action takes an untyped ArrayList,
 * converts its entries by position into typed arguments, and passes them to a single service call.
 * Every action but SyncManufactured calls ManufactureJobsService; SyncManufactured calls
 * InvManufacturedService. Each action runs its work inside a lambda handed to the inherited
 * HandleException<T>, where T matches what the service returns, and returns the
 * HttpResponseMessage it gets back. Callers must send values in the exact index order each action
 * reads, and some entries hold JSON text that is deserialized into entities before the call.
 */
namespace Palladium.WebAPI.Controllers.Manufacturing.Processing
{
    using System;
    using System.Collections;
    using System.Web.Mvc;
    using Palladium.WebAPI.Controllers.Common;
    using System.Net.Http;
    using System.Data;
    using System.Collections.Generic;

    using Palladium.BusinessService.Manufacturing;
    using Palladium.Entities;
    using Palladium.Entities.Manufacturing;
    using Newtonsoft.Json;

    /// <summary>
    /// ManufactureJobsController
    /// </summary>
    public class ManufactureJobsController : ApiController
    {
        /// <summary>
        /// Backs every action except SyncManufactured. It is assigned once in the constructor and
        /// never reassigned, so all actions on one controller instance share this service object.
        /// </summary>
        ManufactureJobsService _manufactureJobsService;
        /// <summary>
        /// Read only by SyncManufactured. Like the other field, it is created in the constructor
        /// and never replaced.
        /// </summary>
        InvManufacturedService _invManufacturedService;

        /// <summary>
        /// The parameterless constructor builds both services itself with new, so nothing is
        /// injected. Supplying a different service means changing these two assignments.
        /// </summary>
        public ManufactureJobsController()
        {
            _manufactureJobsService = new ManufactureJobsService();
            _invManufacturedService = new InvManufacturedService();
        }

        /// <summary>
        /// Method is used for System Manufactured
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage SyncManufactured(ArrayList paramList)
        {
            // The lambda runs inside HandleException<string>, and string is the service's return
            // type. Every action below pairs HandleException's type argument with its service
            // call's return type in the same way, so changing a service signature means changing
            // that argument too.
            return HandleException<string>(() =>
            {
                // paramList is read by position only: doc number at 0, id at 1, flag at 2, detail
                // JSON at 3, user at 4. A list with fewer than five entries makes the indexer
                // throw ArgumentOutOfRangeException inside the lambda, before any service call.
                // Extra entries are ignored.
                string doc_no = Convert.ToString(paramList[0]);
                // Convert.ToInt32 maps a null entry to 0. A non-numeric string throws
                // FormatException, a value above int.MaxValue such as 3000000000 throws
                // OverflowException, and a fractional number is rounded to even (2.5 gives 2, 3.5
                // gives 4).
                int id = Convert.ToInt32(paramList[1]);
                // Convert.ToBoolean turns null into false and accepts true/false values or the
                // strings "True"/"False" in any letter case. A string such as "1" or "yes" throws
                // FormatException.
                bool ison = Convert.ToBoolean(paramList[2]);
                // Index 3 carries the detail lines as JSON text, not as bound objects. Its string
                // form is parsed by Json.NET into a List<InvManDet>, so malformed JSON fails here,
                // before the service is reached.
                List<InvManDet> lst = JsonConvert.DeserializeObject<List<InvManDet>>(Convert.ToString(paramList[3]));
                string user_id = Convert.ToString(paramList[4]);
                // All five converted values go to the service unchanged, and its string result
                // becomes the response payload through HandleException.
                return _invManufacturedService.SyncManufactured(doc_no, id, ison, lst, user_id);
            });
        }

        //Method is used for FetchBOMItemRevDate
        [HttpPost]
        public HttpResponseMessage FetchBOMItemRevDate(ArrayList paramList)
        {
            // Returns one ManufactureBillOfMaterialsEntity rather than a collection, so
            // HandleException is typed to the single entity.
            return HandleException<ManufactureBillOfMaterialsEntity>(() =>
            {
                // Convert.ToString turns a null entry into an empty string rather than null, so
                // the service gets "" for a missing product or bp_id value. The same holds for
                // every string read in this controller.
                string mancomp_prod = Convert.ToString(paramList[0]);
                string bp_id = Convert.ToString(paramList[1]);
                return _manufactureJobsService.FetchBOMItemRevDate(mancomp_prod, bp_id);
            });
        }


        /// <summary>
        /// Every action in this controller carries HttpPost, so lookups as well as writes are
        /// called with POST and a body that binds to the ArrayList.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage FetchStockUnit(ArrayList paramList)
        {
            // Single-argument lookup: only index 0 is read, and any further entries are ignored.
            return HandleException<InventoryEntity>(() =>
            {
                string inv_id = Convert.ToString(paramList[0]);
                return _manufactureJobsService.FetchStockUnit(inv_id);
            });
        }

        /// <summary>
        /// Method used for getting work center data
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage GetWorkCenterData(ArrayList paramList)
        {
            // GetWorkCenterData, GetLabourData, GetMachineryData and GetRecoveryCostsData share
            // one three-entry layout: id at 0, document date at 1, primary row id at 2. Only the
            // entity type in the returned collection differs.
            return HandleException<IEnumerable<ManufactureWorkCentreEntity>>(() =>
            {
                string wc_id = Convert.ToString(paramList[0]);
                // When the entry is a string, Convert.ToDateTime parses it with the server's
                // current culture, so day and month order follows that culture. A null entry
                // becomes DateTime.MinValue instead of failing.
                DateTime doc_date = Convert.ToDateTime(paramList[1]);
                // The primary row id is kept as a string and passed untouched. An absent value
                // arrives at the service as an empty string, not null.
                string primary_row_id = Convert.ToString(paramList[2]);
                return _manufactureJobsService.GetWorkCenterData(wc_id, doc_date, primary_row_id);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetInvSerialTypeData(ArrayList paramList)
        {
            // Returns a single InvSerialTypeEntity for the given type id.
            return HandleException<InvSerialTypeEntity>(() =>
            {
                string type_id = Convert.ToString(paramList[0]);
                // wpp_id is converted to decimal, not an integer type, so a fractional value
                // passes through without rounding. Null becomes 0, and a string is parsed with the
                // current culture's decimal separator.
                decimal wpp_id = Convert.ToDecimal(paramList[1]);
                // The third entry is a flag. It follows the same Convert.ToBoolean rules as in
                // SyncManufactured, so a missing value becomes false.
                bool IgnoreDisable = Convert.ToBoolean(paramList[2]);
                return _manufactureJobsService.GetInvSerialTypeData(type_id, wpp_id, IgnoreDisable);

            });
        }

        /// <summary>
        /// Method used for getting inventory item data
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage GetInventoryItemData(ArrayList paramList)
        {
            // Same layout as GetWorkCenterData, plus a fourth entry for inv_type, so this action
            // needs at least four entries.
            return HandleException<IEnumerable<InventoryEntity>>(() =>
            {
                string inv_id = Convert.ToString(paramList[0]);
                DateTime doc_date = Convert.ToDateTime(paramList[1]);
                string primary_row_id = Convert.ToString(paramList[2]);
                // inv_type stays a string here, while GetInvType below returns an int for an
                // inventory id. The two are not converted into each other in this controller.
                string inv_type = Convert.ToString(paramList[3]);
                return _manufactureJobsService.GetInventoryItemData(inv_id, doc_date, primary_row_id, inv_type);
            });
        }

        /// <summary>
        /// For Outsource Operation
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage GetPPUnit(ArrayList paramList)
        {
            // Two string entries, inventory id first and purch_pp_id second. Swapping them sends
            // each value to the wrong service parameter without any error.
            return HandleException<IEnumerable<InventoryEntity>>(() =>
            {
                string inv_id = Convert.ToString(paramList[0]);
                string purch_pp_id = Convert.ToString(paramList[1]);
                return _manufactureJobsService.GetPPUnit(inv_id, purch_pp_id);
            });
        }

        /// <summary>
        /// Method used for getting labour data
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage GetLabourData(ArrayList paramList)
        {
            // Same three-entry layout as GetWorkCenterData; the service returns LabourEntity rows.
            return HandleException<IEnumerable<LabourEntity>>(() =>
            {
                string lab_id = Convert.ToString(paramList[0]);
                DateTime doc_date = Convert.ToDateTime(paramList[1]);
                string primary_row_id = Convert.ToString(paramList[2]);
                return _manufactureJobsService.GetLabourData(lab_id, doc_date, primary_row_id);
            });
        }

        /// <summary>
        /// Method used for getting machinery data
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage GetMachineryData(ArrayList paramList)
        {
            // Same three-entry layout as GetWorkCenterData; the service returns
            // ManufactureMachineryEntity rows.
            return HandleException<IEnumerable<ManufactureMachineryEntity>>(() =>
            {
                string mac_id = Convert.ToString(paramList[0]);
                DateTime doc_date = Convert.ToDateTime(paramList[1]);
                string primary_row_id = Convert.ToString(paramList[2]);
                return _manufactureJobsService.GetMachineryData(mac_id, doc_date, primary_row_id);
            });
        }

        /// <summary>
        /// Method used for getting recovery cost data
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage GetRecoveryCostsData(ArrayList paramList)
        {
            // Same three-entry layout; here the id at index 0 is an account id and the rows are
            // AccountPickerDisplayEntity.
            return HandleException<IEnumerable<AccountPickerDisplayEntity>>(() =>
            {
                string acc_id = Convert.ToString(paramList[0]);
                DateTime doc_date = Convert.ToDateTime(paramList[1]);
                string primary_row_id = Convert.ToString(paramList[2]);
                return _manufactureJobsService.GetRecoveryCostsData(acc_id, doc_date, primary_row_id);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetMinManufacturingJobDocID(ArrayList paramList)
        {
            // The year at index 0 is kept as a string and not parsed, so its format must match
            // what the service expects. GetMaxManufacturingJobDocID and GetInProgressJobCount read
            // the same single entry.
            return HandleException<string>(() =>
            {
                string year = Convert.ToString(paramList[0]);
                return _manufactureJobsService.GetMinManufacturingJobDocID(year);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetInProgressJobCount(ArrayList paramList)
        {
            // The count comes back typed as string, not as a number, so clients must parse it
            // themselves.
            return HandleException<string>(() =>
            {
                string year = Convert.ToString(paramList[0]);
                return _manufactureJobsService.GetInProgressJobCount(year);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetInvType(ArrayList paramList)
        {
            // Unlike the year-based count above, this result is typed as int.
            return HandleException<int>(() =>
            {
                string inv_id = Convert.ToString(paramList[0]);
                return _manufactureJobsService.GetInvType(inv_id);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetMaxManufacturingJobDocID(ArrayList paramList)
        {
            // Mirrors GetMinManufacturingJobDocID with the same single year entry; the difference
            // lies only in the service call.
            return HandleException<string>(() =>
            {
                string year = Convert.ToString(paramList[0]);
                return _manufactureJobsService.GetMaxManufacturingJobDocID(year);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetInvSerialTypeJobCount(ArrayList paramList)
        {
            // paramList is never read, so the body may hold an empty list or any entries. The same
            // holds for GetCoOptData, GetJobCount, GetCoOptsData and GetCompanyData.
            return HandleException<int>(() =>
            {
                return _manufactureJobsService.GetInvSerialTypeJobCount();
            });
        }

        [HttpPost]
        public HttpResponseMessage GetInvAssblyStockPick(ArrayList paramList)
        {
            // The service's DataSet is handed to HandleException as is, with no conversion into
            // entities in this controller.
            return HandleException<DataSet>(() =>
            {
                string inv_id = Convert.ToString(paramList[0]);
                // The flag sits at index 1 and the inventory type at index 2. This is a different
                // order from GetInventoryItemData, where the type is the fourth entry.
                bool ignore_enabled = Convert.ToBoolean(paramList[1]);
                string inv_type = Convert.ToString(paramList[2]);
                return _manufactureJobsService.GetInvAssblyStockPick(inv_id, ignore_enabled, inv_type);
            });
        }

        [HttpPost]
        public HttpResponseMessage FetchInvLocation(ArrayList paramList)
        {
            // Note the order: the bin value comes first and the inventory id second. Several other
            // actions put the inventory id first.
            return HandleException<string>(() =>
            {
                string jc_bin = Convert.ToString(paramList[0]);
                string inv_id = Convert.ToString(paramList[1]);
                return _manufactureJobsService.FetchInvLocation(jc_bin, inv_id);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetImageCount(ArrayList paramList)
        {
            // Counts images for one document number. A missing entry becomes an empty string, not
            // null.
            return HandleException<int>(() =>
            {
                string doc_no = Convert.ToString(paramList[0]);
                return _manufactureJobsService.GetImageCount(doc_no);
            });
        }

        /// <summary>
        /// Method used for Getting Job BP By Job ID
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage GetJobBPByJobID(ArrayList paramList)
        {
            // The GetJob...ByJobID and GetManComp...ByJobID actions all read one string at index 0
            // and differ only in the service method and the entity type of the returned
            // collection.
            return HandleException<IEnumerable<ManufactureBillOfMaterialsEntity>>(() =>
            {
                string job_id = Convert.ToString(paramList[0]);
                return _manufactureJobsService.GetJobBPByJobID(job_id);
            });
        }

        /// <summary>
        /// Method used for Getting Job WC By Job ID
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage GetJobWCByJobID(ArrayList paramList)
        {
            return HandleException<IEnumerable<ManufactureWorkCentreEntity>>(() =>
            {
                string job_id = Convert.ToString(paramList[0]);
                return _manufactureJobsService.GetJobWCByJobID(job_id);
            });
        }

        /// <summary>
        /// Method used for Getting Man Comp Inv By Job ID
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage GetManCompInvByJobID(ArrayList paramList)
        {
            return HandleException<IEnumerable<InventoryEntity>>(() =>
            {
                // The single entry is stored as man_prod and passed as the job key. The GetManComp
                // lookups for labour, machinery and recovery cost below use this same layout.
                string man_prod = Convert.ToString(paramList[0]);
                return _manufactureJobsService.GetManCompInvByJobID(man_prod);
            });
        }

        /// <summary>
        /// Method used for Getting Man Comp Lab By Job ID
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage GetManCompLabByJobID(ArrayList paramList)
        {
            return HandleException<IEnumerable<LabourEntity>>(() =>
            {
                string man_prod = Convert.ToString(paramList[0]);
                return _manufactureJobsService.GetManCompLabByJobID(man_prod);
            });
        }

        /// <summary>
        /// Method used for Getting Man Comp Mach By Job ID
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage GetManCompMachByJobID(ArrayList paramList)
        {
            return HandleException<IEnumerable<ManufactureMachineryEntity>>(() =>
            {
                string man_prod = Convert.ToString(paramList[0]);
                return _manufactureJobsService.GetManCompMachByJobID(man_prod);
            });
        }

        /// <summary>
        /// Method used for Getting Man Comp Recovery Cost By Job ID
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage GetManCompRecoveryCostByJobID(ArrayList paramList)
        {
            return HandleException<IEnumerable<AccountPickerDisplayEntity>>(() =>
            {
                string man_prod = Convert.ToString(paramList[0]);
                return _manufactureJobsService.GetManCompRecoveryCostByJobID(man_prod);
            });
        }

        /// <summary>
        /// Method used for Getting BOM Item By Job ID
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage GetBOMItemByJobID(ArrayList paramList)
        {
            return HandleException<IEnumerable<ManJobEntity>>(() =>
            {
                string man_prod = Convert.ToString(paramList[0]);
                return _manufactureJobsService.GetBOMItemByJobID(man_prod);
            });
        }

        /// <summary>
        /// Method used for Getting Job JC By Job ID
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage GetJobJCByJobID(ArrayList paramList)
        {
            // The only ByJobID lookup that needs a second entry: an operation id at index 1.
            return HandleException<IEnumerable<ManClosedJobEntity>>(() =>
            {
                string man_prod = Convert.ToString(paramList[0]);
                // op_id is converted to int. A null entry becomes 0, and values beyond int range
                // throw OverflowException before the service is called.
                int op_id = Convert.ToInt32(paramList[1]);
                return _manufactureJobsService.GetJobJCByJobID(man_prod, op_id);
            });
        }

        /// <summary>
        /// Method used for Getting Closed ManJob Data By Date
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage GetClosedManJobDataByDate(ArrayList paramList)
        {
            // Five entries in order: start, first date, second date, record count, closed id. The
            // two dates follow the culture and null rules of Convert.ToDateTime.
            return HandleException<IEnumerable<ManClosedJobEntity>>(() =>
            {
                int start = Convert.ToInt32(paramList[0]);
                DateTime jc_date1 = Convert.ToDateTime(paramList[1]);
                DateTime jc_date2 = Convert.ToDateTime(paramList[2]);
                // The record count and the closed id at index 4 are both int conversions, so 0 is
                // what the service gets when either entry is null.
                int noofrecords = Convert.ToInt32(paramList[3]);
                int closedid = Convert.ToInt32(paramList[4]);
                return _manufactureJobsService.GetClosedManJobDataByDate(start, jc_date1, jc_date2, noofrecords, closedid);
            });
        }

        /// <summary>
        /// Method used for Getting Man Job Data By Date
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage GetManJobDataByDate(ArrayList paramList)
        {
            // Shares the first four entries with GetClosedManJobDataByDate, but index 4 is a
            // boolean here, not an int. A payload reused between the two must change that entry's
            // type.
            return HandleException<IEnumerable<ManClosedJobEntity>>(() =>
            {
                int start = Convert.ToInt32(paramList[0]);
                DateTime jc_date1 = Convert.ToDateTime(paramList[1]);
                DateTime jc_date2 = Convert.ToDateTime(paramList[2]);
                int noofrecords = Convert.ToInt32(paramList[3]);

                // A numeric 1 at this index converts to true, but the string "1" throws
                // FormatException, because Convert.ToBoolean only parses "True"/"False" text.
                bool statuson = Convert.ToBoolean(paramList[4]);
                return _manufactureJobsService.GetManJobDataByDate(start, jc_date1, jc_date2, noofrecords,statuson);
            });
        }

        /// <summary>
        /// Method used for Getting Open Man Job Data By Date
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage GetOpenManJobDataByDate(ArrayList paramList)
        {
            // Reads only start and the two dates. Any record count or status sent after them is
            // ignored and never reaches the service.
            return HandleException<IEnumerable<ManClosedJobEntity>>(() =>
            {
                int start = Convert.ToInt32(paramList[0]);
                DateTime jc_date1 = Convert.ToDateTime(paramList[1]);
                DateTime jc_date2 = Convert.ToDateTime(paramList[2]);
                return _manufactureJobsService.GetOpenManJobDataByDate(start, jc_date1, jc_date2);
            });
        }

        /// <summary>
        /// Method used for Getting In Progress Man Job Data By Date
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage GetInProgressManJobDataByDate(ArrayList paramList)
        {
            // The longest of the date-range lookups: six entries, with a record count at 3 and two
            // int ids at 4 and 5, all required.
            return HandleException<IEnumerable<ManClosedJobEntity>>(() =>
            {
                int start = Convert.ToInt32(paramList[0]);
                DateTime jc_date1 = Convert.ToDateTime(paramList[1]);
                DateTime jc_date2 = Convert.ToDateTime(paramList[2]);
                int noofrecords = Convert.ToInt32(paramList[3]);
                int InProgresssid = Convert.ToInt32(paramList[4]);
                int statusid = Convert.ToInt32(paramList[5]);
                return _manufactureJobsService.GetInProgressManJobDataByDate(start, jc_date1, jc_date2, noofrecords, InProgresssid, statusid);
            });
        }

        /// <summary>
        /// Method used for getting job closed dtl data
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage GetJobJCDTLByJobID(ArrayList paramList)
        {
            // Single string key, same layout as the other ByJobID lookups.
            return HandleException<IEnumerable<ManClosedJobEntity>>(() =>
            {
                string man_prod = Convert.ToString(paramList[0]);
                return _manufactureJobsService.GetJobJCDTLByJobID(man_prod);
            });
        }

        /// <summary>
        /// Method used for getting man closed job data by date
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage GetManClosedJobDataByDate(ArrayList paramList)
        {
            // Unlike the paged variants, index 0 is already the first date and no start or count
            // is read. Sending a start value first would shift both dates.
            return HandleException<IEnumerable<ManClosedJobEntity>>(() =>
            {
                DateTime jc_date1 = Convert.ToDateTime(paramList[0]);
                DateTime jc_date2 = Convert.ToDateTime(paramList[1]);
                return _manufactureJobsService.GetManClosedJobDataByDate(jc_date1, jc_date2);
            });
        }

        /// <summary>
        /// Method used for Getting Job JC L By Job ID
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage GetJobJCLByJobID(ArrayList paramList)
        {
            // Single string key returning ManClosedJobEntity rows, like GetJobJCDTLByJobID.
            return HandleException<IEnumerable<ManClosedJobEntity>>(() =>
            {
                string man_prod = Convert.ToString(paramList[0]);
                return _manufactureJobsService.GetJobJCLByJobID(man_prod);
            });
        }

        /// <summary>
        /// Method used for Getting Job JR By Job ID
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage GetJobJRByJobID(ArrayList paramList)
        {
            // Single string key returning ManReversedJobEntity rows.
            return HandleException<IEnumerable<ManReversedJobEntity>>(() =>
            {
                string man_prod = Convert.ToString(paramList[0]);
                return _manufactureJobsService.GetJobJRByJobID(man_prod);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetOrderDocInvExt(ArrayList paramList)
        {
            // The order document number comes first and the inventory id second. The service
            // returns one InvLotExtEntity.
            return HandleException<InvLotExtEntity>(() =>
            {
                string order_doc_no = Convert.ToString(paramList[0]);
                string inv_id = Convert.ToString(paramList[1]);
                return _manufactureJobsService.GetOrderDocInvExt(order_doc_no, inv_id);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetOrderDocSerial(ArrayList paramList)
        {
            return HandleException<InvSerialExtEntity>(() =>
            {
                // Here the second entry is a serial number. GetInvSerialExtData below reads the
                // serial number first and the inventory id second, so the two payloads are not
                // interchangeable.
                string order_doc_no = Convert.ToString(paramList[0]);
                string serial_no = Convert.ToString(paramList[1]);
                return _manufactureJobsService.GetOrderDocSerial(order_doc_no, serial_no);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetCoOptData(ArrayList paramList)
        {
            // Returns a single CoOptEntity. GetCoOptsData, further down, returns a collection of
            // the same type.
            return HandleException<CoOptEntity>(() =>
            {
                return _manufactureJobsService.GetCoOptData();
            });
        }

        /// <summary>
        /// Method used for Getting Job WP By Job ID
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage GetJobWPByJobID(ArrayList paramList)
        {
            // Single string key returning ManInProgressJobEntity rows.
            return HandleException<IEnumerable<ManInProgressJobEntity>>(() =>
            {
                string man_prod = Convert.ToString(paramList[0]);
                return _manufactureJobsService.GetJobWPByJobID(man_prod);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetReverseJobUserDataByJobID(ArrayList paramList)
        {
            // Returns one ManReversedJobEntity for the key, unlike GetJobJRByJobID, which returns
            // a collection of that type.
            return HandleException<ManReversedJobEntity>(() =>
            {
                string man_prod = Convert.ToString(paramList[0]);
                return _manufactureJobsService.GetReverseJobUserDataByJobID(man_prod);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetInvSerialExtData(ArrayList paramList)
        {
            return HandleException<InvSerialExtEntity>(() =>
            {
                // The serial number is at index 0 and the inventory id at index 1.
                string serial_no = Convert.ToString(paramList[0]);
                string inv_id = Convert.ToString(paramList[1]);
                return _manufactureJobsService.GetInvSerialExtData(serial_no, inv_id);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetClosedJobUserDataByJobID(ArrayList paramList)
        {
            // Returns one ManClosedJobEntity for the key.
            return HandleException<ManClosedJobEntity>(() =>
            {
                string man_prod = Convert.ToString(paramList[0]);
                return _manufactureJobsService.GetClosedJobUserDataByJobID(man_prod);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetJobUserDataByJobID(ArrayList paramList)
        {
            // Returns one ManJobEntity for the key.
            return HandleException<ManJobEntity>(() =>
            {
                string man_prod = Convert.ToString(paramList[0]);
                return _manufactureJobsService.GetJobUserDataByJobID(man_prod);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetActualInvManValue(ArrayList paramList)
        {
            // GetActualInvManValue and the labour, machinery and overhead variants all read
            // man_prod and man_db_prod as two strings and return a decimal, typed as decimal for
            // HandleException.
            return HandleException<decimal>(() =>
            {
                string man_prod = Convert.ToString(paramList[0]);
                string man_db_prod = Convert.ToString(paramList[1]);
                return _manufactureJobsService.GetActualInvManValue(man_prod, man_db_prod);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetActualLabManValue(ArrayList paramList)
        {
            // Same two-entry layout as GetActualInvManValue; only the service method differs.
            return HandleException<decimal>(() =>
            {
                string man_prod = Convert.ToString(paramList[0]);
                string man_db_prod = Convert.ToString(paramList[1]);
                return _manufactureJobsService.GetActualLabManValue(man_prod, man_db_prod);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetActualMachManValue(ArrayList paramList)
        {
            // Same two-entry layout; only the service method differs.
            return HandleException<decimal>(() =>
            {
                string man_prod = Convert.ToString(paramList[0]);
                string man_db_prod = Convert.ToString(paramList[1]);
                return _manufactureJobsService.GetActualMachManValue(man_prod, man_db_prod);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetActualOverheadManValue(ArrayList paramList)
        {
            // Same two-entry layout; only the service method differs.
            return HandleException<decimal>(() =>
            {
                string man_prod = Convert.ToString(paramList[0]);
                string man_db_prod = Convert.ToString(paramList[1]);
                return _manufactureJobsService.GetActualOverheadManValue(man_prod, man_db_prod);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetJobCount(ArrayList paramList)
        {
            // A count typed as long that takes no input; paramList is not read.
            return HandleException<long>(() =>
            {
                return _manufactureJobsService.GetJobCount();
            });
        }

        [HttpPost]
        public HttpResponseMessage GetSerialNumberCount(ArrayList paramList)
        {
            return HandleException<long>(() =>
            {
                // The inventory id comes first and the serial number second, the reverse of
                // GetInvSerialExtData.
                string inv_id = Convert.ToString(paramList[0]);
                string serial_no = Convert.ToString(paramList[1]);
                return _manufactureJobsService.GetSerialNumberCount(inv_id, serial_no);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetInvLotExt(ArrayList paramList)
        {
            // The result is typed as long for HandleException.
            return HandleException<long>(() =>
            {
                string order_doc_no = Convert.ToString(paramList[0]);
                string inv_id = Convert.ToString(paramList[1]);
                string lot_no = Convert.ToString(paramList[2]);
                // Convert.ToInt64 accepts the full 64-bit range, so ids above int.MaxValue pass
                // through here. A null entry becomes 0.
                long inv_lotext_id = Convert.ToInt64(paramList[3]);
                return _manufactureJobsService.GetInvLotExt(order_doc_no, inv_id, lot_no, inv_lotext_id);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetInvAvilStock(ArrayList paramList)
        {
            // The lot number comes first and the inventory id second. GetInvOnHandData uses the
            // same order.
            return HandleException<decimal>(() =>
            {
                string lot_no = Convert.ToString(paramList[0]);
                string inv_id = Convert.ToString(paramList[1]);
                return _manufactureJobsService.GetInvAvilStock(lot_no, inv_id);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetInvOnHandData(ArrayList paramList)
        {
            // Same two-string layout as GetInvAvilStock, with a decimal result.
            return HandleException<decimal>(() =>
            {
                string lot_no = Convert.ToString(paramList[0]);
                string InvID = Convert.ToString(paramList[1]);
                return _manufactureJobsService.GetInvOnHandData(lot_no, InvID);
            });
        }

        [HttpPost]
        public HttpResponseMessage updateManJobData(ArrayList paramList)
        {
            // Three entries: two strings, then an int id at index 2 that becomes 0 when null.
            return HandleException<string>(() =>
            {
                string man_prod = Convert.ToString(paramList[0]);
                string man_db_prod = Convert.ToString(paramList[1]);
                int id = Convert.ToInt32(paramList[2]);
                return _manufactureJobsService.updateManJobData(man_prod, man_db_prod, id);
            });
        }

        [HttpPost]
        public HttpResponseMessage UpdateJobRec(ArrayList paramList)
        {
            // Eight entries in a fixed order. Compared with InsertJobRec, this action has the
            // extra jc_date at index 3, so year_month moves to index 4 and there is no status or
            // bin count.
            return HandleException<string>(() =>
            {
                string man_prod = Convert.ToString(paramList[0]);
                DateTime start_date = Convert.ToDateTime(paramList[1]);
                DateTime stop_date = Convert.ToDateTime(paramList[2]);
                DateTime jc_date = Convert.ToDateTime(paramList[3]);
                string year_month = Convert.ToString(paramList[4]);
                string user_id = Convert.ToString(paramList[5]);
                string man_db_prod = Convert.ToString(paramList[6]);
                // The tools entry is passed as plain text. No JSON parsing happens here, so its
                // inner format is left to the service.
                string arrTools = Convert.ToString(paramList[7]);

                return _manufactureJobsService.UpdateJobRec(man_prod, start_date, stop_date, jc_date, year_month, user_id, man_db_prod, arrTools);
            });
        }

        [HttpPost]
        public HttpResponseMessage InsertJobReversalData(ArrayList paramList)
        {
            // The reversal takes the job key, a reversal date, a year-month string, a 64-bit BOM
            // id and a user id, in that order.
            return HandleException<string>(() =>
            {
                string man_prod = Convert.ToString(paramList[0]);
                DateTime rev_date = Convert.ToDateTime(paramList[1]);
                string year_mon = Convert.ToString(paramList[2]);
                // man_bom_id is read with ToInt64, matching the long that GetManBOMID returns, so
                // a value from that call can be sent back here.
                long man_bom_id = Convert.ToInt64(paramList[3]);
                string userid = Convert.ToString(paramList[4]);
                return _manufactureJobsService.InsertJobReversalData(man_prod, rev_date, year_mon, man_bom_id, userid);
            });
        }

        [HttpPost]
        public HttpResponseMessage UpdateLastIdForManufJob(ArrayList paramList)
        {
            // Single 64-bit id at index 0. A null entry becomes 0, which is still passed to the
            // service.
            return HandleException<string>(() =>
            {
                long man_bom_id = Convert.ToInt64(paramList[0]);
                return _manufactureJobsService.UpdateLastIdForManufJob(man_bom_id);
            });
        }

        [HttpPost]
        public HttpResponseMessage InsertInvLotExt(ArrayList paramList)
        {
            // InsertInvLotExt and UpdateInvLotExt read the same eight entries in the same order,
            // so a client can build one payload and send it to either endpoint.
            return HandleException<string>(() =>
            {
                string order_doc_no = Convert.ToString(paramList[0]);
                string inv_id = Convert.ToString(paramList[1]);
                bool inv_manufactured = Convert.ToBoolean(paramList[2]);
                // A null manufactured date or expiry date becomes DateTime.MinValue rather than an
                // absent value, so the service cannot tell a missing date from that minimum date.
                DateTime manufactured_date = Convert.ToDateTime(paramList[3]);
                // The rate is converted to decimal. A string value is parsed with the current
                // culture's decimal separator.
                decimal real_xrate = Convert.ToDecimal(paramList[4]);
                DateTime expiry_date = Convert.ToDateTime(paramList[5]);
                string lot_no = Convert.ToString(paramList[6]);
                long inv_lotext_id = Convert.ToInt64(paramList[7]);
                return _manufactureJobsService.InsertInvLotExt(order_doc_no, inv_id, inv_manufactured, manufactured_date, real_xrate, expiry_date, lot_no, inv_lotext_id);

            });
        }

        [HttpPost]
        public HttpResponseMessage UpdateInvSerialExt(ArrayList paramList)
        {
            // Eight entries. InsertInvSerialExt reads the same first eight and adds two more, so
            // an update payload cannot be sent to the insert endpoint without extending it.
            return HandleException<string>(() =>
            {
                string serial_no = Convert.ToString(paramList[0]);
                string inv_id = Convert.ToString(paramList[1]);
                // serial_status is an int code at index 2. Null gives 0, which the service
                // receives as a real status value.
                int serial_status = Convert.ToInt32(paramList[2]);
                string lot_no = Convert.ToString(paramList[3]);
                decimal real_xrate = Convert.ToDecimal(paramList[4]);
                DateTime warranty_date = Convert.ToDateTime(paramList[5]);
                string warranty_period = Convert.ToString(paramList[6]);
                long inv_serialext_id = Convert.ToInt64(paramList[7]);
                return _manufactureJobsService.UpdateInvSerialExt(serial_no, inv_id,
                serial_status,
                lot_no,
                real_xrate,
                warranty_date,
                warranty_period,
                inv_serialext_id);
            });
        }

        [HttpPost]
        public HttpResponseMessage InsertInvSerialExt(ArrayList paramList)
        {
            // Ten entries: the eight read by UpdateInvSerialExt, followed by a new-record flag and
            // a user id.
            return HandleException<string>(() =>
            {
                string serial_no = Convert.ToString(paramList[0]);
                string inv_id = Convert.ToString(paramList[1]);
                int serial_status = Convert.ToInt32(paramList[2]);
                string lot_no = Convert.ToString(paramList[3]);
                decimal real_xrate = Convert.ToDecimal(paramList[4]);
                DateTime warranty_date = Convert.ToDateTime(paramList[5]);
                string warranty_period = Convert.ToString(paramList[6]);
                long inv_serialext_id = Convert.ToInt64(paramList[7]);
                // The flag is passed on to the service as is; this controller does not branch on
                // it.
                bool isNewRecord = Convert.ToBoolean(paramList[8]);
                string user_id = Convert.ToString(paramList[9]);
                
                return _manufactureJobsService.InsertInvSerialExt(serial_no, inv_id,
                serial_status,
                lot_no,
                real_xrate,
                warranty_date,
                warranty_period,
                inv_serialext_id, isNewRecord, user_id);
            });
        }

        [HttpPost]
        public HttpResponseMessage UpdateInvLotExt(ArrayList paramList)
        {
            // Same eight-entry layout as InsertInvLotExt.
            return HandleException<string>(() =>
            {
                string order_doc_no = Convert.ToString(paramList[0]);
                string inv_id = Convert.ToString(paramList[1]);
                bool inv_manufactured = Convert.ToBoolean(paramList[2]);
                DateTime manufactured_date = Convert.ToDateTime(paramList[3]);
                decimal real_xrate = Convert.ToDecimal(paramList[4]);
                DateTime expiry_date = Convert.ToDateTime(paramList[5]);
                string lot_no = Convert.ToString(paramList[6]);
                long inv_lotext_id = Convert.ToInt64(paramList[7]);
                return _manufactureJobsService.UpdateInvLotExt(order_doc_no, inv_id, inv_manufactured, manufactured_date, real_xrate, expiry_date, lot_no, inv_lotext_id);
            });
        }

        [HttpPost]
        public HttpResponseMessage InsertManJobByCompSerial(ArrayList paramList)
        {
            // Nine entries. The work centre id at index 4 is an int, and the separate row id at
            // index 5 stays a string.
            return HandleException<string>(() =>
            {
                string man_prod = Convert.ToString(paramList[0]);
                string man_bp_prod = Convert.ToString(paramList[1]);
                bool man_job_ok = Convert.ToBoolean(paramList[2]);
                DateTime man_start = Convert.ToDateTime(paramList[3]);
                int wc_id = Convert.ToInt32(paramList[4]);
                string wc_row_id = Convert.ToString(paramList[5]);
                // man_att is a decimal. InsertManJobByProdSerial reads the same value from index
                // 3, not 6.
                decimal man_att = Convert.ToDecimal(paramList[6]);
                string userid = Convert.ToString(paramList[7]);
                int propmeth = Convert.ToInt32(paramList[8]);
                return _manufactureJobsService.InsertManJobByCompSerial(man_prod, man_bp_prod, man_job_ok, man_start, wc_id,
                                                                        wc_row_id, man_att, userid, propmeth);
            });
        }

        [HttpPost]
        public HttpResponseMessage InsertSerialNumberTrackingByProduct(ArrayList paramList)
        {
            // Thirteen entries, the largest positional payload in this controller. Dropping or
            // inserting one entry shifts every later value and usually fails a later conversion,
            // though strings would silently absorb the shift.
            return HandleException<string>(() =>
            {
                string man_prod = Convert.ToString(paramList[0]);
                string order_doc_no = Convert.ToString(paramList[1]);
                string serial_no = Convert.ToString(paramList[2]);
                decimal serial_lotsize = Convert.ToDecimal(paramList[3]);
                string lot_no = Convert.ToString(paramList[4]);
                bool inv_manufactured  = Convert.ToBoolean(paramList[5]);
                DateTime manufactured_date = Convert.ToDateTime(paramList[6]);
                DateTime expiry_date = Convert.ToDateTime(paramList[7]);
                // The warranty value is an int and the warranty period id a long, so each one
                // overflows at a different size.
                int inv_warranty = Convert.ToInt32(paramList[8]);
                long inv_warrantyperiod_id = Convert.ToInt64(paramList[9]);
                int serial_status = Convert.ToInt32(paramList[10]);
                string inv_id = Convert.ToString(paramList[11]);
                int curr_id = Convert.ToInt32(paramList[12]);
                return _manufactureJobsService.InsertSerialNumberTrackingByProduct(man_prod, order_doc_no, serial_no, serial_lotsize,
                                                                        lot_no, inv_manufactured, manufactured_date, expiry_date, inv_warranty, 
                                                                        inv_warrantyperiod_id, serial_status, inv_id, curr_id);
            });
        }

        [HttpPost]
        public HttpResponseMessage InsertManJobByProdSerial(ArrayList paramList)
        {
            // Nine entries in an order that differs from InsertManJobByCompSerial: the order
            // document number is second and the BOM id is the final long at index 8.
            return HandleException<string>(() =>
            {
                string man_prod = Convert.ToString(paramList[0]);
                string order_doc_no = Convert.ToString(paramList[1]);
                string man_bp_prod = Convert.ToString(paramList[2]);
                decimal man_att = Convert.ToDecimal(paramList[3]);
                string userid = Convert.ToString(paramList[4]);
                bool man_job_ok = Convert.ToBoolean(paramList[5]);
                DateTime man_start = Convert.ToDateTime(paramList[6]);
                int wc_id = Convert.ToInt32(paramList[7]);
                long man_bom_id = Convert.ToInt64(paramList[8]);

                return _manufactureJobsService.InsertManJobByProdSerial(man_prod, order_doc_no, man_bp_prod, man_att, userid, man_job_ok,
                                                                        man_start, wc_id, man_bom_id);
            });
        }

        [HttpPost]
        public HttpResponseMessage InsertJobRec(ArrayList paramList)
        {
            // Eleven entries. Index 3 holds year_month, and the bin count id at index 7 is an int.
            return HandleException<string>(() =>
            {
                string man_prod = Convert.ToString(paramList[0]);
                DateTime start_date = Convert.ToDateTime(paramList[1]);
                DateTime stop_date = Convert.ToDateTime(paramList[2]);
                string year_month = Convert.ToString(paramList[3]);
                string status = Convert.ToString(paramList[4]);
                string userid = Convert.ToString(paramList[5]);
                string man_db_prod = Convert.ToString(paramList[6]);
                int bin_count_id = Convert.ToInt32(paramList[7]);
                string arrtools = Convert.ToString(paramList[8]);
                // The flag follows the usual Convert.ToBoolean rules, so a missing value becomes
                // false.
                bool isallowprodserial = Convert.ToBoolean(paramList[9]);
                // Index 10 carries JSON text that Json.NET turns into a SalesHelperEntity before
                // the call. Malformed text fails here, before any insert is attempted.
                SalesHelperEntity arrSpecialDt = JsonConvert.DeserializeObject<SalesHelperEntity>(Convert.ToString(paramList[10]));
                
                return _manufactureJobsService.InsertJobRec(man_prod, start_date, stop_date, year_month, status, userid, man_db_prod, bin_count_id, arrtools,
                                                            isallowprodserial, arrSpecialDt);
            });
        }

        [HttpPost]
        public HttpResponseMessage DeleteJobByProduct(ArrayList paramList)
        {
            // Takes the product key alone; the service returns a string result.
            return HandleException<string>(() =>
            {
                string man_prod = Convert.ToString(paramList[0]);
                return _manufactureJobsService.DeleteJobByProduct(man_prod);
            });
        }

        [HttpPost]
        public HttpResponseMessage DeleteJobByOperation(ArrayList paramList)
        {
            // Same single-key layout as DeleteJobByProduct; only the service method differs.
            return HandleException<string>(() =>
            {
                string man_prod = Convert.ToString(paramList[0]);
                return _manufactureJobsService.DeleteJobByOperation(man_prod);
            });
        }

        [HttpPost]
        public HttpResponseMessage InsertJobByProduct(ArrayList paramList)
        {
            // Eight entries: lot size and yield are decimals at 3 and 4, the release date is at 6
            // and the notes are at 7.
            return HandleException<string>(() =>
            {
                string man_prod = Convert.ToString(paramList[0]);
                string man_bp_prod = Convert.ToString(paramList[1]);
                string man_order = Convert.ToString(paramList[2]);
                decimal man_lotsize = Convert.ToDecimal(paramList[3]);
                decimal man_yield = Convert.ToDecimal(paramList[4]);
                string userid = Convert.ToString(paramList[5]);
                // Unlike every other date read here, a null release entry is kept as null rather
                // than turned into DateTime.MinValue. The service therefore gets no date, not the
                // minimum date. A non-null entry still goes through Convert.ToDateTime.
                DateTime? man_rel = paramList[6] == null ? (DateTime?)null : Convert.ToDateTime(paramList[6]);
                string man_bom_notes = Convert.ToString(paramList[7]);
                return _manufactureJobsService.InsertJobByProduct(man_prod, man_bp_prod, man_order, man_lotsize, man_yield, userid, man_rel, man_bom_notes);
            });
        }

        [HttpPost]
        public HttpResponseMessage InsertJobWorkCenter(ArrayList paramList)
        {
            // Reads the same first three strings as InsertJobByProduct, so its payload is a prefix
            // of that one.
            return HandleException<string>(() =>
            {
                string man_prod = Convert.ToString(paramList[0]);
                string man_bp_prod = Convert.ToString(paramList[1]);
                string man_order = Convert.ToString(paramList[2]);
                return _manufactureJobsService.InsertJobWorkCenter(man_prod, man_bp_prod, man_order);
            });
        }

        [HttpPost]
        public HttpResponseMessage InsertJobCompInventoryItem(ArrayList paramList)
        {
            // Eleven entries. The component inventory id is an int, while the bin id at index 10
            // stays a string.
            return HandleException<string>(() =>
            {
                string man_prod = Convert.ToString(paramList[0]);
                string man_bp_prod = Convert.ToString(paramList[1]);
                int comp_inv_id = Convert.ToInt32(paramList[2]);
                string man_row_id = Convert.ToString(paramList[3]);
                string man_comp_row_id = Convert.ToString(paramList[4]);
                // Quantity, expected quantity, lot size and total cost are all decimal. This
                // controller passes them on and does not compute anything from them.
                decimal qty = Convert.ToDecimal(paramList[5]);
                decimal exp_qty = Convert.ToDecimal(paramList[6]);
                decimal lot_size = Convert.ToDecimal(paramList[7]);
                decimal total_cost = Convert.ToDecimal(paramList[8]);
                string comp_bin = Convert.ToString(paramList[9]);
                string comp_bin_id = Convert.ToString(paramList[10]);
                return _manufactureJobsService.InsertJobCompInventoryItem(man_prod, man_bp_prod, comp_inv_id, man_row_id, man_comp_row_id,
                                                                        qty, exp_qty, lot_size, total_cost, comp_bin, comp_bin_id);
            });
        }

        [HttpPost]
        public HttpResponseMessage InsertCompLabourItem(ArrayList paramList)
        {
            // Thirteen entries. The component row id is the last entry (index 12) here, but index
            // 4 in InsertJobCompInventoryItem.
            return HandleException<string>(() =>
            {
                string man_prod = Convert.ToString(paramList[0]);
                string man_bp_prod = Convert.ToString(paramList[1]);
                int comp_lab_id = Convert.ToInt32(paramList[2]);
                string man_row_id = Convert.ToString(paramList[3]);
                decimal man_mins = Convert.ToDecimal(paramList[4]);
                decimal exp_mins = Convert.ToDecimal(paramList[5]);
                decimal lot_size = Convert.ToDecimal(paramList[6]);
                decimal cost_per_hr = Convert.ToDecimal(paramList[7]);
                decimal std_eff = Convert.ToDecimal(paramList[8]);
                decimal overhead_per_min = Convert.ToDecimal(paramList[9]);
                decimal total_cost = Convert.ToDecimal(paramList[10]);
                // man_labour_id is converted to decimal, not to an integer type, even though
                // comp_lab_id at index 2 is an int.
                decimal man_labour_id = Convert.ToDecimal(paramList[11]);
                string man_comp_row_id = Convert.ToString(paramList[12]);
                return _manufactureJobsService.InsertCompLabourItem(man_prod, man_bp_prod, comp_lab_id, man_row_id, man_mins, exp_mins,
                                                                        lot_size, cost_per_hr, std_eff, overhead_per_min, total_cost, man_labour_id,
                                                                        man_comp_row_id);
            });
        }

        [HttpPost]
        public HttpResponseMessage InsertCompMachineryItem(ArrayList paramList)
        {
            // The same thirteen-entry layout as InsertCompLabourItem, with machine ids in place of
            // labour ids.
            return HandleException<string>(() =>
            {
                string man_prod = Convert.ToString(paramList[0]);
                string man_bp_prod = Convert.ToString(paramList[1]);
                int comp_mac_id = Convert.ToInt32(paramList[2]);
                string man_row_id = Convert.ToString(paramList[3]);
                decimal man_mins = Convert.ToDecimal(paramList[4]);
                decimal exp_mins = Convert.ToDecimal(paramList[5]);
                decimal lot_size = Convert.ToDecimal(paramList[6]);
                decimal cost_per_hr = Convert.ToDecimal(paramList[7]);
                decimal std_eff = Convert.ToDecimal(paramList[8]);
                decimal overhead_per_min = Convert.ToDecimal(paramList[9]);
                decimal total_cost = Convert.ToDecimal(paramList[10]);
                // man_machine_id is converted to decimal, as man_labour_id is in the labour
                // insert.
                decimal man_machine_id = Convert.ToDecimal(paramList[11]);
                string man_comp_row_id = Convert.ToString(paramList[12]);
                return _manufactureJobsService.InsertCompMachineryItem(man_prod, man_bp_prod, comp_mac_id, man_row_id, man_mins, exp_mins,
                                                                        lot_size, cost_per_hr, std_eff, overhead_per_min, total_cost,
                                                                        man_machine_id, man_comp_row_id);
            });
        }

        [HttpPost]
        public HttpResponseMessage InsertCompRecoveryCost(ArrayList paramList)
        {
            // Nine entries. rer_id and acc_id are ints, cef_id is a Guid, and the two recovery
            // amounts are decimals.
            return HandleException<string>(() =>
            {
                string man_prod = Convert.ToString(paramList[0]);
                string man_bp_prod = Convert.ToString(paramList[1]);
                int rer_id = Convert.ToInt32(paramList[2]);
                string man_row_id = Convert.ToString(paramList[3]);
                int acc_id = Convert.ToInt32(paramList[4]);
                // Guid.Parse needs text in a GUID format. A null entry becomes an empty string
                // through Convert.ToString, and Guid.Parse then throws FormatException.
                Guid cef_id = Guid.Parse(Convert.ToString(paramList[5]));
                decimal exp_rer = Convert.ToDecimal(paramList[6]);
                decimal tot_rer = Convert.ToDecimal(paramList[7]);
                string ref_code_to = Convert.ToString(paramList[8]);
                return _manufactureJobsService.InsertCompRecoveryCost(man_prod, man_bp_prod, rer_id, man_row_id, acc_id, cef_id,
                                                                        exp_rer, tot_rer, ref_code_to);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetCoOptsData(ArrayList paramList)
        {
            // Returns a collection of CoOptEntity, where GetCoOptData returns a single one.
            return HandleException<IEnumerable<CoOptEntity>>(() =>
            {
                return _manufactureJobsService.GetCoOptsData();
            });
        }


        [HttpPost]
        public HttpResponseMessage GetCompanyData(ArrayList paramList)
        {
            // No input is read; the service returns one CompanyEntity.
            return HandleException<CompanyEntity>(() =>
            {
                return _manufactureJobsService.GetCompanyData();
            });
        }

        [HttpPost]
        public HttpResponseMessage GetManBOMID(ArrayList paramList)
        {
            // The BOM id comes back as a long, the type InsertJobReversalData and
            // UpdateLastIdForManufJob read back with ToInt64.
            return HandleException<long>(() =>
            {
                string man_prod = Convert.ToString(paramList[0]);
                return _manufactureJobsService.GetManBOMID(man_prod);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetBinCount(ArrayList paramList)
        {
            // Three strings in order: location, bin code, user id. The count comes back as an int.
            return HandleException<int>(() =>
            {
                string location = Convert.ToString(paramList[0]);
                string binCode = Convert.ToString(paramList[1]);
                string userID = Convert.ToString(paramList[2]);
                return _manufactureJobsService.GetBinCount(location, binCode, userID);
            });
        }

        [HttpPost]
        public HttpResponseMessage DocumentSave(ArrayList paramList)
        {
            return HandleException<string>(() =>
            {
                // Index 0 carries the whole document as JSON text, parsed by Json.NET into a
                // DocumentEntity. This is the only input; any other entries are ignored.
                DocumentEntity documentEntity = JsonConvert.DeserializeObject<DocumentEntity>(Convert.ToString(paramList[0]));
                return _manufactureJobsService.DocumentSave(documentEntity);
            });
        }

    }
}
