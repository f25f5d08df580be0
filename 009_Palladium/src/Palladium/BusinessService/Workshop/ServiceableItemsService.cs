/*
 * Reads and writes workshop serviceable items through the _dBContext inherited from BaseService.
 * Most methods call stored procedures for history, optional field values, item details,
 * navigation, saving, owner creation and deletion, while usage checks, image lists and the highest
 * job template id use LINQ over repositories. SaveServiceableItem alone wraps its work in a
 * TransactionScope: it saves the item with its images and optional fields, then moves documents
 * filed under a temporary number onto the item's code. Images reach the database as a table-valued
 * parameter built by CreateSqlDataRecordsForServiceableItemImage.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Transactions;
using System.Data.Entity.Core.Objects;
using Palladium.Model.DBContext;
using System.Collections.ObjectModel;
using Palladium.Common.Helpers;
using Palladium.Common.Enums;
using Palladium.Entities;
using Palladium.Model;

namespace Palladium.BusinessService.Workshop

{
    public class ServiceableItemsService : BaseService
    {
        /// <summary>
        /// Get current selected  service item History.
        /// </summary>
        /// <param name="serviceableItemCode">current selected service-item Code.</param>
        /// <returns>History of selected service-item.</returns>
        public IEnumerable<ServiceableItemHistoryEntity> GetServiceableItemHistory(string serviceableItemCode)
        {
            try
            {
                // Each procedure call here follows the same order on the shared context: set the
                // name, CreateParameters, AddParameters, then execute with GetExecuteSqlCommand
                // and the collected parameters; the name is never passed directly, so it has to be
                // set first.
                _dBContext.ProcedureName = "GetHistoryOfServiceableItem";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ServiceableItemCode", serviceableItemCode);
                // ToList reads all rows inside the try, so errors while reading are caught and
                // rethrown here rather than during the caller's enumeration.
                return _dBContext.ExecWithStoreProcedure<ServiceableItemHistoryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();


            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Saves the serviceable item.
        /// </summary>
        /// <param name="serviceableItemsEntity">The serviceable item to save.</param>
        /// <param name="serviceableItemOptFieldDetailsList">The optional field values of the item.</param>
        /// <param name="currentUser">The current user.</param>
        /// <param name="tempGuid">The temporary document number whose documents move to the item.</param>
        public string SaveServiceableItem(ServiceableItemsEntity serviceableItemsEntity, ObservableCollection<ServiceableItemTypeOptFieldsEntity> serviceableItemOptFieldDetailsList, string currentUser,string tempGuid)
        {
            try
            {

                // Both procedure calls run inside one TransactionScope; if either throws, Complete
                // is skipped and disposing the scope rolls back the work enlisted in it.
                using (var scope = new TransactionScope())
                {
                    // With any other provider nothing is written, yet the scope is still completed
                    // and "Done" returned.
                    if (_dBContext.ProviderType == DataProvider.SqlServer)
                    {
                        IEnumerable<ImageDataEntity> imageData = serviceableItemsEntity.ServiceableItemImageList.ToList();
                        SqlParameter pOPCServiceImageTable = new SqlParameter();
                        pOPCServiceImageTable.ParameterName = "@tblWSServiceableItemImg";
                        pOPCServiceImageTable.SqlDbType = SqlDbType.Structured;
                        // SQL Server rejects a structured parameter given an empty record
                        // enumeration, so an empty image list is sent as null; with two images the
                        // enumerator yields two rows, each tagged with the item code.
                        pOPCServiceImageTable.Value = serviceableItemsEntity.ServiceableItemImageList.Count() > 0 ? CreateSqlDataRecordsForServiceableItemImage(serviceableItemsEntity.ServiceableItemImageList, serviceableItemsEntity.ServiceableItemCode) : null;
                        // TypeName must name the table type the procedure expects, and that type's
                        // columns must match the metadata built in
                        // CreateSqlDataRecordsForServiceableItemImage.
                        pOPCServiceImageTable.TypeName = "ServiceableItemImgTableType";
                        ServiceableItemTypeOptFieldsEntity optFieldsEntity = new ServiceableItemTypeOptFieldsEntity();
                       
                        
                        // Absent values are replaced before sending: a null image becomes an empty
                        // byte array, null service dates become SqlDateTime.Null, and blank or
                        // whitespace ShipTo and AddInfo become empty strings.
                        _dBContext.CreateParameters();
                        // The placeholders reach the procedure by position while the SqlParameters
                        // bind to them by name, so the command text must follow the procedure's
                        // declared order.
                        _dBContext.ExecuteWithStoreProcedure("SaveServiceableItems  @ServiceableItemCode,@ServiceableItemName,@ServiceableItemTypeId,@ServiceableItemDescription,@OwnerCode,@CustomerCode,@OwnerDetails,@CustomerDetails,@IsInternalAsset,@AssetNumber,@AssetServiceCostAccount,@IsInactive,@PL_HomeCurrentUser,@CreateDate,@ServiceableItemImage,@LastServiceDate,@NextServiceDate,@tblWSServiceableItemImg,@tblServiceableItemOptFieldDetailsEntity,@ShipTo,@AddInfo",
                        new SqlParameter("ServiceableItemCode", System.Data.SqlDbType.NVarChar) { Value = serviceableItemsEntity.ServiceableItemCode },
                        new SqlParameter("ServiceableItemName", System.Data.SqlDbType.NVarChar) { Value = serviceableItemsEntity.ServiceableItemName },
                        new SqlParameter("ServiceableItemTypeId", System.Data.SqlDbType.BigInt) { Value = serviceableItemsEntity.ServiceableItemTypeId },
                        new SqlParameter("ServiceableItemDescription", System.Data.SqlDbType.NVarChar) { Value = serviceableItemsEntity.ServiceableItemDescription },
                        new SqlParameter("OwnerCode", System.Data.SqlDbType.NVarChar) { Value = serviceableItemsEntity.OwnerCode },
                        new SqlParameter("CustomerCode", System.Data.SqlDbType.NVarChar) { Value = serviceableItemsEntity.CustomerCode },
                        new SqlParameter("OwnerDetails", System.Data.SqlDbType.NVarChar) { Value = serviceableItemsEntity.OwnerDetails },
                           new SqlParameter("CustomerDetails", System.Data.SqlDbType.NVarChar) { Value = serviceableItemsEntity.CustomerDetails },
                        new SqlParameter("IsInternalAsset", System.Data.SqlDbType.Bit) { Value = serviceableItemsEntity.IsInternalAsset },
                        new SqlParameter("AssetNumber", System.Data.SqlDbType.NVarChar) { Value = serviceableItemsEntity.AssetNumber },
                        new SqlParameter("AssetServiceCostAccount", System.Data.SqlDbType.NVarChar) { Value = serviceableItemsEntity.AssetServiceCostAccount },
                        new SqlParameter("IsInactive", System.Data.SqlDbType.Bit) { Value = serviceableItemsEntity.IsInactive },
                        new SqlParameter("PL_HomeCurrentUser", System.Data.SqlDbType.NVarChar) { Value = currentUser },
                        new SqlParameter("CreateDate", System.Data.SqlDbType.DateTime) { Value = serviceableItemsEntity.CreatedDate },
                        new SqlParameter("ServiceableItemImage", System.Data.SqlDbType.Image) { Value = serviceableItemsEntity.ServiceableItemImage!= null ? serviceableItemsEntity.ServiceableItemImage : new byte[] { } },
                          new SqlParameter("LastServiceDate", System.Data.SqlDbType.DateTime) { Value = serviceableItemsEntity.LastServiceDate != null ? Convert.ToDateTime(serviceableItemsEntity.LastServiceDate) : System.Data.SqlTypes.SqlDateTime.Null },
                          new SqlParameter("NextServiceDate", System.Data.SqlDbType.DateTime) { Value = serviceableItemsEntity.NextServiceDate != null ? Convert.ToDateTime(serviceableItemsEntity.NextServiceDate) : System.Data.SqlTypes.SqlDateTime.Null },
                        pOPCServiceImageTable,
                        CommonGeneric<ServiceableItemTypeOptFieldsEntity>.CreateSqlTableTypePara(serviceableItemOptFieldDetailsList, optFieldsEntity, "@tblServiceableItemOptFieldDetailsEntity"),
                        new SqlParameter("ShipTo", System.Data.SqlDbType.NVarChar) { Value = string.IsNullOrWhiteSpace(serviceableItemsEntity.ShipTo) ? string.Empty: serviceableItemsEntity.ShipTo},
                        new SqlParameter("AddInfo", System.Data.SqlDbType.NVarChar) { Value = string.IsNullOrWhiteSpace( serviceableItemsEntity.AddInfo)? string.Empty: serviceableItemsEntity.AddInfo});

                        _dBContext.Save();

                        // The document step reuses the shared context, so its parameter state is
                        // cleared and recreated before the two document numbers are added.
                        _dBContext.ClearParameters();
                        _dBContext.ProcedureName = "SaveDocuments";
                        _dBContext.CreateParameters();
                        // For an item saved as PUMP01, DocumentNumberOld is the temporary tempGuid
                        // value and DocumentNumberNew is PUMP01, so documents filed under the
                        // temporary number move to the item code.
                        _dBContext.AddParameters("DocumentNumberOld", tempGuid);
                        _dBContext.AddParameters("DocumentNumberNew", serviceableItemsEntity.ServiceableItemCode);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }


                    // Complete is reached only after both procedures and both saves return without
                    // throwing.
                    scope.Complete();
                }
                return "Done";

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Runs CreateOwnerFromCustomer with the customer name as custName and never returns false,
        /// since any failure is rethrown instead.
        /// </summary>
        public bool CreateOwnerFromCustomer(string CustomerName)
        {
            try
            {
                _dBContext.ProcedureName = "CreateOwnerFromCustomer";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("custName", CustomerName);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), 
                    _dBContext.Parameters.ToArray());
                
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return true;
        }
        /// <summary>
        /// Navigates the serviceable item by number.
        /// </summary>
        /// <param name="transactionType">The transaction type.</param>
        /// <param name="documentId">The current document ID.</param>
        /// <param name="isPrevious">if set to <c>true</c> [is previous].</param>
        /// <exception cref="System.Exception">Thrown when no item is found.</exception>
        public string NavigateServiceItemByNumber(WSTransactionType transactionType, string documentId, bool isPrevious)
            {
            try
            {

                // The transaction type goes to the procedure as its integer enum value, and the
                // first value the procedure returns is taken as the item code to move to.
                _dBContext.ProcedureName = "NavigateServiceItemByNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("TransactionType", (int)transactionType);
                _dBContext.AddParameters("DocumentID", documentId);
                _dBContext.AddParameters("IsPrevious", isPrevious);

                var serviceableItemcode = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                // When the procedure returns no code, a plain Exception with no message is thrown,
                // which the catch rethrows to the caller.
                if (serviceableItemcode == null)
                {
                    throw new Exception();
                }

                return serviceableItemcode.ToString();
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// Gets the OPT fields and value from item code.
        /// </summary>
        /// <param name="serviceableItemCode">The serviceable item code.</param>
        public IEnumerable<ServiceableItemTypeOptFieldsEntity> GetOptFieldsAndValueFromItemCode(string serviceableItemCode)
        {
            try
            {
                _dBContext.ProcedureName = "GetOptFieldsAndValueFromItemCode";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ServiceableItemCode", serviceableItemCode);
                return _dBContext.ExecWithStoreProcedure<ServiceableItemTypeOptFieldsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }
        /// <summary>
        /// Gets the serviceable items from code.
        /// </summary>
        /// <param name="serviceableItemCode">The serviceable item code.</param>
        public ServiceableItemsEntity GetServiceableItemsFromCode(string serviceableItemCode)

        {
            try
            {
                _dBContext.ProcedureName = "GetServiceableItemFromCode";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ServiceableItemCode", serviceableItemCode);
                // Only the first row the procedure returns is used; if it returns no rows the
                // result is null.
                return _dBContext.ExecWithStoreProcedure<ServiceableItemsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }
        /// <summary>
        /// Deletes by code through the DeleteServiceableItem procedure without checking usage
        /// itself; CheckServiceableItemIsInUsed reports whether jobs or invoices still refer to the
        /// item.
        /// </summary>
        public string DeleteServiceableItem(string serviceableItemCode)
        {
            try
            {

                _dBContext.ClearParameters();
                _dBContext.ProcedureName = "DeleteServiceableItem";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ServiceableItemCode", serviceableItemCode);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public bool CheckServiceableItemIsInUsed(string serviceableItemCode)
        {
            try
            {
                // Counts job process documents and invoice documents naming the item code; the
                // item is in use if either count is above zero, so 0 jobs and 1 invoice give true.
                var jobUsageCount = _dBContext.Repository<tblWSProcessDoc>().Table().Where(p => p.ServiceableItemCode == serviceableItemCode).Count();
                var invoiceUsageCount = _dBContext.Repository<tblWSInvoiceDoc>().Table().Where(p => p.ServiceableItemCode == serviceableItemCode).Count();
                if (jobUsageCount != 0 || invoiceUsageCount != 0)
                {
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }
        /// <summary>
        /// Gets the highest job template ID.
        /// </summary>
        /// <returns>Highest job template ID</returns>
        public long GetMaxJobTemplateID()
        {
            // Casting JobTemplateID to long? makes Max over no rows yield null instead of
            // throwing, and the ?? turns that null into the result.
            try
            {
                // An empty table gives 0.
                return _dBContext.Repository<tblWSJobTemplate>().Table().Select(p => (long?)p.JobTemplateID).Max() ?? 0;
            }
            catch (Exception ex)
            {

                throw ex;
            }

        }

        /// <summary>
        /// Creates the SQL data records for serviceable item images.
        /// </summary>
        /// <param name="serviceableItemImageDataEntities">The serviceable item images.</param>
        /// <param name="serviceableItemTypeCode">The serviceable item code written to each record.</param>
        private static IEnumerable<Microsoft.SqlServer.Server.SqlDataRecord> CreateSqlDataRecordsForServiceableItemImage(
           IEnumerable<ImageDataEntity> serviceableItemImageDataEntities , string serviceableItemTypeCode)
        {
            // One SqlDataRecord with the table type's three columns is reused: each image
            // overwrites its values and it is yielded again, so each row must be read before the
            // next is produced, as streaming a structured parameter does.
            Microsoft.SqlServer.Server.SqlDataRecord lineRow = new Microsoft.SqlServer.Server.SqlDataRecord(
                new Microsoft.SqlServer.Server.SqlMetaData("ServiceableItemCode", System.Data.SqlDbType.NVarChar,50),
            new Microsoft.SqlServer.Server.SqlMetaData("ImageData", System.Data.SqlDbType.Image),
            new Microsoft.SqlServer.Server.SqlMetaData("IsDefaultImage", System.Data.SqlDbType.Bit));

            // The iterator body runs lazily, only when the structured parameter is enumerated
            // during the procedure call, not when SaveServiceableItem calls this method.
            foreach (var line in serviceableItemImageDataEntities)
            {
                // Every row gets the same item code; only the image bytes and the default-image
                // flag change from image to image.
                lineRow.SetSqlString(0, serviceableItemTypeCode);
                lineRow.SetSqlBinary(1, line.ImageByte);
                lineRow.SetSqlBoolean(2, line.IsDefaultImage);
                yield return lineRow;
            }
        }

        /// <summary>
        /// Get image list by code.
        /// </summary>
        /// <param name="serviceableItemCode">service item code</param>
        /// <returns>list of image</returns>
        public IEnumerable<ServiceableItemImgEntity> GetServiceableItemImgListFromCode(string serviceableItemCode)
        {
            try
            {
                // The projection is deferred: it queries the image table when enumerated and
                // returns every image stored for the code, with its ImageID and default flag.
                return _dBContext.Repository<tblWSServiceableItemImg>().Table()
                        .Where(x => x.ServiceableItemCode == serviceableItemCode)
                        .Select(img => new ServiceableItemImgEntity()
                        {
                            ImageID = img.ImageID,
                            ServiceableItemCode = img.ServiceableItemCode, ImageData = img.ImageData, IsDefaultImage = img.IsDefaultImage
                        });
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }



    }
}
