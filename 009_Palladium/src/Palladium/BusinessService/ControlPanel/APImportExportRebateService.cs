/*
 * Reads and writes rebate setup data through named stored procedures and two table repositories,
 * all on the shared _dBContext inherited from BaseService. Every procedure call follows the same
 * order on that context: set ProcedureName, call CreateParameters, add any parameters, then build
 * the command with GetExecuteSqlCommand and pass Parameters.ToArray(). The read methods return
 * grid rows and category pick lists. ImportData takes rebate headers, category lines and item
 * lines and writes them in that order. It reports its outcome as a returned string instead of
 * throwing.
 */
using Palladium.Entities;
using Palladium.Entities.ControlPanel.ImportExport;
using Palladium.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
namespace Palladium.BusinessService.ControlPanel
{
    /// <summary>
    /// Every method overwrites the ProcedureName and Parameters of the one shared _dBContext, so
    /// calls on the same instance must not overlap or they would overwrite each other's procedure
    /// and parameters.
    /// </summary>
    public class APImportExportRebateService : BaseService
    {
        public APImportExportRebateService() : base(false)
        {
        }

        /// <summary>
        /// Runs the parameterless GetRebateIdCount procedure and returns the integer that
        /// ExecuteWithStoreProc gives back for it.
        /// </summary>
        public int GetRebateIdCount()
        {
            try
            {
                _dBContext.ProcedureName = "GetRebateIdCount";
                _dBContext.CreateParameters();

                return _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs GetMainGridData with no parameters and maps each result row onto
        /// APImportExportRebateEntity.
        /// </summary>
        public IEnumerable<APImportExportRebateEntity> GetMainGridData()
        {
            try
            {
                _dBContext.ProcedureName = "GetMainGridData";
                _dBContext.CreateParameters();

                return _dBContext.ExecWithStoreProcedure<APImportExportRebateEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same pattern as the main grid, using the GetCategoryGridData procedure and the same
        /// entity type.
        /// </summary>
        public IEnumerable<APImportExportRebateEntity> GetCategoryGridData()
        {
            try
            {
                _dBContext.ProcedureName = "GetCategoryGridData";
                _dBContext.CreateParameters();

                return _dBContext.ExecWithStoreProcedure<APImportExportRebateEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same pattern again, using the GetItemsGridData procedure.
        /// </summary>
        public IEnumerable<APImportExportRebateEntity> GetItemsGridData()
        {
            try
            {
                _dBContext.ProcedureName = "GetItemsGridData";
                _dBContext.CreateParameters();

                return _dBContext.ExecWithStoreProcedure<APImportExportRebateEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads tblInvCat through the repository rather than a procedure and fills only Category
        /// from strCategory, so the other InvCatEntity fields keep their defaults.
        /// </summary>
        public IEnumerable<InvCatEntity> GetAllInvCatList()
        {
            try
            {
                return _dBContext.Repository<tblInvCat>().Table().Select(invCat => new InvCatEntity()
                {
                    Category = invCat.strCategory
                });
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Unlike the category list, subcategories come from the GetInvSubCatList procedure and are
        /// mapped onto InvCatEntity.
        /// </summary>
        public IEnumerable<InvCatEntity> GetAllInvSubCatList()
        {
            try
            {
                _dBContext.ProcedureName = "GetInvSubCatList";
                _dBContext.CreateParameters();

                return _dBContext.ExecWithStoreProcedure<InvCatEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Category and ParentCategory are both filled from strCategory, and ParentSubCategory from
        /// strParentSubCategory.
        /// </summary>
        public IEnumerable<InvCatEntity> GetAllInvGroupSubCatList()
        {
            try
            {
                return _dBContext.Repository<tblInvGroupSubCat>().Table().Select(invCat => new InvCatEntity()
                {
                    Category = invCat.strCategory,
                    ParentCategory = invCat.strCategory,
                    ParentSubCategory = invCat.strParentSubCategory
                });
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Category and item procedures take the rebate name rather than an id, so headers are
        /// written first. totalInserted and totalUpdated are starting counts passed by value. With
        /// both at 0 and three rebates, one of whose names already exists, the result is "1~2". On
        /// failure the error text is returned instead, so callers must tell the two outcomes apart
        /// by their form.
        /// </summary>
        public string ImportData(IEnumerable<APImportExportRebateEntity> RebateList, IEnumerable<APImportExportRebateEntity> categotyList, IEnumerable<APImportExportRebateEntity> ItemList, int totalInserted, int totalUpdated)
        {
            // Reset for each rebate: true selects the insert procedure, false selects the update
            // procedure.
            bool insertDoc = false;

            try
            {
                _dBContext.ProcedureName = "GetRabateProcessData";
                _dBContext.CreateParameters();

                // Existing rebates are read once, before the loop, and every match below,
                // including docNo, is taken from this list.
                List<RebateProcessDocEntity> doc = _dBContext.ExecWithStoreProcedure<RebateProcessDocEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

                foreach (APImportExportRebateEntity rebate in RebateList)
                {
                    insertDoc = false;

                    // Matches on exact RebateName; if names repeat in the stored data, the first
                    // match wins.
                    RebateProcessDocEntity docRebateName = doc.Where(x => x.RebateName == rebate.RebateName).FirstOrDefault();

                    // In both branches the values sent come from this fresh object, filled field
                    // by field from the imported row; the existing record supplies only its
                    // RebateId for the update.
                    APImportExportRebateEntity docLine = new APImportExportRebateEntity();

                    if (docRebateName == null)
                    {
                        docLine = new APImportExportRebateEntity()
                        {
                            RebateName = rebate.RebateName
                        };

                        insertDoc = true;
                        totalInserted = totalInserted + 1;
                    }
                    else
                    {
                        totalUpdated = totalUpdated + 1;
                    }

                    docLine.RebateName = rebate.RebateName;
                    docLine.VendorName = rebate.VendorName;
                    docLine.StartDate = rebate.StartDate;
                    docLine.EndDate = rebate.EndDate;
                    docLine.Category = rebate.Category;
                    docLine.RebateValue = rebate.RebateValue;
                    docLine.RebateOrder = rebate.RebateOrder;
                    docLine.CustName = rebate.CustName;
                    docLine.PartNumber = rebate.PartNumber;

                    // insertDoc is true only when no stored rebate has this name.
                    if (insertDoc == true)
                    {
                        _dBContext.ProcedureName = "InsertRebateProcessData";
                        _dBContext.CreateParameters();

                        _dBContext.AddParameters("strRebateName", docLine.RebateName);
                        _dBContext.AddParameters("strVendName", docLine.VendorName);
                        _dBContext.AddParameters("dtRebateStartDate", docLine.StartDate);
                        _dBContext.AddParameters("dtRebateEndDate", docLine.EndDate);
                        // A null Category is sent as DBNull.Value so the parameter carries SQL
                        // NULL; the other string fields are passed as they are.
                        _dBContext.AddParameters("strCategory", docLine.Category == null ? DBNull.Value : (object)docLine.Category);
                        _dBContext.AddParameters("strPartNumber", docLine.PartNumber);
                        _dBContext.AddParameters("decRebateVal", docLine.RebateValue);
                        _dBContext.AddParameters("intRebateOrder", docLine.RebateOrder);
                        _dBContext.AddParameters("strCustName", docLine.CustName);

                        _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                    }
                    else
                    {
                        _dBContext.ProcedureName = "UpdateRebateSetupData";
                        _dBContext.CreateParameters();

                        // The update finds its target row by the RebateId of the matched existing
                        // record.
                        _dBContext.AddParameters("intRebateId", docRebateName.RebateId);
                        _dBContext.AddParameters("strRebateName", docLine.RebateName);
                        _dBContext.AddParameters("strVendName", docLine.VendorName);
                        _dBContext.AddParameters("dtRebateStartDate", docLine.StartDate);
                        _dBContext.AddParameters("dtRebateEndDate", docLine.EndDate);
                        _dBContext.AddParameters("strCategory", docLine.Category == null ? DBNull.Value : (object)docLine.Category);
                        _dBContext.AddParameters("strPartNumber", docLine.PartNumber);
                        _dBContext.AddParameters("decRebateVal", docLine.RebateValue);
                        _dBContext.AddParameters("intRebateOrder", docLine.RebateOrder);
                        _dBContext.AddParameters("strCustName", docLine.CustName);

                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    }

                    _dBContext.Save();

                    _dBContext.ProcedureName = "GetRabateProcessData";
                    _dBContext.CreateParameters();

                    _dBContext.ExecWithStoreProcedure<RebateProcessDocEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

                    // docNo is looked up in the list read before the loop. A rebate inserted
                    // during this call finds no match there, so FirstOrDefault yields 0 and the
                    // deletes are skipped. An existing rebate yields its positive id.
                    int docNo = doc.Where(x => x.RebateName == rebate.RebateName).Select(x => x.RebateId).FirstOrDefault();

                    if (docNo > 0)
                    {
                        // The rebate's stored category and item lines are deleted first, so the
                        // lines imported below replace them rather than add to them.
                        _dBContext.ProcedureName = "DeleteRebateSetupCategoryData";
                        _dBContext.CreateParameters();

                        _dBContext.AddParameters("intRebateId", docNo);

                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                        _dBContext.ProcedureName = "DeleteRebateSetupItemsData";
                        _dBContext.CreateParameters();

                        _dBContext.AddParameters("intRebateId", docNo);

                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    }
                }

                // Each category line is saved under its rebate name and LineNo; a null SubCategory
                // or SubCategoryGroup is sent as DBNull.Value.
                foreach (APImportExportRebateEntity entity in categotyList)
                {
                    _dBContext.ProcedureName = "SaveRebateSetupCategoryData";
                    _dBContext.CreateParameters();

                    _dBContext.AddParameters("strRebateName", entity.RebateName);
                    _dBContext.AddParameters("strCategory", entity.Category);
                    _dBContext.AddParameters("strSubCategory", entity.SubCategory == null ? DBNull.Value : (object)entity.SubCategory);
                    _dBContext.AddParameters("strSubCategoryGroup", entity.SubCategoryGroup == null ? DBNull.Value : (object)entity.SubCategoryGroup);
                    _dBContext.AddParameters("intLineNo", entity.LineNo);

                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                    _dBContext.Save();
                }

                // Item lines pass CategoryLineNo, not LineNo, as intLineNo, and a null PartNumber
                // becomes DBNull.Value.
                foreach (APImportExportRebateEntity entity in ItemList)
                {
                    _dBContext.ProcedureName = "SaveRebateSetupItemsData";
                    _dBContext.CreateParameters();

                    _dBContext.AddParameters("strRebateName", entity.RebateName);
                    _dBContext.AddParameters("strPartNumber", entity.PartNumber == null ? DBNull.Value : (object)entity.PartNumber);
                    _dBContext.AddParameters("intLineNo", entity.CategoryLineNo);

                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                    _dBContext.Save();
                }

            }
            catch (System.Data.Entity.Validation.DbEntityValidationException e)
            {
                // Validation errors are flattened into one string, one message per line, covering
                // every failed entity.
                StringBuilder errorMessages = new StringBuilder();


                foreach (var eve in e.EntityValidationErrors)
                {
                    foreach (var ve in eve.ValidationErrors)
                    {
                        errorMessages.Append(ve.ErrorMessage + Environment.NewLine);
                    }
                }

                return errorMessages.ToString();
            }
            catch (Exception ex)
            {
                // Any other error returns only its message; steps already executed before the
                // failure are not undone here.
                return ex.Message;
            }

            // The updated count comes first, then the inserted count, joined by a tilde.
            return totalUpdated.ToString() + "~" + totalInserted.ToString();
        }
    }
}
