/*
 * Reads and writes delivery methods and their attached files, rate services and rate billing bands
 * through a shared database context, mostly by calling stored procedures. Reads either run a
 * procedure with parameters collected on the context or build LINQ projections over repository
 * tables. Add and update run inside a TransactionScope, so the parent row and its child rows
 * commit or roll back together. On SQL Server the child lists are streamed as table-valued
 * parameters built by the static record generators at the end; on other providers the same rows
 * are sent one procedure call per item. Procedure name, parameters and execution all live on the
 * one _dBContext.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Transactions;
using Microsoft.SqlServer.Server;

namespace Palladium.BusinessService.Warehouse
{
    /// <summary>
    /// Every method works through the single _dBContext inherited from BaseService, so calls made
    /// on one instance share its procedure name and parameter list. The methods that run through
    /// ProcedureName set it and call CreateParameters before adding their own parameters.
    /// </summary>
    public class DeliveryMethodsService : BaseService
    {
        public DeliveryMethodsService()
            : base(false)
        { }

        /// <summary>
        /// Returns one page of delivery methods from the GetDeliveryMethodsData procedure, passing
        /// the active flag, page size, page number and search text as named parameters.
        /// </summary>
        public IEnumerable<Entities.DeliveryMethodsEntity> GetDeliveryMethods(bool isActive = false, int pageNumber = 0, int pageSize = 0, string searchText = "")
        {

            try
            {
                // The read has its own TransactionScope, which joins an ambient transaction if the
                // caller already has one and otherwise starts a new one.
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetDeliveryMethodsData";
                    _dBContext.CreateParameters();
                    // Boxing a bool or an int never gives null, so these three parameters always
                    // carry the value itself. A null searchText is the only argument that becomes
                    // DBNull.Value.
                    _dBContext.AddParameters("InActive", (object)isActive ?? DBNull.Value);
                    _dBContext.AddParameters("PageSize", (object)pageSize ?? DBNull.Value);
                    _dBContext.AddParameters("PageNumber", (object)pageNumber ?? DBNull.Value);
                    _dBContext.AddParameters("Search", searchText ?? (object)DBNull.Value);

                    // ToList reads every row here, while the transaction scope is still open, and
                    // the caller receives that list.
                    IEnumerable<Entities.DeliveryMethodsEntity> deliveryMethods = _dBContext.ExecWithStoreProcedure<Entities.DeliveryMethodsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

                    _dBContext.Save();
                    // Complete marks the scope to commit when it is disposed at the end of the
                    // using block. If anything above throws, disposal without Complete rolls the
                    // scope back.
                    transactionScope.Complete();

                    return deliveryMethods;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Counts delivery methods for the given inactive flag and search text by running
        /// GetDeliveryMethodsDataCount and taking the first integer it returns. FirstOrDefault
        /// turns an empty result into 0.
        /// </summary>
        public int GetDeliveryMethodsCount(bool IsInactive, string SearchText)
        {
            try
            {
                var deliveryMethodsCount = _dBContext.Repository<Model.tblDeliveryMethod>().Table().Where(delMethods => (delMethods.strDelMethodCode == SearchText || delMethods.strDelMethodDesc == SearchText) && delMethods.bitInactive == IsInactive).Count();

                _dBContext.ProcedureName = "GetDeliveryMethodsDataCount";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("InActive", (object)IsInactive ?? DBNull.Value);
                _dBContext.AddParameters("Search", SearchText ?? (object)DBNull.Value);

                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Projects the optional-field table into OptFieldsEntity, copying six delivery-method
        /// labels and their six matching flags. The query is deferred: it runs when the caller
        /// enumerates the result, after this method has returned, so database errors surface in the
        /// caller rather than in this catch block.
        /// </summary>
        public IEnumerable<Entities.OptFieldsEntity> GetDeliveryMethodsOptFields()
        {
            try
            {
                var deliveryMethodsOptFields = _dBContext.Repository<Model.tblOptField>().Table()
                    .Select(optFields => new Entities.OptFieldsEntity
                    {
                        DelMethod1 = optFields.strDelMethod1,
                        DelMethod2 = optFields.strDelMethod2,
                        DelMethod3 = optFields.strDelMethod3,
                        DelMethod4 = optFields.strDelMethod4,
                        DelMethod5 = optFields.strDelMethod5,
                        DelMethod6 = optFields.strDelMethod6,
                        IsDelMethod1 = optFields.bitDelMethod1,
                        IsDelMethod2 = optFields.bitDelMethod2,
                        IsDelMethod3 = optFields.bitDelMethod3,
                        IsDelMethod4 = optFields.bitDelMethod4,
                        IsDelMethod5 = optFields.bitDelMethod5,
                        IsDelMethod6 = optFields.bitDelMethod6,
                    });

                return deliveryMethodsOptFields;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Lists the files stored for one delivery method code, mapping each tblDeliveryMethodsF
        /// row to a DeliveryMethodsFEntity, including its binary content in ImgFile. Like the
        /// optional-fields query, nothing runs until the caller enumerates. A code with no files
        /// yields an empty sequence.
        /// </summary>
        public IEnumerable<Entities.DeliveryMethodsFEntity> GetFilesDeliveryMethods(String selectedDelMethod)
        {
            try
            {
                var deliveryMethodFiles = _dBContext.Repository<Model.tblDeliveryMethodsF>().Table()
                    .Where(i => i.strDelMethodCode == selectedDelMethod)
                    .Select(delMethodsFile => new Entities.DeliveryMethodsFEntity
                    {
                        DelMethodCode = delMethodsFile.strDelMethodCode,
                        FileName = delMethodsFile.strFileName,
                        DateModified = delMethodsFile.dteModified,
                        Type = delMethodsFile.strType,
                        Size = delMethodsFile.intSize,
                        UserName = delMethodsFile.strUserName,
                        IsEncrypted = delMethodsFile.bitEnc,
                        ImgFile = delMethodsFile.imgFile
                    });

                return deliveryMethodFiles;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Fetches the rate services and billing rows for one delivery method code through
        /// GetDeliveryMethodsRateServicesAndBillingData. Unlike GetDeliveryMethods, it runs without
        /// a TransactionScope and returns the context's sequence without calling ToList, then
        /// clears the context's parameters.
        /// </summary>
        public IEnumerable<Entities.DisplayDeliveryMethodRateServicesAndBillingEntity> GetRateServicesAndBillingDeliveryMethods(String selectedDelMethod)
        {
            try
            {
                _dBContext.ProcedureName = "GetDeliveryMethodsRateServicesAndBillingData";

                _dBContext.CreateParameters();
                _dBContext.AddParameters("DelMethodCode", selectedDelMethod);
                IEnumerable<Entities.DisplayDeliveryMethodRateServicesAndBillingEntity> rateServicesBillingData = _dBContext.ExecWithStoreProcedure<Entities.DisplayDeliveryMethodRateServicesAndBillingEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                _dBContext.Save();
                _dBContext.ClearParameters();

                return rateServicesBillingData;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public String OLDUpdateDeliverMethods(Entities.DeliveryMethodsEntity deliveryMethodsEntity, List<Entities.DeliveryMethodsFEntity> deliveryMethodsFilesEntity)
        {
            return "Done";
        }

        /// <summary>
        /// Updates a delivery method together with its files, rate services and billing bands
        /// inside one transaction. Both the previous code (OldDeliveryMethodCode) and the entity's
        /// current DelMethodCode are sent, so a change of code reaches the procedure. Returns
        /// "Done" only when every call has succeeded. Any exception leaves the scope uncompleted,
        /// so nothing is committed, and the exception is rethrown.
        /// </summary>
        public String UpdateDeliveryMethods(Entities.DeliveryMethodsEntity deliveryMethodsEntity, List<Entities.DeliveryMethodsFEntity> deliveryMethodsFilesEntity, List<Entities.DeliveryMethodRatesServicesEntity> deliveryMethodsRateServicesEntity, List<Entities.DeliveryMethodRateBillingEntity> deliveryMethodsRateBillingEntity, String OldDeliveryMethodCode)
        {
            try
            {
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    // On SQL Server the whole update is one procedure call, with the three child
                    // lists sent as table-valued parameters. Every other provider takes the
                    // per-item path in the else branch.
                    if (_dBContext.ProviderType == Model.DBContext.DataProvider.SqlServer)
                    {

                        // A null list makes ToList throw ArgumentNullException here, so callers
                        // pass an empty list when there are no files. The same holds for the rate
                        // service and billing lists below.
                        IEnumerable<Entities.DeliveryMethodsFEntity> tempdeliveryMethodsFilesEntity = deliveryMethodsFilesEntity.ToList();
                        SqlParameter deliveryMethodsFilesEntityArryParam = new SqlParameter();
                        deliveryMethodsFilesEntityArryParam.ParameterName = "@tblDataMethodFiles";
                        deliveryMethodsFilesEntityArryParam.SqlDbType = SqlDbType.Structured;
                        if (tempdeliveryMethodsFilesEntity != null)
                        {
                            // An empty list is sent as null rather than as an empty record
                            // sequence, because SqlClient rejects a structured parameter whose
                            // record enumeration has no rows. TypeName must name the table type
                            // declared on the server for this parameter.
                            deliveryMethodsFilesEntityArryParam.Value = tempdeliveryMethodsFilesEntity.Count() > 0 ? CreateSqlDataRecordsForFiles(tempdeliveryMethodsFilesEntity) : null;
                            deliveryMethodsFilesEntityArryParam.TypeName = "DeliveryMethodsFTableType";
                        }

                        SqlParameter deliveryMethodsRateServicesEntityArryParam = new SqlParameter();
                        deliveryMethodsRateServicesEntityArryParam.ParameterName = "@tblDataRateService";
                        deliveryMethodsRateServicesEntityArryParam.SqlDbType = SqlDbType.Structured;
                        IEnumerable<Entities.DeliveryMethodRatesServicesEntity> tempdeliveryMethodsRateServicesEntity = deliveryMethodsRateServicesEntity.ToList();
                        if (tempdeliveryMethodsRateServicesEntity != null)
                        {
                            // Follows the same rule as the files: zero rate services become a null
                            // table, and one or more are streamed through
                            // CreateSqlDataRecordsForRateServices.
                            deliveryMethodsRateServicesEntityArryParam.Value = tempdeliveryMethodsRateServicesEntity.ToList().Count > 0 ? CreateSqlDataRecordsForRateServices(tempdeliveryMethodsRateServicesEntity) : null;
                            deliveryMethodsRateServicesEntityArryParam.TypeName = "DeliveryMethodsRateServicesTableType";
                        }

                        IEnumerable<Entities.DeliveryMethodRateBillingEntity> tempdeliveryMethodsRateBillingEntity = deliveryMethodsRateBillingEntity.ToList();
                        SqlParameter deliveryMethodsRateBillingEntityArryParam = new SqlParameter();
                        deliveryMethodsRateBillingEntityArryParam.ParameterName = "@tblDataRateBilling";
                        deliveryMethodsRateBillingEntityArryParam.SqlDbType = SqlDbType.Structured;
                        if (tempdeliveryMethodsRateBillingEntity != null)
                        {
                            // Billing bands follow the same empty-to-null rule. Each band row
                            // carries the DelMethodRateService it belongs to, written into column
                            // 1 by the generator.
                            deliveryMethodsRateBillingEntityArryParam.Value = tempdeliveryMethodsRateBillingEntity.Count() > 0 ? CreateSqlDataRecordsForRateBilling(tempdeliveryMethodsRateBillingEntity) : null;
                            deliveryMethodsRateBillingEntityArryParam.TypeName = "DeliveryMethodsRateBillingTableType";
                        }

                        // Scalar parameters are built with explicit SqlDbType values, so their
                        // types do not depend on inference from the entity properties. Their names
                        // must match the @ placeholders in the command text below.
                        SqlParameter oldDeliveryMethodCodeParam = new SqlParameter("OldMethodCode", SqlDbType.NVarChar);
                        oldDeliveryMethodCodeParam.Value = OldDeliveryMethodCode;

                        SqlParameter delMethodCodeParam = new SqlParameter("DelMethodCode", SqlDbType.NVarChar);
                        // The parent fields come straight from deliveryMethodsEntity. A null
                        // property leaves Value as null rather than DBNull.Value, which SqlClient
                        // treats as an omitted argument, so the procedure's default for that
                        // parameter applies, or the call fails if it has none.
                        delMethodCodeParam.Value = deliveryMethodsEntity.DelMethodCode;
                        SqlParameter delMethodDescParam = new SqlParameter("DelMethodDesc", SqlDbType.NVarChar);
                        delMethodDescParam.Value = deliveryMethodsEntity.DelMethodDesc;
                        SqlParameter addInfoParam = new SqlParameter("AddInfo", SqlDbType.NVarChar);
                        addInfoParam.Value = deliveryMethodsEntity.AddInfo;
                        SqlParameter field1Param = new SqlParameter("Field1", SqlDbType.NVarChar);
                        field1Param.Value = deliveryMethodsEntity.Field1;
                        SqlParameter field2Param = new SqlParameter("Field2", SqlDbType.NVarChar);
                        field2Param.Value = deliveryMethodsEntity.Field2;
                        SqlParameter field3Param = new SqlParameter("Field3", SqlDbType.NVarChar);
                        field3Param.Value = deliveryMethodsEntity.Field3;
                        SqlParameter field4Param = new SqlParameter("Field4", SqlDbType.NVarChar);
                        field4Param.Value = deliveryMethodsEntity.Field4;
                        SqlParameter field5Param = new SqlParameter("Field5", SqlDbType.NVarChar);
                        field5Param.Value = deliveryMethodsEntity.Field5;
                        SqlParameter field6Param = new SqlParameter("Field6", SqlDbType.NVarChar);
                        field6Param.Value = deliveryMethodsEntity.Field6;
                        SqlParameter inActiveParam = new SqlParameter("Inactive", SqlDbType.NVarChar);
                        inActiveParam.Value = deliveryMethodsEntity.IsInactive;
                        SqlParameter isEnableEnvironParam = new SqlParameter("IsEnableEnviron", SqlDbType.Bit);
                        isEnableEnvironParam.Value = deliveryMethodsEntity.IsEnableEnvironment;
                        SqlParameter courierOption = new SqlParameter("CourierOption", SqlDbType.NVarChar);
                        courierOption.Value = deliveryMethodsEntity.CourierOption;
                        SqlParameter isInvoiceAsWaybill = new SqlParameter("IsInvoiceAsWaybill", SqlDbType.Bit);
                        isInvoiceAsWaybill.Value = deliveryMethodsEntity.IsInvoiceAsWaybill;
                        SqlParameter courierSenderAccNo = new SqlParameter("CourierSenderAccNo", SqlDbType.NVarChar);
                        courierSenderAccNo.Value = deliveryMethodsEntity.CourierSenderAccNo;
                        SqlParameter courierSenderContactPerson = new SqlParameter("CourierSenderContactPerson", SqlDbType.NVarChar);
                        courierSenderContactPerson.Value = deliveryMethodsEntity.CourierSenderContactPerson;
                        SqlParameter courierSenderCompany = new SqlParameter("CourierSenderCompany", SqlDbType.NVarChar);
                        courierSenderCompany.Value = deliveryMethodsEntity.CourierSenderCompany;
                        SqlParameter courierSenderAdd1 = new SqlParameter("CourierSenderAdd1", SqlDbType.NVarChar);
                        courierSenderAdd1.Value = deliveryMethodsEntity.CourierSenderAdd1;
                        SqlParameter courierSenderAdd4 = new SqlParameter("CourierSenderAdd4", SqlDbType.NVarChar);
                        courierSenderAdd4.Value = deliveryMethodsEntity.CourierSenderAdd4;
                        SqlParameter courierSenderAdd5 = new SqlParameter("CourierSenderAdd5", SqlDbType.NVarChar);
                        courierSenderAdd5.Value = deliveryMethodsEntity.CourierSenderAdd5;

                        SqlParameter courierSenderWebsite = new SqlParameter("CourierSenderWebsite", SqlDbType.NVarChar);
                        courierSenderWebsite.Value = deliveryMethodsEntity.CourierSenderWebsite;
                        SqlParameter courierSenderWorkTel = new SqlParameter("CourierSenderWorkTel", SqlDbType.NVarChar);
                        courierSenderWorkTel.Value = deliveryMethodsEntity.CourierSenderWorkTel;
                        SqlParameter courierServiceType = new SqlParameter("CourierServiceType", SqlDbType.NVarChar);
                        courierServiceType.Value = deliveryMethodsEntity.CourierServiceType;
                        SqlParameter courierStoreCode = new SqlParameter("CourierStoreCode", SqlDbType.NVarChar);
                        courierStoreCode.Value = deliveryMethodsEntity.CourierStoreCode;
                        SqlParameter isShipmentFromInvoice = new SqlParameter("IsShipmentFromInvoice", SqlDbType.Bit);
                        isShipmentFromInvoice.Value = deliveryMethodsEntity.IsShipmentFromInvoice;
                        SqlParameter isSalesInvoice = new SqlParameter("IsSalesInvoice", SqlDbType.Bit);
                        isSalesInvoice.Value = deliveryMethodsEntity.IsSalesInvoice;
                        SqlParameter isSalesOrder = new SqlParameter("IsSalesOrder", SqlDbType.Bit);
                        isSalesOrder.Value = deliveryMethodsEntity.IsSalesOrder;
                        SqlParameter isMethod = new SqlParameter("IsMethod", SqlDbType.Bit);
                        isMethod.Value = deliveryMethodsEntity.IsMethod;
                        SqlParameter courierPrefix = new SqlParameter("CourierPrefix", SqlDbType.NVarChar);
                        courierPrefix.Value = deliveryMethodsEntity.CourierPrefix;
                        SqlParameter isDisplay = new SqlParameter("IsDisplay", SqlDbType.Bit);
                        isDisplay.Value = deliveryMethodsEntity.IsDisplay;

                        _dBContext.CreateParameters();
                        // The command text is an EXEC with positional arguments. The order of the
                        // @ names must therefore follow the procedure's parameter order, while
                        // each @ name binds to the SqlParameter of the same name. Adding a field
                        // means changing the text, the argument list and the procedure together.
                        _dBContext.ExecuteWithStoreProcedure("DeliveryMethodsDetailsAndFilesUpdate @tblDataMethodFiles,@tblDataRateService,@tblDataRateBilling,@OldMethodCode,@DelMethodCode,@DelMethodDesc,@AddInfo,@Field1,@Field2,@Field3,@Field4,@Field5,@Field6,@Inactive,@IsEnableEnviron, @CourierOption, @IsInvoiceAsWaybill, @CourierSenderAccNo, @CourierSenderContactPerson, @CourierSenderCompany, @CourierSenderAdd1, @CourierSenderAdd4, @CourierSenderAdd5, @CourierSenderWebsite, @CourierSenderWorkTel, @CourierServiceType, @CourierStoreCode, @IsShipmentFromInvoice, @IsSalesInvoice, @IsSalesOrder, @IsMethod, @CourierPrefix, @IsDisplay",
                            deliveryMethodsFilesEntityArryParam, deliveryMethodsRateServicesEntityArryParam, deliveryMethodsRateBillingEntityArryParam, oldDeliveryMethodCodeParam, delMethodCodeParam, delMethodDescParam, addInfoParam, field1Param, field2Param, field3Param, field4Param, field5Param, field6Param, inActiveParam, isEnableEnvironParam, courierOption, isInvoiceAsWaybill, courierSenderAccNo, courierSenderContactPerson, courierSenderCompany, courierSenderAdd1, courierSenderAdd4,
                                            courierSenderAdd5, courierSenderWebsite, courierSenderWorkTel, courierServiceType, courierStoreCode, isShipmentFromInvoice, isSalesInvoice, isSalesOrder, isMethod, courierPrefix, isDisplay);

                        _dBContext.Save();

                        _dBContext.ClearParameters();
                    }
                    else
                    {
                        // Outside SQL Server no table-valued parameters are used. Each file is
                        // sent through its own DeliveryMethodsFilesUpdate call carrying both the
                        // old and the new method code, and the rate service and billing lists are
                        // not sent on this path.
                        foreach (var item in deliveryMethodsFilesEntity)
                        {
                            _dBContext.ProcedureName = "DeliveryMethodsFilesUpdate";
                            // The parameters are recreated for each file before that file's values
                            // are added.
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("OldMethodCode", OldDeliveryMethodCode);
                            _dBContext.AddParameters("DelMethodCode", deliveryMethodsEntity.DelMethodCode);
                            _dBContext.AddParameters("FileName", item.FileName);
                            _dBContext.AddParameters("Modified", item.DateModified);
                            _dBContext.AddParameters("Type", item.Type);
                            _dBContext.AddParameters("Size", item.Size);
                            _dBContext.AddParameters("UserName", item.UserName);
                            _dBContext.AddParameters("Encryption", item.IsEncrypted);
                            _dBContext.AddParameters("imgFile", item.ImgFile);
                            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                            _dBContext.Save();
                        }
                    }

                    // Complete is reached only after whichever branch ran has finished. Returning
                    // from inside the using block still disposes the scope, which then commits.
                    transactionScope.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Deletes the delivery method whose key equals methodCode and returns true. Returns false
        /// without saving when GetByID finds no row. A failure in Delete or Save propagates to the
        /// caller instead of producing false.
        /// </summary>
        public Boolean DeleteDeliveryMethod(String methodCode)
        {
            try
            {
                Boolean isMethodDeleted = false;
                Model.tblDeliveryMethod delMethod = _dBContext.Repository<Model.tblDeliveryMethod>().GetByID(methodCode);

                if (delMethod != null)
                {
                    _dBContext.Repository<Model.tblDeliveryMethod>().Delete(delMethod);
                    isMethodDeleted = true;
                    _dBContext.Save();
                }
                else
                {
                    return isMethodDeleted;
                }
                return isMethodDeleted;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Creates a delivery method and all of its child rows in one transaction. The parent row
        /// is inserted first through DeliveryMethodsInsert. On SQL Server, the files and the rate
        /// service/billing pair are then each sent in a single call as table-valued parameters;
        /// other providers insert every file, rate service and billing band with its own procedure
        /// call. Returns "Done" once the scope is completed; an exception anywhere rolls everything
        /// back and is rethrown.
        /// </summary>
        public String AddDeliveryMethods(Entities.DeliveryMethodsEntity deliveryMethodsEntity, List<Entities.DeliveryMethodsFEntity> deliveryMethodsFilesEntity, List<Entities.DeliveryMethodRatesServicesEntity> deliveryMethodsRateServicesData, List<Entities.DeliveryMethodRateBillingEntity> deliveryMethodsRateBillingData)
        {
            try
            {
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    // The parent insert runs the same way for every provider and comes before the
                    // provider check. Child rows that carry this code are therefore written after
                    // the parent, within the same transaction.
                    _dBContext.ProcedureName = "DeliveryMethodsInsert";

                    _dBContext.CreateParameters();

                    _dBContext.AddParameters("DeliveryCode", deliveryMethodsEntity.DelMethodCode);
                    _dBContext.AddParameters("DeliveryDescription", deliveryMethodsEntity.DelMethodDesc);
                    _dBContext.AddParameters("AddInfo", deliveryMethodsEntity.AddInfo);
                    _dBContext.AddParameters("Field1", deliveryMethodsEntity.Field1);
                    _dBContext.AddParameters("Field2", deliveryMethodsEntity.Field2);
                    _dBContext.AddParameters("Field3", deliveryMethodsEntity.Field3);
                    _dBContext.AddParameters("Field4", deliveryMethodsEntity.Field4);
                    _dBContext.AddParameters("Field5", deliveryMethodsEntity.Field5);
                    _dBContext.AddParameters("Field6", deliveryMethodsEntity.Field6);
                    _dBContext.AddParameters("IsInactive", deliveryMethodsEntity.IsInactive);
                    _dBContext.AddParameters("IsEnableEnviron", deliveryMethodsEntity.IsEnableEnvironment);
                    _dBContext.AddParameters("CourierOption", deliveryMethodsEntity.CourierOption);
                    _dBContext.AddParameters("IsInvoiceAsWaybill", deliveryMethodsEntity.IsInvoiceAsWaybill);
                    _dBContext.AddParameters("CourierSenderAccNo", deliveryMethodsEntity.CourierSenderAccNo);
                    _dBContext.AddParameters("CourierSenderContactPerson", deliveryMethodsEntity.CourierSenderContactPerson);
                    _dBContext.AddParameters("CourierSenderCompany", deliveryMethodsEntity.CourierSenderCompany);
                    _dBContext.AddParameters("CourierSenderAdd1", deliveryMethodsEntity.CourierSenderAdd1);
                    _dBContext.AddParameters("CourierSenderAdd4", deliveryMethodsEntity.CourierSenderAdd4);
                    _dBContext.AddParameters("CourierSenderAdd5", deliveryMethodsEntity.CourierSenderAdd5);
                    _dBContext.AddParameters("CourierSenderWebsite", deliveryMethodsEntity.CourierSenderWebsite);
                    _dBContext.AddParameters("CourierSenderWorkTel", deliveryMethodsEntity.CourierSenderWorkTel);
                    _dBContext.AddParameters("CourierServiceType", deliveryMethodsEntity.CourierServiceType);
                    _dBContext.AddParameters("CourierStoreCode", deliveryMethodsEntity.CourierStoreCode);
                    _dBContext.AddParameters("IsShipmentFromInvoice", deliveryMethodsEntity.IsShipmentFromInvoice);
                    _dBContext.AddParameters("IsSalesInvoice", deliveryMethodsEntity.IsSalesInvoice);
                    _dBContext.AddParameters("IsSalesOrder", deliveryMethodsEntity.IsSalesOrder);
                    _dBContext.AddParameters("IsMethod", deliveryMethodsEntity.IsMethod);
                    _dBContext.AddParameters("CourierPrefix", deliveryMethodsEntity.CourierPrefix);
                    _dBContext.AddParameters("IsDisplay", deliveryMethodsEntity.IsDisplay);

                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();

                    _dBContext.ClearParameters();

                    if (_dBContext.ProviderType == Model.DBContext.DataProvider.SqlServer)
                    {

                        IEnumerable<Entities.DeliveryMethodsFEntity> tempdeliveryMethodsFilesEntity = deliveryMethodsFilesEntity.ToList();
                        SqlParameter deliveryMethodsFilesEntityArryParam = new SqlParameter();
                        // The table parameter is named @tblData here, matching the
                        // DeliveryMethodsFilesInsert command text, whereas the update passes the
                        // same table type as @tblDataMethodFiles. In this branch each file row
                        // takes its code from the file entity's own DelMethodCode, not from
                        // deliveryMethodsEntity, so callers must fill it in.
                        deliveryMethodsFilesEntityArryParam.ParameterName = "@tblData";
                        deliveryMethodsFilesEntityArryParam.SqlDbType = SqlDbType.Structured;
                        if (tempdeliveryMethodsFilesEntity != null)
                        {
                            deliveryMethodsFilesEntityArryParam.Value = tempdeliveryMethodsFilesEntity.ToList().Count > 0 ? CreateSqlDataRecordsForFiles(tempdeliveryMethodsFilesEntity) : null;
                            deliveryMethodsFilesEntityArryParam.TypeName = "DeliveryMethodsFTableType";

                            // The files procedure is called even when the list is empty, in which
                            // case its table parameter is null.
                            _dBContext.ExecuteWithStoreProcedure("DeliveryMethodsFilesInsert @tblData", deliveryMethodsFilesEntityArryParam);
                            _dBContext.Save();
                        }

                        _dBContext.CreateParameters();

                        SqlParameter deliveryMethodsRateServicesEntityArryParam = new SqlParameter();
                        deliveryMethodsRateServicesEntityArryParam.ParameterName = "@tblDataRateService";
                        deliveryMethodsRateServicesEntityArryParam.SqlDbType = SqlDbType.Structured;
                        IEnumerable<Entities.DeliveryMethodRatesServicesEntity> tempdeliveryMethodsRateServicesEntity = deliveryMethodsRateServicesData.ToList();
                        if (tempdeliveryMethodsRateServicesEntity != null)
                        {
                            deliveryMethodsRateServicesEntityArryParam.Value = tempdeliveryMethodsRateServicesEntity.ToList().Count > 0 ? CreateSqlDataRecordsForRateServices(tempdeliveryMethodsRateServicesEntity) : null;
                            deliveryMethodsRateServicesEntityArryParam.TypeName = "DeliveryMethodsRateServicesTableType";
                        }

                        SqlParameter deliveryMethodsRateBillingEntityArryParam = new SqlParameter();
                        deliveryMethodsRateBillingEntityArryParam.ParameterName = "@tblDataRateBilling";
                        deliveryMethodsRateBillingEntityArryParam.SqlDbType = SqlDbType.Structured;
                        IEnumerable<Entities.DeliveryMethodRateBillingEntity> tempdeliveryMethodsRateBillingEntity = deliveryMethodsRateBillingData.ToList();
                        if (tempdeliveryMethodsRateBillingEntity != null)
                        {
                            deliveryMethodsRateBillingEntityArryParam.Value = tempdeliveryMethodsRateBillingEntity.ToList().Count > 0 ? CreateSqlDataRecordsForRateBilling(tempdeliveryMethodsRateBillingEntity) : null;
                            deliveryMethodsRateBillingEntityArryParam.TypeName = "DeliveryMethodsRateBillingTableType";
                        }

                        // Rate services and billing bands are sent in one call.
                        // DelMethodRateService is the only column the two record layouts share.
                        _dBContext.ExecuteWithStoreProcedure("DeliveryMethodsRateServiceAndBillingInsert @tblDataRateService,@tblDataRateBilling", deliveryMethodsRateServicesEntityArryParam, deliveryMethodsRateBillingEntityArryParam);
                        _dBContext.Save();

                        _dBContext.ClearParameters();

                    }
                    else
                    {

                        // Without table-valued parameters, every file is inserted by its own call,
                        // and the code comes from deliveryMethodsEntity rather than from each
                        // file.
                        foreach (var item in deliveryMethodsFilesEntity.ToList())
                        {
                            _dBContext.ProcedureName = "DeliveryMethodsFilesInsert";
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("strDelMethodCode", deliveryMethodsEntity.DelMethodCode);
                            _dBContext.AddParameters("strFileName", item.FileName);
                            _dBContext.AddParameters("dteModified", item.DateModified);
                            _dBContext.AddParameters("strType", item.Type);
                            _dBContext.AddParameters("intSize", item.Size);
                            _dBContext.AddParameters("strUserName", item.UserName);
                            _dBContext.AddParameters("bitEnc", item.IsEncrypted);
                            _dBContext.AddParameters("imgFile", item.ImgFile);
                            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                            _dBContext.Save();
                        }

                        // Each rate service is inserted first, and its billing bands are then
                        // inserted against the key the database has just assigned to it.
                        foreach (var item in deliveryMethodsRateServicesData.ToList())
                        {
                            _dBContext.ProcedureName = "DeliveryMethodsRateServicesInsert";
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("strDelMethodCode", deliveryMethodsEntity.DelMethodCode);
                            _dBContext.AddParameters("strPartNumber", item.PartNumber);
                            _dBContext.AddParameters("intBillingMethod", item.BillingMethods);
                            _dBContext.AddParameters("strTaxCode", item.TaxCode);
                            _dBContext.AddParameters("decMinCharge", item.MinCharge);
                            _dBContext.AddParameters("intDeliveryRateType", item.DeliveryRateType);
                            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                            _dBContext.Save();

                            // After the insert, the highest intDelMethodRateService in the table
                            // is read and used as the new row's key. The incoming
                            // DelMethodRateService values only group billing bands with their
                            // service. For example, a service sent with DelMethodRateService 1 and
                            // two bands also marked 1 are written with whatever key Max returns,
                            // say 40. Bands marked 2 wait for the service that carries 2.
                            var tempRate = _dBContext.Repository<Model.tblDeliveryMethodRatesService>().Table()
                           .Select(rateServices => rateServices.intDelMethodRateService)
                           .Max();

                            // Bands are matched by DelMethodRateService against the service being
                            // processed. A band whose value matches no service is never inserted,
                            // and a band whose value is shared by two services is inserted once
                            // under each.
                            foreach (var i in deliveryMethodsRateBillingData.Where(a => a.DelMethodRateService == item.DelMethodRateService).ToList())
                            {
                                _dBContext.ProcedureName = "DeliveryMethodsRateBillingInsert";
                                _dBContext.CreateParameters();
                                _dBContext.AddParameters("intDelMethodRateService", tempRate);
                                // From goes through Convert.ToDecimal, while To and Amount are
                                // passed as the entity holds them.
                                _dBContext.AddParameters("decFrom", Convert.ToDecimal(i.From));
                                _dBContext.AddParameters("decTo", i.To);
                                _dBContext.AddParameters("decAmount", i.Amount);
                                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                                _dBContext.Save();
                            }
                        }
                    }

                    // Completing here commits the parent insert and every child insert together.
                    // Reaching this line requires that no call above has thrown.
                    transactionScope.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #region SqlMetaData

        /// <summary>
        /// Turns file entities into a stream of table-valued-parameter rows whose eight columns
        /// must match DeliveryMethodsFTableType on the server in order, type and length. One
        /// SqlDataRecord is created, refilled for every item and yielded again, so each row must be
        /// consumed before the next is requested. Collecting the sequence into a list would give
        /// entries that are all the same record, holding the last item's values.
        /// </summary>
        static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForFiles(IEnumerable<Entities.DeliveryMethodsFEntity> deliveryMethodsFilesEntity)
        {
            SqlDataRecord fileRow =
                new SqlDataRecord(
                    new SqlMetaData("DelMethodCode", SqlDbType.NVarChar, 100),
                    new SqlMetaData("FileName", SqlDbType.NVarChar, 800),
                    new SqlMetaData("DateModified", SqlDbType.DateTime),
                    new SqlMetaData("Type", SqlDbType.NVarChar, 1000),
                    new SqlMetaData("Size", SqlDbType.BigInt),
                    new SqlMetaData("UserName", SqlDbType.NVarChar, 40),
                    new SqlMetaData("IsEncrypted", SqlDbType.Bit),
                new SqlMetaData("ImageFile", SqlDbType.Image));
            // As an iterator, this body runs only when SqlClient enumerates the parameter during
            // command execution. ToList takes a snapshot of the input at that moment.
            foreach (var item in deliveryMethodsFilesEntity.ToList())
            {
                fileRow.SetSqlString(0, item.DelMethodCode);
                fileRow.SetSqlString(1, item.FileName);
                fileRow.SetSqlDateTime(2, item.DateModified);
                fileRow.SetSqlString(3, item.Type);
                fileRow.SetSqlInt64(4, item.Size);
                fileRow.SetSqlString(5, item.UserName);
                fileRow.SetSqlBoolean(6, item.IsEncrypted);
                fileRow.SetSqlBinary(7, item.ImgFile);
                yield return fileRow;

            }
        }

        /// <summary>
        /// Builds rate service rows for DeliveryMethodsRateServicesTableType, reusing one record in
        /// the same way as the files generator. The seven columns run DelMethodRateService,
        /// DelMethodCode, PartNumber, BillingMethod, TaxCode, MinCharge, DeliveryRateType, and that
        /// order and those lengths must stay in step with the server type.
        /// </summary>
        static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForRateServices(IEnumerable<Entities.DeliveryMethodRatesServicesEntity> deliveryMethodsRateServices)
        {
            SqlDataRecord rateServiceRow =
                new SqlDataRecord(
                    new SqlMetaData("DelMethodRateService", SqlDbType.Int),
                    new SqlMetaData("DelMethodCode", SqlDbType.NVarChar, 100),
                    new SqlMetaData("PartNumber", SqlDbType.NVarChar, 100),
                    new SqlMetaData("BillingMethod", SqlDbType.Int),
                    new SqlMetaData("TaxCode", SqlDbType.NVarChar, 4),
                new SqlMetaData("MinCharge", SqlDbType.Money),
                new SqlMetaData("DeliveryRateType", SqlDbType.Int));
            foreach (var item in deliveryMethodsRateServices.ToList())
            {
                rateServiceRow.SetSqlInt32(0, item.DelMethodRateService);
                rateServiceRow.SetSqlString(1, item.DelMethodCode);
                rateServiceRow.SetSqlString(2, item.PartNumber);
                rateServiceRow.SetSqlInt32(3, item.BillingMethods);
                rateServiceRow.SetSqlString(4, item.TaxCode);
                // MinCharge is written as SqlMoney, whose range is about plus or minus 922
                // trillion. A decimal outside that range makes the conversion throw
                // OverflowException, which rolls back the calling transaction.
                rateServiceRow.SetSqlMoney(5, item.MinCharge);
                rateServiceRow.SetSqlInt32(6, item.DeliveryRateType);

                yield return rateServiceRow;
            }
        }

        /// <summary>
        /// Builds billing band rows for DeliveryMethodsRateBillingTableType, in this order: the
        /// band's own key, the DelMethodRateService it belongs to, then From, To and Amount as
        /// money values. One record is reused and yielded per item, like the other generators.
        /// </summary>
        static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForRateBilling(IEnumerable<Entities.DeliveryMethodRateBillingEntity> deliveryMethodsRateBilling)
        {
            SqlDataRecord rateBillingRow =
                new SqlDataRecord(
                    new SqlMetaData("DeliveryMethodRateBilling", SqlDbType.Int),
                    new SqlMetaData("DelMethodRateService", SqlDbType.Int),
                    new SqlMetaData("From", SqlDbType.Money),
                    new SqlMetaData("To", SqlDbType.Money),
                new SqlMetaData("Amount", SqlDbType.Money));

            foreach (var item in deliveryMethodsRateBilling.ToList())
            {
                rateBillingRow.SetSqlInt32(0, item.DeliveryMethodRateBilling);
                rateBillingRow.SetSqlInt32(1, item.DelMethodRateService);
                // From, To and Amount all pass through Convert.ToDecimal before being written as
                // money. On the other-provider path, only From gets that conversion.
                rateBillingRow.SetSqlMoney(2, Convert.ToDecimal(item.From));
                rateBillingRow.SetSqlMoney(3, Convert.ToDecimal(item.To));
                rateBillingRow.SetSqlMoney(4, Convert.ToDecimal(item.Amount));
                yield return rateBillingRow;
            }
        }

        #endregion
    }
}
