#region using



#endregion

namespace Palladium.Common
{
    /// <summary>
    /// Class SharedURL.
    /// </summary>
    public static partial class SharedURL
    {
        #region PallComStManJob

        #region Add New Manufacture Job URLS

        /// <summary>
        /// The get bin count. URL.
        /// </summary>
        public static string GetManufactureJobsBinCount
        {
            get
            {
                // This is a getter, not a stored field, so it reads SharedConstants.WebAPIHostURL
                // on every access. A change to the configured host takes effect on the next read.
                // Every property in this class works the same way.
                return SharedConstants.WebAPIHostURL + "/ManufactureJobs/GetBinCount";
            }
        }

        /// <summary>
        /// The document save. URL.
        /// </summary>
        public static string DocumentManufactureJobsSave
        {
            get
            {
                // The property name is longer than the path it returns. The server action is
                // "DocumentSave" on the ManufactureJobs controller.
                return SharedConstants.WebAPIHostURL + "/ManufactureJobs/DocumentSave";
            }
        }

        /// <summary>
        /// The get max manufacturing job document ID. URL.
        /// </summary>
        public static string GetMaxManufacturingJobDocID
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufactureJobs/GetMaxManufacturingJobDocID";
            }
        }

        /// <summary>
        /// The get SL check. URL.
        /// </summary>
        public static string GetSLCheck
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufactureJobs/GetSLCheck";
            }
        }

        /// <summary>
        /// The get actual inv man value. URL.
        /// </summary>
        public static string GetActualInvManValue
        {
            get
            {
                // This is the only address in the manufacture-jobs region that targets the
                // ManufactureImport controller rather than ManufactureJobs.
                return SharedConstants.WebAPIHostURL + "/ManufactureImport/GetActualInvManValue";
            }
        }

        /// <summary>
        /// The update job rec. URL.
        /// </summary>
        public static string UpdateJobRec
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufactureJobs/UpdateJobRec";
            }
        }

        /// <summary>
        /// The insert job rec. URL.
        /// </summary>
        public static string InsertJobRec
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufactureJobs/InsertJobRec";
            }
        }

        /// <summary>
        /// The delete job by product. URL.
        /// </summary>
        public static string DeleteJobByProduct
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufactureJobs/DeleteJobByProduct";
            }
        }

        /// <summary>
        /// The delete job by operation. URL.
        /// </summary>
        public static string DeleteJobByOperation
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufactureJobs/DeleteJobByOperation";
            }
        }

        /// <summary>
        /// The insert job by product. URL.
        /// </summary>
        public static string InsertJobByProduct
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufactureJobs/InsertJobByProduct";
            }
        }

        /// <summary>
        /// The insert job work center. URL.
        /// </summary>
        public static string InsertJobWorkCenter
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufactureJobs/InsertJobWorkCenter";
            }
        }

        /// <summary>
        /// The insert job comp inventory item. URL.
        /// </summary>
        public static string InsertJobCompInventoryItem
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufactureJobs/InsertJobCompInventoryItem";
            }
        }

        /// <summary>
        /// The insert comp labour item. URL.
        /// </summary>
        public static string InsertCompLabourItem
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufactureJobs/InsertCompLabourItem";
            }
        }



        /// <summary>
        /// The insert comp machinery item. URL.
        /// </summary>
        public static string InsertCompMachineryItem
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufactureJobs/InsertCompMachineryItem";
            }
        }

        /// <summary>
        /// The insert comp recovery cost. URL.
        /// </summary>
        public static string InsertCompRecoveryCost
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufactureJobs/InsertCompRecoveryCost";
            }
        }

        

        /// <summary>
        /// The insert job reversal data. URL.
        /// </summary>
        public static string InsertJobReversalData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufactureJobs/InsertJobReversalData";
            }
        }




        /// <summary>
        /// The insert man job by product serial. URL.
        /// </summary>
        public static string InsertManJobByProdSerial
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufactureJobs/InsertManJobByProdSerial";
            }
        }

        /// <summary>
        /// The insert serial number tracking by product. URL.
        /// </summary>
        public static string InsertSerialNumberTrackingByProduct
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufactureJobs/InsertSerialNumberTrackingByProduct";
            }
        }

        /// <summary>
        /// The update last identifier for manufacturing job. URL.
        /// </summary>
        public static string UpdateLastIdForManufJob
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufactureJobs/UpdateLastIdForManufJob";
            }
        }

        /// <summary>
        /// The insert man job by component serial. URL.
        /// </summary>
        public static string InsertManJobByCompSerial
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufactureJobs/InsertManJobByCompSerial";
            }
        }

        /// <summary>
        /// The update inv lot ext. URL.
        /// </summary>
        public static string UpdateInvLotExt
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufactureJobs/UpdateInvLotExt";
            }
        }

        /// <summary>
        /// The insert inv lot ext. URL.
        /// </summary>
        public static string InsertInvLotExt
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufactureJobs/InsertInvLotExt";
            }
        }

        /// <summary>
        /// The update manufacture jobs inv serial ext. URL.
        /// </summary>
        public static string UpdateManufactureJobsInvSerialExt
        {
            get
            {
                // The property name includes "ManufactureJobs", but the action is plain
                // "UpdateInvSerialExt". It is kept apart from the UpdateInvSerialExt property
                // below, which targets a different controller.
                return SharedConstants.WebAPIHostURL + "/ManufactureJobs/UpdateInvSerialExt";
            }
        }

        /// <summary>
        /// The insert inv serial ext. URL.
        /// </summary>
        public static string InsertInvSerialExt
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufactureJobs/InsertInvSerialExt";
            }
        }

        /// <summary>
        /// Same action name as UpdateManufactureJobsInvSerialExt, but on the ManufactureImport
        /// controller. Choosing between the two properties decides which server controller handles
        /// the update.
        /// </summary>
        public static string UpdateInvSerialExt
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufactureImport/UpdateInvSerialExt";
            }
        }

        /// <summary>
        /// The update man job data. URL.
        /// </summary>
        public static string updateManJobData
        {
            get
            {
                // The property and the path both start with a lowercase "u". Renaming one without
                // the other changes the address that is sent.
                return SharedConstants.WebAPIHostURL + "/ManufactureJobs/updateManJobData";
            }
        }



        /// <summary>
        /// The get coopts data. URL.
        /// </summary>
        public static string GetCoOptsData
        {
            get
            {
                // "GetCoOptsData" (plural) and "GetCoOptData" further down are separate actions on
                // the same controller. Keep them distinct when editing either one.
                return SharedConstants.WebAPIHostURL + "/ManufactureJobs/GetCoOptsData";
            }
        }

        /// <summary>
        /// The get inv on hand data. URL.
        /// </summary>
        public static string GetInvOnHandData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufactureJobs/GetInvOnHandData";
            }
        }

        /// <summary>
        /// The get inv aviable stock. URL.
        /// </summary>
        public static string GetInvAvilStock
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufactureJobs/GetInvAvilStock";
            }
        }

        /// <summary>
        /// The get serialnumbercount. URL.
        /// </summary>
        public static string GetSerialNumberCount
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufactureJobs/GetSerialNumberCount";
            }
        }

        /// <summary>
        /// The get inv lot ext manufacture jobs.
        /// </summary>
        /// <value>The get inv lot ext manufacture jobs.</value>
        public static string GetManufactureJobsInvLotExt
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufactureJobs/GetInvLotExt";
            }
        }

        /// <summary>
        /// The get job count.
        /// </summary>
        /// <value>The get job count.</value>
        public static string GetJobCount
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufactureJobs/GetJobCount";
            }
        }

        
        /// <summary>
        /// The get actual overhead man value.
        /// </summary>
        /// <value>The get actual overhead man value.</value>

        public static string GetActualOverheadManValue
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufactureJobs/GetActualOverheadManValue";
            }
        }
        

        /// <summary>
        /// The get actual mach man value.
        /// </summary>
        /// <value>The get actual mach man value.</value>
        public static string GetActualMachManValue
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufactureJobs/GetActualMachManValue";
            }
        }

        /// <summary>
        /// The get actual lab man value.
        /// </summary>
        /// <value>The get actual lab man value.</value>
        public static string GetActualLabManValue
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufactureJobs/GetActualLabManValue";
            }
        }

        /// <summary>
        /// The get closed job user data.
        /// </summary>
        /// <value>The get closed job user data.</value>
        public static string GetClosedJobUserDataByJobID
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufactureJobs/GetClosedJobUserDataByJobID";
            }
        }

        /// <summary>
        /// The get job user data.
        /// </summary>
        /// <value>The get job user data.</value>
        public static string GetJobUserDataByJobID
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufactureJobs/GetJobUserDataByJobID";
            }
        }


        /// <summary>
        /// The get reverse job user data.
        /// </summary>
        /// <value>The get reverse job user data.</value>
        public static string GetReverseJobUserDataByJobID
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufactureJobs/GetReverseJobUserDataByJobID";
            }
        }

        /// <summary>
        /// The get job wp by job ID.
        /// </summary>
        /// <value>The get job wp by job ID.</value>
        public static string GetJobWPByJobID
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufactureJobs/GetJobWPByJobID";
            }
        }


        /// <summary>
        /// The get job jcdtl by job ID.
        /// </summary>
        /// <value>The get job jcdtl by job ID.</value>
        public static string GetJobJCDTLByJobID
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufactureJobs/GetJobJCDTLByJobID";
            }
        }


        /// <summary>
        /// The get order doc inv ext.
        /// </summary>
        /// <value>The get order doc inv ext.</value>
        public static string GetOrderDocInvExt
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufactureJobs/GetOrderDocInvExt";
            }
        }

        /// <summary>
        /// The get co opt data.
        /// </summary>
        /// <value>The get co opt data.</value>
        public static string GetCoOptData
        {
            get
            {
                // Singular form; see GetCoOptsData for the plural action.
                return SharedConstants.WebAPIHostURL + "/ManufactureJobs/GetCoOptData";
            }
        }

        /// <summary>
        /// Gets the order document serial.
        /// </summary>
        /// <value>The get order document serial.</value>
        public static string GetOrderDocSerial
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufactureJobs/GetOrderDocSerial";
            }
        }

        /// <summary>
        /// The get job jr by job ID.
        /// </summary>
        /// <value>The get job jr by job ID.</value>
        public static string GetJobJRByJobID
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufactureJobs/GetJobJRByJobID";
            }
        }

        /// <summary>
        /// The get man closed job data by date.
        /// </summary>
        /// <value>The get man closed job data by date.</value>
        public static string GetManClosedJobDataByDate
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufactureJobs/GetManClosedJobDataByDate";
            }
        }


        /// <summary>
        /// The get job jcl by job ID.
        /// </summary>
        /// <value>The get job jcl by job ID.</value>
        public static string GetJobJCLByJobID
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufactureJobs/GetJobJCLByJobID";
            }
        }

        /// <summary>
        /// The get in progress man job data by date.
        /// </summary>
        /// <value>The get in progress man job data by date.</value>
        public static string GetInProgressManJobDataByDate
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufactureJobs/GetInProgressManJobDataByDate";
            }
        }

        /// <summary>
        /// The get closed job data by date.
        /// </summary>
        /// <value>The get closed job data by date.</value>
        public static string GetClosedManJobDataByDate
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufactureJobs/GetClosedManJobDataByDate";
            }
        }

        /// <summary>
        /// Gets the open job data.
        /// </summary>
        /// <value>The get open job data.</value>
        public static string GetOpenManJobDataByDate
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufactureJobs/GetOpenManJobDataByDate";
            }
        }

        /// <summary>
        /// The get man job data by date.
        /// </summary>
        /// <value>The get man job data by date.</value>
        public static string GetManJobDataByDate
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufactureJobs/GetManJobDataByDate";
            }
        }

        /// <summary>
        /// The get job JC by job ID.
        /// </summary>
        /// <value>The get job JC by job ID.</value>
        public static string GetJobJCByJobID
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufactureJobs/GetJobJCByJobID";
            }
        }

        /// <summary>
        /// The get BOM item by job ID.
        /// </summary>
        /// <value>The get BOM item by job ID.</value>
        public static string GetBOMItemByJobID
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufactureJobs/GetBOMItemByJobID";
            }
        }

        /// <summary>
        /// The get man comp recovery cost by job ID.
        /// </summary>
        /// <value>The get man comp recovery cost by job ID.</value>
        public static string GetManCompRecoveryCostByJobID
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufactureJobs/GetManCompRecoveryCostByJobID";
            }
        }

        /// <summary>
        /// The get man comp mach by job ID.
        /// </summary>
        /// <value>The get man comp mach by job ID.</value>
        public static string GetManCompMachByJobID
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufactureJobs/GetManCompMachByJobID";
            }
        }

        /// <summary>
        /// The get man comp lab by job ID.
        /// </summary>
        /// <value>The get man comp lab by job ID.</value>
        public static string GetManCompLabByJobID
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufactureJobs/GetManCompLabByJobID";
            }
        }

        /// <summary>
        /// The get man comp inv by job ID.
        /// </summary>
        /// <value>The get man comp inv by job ID.</value>
        public static string GetManCompInvByJobID
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufactureJobs/GetManCompInvByJobID";
            }
        }

        /// <summary>
        /// The get job WC by job ID.
        /// </summary>
        /// <value>The get job WC by job ID.</value>
        public static string GetJobWCByJobID
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufactureJobs/GetJobWCByJobID";
            }
        }


        /// <summary>
        /// The get job BP by job ID.
        /// </summary>
        /// <value>The get job BP by job ID.</value>
        public static string GetJobBPByJobID
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufactureJobs/GetJobBPByJobID";
            }
        }

        /// <summary>
        /// The get recoverycostsdata.
        /// </summary>
        /// <value>The get jobrecoverycostsdata.</value>
        public static string GetRecoveryCostsData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufactureJobs/GetRecoveryCostsData";
            }
        }

        /// <summary>
        /// The get machinery data.
        /// </summary>
        /// <value>The get machinery data.</value>
        public static string GetMachineryData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufactureJobs/GetMachineryData";
            }
        }

        /// <summary>
        /// The get labour data.
        /// </summary>
        /// <value>The get labour data.</value>
        public static string GetLabourData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufactureJobs/GetLabourData";
            }
        }

        /// <summary>
        /// The get pp unit.
        /// </summary>
        /// <value>The get pp unit.</value>
        public static string GetPPUnit
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufactureJobs/GetPPUnit";
            }
        }


        /// <summary>
        /// The get manjob fill data set.
        /// </summary>
        /// <value>The get manjob fill data set.</value>
        public static string GetManJobFillDataSet
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufactureJobs/GetManJobFillDataSet";
            }
        }

        /// <summary>
        /// Gets the inv assbly stock pick.
        /// </summary>
        /// <value>The inv assbly stock pick.</value>
        public static string GetInvAssblyStockPick
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufactureJobs/GetInvAssblyStockPick";
            }
        }

        
        /// <summary>
        /// The get inv type.
        /// </summary>
        /// <value>The get inv type.</value>
        public static string GetInvType
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufactureJobs/GetInvType";
            }
        }

        /// <summary>
        /// The get inv serial type job count.
        /// </summary>
        /// <value>The get inv serial type job count.</value>
        public static string GetInvSerialTypeJobCount
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufactureJobs/GetInvSerialTypeJobCount";
            }
        }

        /// <summary>
        /// Gets the in progress job count.
        /// </summary>
        /// <value>The in progress job count.</value>
        public static string GetInProgressJobCount
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufactureJobs/GetInProgressJobCount";
            }
        }
      

        /// <summary>
        /// Gets the synchronize manufactured.
        /// </summary>
        /// <value>The synchronize manufactured.</value>
        public static string SyncManufactured
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufactureJobs/SyncManufactured";
            }
        }

        /// <summary>
        /// Gets the inventory item data.
        /// </summary>
        /// <value>The inventory item data.</value>
        public static string GetInventoryItemData{
            get
            {
                // Returns the ManufactureJobs action. GetWIPInventoryItemData returns an action
                // with the same name on ManufacturePostWIP, so the two properties are not
                // interchangeable.
                return SharedConstants.WebAPIHostURL + "/ManufactureJobs/GetInventoryItemData";
            }
        }


        /// <summary>
        /// Gets the working center data.
        /// </summary>
        /// <value>The working center data.</value>
        public static string GetWorkCenterData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufactureJobs/GetWorkCenterData";
            }
        }


        #endregion


        #region Manufacture Post WIP URLS

        #region Common

        /// <summary>
        /// The image button enabled. URL.
        /// </summary>
        public static string ImageButtonEnabled
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufacturePostWIP/ImageButtonEnabled";
            }
        }

        /// <summary>
        /// The get man work centres. URL.
        /// </summary>
        public static string GetManWorkCentres
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufacturePostWIP/GetManWorkCentres";
            }
        }

        /// <summary>
        /// The get man job part number by job identifier. URL.
        /// </summary>
        public static string GetManJobPartNumberByJobID
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufacturePostWIP/GetManJobPartNumberByJobID";
            }
        }

        /// <summary>
        /// The get man jobwork centre code by job identifier. URL.
        /// </summary>
        public static string GetManJobworkCentreCodeByJobID
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufacturePostWIP/GetManJobworkCentreCodeByJobID";
            }
        }

        /// <summary>
        /// The get lng identifier count by job identifier. URL.
        /// </summary>
        public static string GetLngIdCountByJobId
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufacturePostWIP/GetLngIdCountByJobId";
            }
        }

        /// <summary>
        /// The get inventory item data. URL.
        /// </summary>
        public static string GetWIPInventoryItemData
        {
            get
            {
                // The property name carries "WIP", but the path is "GetInventoryItemData" on the
                // ManufacturePostWIP controller. The name exists to avoid clashing with
                // GetInventoryItemData in this class.
                return SharedConstants.WebAPIHostURL + "/ManufacturePostWIP/GetInventoryItemData";
            }
        }

        /// <summary>
        /// The get labour item data.
        /// </summary>
        public static string GetLabourItemData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufacturePostWIP/GetLabourItemData";
            }
        }

        /// <summary>
        /// The get man WIP comp lab data.
        /// </summary>
        public static string GetManWIPCompLabData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufacturePostWIP/GetManWIPCompLabData";
            }
        }

        /// <summary>
        /// The get machinery item data.
        /// </summary>
        public static string GetMachineryItemData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufacturePostWIP/GetMachineryItemData";
            }
        }

        /// <summary>
        /// The get recovery cost item data.
        /// </summary>
        public static string GetRecoveryCostItemData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufacturePostWIP/GetRecoveryCostItemData";
            }
        }

        /// <summary>
        /// The get WIP picker data.
        /// </summary>
        public static string GetWIPPickerData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufacturePostWIP/GetWIPPickerData";
            }
        }

        /// <summary>
        /// The get manufacture WIP data.
        /// </summary>
        public static string GetManufactureWIPData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufacturePostWIP/GetManufactureWIPData";
            }
        }

        #endregion

        #region Get data by DocId

        /// <summary>
        /// The get inventory item data by document ID.
        /// </summary>
        public static string GetInventoryItemDataByDocId
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufacturePostWIP/GetInventoryItemDataByDocId";
            }
        }

        /// <summary>
        /// The get labour item data by document i d.
        /// </summary>
        public static string GetLabourItemDataByDocID
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufacturePostWIP/GetLabourItemDataByDocID";
            }
        }

        /// <summary>
        /// The get machinery data by document i d.
        /// </summary>
        public static string GetMachineryDataByDocID
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufacturePostWIP/GetMachineryDataByDocID";
            }
        }

        /// <summary>
        /// The get recovery cost data by document i d.
        /// </summary>
        public static string GetRecoveryCostDataByDocID
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufacturePostWIP/GetRecoveryCostDataByDocID";
            }
        }
        #endregion
        #region BinControl
/// <summary>
        /// The get WIP inv serial numbers. URL.
        /// </summary>
        public static string GetWIPInvSerialNumbers
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufacturePostWIP/GetWIPInvSerialNumbers";
            }
        }
        #endregion

        #region Common
        /// <summary>
        /// The fetch inv location by part number.
        /// </summary>
        /// <value>The fetch inv location by part number.</value>
        public static string FetchInvLocationByPartNumber
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufacturePostWIP/FetchInvLocationByPartNumber";
            }
        }


        /// <summary>
        /// The get previous number data.
        /// </summary>
        public static string GetNavPreviousNumberData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufacturePostWIP/GetNavPreviousNumberData";
            }
        }

        /// <summary>
        /// The get next number data.
        /// </summary>
        public static string GetNavNextNumberData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufacturePostWIP/GetNavNextNumberData";
            }
        }

        #region document Search Data

        /// <summary>
        /// The get journal data by document number.
        /// </summary>
        public static string GetJournalDataByDocNumber
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufacturePostWIP/GetJournalDataByDocNumber";
            }
        }

        /// <summary>
        /// The get journal center data by journal identifier.
        /// </summary>
        public static string GetJournalCenterDataByJournalID
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufacturePostWIP/GetJournalCenterDataByJournalID";
            }
        }
        #endregion

        #region Save To Database

        /// <summary>
        /// The delete journal center data by journal identifier.
        /// </summary>
        public static string DeleteJournalCenterDataByJournalID
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufacturePostWIP/DeleteJournalCenterDataByJournalID";
            }
        }

        /// <summary>
        /// The get inv serial extension data.
        /// </summary>
        public static string GetInvSerialExtData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufacturePostWIP/GetInvSerialExtData";
            }
        }

        /// <summary>
        /// The get serial number tracking id count.
        /// </summary>
        public static string GetSerialNumberTrackingIDCount
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufacturePostWIP/GetSerialNumberTrackingIDCount";
            }
        }

        /// <summary>
        /// The get top one serial number by part number.
        /// </summary>
        public static string GetTopOneSerialNumberByPartNumber
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufacturePostWIP/GetTopOneSerialNumberByPartNumber";
            }
        }

        /// <summary>
        /// The get inv serial extension by part number.
        /// </summary>
        public static string GetInvSerialExtByPartNumber
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufacturePostWIP/GetInvSerialExtByPartNumber";
            }
        }

        /// <summary>
        /// The get inv lot ext data by part number.
        /// </summary>
        public static string GetInvLotExtDataByPartNumber
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufacturePostWIP/GetInvLotExtDataByPartNumber";
            }
        }

        /// <summary>
        /// The get part number by lot number.
        /// </summary>
        public static string GetPartNumberByLotNumber
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufacturePostWIP/GetPartNumberByLotNumber";
            }
        }

        /// <summary>
        /// The get quantity by lot number.
        /// </summary>
        public static string GetQuantityByLotNumber
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufacturePostWIP/GetQuantityByLotNumber";
            }
        }

        /// <summary>
        /// The get lot number by part number.
        /// </summary>
        public static string GetLotNumberByPartNumber
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufacturePostWIP/GetLotNumberByPartNumber";
            }
        }

        /// <summary>
        /// The get man WIP fill data set.
        /// </summary>
        public static string GetManWIPFillDataSet
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufacturePostWIP/GetManWIPFillDataSet";
            }
        }

        /// <summary>
        /// The get inv serial type by part number.
        /// </summary>
        public static string GetInvSerialTypesDataByPartNumber
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufacturePostWIP/GetInvSerialTypesDataByPartNumber";
            }
        }

        /// <summary>
        /// The get inventory serial type file data.
        /// </summary>
        public static string GetInvSerialTypesData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufacturePostWIP/GetInvSerialTypesData";
            }
        }

        /// <summary>
        /// The read do XML data.
        /// </summary>
        public static string ReadDOXmlData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufacturePostWIP/ReadDOXmlData";
            }
        }

        /// <summary>
        /// The read op XML data.
        /// </summary>
        public static string ReadOpXmlData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufacturePostWIP/ReadOpXmlData";
            }
        }

        /// <summary>
        /// The get inv loc bin data.
        /// </summary>
        public static string GetInvLocBinData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufacturePostWIP/GetInvLocBinData";
            }
        }
        #endregion

        #endregion

        #region Main
        /// <summary>
        /// The get work center code by document number.
        /// </summary>
        public static string GetWorkCenterCodeByDocNumber
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufacturePostWIP/GetWorkCenterCodeByDocNumber";
            }
        }

        /// <summary>
        /// The get number of users by loc name.
        /// </summary>
        public static string GetNumberOfUsersByLocName
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufacturePostWIP/GetNumberOfUsersByLocName";
            }
        }

        /// <summary>
        /// The get number of users by user identifier.
        /// </summary>
        public static string GetNumberOfUsersByUserID
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufacturePostWIP/GetNumberOfUsersByUserID";
            }
        }

        /// <summary>
        /// The get inv serial types data by barcode.
        /// </summary>
        public static string GetInvSerialTypesDataByBarCode
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufacturePostWIP/GetInvSerialTypesDataByBarCode";
            }
        }

        /// <summary>
        /// The get logged user data.
        /// </summary>
        public static string GetLoggedUserData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufacturePostWIP/GetLoggedUserData";
            }
        }

        /// <summary>
        /// The get man WIP company data.
        /// </summary>
        public static string GetManWIPCompanyData
        {
            get
            {
                // The path is the generic "GetCompanyData"; the "ManWIP" prefix appears only in
                // the property name.
                return SharedConstants.WebAPIHostURL + "/ManufacturePostWIP/GetCompanyData";
            }
        }

        /// <summary>
        /// The get next document number.
        /// </summary>
        public static string GetManWIPNextDocNumber
        {
            get
            {
                // The path is "GetNextDocNumber" on ManufacturePostWIP; the prefix appears only in
                // the property name.
                return SharedConstants.WebAPIHostURL + "/ManufacturePostWIP/GetNextDocNumber";
            }
        }

        /// <summary>
        /// The man WIP documents delete.
        /// </summary>
        public static string ManWIPDocumentsDelete
        {
            get
            {
                // The path is "DocumentsDelete" (plural) on ManufacturePostWIP.
                return SharedConstants.WebAPIHostURL + "/ManufacturePostWIP/DocumentsDelete";
            }
        }

        /// <summary>
        /// The man WIP process WIP.
        /// </summary>
        public static string ManWIPProcessWIP
        {
            get
            {
                // The path is "ProcessWIP" on ManufacturePostWIP.
                return SharedConstants.WebAPIHostURL + "/ManufacturePostWIP/ProcessWIP";
            }
        }

        /// <summary>
        /// The get neg inv value.
        /// </summary>
        public static string GetNegInvValue
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufacturePostWIP/GetNegInvValue";
            }
        }

        /// <summary>
        /// The man WIP document search.
        /// </summary>
        public static string ManWIPDocumentSearch
        {
            get
            {
                // The path is "DocumentSearch" on ManufacturePostWIP.
                return SharedConstants.WebAPIHostURL + "/ManufacturePostWIP/DocumentSearch";
            }
        }


        /// <summary>
        /// The get co opts records.
        /// </summary>
        public static string GetCoOptsRecords
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufacturePostWIP/GetCoOptsRecords";
            }
        }

        /// <summary>
        /// The get inv lot extension quantity by part number.
        /// </summary>
        public static string GetInvLotExtQuantityByPartNum
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufacturePostWIP/GetInvLotExtQuantityByPartNum";
            }
        }

        /// <summary>
        /// The add or edit inv serial extension.
        /// </summary>
        public static string AddOrEditInvSerialExt
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufacturePostWIP/AddOrEditInvSerialExt";
            }
        }

        /// <summary>
        /// The add or edit inv lot extension.
        /// </summary>
        public static string AddOrEditInvLotExt
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufacturePostWIP/AddOrEditInvLotExt";
            }
        }

        /// <summary>
        /// The get count of lot number.
        /// </summary>
        public static string GetCountOfLotNumber
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufacturePostWIP/GetCountOfLotNumber";
            }
        }

        /// <summary>
        /// The get count of serial number.
        /// </summary>
        public static string GetCountOfSerialNumber
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ManufacturePostWIP/GetCountOfSerialNumber";
            }
        }

        #endregion


        #endregion

        #region AssetsImportExport

        /// <summary>
        /// The get assets. URL.
        /// </summary>
        public static string GetAssets
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/AssetsImportExport/GetAssets";
            }
        }


        /// <summary>
        /// The import assets. URL.
        /// </summary>
        public static string ImportAssets
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/AssetsImportExport/ImportAssets";
            }
        }

        #endregion

        #region PallComSt
        #region Common
        /// <summary>
        /// The get fields document sales import export URL
        /// </summary>
        /// <value>The get fields document sales import export URL.</value>
        public static string GetFieldRecDoc13
        {
            get
            {
                // The suffix "13" is part of the server action name and must match it exactly.
                return SharedConstants.WebAPIHostURL + "/SalesImportExport/GetFieldRecDoc13";
            }
        }

        /// <summary>
        /// The get fields sales order sales import export URL.
        /// </summary>
        /// <value>The get fields sales order sales import export URL.</value>
        public static string GetFieldRecDoc14
        {
            get
            {
                // The suffix "14" is part of the server action name and must match it exactly.
                return SharedConstants.WebAPIHostURL + "/SalesImportExport/GetFieldRecDoc14";
            }
        }

        /// <summary>
        /// The get invoice data sales import export URL.
        /// </summary>
        /// <value>The get invoice data sales import export URL.</value>
        public static string GetInvoiceData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/SalesImportExport/GetInvoiceData";
            }
        }

        /// <summary>
        /// The get invoice recurring sales import export URL directory.
        /// </summary>
        /// <value>The get invoice recurring sales import export URL directory.</value>
        public static string GetInvoiceRecurring
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/SalesImportExport/GetInvoiceRecurring";
            }
        }

        /// <summary>
        /// The get o rder document data URL.
        /// </summary>
        /// <value>The get order document data URL.</value>
        public static string GetOrderDocData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/SalesImportExport/GetOrderDocData";
            }
        }

        


        /// <summary>
        /// Gets the invoices standard template.
        /// </summary>
        /// <value>The get invoices standard URL.</value>
        public static string GetInvoicesStandardTemplate
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/SalesImportExport/GetInvoicesStandardTemplate";
            }
        }
        /// <summary>
        /// This is a separate action from GetInvoicesStandardTemplate, with the "Cmb" prefix kept
        /// in both the property name and the path.
        /// </summary>
        public static string GetCmbInvoicesStandardTemplate
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/SalesImportExport/GetCmbInvoicesStandardTemplate";
            }
        }

        /// <summary>
        /// This is the serial/lot variant of the invoices standard template action.
        /// </summary>
        public static string GetSerialLotInvoicesStandardTemplate
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/SalesImportExport/GetSerialLotInvoicesStandardTemplate";
            }
        }

        /// <summary>
        /// This is the bin variant of the invoices standard template action.
        /// </summary>
        public static string GetBinInvoicesStandardTemplate
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/SalesImportExport/GetBinInvoicesStandardTemplate";
            }
        }
        /// <summary>
        /// Gets all customers.
        /// </summary>
        /// <value>The get all customer URL.</value>
        public static string GetAllCustomer
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/SalesImportExport/GetAllCustomer";
            }
        }

        /// <summary>
        /// Gets all tender types.
        /// </summary>
        /// <value>The get all tendertype URL.</value>
        public static string GetAllTenderType
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/SalesImportExport/GetAllTenderType";
            }
        }

        /// <summary>
        /// Gets all inventory.
        /// </summary>
        /// <value>The get all GetAllInventory URL.</value>
        public static string GetAllInventory
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/SalesImportExport/GetAllInventory";
            }
        }

        /// <summary>
        /// Gets all inventory locations.
        /// </summary>
        /// <value>The get all GetAllInvLocation URL.</value>
        public static string GetAllInvLocation
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/SalesImportExport/GetAllInvLocation";
            }
        }


        /// <summary>
        /// Gets all tax codes.
        /// </summary>
        /// <value>The get all tax codes URL.</value>
        public static string GetAllTaxCodes
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/SalesImportExport/GetAllTaxCodes";
            }
        }

        /// <summary>
        /// Gets all sales persons.
        /// </summary>
        /// <value>The get all GetAllSalesPerson URL.</value>
        public static string GetAllSalesPerson
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/SalesImportExport/GetAllSalesPerson";
            }
        }

        /// <summary>
        /// Gets the standard SP.
        /// </summary>
        /// <value>The get all GetStandardSP URL.</value>
        public static string GetStandardSP
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/SalesImportExport/GetStandardSP";
            }
        }

        /// <summary>
        /// Gets the volumetric weight and mass.
        /// </summary>
        /// <value>The get all GetVolumetricWeightAndMass URL.</value>
        public static string GetVolumetricWeightAndMass
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/SalesImportExport/GetVolumetricWeightAndMass";
            }
        }

        /// <summary>
        /// Gets the default bin code.
        /// </summary>
        /// <value>The get all GetDefaultBinCode URL.</value>
        public static string GetDefaultBinCode
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/SalesImportExport/GetDefaultBinCode";
            }
        }

        /// <summary>
        /// The GetSerialLotTypeImportExport
        /// </summary>
        /// <value>The GetSerialLotTypeImportExport.</value>
        public static string GetSerialLotTypeImportExport
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/SalesImportExport/GetSerialLotTypeImportExport";
            }
        }

        /// <summary>
        /// The import invoice recurring URL.
        /// </summary>
        /// <value>The import invoice recurring URL.</value>
        public static string ImportInvoiceRecurring
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/SalesImportExport/ImportInvoiceRecurring";
            }
        }

        /// <summary>
        /// The import sales order standard URL.
        /// </summary>
        /// <value>The import sales order standard URL.</value>

        public static string ImportSalesOrderStandard
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/SalesImportExport/ImportSalesOrderStandard";
            }
        }

        /// <summary>
        /// The import sales invoice standard URL.
        /// </summary>
        /// <value>The import sales invoice standard URL.</value>
        public static string ImportSalesInvoiceStandard
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/SalesImportExport/ImportSalesInvoiceStandard";
            }
        }

        /// <summary>
        /// The import lay-bys standard URL.
        /// </summary>
        /// <value>The import lay-bys standard URL.</value>
        public static string ImportLayBysStandard
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/SalesImportExport/ImportLayBysStandard";
            }
        }

        /// <summary>
        /// The GetCustomerCount URL.
        /// </summary>
        /// <value>The customer count URL.</value>
        public static string GetSalesImportExportCustomerCount
        {
            get
            {
                // The controller name is repeated inside the action name, so the path reads
                // "SalesImportExport/GetSalesImportExport...".
                return SharedConstants.WebAPIHostURL + "/SalesImportExport/GetSalesImportExportCustomerCount";
            }
        }

        /// <summary>
        /// The get part number URL.
        /// </summary>
        /// <value>The get part number URL.</value>
        public static string GetSalesImportExportPartNumber
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/SalesImportExport/GetSalesImportExportPartNumber";
            }
        }

        /// <summary>
        /// GetSalesImportExportLoadOrderZenvafenOrderInfo URL.
        /// </summary>
        /// <value>GetSalesImportExportLoadOrderZenvafenOrderInfo URL.</value>
        public static string GetSalesImportExportLoadOrderZenvafenOrderInfo
        {
            get
            {
                // The action name is used exactly as spelled, and the server must expose the same
                // spelling.
                return SharedConstants.WebAPIHostURL + "/SalesImportExport/GetSalesImportExportLoadOrderZenvafenOrderInfo";
            }
        }

        /// <summary>
        /// GetSalesImportExportLoadOrderZenvafenItemInfo 
        /// </summary>
        /// <value>GetSalesImportExportLoadOrderZenvafenItemInfo URL.</value>
        public static string GetSalesImportExportLoadOrderZenvafenItemInfo
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/SalesImportExport/GetSalesImportExportLoadOrderZenvafenItemInfo";
            }
        }


        /// <summary>
        /// The get store info URL.
        /// </summary>
        /// <value>The get store info URL.</value>
        public static string GetStoreInfo
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/SalesImportExport/GetStoreInfo";
            }
        }

        #endregion

        #region Get Business Logic Data

        /// <summary>
        /// The get item info URL.
        /// </summary>
        /// <value>The get item info URL.</value>
        public static string GetItemInfoSoGame
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/SalesImportExport/GetItemInfoSoGame";
            }
        }
        #endregion


        #region Vendor
        /// <summary>
        /// GetPromoPriceBydate URL.
        /// </summary>
        /// <value>GetPromoPriceBydate URL.</value>
        public static string GetPromoPriceBydate
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/InvVendorImportExport/GetPromoPriceBydate";
            }
        }

        /// <summary>
        /// GetDatesbyVendors URL.
        /// </summary>
        /// <value>GetDatesbyVendors URL.</value>
        public static string GetDatesbyVendors
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/InvVendorImportExport/GetDatesbyVendors";
            }
        }
        /// <summary>
        /// GetAllVendorList URL.
        /// </summary>
        /// <value> GetAllVendorList URL.</value>
        public static string GetAllVendorList
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/InvVendorImportExport/GetAllVendorList";
            }
        }
        /// <summary>
        ///  GetPromoPriceByVendor URL.
        /// </summary>
        /// <value>GetPromoPriceByVendor URL.</value>
        public static string GetPromoPriceByVendor
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/InvVendorImportExport/GetPromoPriceByVendor";
            }
        }
        /// <summary>
        ///  GetInvVendor URL.
        /// </summary>
        /// <value>GetInvVendor URL.</value>
        public static string GetInvVendor
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/InvVendorImportExport/GetInvVendor";
            }
        }
        /// <summary>
        /// ImportInvVendor URL.
        /// </summary>
        /// <value>ImportInvVendor URL.</value>

        public static string ImportInvVendor
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/InvVendorImportExport/ImportInvVendor";
            }
        }
        /// <summary>
        ///  GetVendor URL.
        /// </summary>
        /// <value>GetVendor URL.</value> 
        public static string GetVendor
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/InvVendorImportExport/GetVendor";
            }
        }
        /// <summary>
        /// GetVendorMapping URL.
        /// </summary>
        /// <value> GetVendorMapping URL.</value>
        public static string GetVendorMapping
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/InvVendorImportExport/GetVendorMapping";
            }
        }
        /// <summary>
        /// LoadInvVendorMapping URL.
        /// </summary>
        /// <value>LoadInvVendorMapping URL.</value>
        public static string LoadInvVendorMapping
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/InvVendorImportExport/LoadInvVendorMapping";
            }
        }
        /// <summary>
        /// AddUpdateMapping URL.
        /// </summary>
        /// <value>AddUpdateMapping URL.</value>
        public static string AddUpdateMapping
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/InvVendorImportExport/AddUpdateMapping";
            }
        }
        #endregion
        #region Import Simply 
        /// <summary>
        /// The GetAccountSets
        /// </summary>
        /// <value>The GetAccountSets.</value>
        public static string GetAccountSets
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ImportSimply/GetAccountSets";
            }
        }
        /// <summary>
        /// The GetTermsInfo
        /// </summary>
        /// <value>The GetTermsInfo.</value>
        public static string GetTermsInfo
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ImportSimply/GetTermsInfo";
            }
        }
        /// <summary>
        /// The GetCountFromAccount
        /// </summary>
        /// <value>The GetCountFromAccount.</value>
        public static string GetCountFromAccount
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ImportSimply/GetCountFromAccount";
            }
        }
        /// <summary>
        /// The GetCountFromInv
        /// </summary>
        /// <value>The GetCountFromInv.</value>
        public static string GetCountFromInv
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ImportSimply/GetCountFromInv";
            }
        }
        /// <summary>
        /// The ImportSimplyAccount
        /// </summary>
        /// <value>The ImportSimplyAccount.</value>
        public static string ImportSimplyAccount
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ImportSimply/ImportSimplyAccount";
            }
        }
        /// <summary>
        /// The ImportSimplyAccountSets
        /// </summary>
        /// <value>The ImportSimplyAccountSets.</value>
        public static string ImportSimplyAccountSets
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ImportSimply/ImportSimplyAccountSets";
            }
        }
        /// <summary>
        /// The ImportSimplyTaxCodes
        /// </summary>
        /// <value>The ImportSimplyTaxCodes.</value>
        public static string ImportSimplyTaxCodes
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ImportSimply/ImportSimplyTaxCodes";
            }
        }
        /// <summary>
        /// The ImportSimplyPricelist
        /// </summary>
        /// <value>The ImportSimplyPricelist.</value>
        public static string ImportSimplyPricelist
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ImportSimply/ImportSimplyPricelist";
            }
        }
        /// <summary>
        /// The ImportSimplyCustomer
        /// </summary>
        /// <value>The ImportSimplyCustomer.</value>
        public static string ImportSimplyCustomer
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ImportSimply/ImportSimplyCustomer";
            }
        }
        /// <summary>
        /// The ImportSimplyVendor
        /// </summary>
        /// <value>The ImportSimplyVendor.</value>
        public static string ImportSimplyVendor
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ImportSimply/ImportSimplyVendor";
            }
        }
        /// <summary>
        /// The ImportSimplyInventory
        /// </summary>
        /// <value>The ImportSimplyInventory.</value>
        public static string ImportSimplyInventory
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/ImportSimply/ImportSimplyInventory";
            }
        }
        #endregion

        #endregion

        #region PallcomExtended


        #region PallComSt

        #region PalladitumStExtended
        #region Employees
        /// <summary>
        /// The ImportEmployees Export URL.
        /// </summary>
        /// <value>Import Employees Export URL.</value>
        public static string ImportEmployees
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/EmployeesImportExport/ImportEmployees";
            }
        }

        /// <summary>
        /// The GetEmployeesData URL.
        /// </summary>
        /// <value>Get Employees data URL.</value>
        public static string GetEmployeesData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/EmployeesImportExport/GetEmployeesData";
            }
        }

        #endregion
        #region Employee

        /// <summary>
        /// Gets the employee data.
        /// </summary>
        /// <value>The employee data.</value>
        public static string GetEmployeeData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/Employee/GetEmployeeData";
            }
        }

        /// <summary>
        /// Checks whether the employee record exists.
        /// </summary>
        /// <value>The check employee record exist URL.</value>
        public static string CheckEmployeeRecordExist
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/Employee/CheckEmployeeRecordExist";
            }
        }

        /// <summary>
        /// Gets the delete employee.
        /// </summary>
        /// <value>The delete employee.</value>
        public static string DeleteEmployee
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/Employee/DeleteEmployee";
            }
        }

        /// <summary>
        /// Gets the emp material profiles.
        /// </summary>
        /// <value>The emp material profiles.</value>
        public static string GetEmpMaterialProfiles
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/Employee/GetEmpMaterialProfiles";
            }
        }

        /// <summary>
        /// Gets the emp ir approver list.
        /// </summary>
        /// <value>The emp ir approver list.</value>
        public static string GetEmpIRApproverList
        {
            get
            {
                // There is no space around "+" here, but the result is the same host-plus-path
                // concatenation as in every other property.
                return SharedConstants.WebAPIHostURL+ "/Employee/GetEmpIRApproverList";
            }
        }

        /// <summary>
        /// Gets the employee data by emp number.
        /// </summary>
        /// <value>The employee data by emp number.</value>
        public static string GetEmployeeDataByEmpNumber
        {
            get
            {
                // The same concatenation pattern as above, built on the Employee controller.
                return SharedConstants.WebAPIHostURL+"/Employee/GetEmployeeDataByEmpNumber";
            }
        }

        /// <summary>
        /// Gets the emp fingerprints detail.
        /// </summary>
        /// <value>The emp fingerprints detail.</value>
        public static string EmpFingerprintsDetail
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/Employee/EmpFingerprintsDetail";
            }
        }

        /// <summary>
        /// The get employee centers.
        /// </summary>
        /// <value>The get employee centers.</value>
        public static string GetEmployeeCenters
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/Employee/GetEmployeeCenters";
            }
        }
        /// <summary>
        /// Get the inventory items budget.
        /// </summary>
        /// <value>The get inventory items budget.</value>
        public static string GetInventoryItemsBudget
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/Employee/GetInventoryItemsBudget";
            }
        }
        /// <summary>
        /// Get the inventory data by part number.
        /// </summary>
        /// <value>The get inventory data by part number.</value>
        public static string GetInvDataByPartNumber
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/Employee/GetInvDataByPartNumber";
            }
        }

        #endregion
        #endregion 
        #endregion
        #endregion
        #endregion


    }
}
