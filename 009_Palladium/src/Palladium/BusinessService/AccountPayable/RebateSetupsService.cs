/*
 * Wraps stored procedures that read and maintain rebate setups: the rebate header, its category
 * lines and its part-number item lines, plus lookups of vendors, customers, categories and
 * inventory used to build them. Every method runs the same sequence on the inherited _dBContext:
 * set ProcedureName, call CreateParameters, add named parameters, build the command with
 * GetExecuteSqlCommand, then run it with ExecWithStoreProcedure for rows or
 * ExecuteWithStoreProcedure when no rows are read. The procedure name and parameters sit on that
 * shared context between these steps, so each method must finish its sequence before the next call
 * reuses the context. Insert and update methods call Save after executing; the delete methods do
 * not. Each method rethrows any exception to its caller.
 */
namespace Palladium.BusinessService.AccountPayable
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Common;
    using Palladium.Entities;
    using Palladium.Entities.AccountsPayable;
    using Palladium.BusinessService.Inventory;
    using System.Transactions;
    using System.Data.SqlTypes;
    using Palladium.Entities.Inventory;

    public class RebateSetupsService:BaseService
    {
        public RebateSetupsService() : base(false)
        {
        }

        /// <summary>
        /// Returns one page of rebate rows filtered by searchText. This is the only reader here
        /// that returns the sequence from ExecWithStoreProcedure without ToList, so when rows are
        /// actually read depends on that call rather than on this method.
        /// </summary>
        public IEnumerable<RebateProcessDocEntity> GetRebateProcessData(int pageNumber, int pageSize, string searchText)
        {
            try
            {
                // Each method sets the procedure name first, because GetExecuteSqlCommand builds
                // the command from whatever name and parameters the context holds at that moment.
                _dBContext.ProcedureName = "GetRabateProcessData";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("PageNumber", pageNumber != null ? (object)pageNumber : DBNull.Value);
                _dBContext.AddParameters("PageSize", pageSize != null ? (object)pageSize : DBNull.Value);
                // A null searchText is sent as DBNull.Value because ADO.NET treats a parameter
                // whose value is null as not supplied, while DBNull.Value reaches the procedure as
                // SQL NULL.
                _dBContext.AddParameters("Search", searchText != null ? (object)searchText : DBNull.Value);


                return _dBContext.ExecWithStoreProcedure<RebateProcessDocEntity>
                    (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Reads the summary rows for one rebate. ToList materializes them inside the try block, so
        /// read errors surface here rather than later in the caller.
        /// </summary>
        public IEnumerable<RebateProcessDocEntity> GetSummaryData(int RebateId)
        {
            try
            {
                _dBContext.ProcedureName = "GetSummaryData";
                _dBContext.CreateParameters();

                // Parameter names must match the procedure's declared names exactly, and the
                // prefixes differ from procedure to procedure (SQintRebateId here, intRebateId in
                // the delete methods, RebateId in GetRebateSetupItemsByRebateId). Copy the name
                // for each procedure instead of reusing one from another method.
                _dBContext.AddParameters("SQintRebateId", RebateId );


                return _dBContext.ExecWithStoreProcedure<RebateProcessDocEntity>
                    (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        public IEnumerable<RebateProcessDocEntity> GetRebateProcessDataBySearchFilter(string SearchText)
        {
            try
            {
                _dBContext.ProcedureName = "GetRebateProcessDataBySearchFilter";
                _dBContext.CreateParameters();

                // SearchText is passed as given, without the DBNull mapping that
                // GetRebateProcessData applies.
                _dBContext.AddParameters("SQstrSearch", SearchText);


                return _dBContext.ExecWithStoreProcedure<RebateProcessDocEntity>
                    (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }



        /// <summary>
        /// Runs the delete procedure and returns the fixed string "Done" with a capital D. The save
        /// and update methods return lowercase "done", so a caller that compares the text must
        /// match each method's casing.
        /// </summary>
        public string DeleteRebateProcessData(int RebateId)
        {
            try
            {

                _dBContext.ProcedureName = "DeleteRebateProcessData";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("intRebateId", RebateId);

                // No Save call follows, unlike the insert and update methods.
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return "Done";

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Each result row is mapped to a plain string, and the list holds the rebate names the
        /// procedure returns for the given name.
        /// </summary>
        public IEnumerable<string> GetRebateNameByRebateName(string RebateName)
        {
            try
            {
                _dBContext.ProcedureName = "GetRebateNameByRebateName";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQstrRebateName", RebateName);


                return _dBContext.ExecWithStoreProcedure<string>
                    (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Creates a rebate header and returns the first int the procedure yields. FirstOrDefault
        /// makes the result 0 when no row comes back, so callers see 0 rather than an exception in
        /// that case.
        /// </summary>
        public int InsertRebateProcessData(string RebateName, string VendName, string VendCategory, DateTime StartDate, DateTime EndDate, string PartNumber, decimal RebateVal, int RebateOrder, string CustName)
        {
            try
            {

                _dBContext.ProcedureName = "InsertRebateProcessData";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("strRebateName", RebateName);
                _dBContext.AddParameters("strVendName", VendName);
                _dBContext.AddParameters("dtRebateStartDate", StartDate);
                _dBContext.AddParameters("dtRebateEndDate", EndDate);
                // Only the category is mapped from null to DBNull.Value; the other string
                // arguments are passed unchanged.
                _dBContext.AddParameters("strCategory", VendCategory != null ? (object)VendCategory : DBNull.Value);
                _dBContext.AddParameters("strPartNumber", PartNumber);
                _dBContext.AddParameters("decRebateVal", RebateVal);
                _dBContext.AddParameters("intRebateOrder", RebateOrder);
                _dBContext.AddParameters("strCustName", CustName);


                // The value is read before Save runs. It is returned only if Save succeeds,
                // because a Save failure throws through the catch below.
                var data= _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                _dBContext.Save();
                return data;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        public IEnumerable<VendorCategoryEntity> GetCategorySettingsData()
        {
            try
            {
                // CreateParameters is still called even though nothing is added, which keeps the
                // same sequence as every other method.
                _dBContext.ProcedureName = "GetCategorySettingsData";
                _dBContext.CreateParameters();


                return _dBContext.ExecWithStoreProcedure<VendorCategoryEntity>
                    (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        public IEnumerable<VendorEntity> GetVendorDataByName(string VendorNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetVendorDataByName";
                _dBContext.CreateParameters();

                // The VendorNumber argument is bound to the procedure parameter SQVendID.
                _dBContext.AddParameters("SQVendID", VendorNumber);
                


                return _dBContext.ExecWithStoreProcedure<VendorEntity>
                    (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<VendorEntity> GetVendorDescriptionByName(string VendorNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetVendorDescriptionByName";
                _dBContext.CreateParameters();

                // Here the same kind of VendorNumber argument is bound to SQstrName, so this
                // procedure receives it under a different parameter name than GetVendorDataByName
                // uses.
                _dBContext.AddParameters("SQstrName", VendorNumber);



                return _dBContext.ExecWithStoreProcedure<VendorEntity>
                    (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Lists the child entries of one category. It belongs to a family of category lookups that
        /// walk category, subcategory and subcategory group.
        /// </summary>
        public IEnumerable<VendorCategoryEntity> GetSubCategoryData(string CatName)
        {
            try
            {
                _dBContext.ProcedureName = "GetSubCategoryData";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQstrName", CatName);



                return _dBContext.ExecWithStoreProcedure<VendorCategoryEntity>
                    (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Passes both ancestors as SQstrParentCategory and SQstrParentSubCategory to list the
        /// groups under one subcategory.
        /// </summary>
        public IEnumerable<VendorCategoryEntity> GetSubCategoryGroupData(string CatName,string SubCatName)
        {
            try
            {
                _dBContext.ProcedureName = "GetSubCategoryGroupData";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQstrParentCategory", CatName);
                _dBContext.AddParameters("SQstrParentSubCategory", SubCatName);


                return _dBContext.ExecWithStoreProcedure<VendorCategoryEntity>
                    (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// In GetCategoryInfoData, GetSubCatData and GetSubCatGroupData, the level being looked up
        /// always goes in SQstrCategory and its ancestors go in the SQstrParent parameters. Here
        /// there are no ancestors; GetSubCatData adds one and GetSubCatGroupData adds two.
        /// </summary>
        public IEnumerable<VendorCategoryEntity> GetCategoryInfoData(string CatName)
        {
            try
            {
                _dBContext.ProcedureName = "GetCategoryInfoData";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQstrCategory", CatName);



                return _dBContext.ExecWithStoreProcedure<VendorCategoryEntity>
                    (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<VendorCategoryEntity> GetSubCatData(string CatName, string SubCatName)
        {
            try
            {
                _dBContext.ProcedureName = "GetSubCatData";
                _dBContext.CreateParameters();


                _dBContext.AddParameters("SQstrParentCategory", CatName);
                // The subcategory name is bound to SQstrCategory, not to a subcategory parameter,
                // because it is the level being looked up.
                _dBContext.AddParameters("SQstrCategory", SubCatName);


                return _dBContext.ExecWithStoreProcedure<VendorCategoryEntity>
                    (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        public IEnumerable<VendorCategoryEntity> GetSubCatGroupData(string CatName, string SubCatName,string SubCatGroupName)
        {
            try
            {

                _dBContext.ProcedureName = "GetSubCatGroupData";
                _dBContext.CreateParameters();


                _dBContext.AddParameters("SQstrParentCategory", CatName);
                _dBContext.AddParameters("SQstrParentSubCategory", SubCatName);
                // The group name goes in SQstrCategory, following the same pattern: the looked-up
                // level in SQstrCategory, its ancestors in the parent parameters.
                _dBContext.AddParameters("SQstrCategory", SubCatGroupName);


                return _dBContext.ExecWithStoreProcedure<VendorCategoryEntity>
                    (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Returns inventory rows for a category path. RebateId, LineNo and IsEdit are passed
        /// through so the procedure can tie the result to a line of an existing rebate when
        /// editing.
        /// </summary>
        public IEnumerable<InventoryEntity> GetInvCatData(string CatName, string SubCatName, string SubCatGroupName, int RebateId, int LineNo, bool IsEdit)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvCatData";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("blnIsEdit", IsEdit);
                _dBContext.AddParameters("LineNo", LineNo);
                _dBContext.AddParameters("intRebateId", RebateId);
                _dBContext.AddParameters("strCategory", CatName);
                // IsNullOrEmpty maps both null and "" to DBNull.Value. For example, SubCatName ""
                // and SubCatGroupName null both reach the procedure as NULL.
                // SaveRebateSetupCategoryData checks only for null, so there "" is sent as an
                // empty string.
                _dBContext.AddParameters("strSubCategory", !string.IsNullOrEmpty(SubCatName)? (object)SubCatName : DBNull.Value);
                _dBContext.AddParameters("strSubCategoryGroup", !string.IsNullOrEmpty(SubCatGroupName)? (object)SubCatGroupName : DBNull.Value);


                return _dBContext.ExecWithStoreProcedure<InventoryEntity>
                    (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Stores one category line (category, optional subcategory and group) for RebateId at
        /// position LineNo, then calls Save. It returns lowercase "done".
        /// </summary>
        public string SaveRebateSetupCategoryData(int RebateId,string CatName,string SubCatName, string SubCatGroupName, int LineNo)
        {
            try
            {
                _dBContext.ProcedureName = "SaveRebateSetupCategoryData";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("intRebateId", RebateId);
                _dBContext.AddParameters("strCategory", CatName);
                // Only null becomes DBNull.Value here; an empty string is passed through
                // unchanged.
                _dBContext.AddParameters("strSubCategory", SubCatName != null ? (object)SubCatName : DBNull.Value);
                _dBContext.AddParameters("strSubCategoryGroup", SubCatGroupName != null ? (object)SubCatGroupName : DBNull.Value);
                _dBContext.AddParameters("intLineNo", LineNo);


                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();

                return "done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Stores one part-number line for RebateId at LineNo; a null PartNo is sent as SQL NULL.
        /// It calls Save and returns lowercase "done".
        /// </summary>
        public string SaveRebateSetupItemsData(int RebateId, string PartNo,int LineNo)
        {
            try
            {
                _dBContext.ProcedureName = "SaveRebateSetupItemsData";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("intRebateId", RebateId);
                _dBContext.AddParameters("strPartNumber", PartNo != null ? (object)PartNo : DBNull.Value);
                _dBContext.AddParameters("intLineNo", LineNo);


                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();

                return "done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Reads the header rows for one rebate into RebateProcessDocEntity objects.
        /// </summary>
        public IEnumerable<RebateProcessDocEntity> GetRebateSetupDataByRebateId(int RebateId)
        {
            try
            {
                _dBContext.ProcedureName = "GetRebateSetupDataByRebateId";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQintRebateId", RebateId);

                return _dBContext.ExecWithStoreProcedure<RebateProcessDocEntity>
                    (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Returns the first string the procedure yields for the customer name. FirstOrDefault
        /// gives null when no row comes back, so callers must handle null.
        /// </summary>
        public string GetCustData(string CustName)
        {
            try
            {
                _dBContext.ProcedureName = "GetCustData";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQstrCustName", CustName);



                return _dBContext.ExecWithStoreProcedure<string>
                    (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Reads the stored category lines of one rebate as InventoryEntity rows.
        /// </summary>
        public IEnumerable<InventoryEntity> GetRebateSetupCategoryData(int RebateId)
        {
            try
            {
                _dBContext.ProcedureName = "GetRebateSetupCategoryData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("intRebateId", RebateId);

                return _dBContext.ExecWithStoreProcedure<InventoryEntity>
                    (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Takes the same arguments as InsertRebateProcessData plus RebateId. Only the category is
        /// null-mapped, and Save runs after the procedure.
        /// </summary>
        public string UpdateRebateSetupData(int RebateId, string RebateName, string VendName, string VendCategory,
           DateTime StartDate, DateTime EndDate, string PartNumber, decimal RebateVal, int RebateOrder, string CustName)
        {
            try
            {
            
                _dBContext.ProcedureName = "UpdateRebateSetupData";
                _dBContext.CreateParameters();


                // The rebate id is added first, then the same fields in the same order as in the
                // insert method.
                _dBContext.AddParameters("intRebateId", RebateId);
                _dBContext.AddParameters("strRebateName", RebateName);
                _dBContext.AddParameters("strVendName", VendName);
                _dBContext.AddParameters("dtRebateStartDate", StartDate);
                _dBContext.AddParameters("dtRebateEndDate", EndDate);
                _dBContext.AddParameters("strCategory", VendCategory != null ? (object)VendCategory : DBNull.Value);
                _dBContext.AddParameters("strPartNumber", PartNumber);
                _dBContext.AddParameters("decRebateVal", RebateVal);
                _dBContext.AddParameters("intRebateOrder", RebateOrder);
                _dBContext.AddParameters("strCustName", CustName);


                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Removes the category lines of one rebate and returns "Done" without calling Save.
        /// </summary>
        public string DeleteRebateSetupCategoryData(int RebateId)
        {
            try
            {
                _dBContext.ProcedureName = "DeleteRebateSetupCategoryData";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("intRebateId", RebateId);

                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return "Done";

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Removes the part-number item lines of one rebate; like the other deletes, it returns
        /// "Done" and does not call Save.
        /// </summary>
        public string DeleteRebateSetupItemsData(int RebateId)
        {
            try
            {
                _dBContext.ProcedureName = "DeleteRebateSetupItemsData";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("intRebateId", RebateId);

                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return "Done";

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


       public IEnumerable<RebateCategoryItems> GetRebateSetupItemsByRebateId(int RebateId)
        {
            try
            {
                _dBContext.ProcedureName = "GetRebateSetupItemsByRebateId";
                _dBContext.CreateParameters();
                // This procedure takes the id under the name RebateId, without the int or SQ
                // prefixes used elsewhere.
                _dBContext.AddParameters("RebateId", RebateId);

                return _dBContext.ExecWithStoreProcedure<RebateCategoryItems>
                    (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Reads one page of customer category rows inside a TransactionScope. The isActive
        /// argument is bound to the parameter named InActive.
        /// </summary>
        public IEnumerable<RebateProcessDocEntity> GetCustomerCategoriesData(bool isActive, int pageNumber, int pageSize, string searchText)
        {
            try
            {
                // The scope is created before any context call, so the procedure execution and
                // Save both run while it is the ambient transaction.
                using (TransactionScope ts = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetCustomerCategoriesData";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("InActive", isActive != null ? (object)isActive : DBNull.Value);
                    _dBContext.AddParameters("PageNumber", pageNumber != null ? (object)pageNumber : DBNull.Value);
                    _dBContext.AddParameters("PageSize", pageSize != null ? (object)pageSize : DBNull.Value);
                    _dBContext.AddParameters("Search", searchText != null ? (object)searchText : DBNull.Value);


                    // ToList reads every row while the scope is still open, before Complete and
                    // disposal.
                    var Data = _dBContext.ExecWithStoreProcedure<RebateProcessDocEntity>
                      (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                     
                    _dBContext.Save();
                    // Complete marks the scope to commit when the using block disposes it on
                    // return. If an exception escapes before this line, disposal rolls the scope
                    // back instead.
                    ts.Complete();

                    return Data;

                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
