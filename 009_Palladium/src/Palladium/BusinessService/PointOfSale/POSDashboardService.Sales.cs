using Microsoft.SqlServer.Server;
using NorreLio.Obberen.Common.Settings;
using Palladium.BusinessService.AccountsReceivable;
using Palladium.BusinessService.Inventory;
using Palladium.Common.Enums;
using Palladium.Common.Helpers;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Linq;

namespace Palladium.BusinessService.PointOfSale
{
    /// <summary>
    /// The sale-posting helpers the dashboard's pieces call as its own, as the sales service holds
    /// them, and the transaction and line codes they compare.
    /// </summary>
    public partial class POSDashboardService
    {
        /// <summary>
        /// SalesHelperEntity.TransactionType of a dashboard sale: 0, the sale SalesHelperService posts
        /// receipts for; scan-and-go the next code after ARSalesType's.
        /// </summary>
        private static class TransactionTypeEnum
        {
            public const byte Sale = 0;
            public const byte ScanAndGo = 12;
        }

        private enum PointOfSaleTransactionTypeEnum
        {
            Sales = TransactionTypeEnum.Sale,
            QuoteConversion = 13
        }

        private enum TransactionDocument
        {
            PointOfSale = TransactionTypeEnum.Sale
        }

        /// <summary>
        /// Line types: stock lines are SalesService's SA lines (1); a kit sale the next free item
        /// type code.
        /// </summary>
        private static class ItemType
        {
            public const byte Inventory = SharedValues.InvoiceTypeSA;
            public const byte KitSales = 15;
        }

        /// <summary>
        /// Serial entries of type 0 are serials (checked against the serial table), lots are 1.
        /// </summary>
        private static class SerialLotType
        {
            public const int Lot = (int)SerialLotTypeEnum.Lot;
        }

        /// <summary>
        /// Saves the BOM rows of a line through SalesBOMService.
        /// </summary>
        public bool SaveSalesBOM(List<InvBOMEntity> listBOM, byte transactionType, string strDocID = "", bool isAdjust = false)
        {
            var salesBOMService = string.IsNullOrEmpty(_connectionString) ? new SalesBOMService() : new SalesBOMService(_connectionString);
            return salesBOMService.SaveSalesBOM(listBOM, transactionType, strDocID, isAdjust);
        }

        /// <summary>
        /// Saves the BOM rows of an invoice line, as the sales service does: the BOM rows carry no
        /// serial or lot numbers of their own, so no BOM serial rows or serial and lot changes come
        /// back.
        /// </summary>
        private (List<InvoiceDocDTBOMSerialEntity>, InvoiceSeialLotExtEntity) SaveSalesBOM(List<InvBOMEntity> listBOM, byte transactionType, string strDocID,
            bool isAdjust, bool isInvoiceConvert, SalesHelperEntity salesHelperEntity = null, IEnumerable<InvSerialExtEntity> invSerialExtEntities = null,
            IEnumerable<InvLotExtEntity> invLotExtEntities = null)
        {
            SaveSalesBOM(listBOM, transactionType, strDocID, isAdjust);
            return (new List<InvoiceDocDTBOMSerialEntity>(), new InvoiceSeialLotExtEntity
            {
                SerialNumberTrackingEntity = new List<SerialNumberTrackingEntity>(),
                InvLotExtEntityForUpdate = new List<InvLotExtEntity>(),
                InvLotExtEntityForInsert = new List<InvLotExtEntity>(),
                InvSerialExtEntityForUpdate = new List<InvSerialExtEntity>(),
                InvSerialExtEntityForInsert = new List<InvSerialExtEntity>()
            });
        }

        /// <summary>
        /// Raises the serial type's next lot number past a lot the sale created, as the stock count
        /// does; nothing for an entry without a serial type.
        /// </summary>
        public void UpdateNextLotNumber(SerialNumberEntity oInvSerialTypeEntityData)
        {
            if (oInvSerialTypeEntityData.InvSerialType != null)
            {
                new InvCountService().UpdateNextLotNumber(new List<SerialNumberEntity> { oInvSerialTypeEntityData });
            }
        }

        /// <summary>
        /// Records that a terminal's document reached the company database.
        /// </summary>
        private void InsertPOSDocumentSyncedStatus(SalesHelperEntity salesHelper)
        {
            _dBContext.ProcedureName = "InsertPOSDocumentSyncedStatus";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("DocumentNumber", salesHelper.DocumentNumber);
            _dBContext.AddParameters("TransactionType", salesHelper.TransactionType);
            _dBContext.AddParameters("UserName", salesHelper.UserName);
            _dBContext.AddParameters("SyncedDate", DateTime.Now);
            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            _dBContext.Save();
        }

        /// <summary>
        /// Refuses a sale that takes a lot whose stock is already below zero, for the serial
        /// adjustments and the lines' own lot entries, as the sales service checks them.
        /// </summary>
        private void ValidationCheckForLotNumbers(SalesHelperEntity salesHelperEntity)
        {
            var lots = _dBContext.Repository<tblInvLotExt>().Table().Select(invLotExt => new InvLotExtEntity
            {
                PartNumber = invLotExt.strPartNumber,
                LotNumber = invLotExt.strLotNumber,
                LocationName = invLotExt.strLocName,
                Quantity = invLotExt.decQty
            }).ToList();
            foreach (var snAdjust in salesHelperEntity.SerialNumberAdjusts)
            {
                if (snAdjust.SerialLotType == Convert.ToInt16(mEnums.PL_SerialLotType.LotNumberType)
                    && lots.Where(x => x.PartNumber == snAdjust.PartNumber && x.LotNumber == snAdjust.SerialNumber && x.LocationName == snAdjust.Location)
                        .Select(y => y.Quantity).FirstOrDefault() < 0)
                {
                    throw new InvalidUserOperationException(String.Format(ExceptionMessage.CantChangeLotItem, snAdjust.SerialNumber));
                }
            }
            foreach (var item in salesHelperEntity.SalesEntities.Where(i => i.IsInventorySerial && i.UserData != null))
            {
                foreach (SerialNumberEntity serialData in item.UserData)
                {
                    if (serialData.SerialLotType == Convert.ToInt16(mEnums.PL_SerialLotType.LotNumberType)
                        && lots.Where(x => x.PartNumber == item.Number && x.LotNumber == serialData.SerialNumber && x.LocationName == item.Location)
                            .Select(y => y.Quantity).FirstOrDefault() < 0)
                    {
                        throw new InvalidUserOperationException(String.Format(ExceptionMessage.CantChangeLotItem, serialData.SerialNumber));
                    }
                }
            }
        }

        /// <summary>
        /// Serial and lot rows of the invoice lines, built as the sales service builds them.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForInvoiceDocDTSerial(IEnumerable<InvoiceOrderDocDTSerialEntity> invoiceDocDTSerialEntityList)
        {
            return SalesService.CreateSqlDataRecordsForInvoiceDocDTSerial(invoiceDocDTSerialEntityList);
        }
    }
}
