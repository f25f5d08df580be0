/*
 * Runs serial-number, lot-number, barcode-type and bin lookups against the database through the
 * `_dBContext` inherited from `BaseService`. Most methods use the same sequence: set
 * `ProcedureName`, call `CreateParameters`, add named values taken from the caller's entity or
 * arguments, then pass `GetExecuteSqlCommand` and the collected `Parameters` to
 * `ExecWithStoreProcedure`. The other methods query repository tables with LINQ and project rows
 * into entity objects. Methods that want one result take `FirstOrDefault`, so an empty result
 * gives null for entity and string returns and 0 for numeric ones. Each catch block rethrows the
 * caught exception, so database errors reach the caller.
 */
namespace Palladium.BusinessService
{
    #region References
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Palladium.Common.Shared;
    using Palladium.Entities;
    using Palladium.Model;
    #endregion "References"

    /// <summary>
    /// Serial Numbers Pickers Services
    /// </summary>
    public class SerialNumbersPickersServices : BaseService
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SerialNumbersPickersServices"/> class.
        /// </summary>
        public SerialNumbersPickersServices()
            : base(false)
        {
        }

        /// <summary>
        /// Get L/O Flag From CoOpt
        /// </summary>
        /// <returns>CoOptEntity object</returns>
        public CoOptEntity GetLotOverUnder()
        {
            // Projects only `bitInvLotsOverUnder` from `tblCoOpt` and takes the first row the
            // database returns. No ordering is applied, so a table with several rows gives no
            // fixed choice, and an empty table returns null rather than an entity with a default
            // flag.
            return this._dBContext.Repository<tblCoOpt>().Table().Select(coOptData => new CoOptEntity() { InvLotsOverUnder = coOptData.bitInvLotsOverUnder }).FirstOrDefault();
        }
        #endregion

        /// <summary>
        /// Get Data Inventory Serial Number Ext
        /// </summary>
        /// <param name="serialNumbersSetEntityData">Serial Numbers Set Entity Data</param>
        /// <returns>SerialNumbersListEntity IEnumerable object</returns>
        public IEnumerable<SerialNumbersListEntity> GetInventorySerialLotExtData(SerialNumbersSetEntity serialNumbersSetEntityData)
        {
            try
            {
                // The procedure name is set and `CreateParameters` is called before any
                // `AddParameters`, the same order every procedure-backed method here follows.
                // `ExecWithStoreProcedure` then receives `GetExecuteSqlCommand` and the
                // accumulated `Parameters` as an array.
                this._dBContext.ProcedureName = "GetInventorySerialLotExtData";
                this._dBContext.CreateParameters();
                // Twenty values are copied straight from the entity with no checks. Each first
                // argument is the name the procedure receives the value under, so renaming one
                // here without matching the procedure stops that value arriving where it is
                // expected.
                this._dBContext.AddParameters("InventoryType", serialNumbersSetEntityData.InventoryType);
                this._dBContext.AddParameters("IsExpiryDate", serialNumbersSetEntityData.IsExpiryDate);
                this._dBContext.AddParameters("PartNumber", serialNumbersSetEntityData.PartNumber);
                this._dBContext.AddParameters("Location", serialNumbersSetEntityData.Location);
                this._dBContext.AddParameters("SearchText", serialNumbersSetEntityData.SearchText);
                this._dBContext.AddParameters("IsManReversal", serialNumbersSetEntityData.IsManReversal);
                this._dBContext.AddParameters("TransactionType", serialNumbersSetEntityData.TransactionType);
                this._dBContext.AddParameters("IsPickTicket", serialNumbersSetEntityData.IsPickTicket);
                this._dBContext.AddParameters("IsSalesOrder", serialNumbersSetEntityData.IsSalesOrder);
                this._dBContext.AddParameters("IsDimensions", serialNumbersSetEntityData.IsDimensions);
                this._dBContext.AddParameters("ManRevJobNumber", serialNumbersSetEntityData.ManRevJobNumber);
                // The parameter named `Type` is filled from `WIPReturn`, while `IsWIPReturn` on
                // the next line carries its own separate flag.
                this._dBContext.AddParameters("Type", serialNumbersSetEntityData.WIPReturn);
                this._dBContext.AddParameters("IsWIPReturn", serialNumbersSetEntityData.IsWIPReturn);
                // `BinIds` is sent as whatever single value the entity holds. Several bins are
                // passed only if the caller has already combined them into that one value.
                this._dBContext.AddParameters("BinIds", serialNumbersSetEntityData.BinIds);
                this._dBContext.AddParameters("PkTkDocID", serialNumbersSetEntityData.PkTkDocID);
                this._dBContext.AddParameters("DAAccrualType", serialNumbersSetEntityData.DAAccrualType);
                this._dBContext.AddParameters("DADocID", serialNumbersSetEntityData.DADocID);
                this._dBContext.AddParameters("IsSalesInvoice", serialNumbersSetEntityData.IsSalesInvoice);
                this._dBContext.AddParameters("IsAdjusting", serialNumbersSetEntityData.IsAdjusting);
                this._dBContext.AddParameters("IsConvertingDA", serialNumbersSetEntityData.IsConvertingDA);
                // Returns the whole result set rather than a first row, so callers receive every
                // serial or lot line the procedure yields for this combination of flags.
                return this._dBContext.ExecWithStoreProcedure<SerialNumbersListEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Serial Numbers Already Exists
        /// </summary>
        public GetSerialNumbersAlreadyExistsEntity GetSerialNumbersAlreadyExists(SetSerialNumbersAlreadyExistsEntity setSerialNumbersAlreadyExists, long binId)
        {
            try
            {
                // `binId` comes as its own argument rather than from the entity, so one entity can
                // be checked against different bins. The other ten parameter values are copied
                // from the entity.
                this._dBContext.ProcedureName = "GetSerialNumbersAlreadyExists";
                this._dBContext.CreateParameters();

                this._dBContext.AddParameters("IsPosted", setSerialNumbersAlreadyExists.IsPosted);
                this._dBContext.AddParameters("IsInvTransferOut", setSerialNumbersAlreadyExists.IsInvTransferOut);
                this._dBContext.AddParameters("DocNumber", setSerialNumbersAlreadyExists.DocNumber);
                this._dBContext.AddParameters("LineNumber", setSerialNumbersAlreadyExists.LineNumber);
                this._dBContext.AddParameters("Location", setSerialNumbersAlreadyExists.Location);
                this._dBContext.AddParameters("PartNumber", setSerialNumbersAlreadyExists.PartNumber);
                this._dBContext.AddParameters("SerialNumber", setSerialNumbersAlreadyExists.SerialNumber);
                this._dBContext.AddParameters("BinId", binId);
                this._dBContext.AddParameters("IsInventoryAdjIn", setSerialNumbersAlreadyExists.IsInventoryAdjIn);
                this._dBContext.AddParameters("IsGRV", setSerialNumbersAlreadyExists.IsGRV);
                this._dBContext.AddParameters("IsInventoryStockIn", setSerialNumbersAlreadyExists.IsInventoryStockIn);
                // Only the first row is kept. Null means the procedure returned nothing for this
                // serial, part and document combination.
                return this._dBContext.ExecWithStoreProcedure<GetSerialNumbersAlreadyExistsEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Serial Already Exist Check for Given 
        /// </summary>
        /// <returns>Returns Data or Null</returns>
        public GetSerialNumbersAlreadyExistsEntity SerialNumberAllow(SetSerialNumbersAlreadyExistsEntity setSerialNumbersAlreadyExists, long binId)
        {
            try
            {
                // Uses the same request and result entities as `GetSerialNumbersAlreadyExists` but
                // sends only seven parameters. It adds `Type` and leaves out `Location`,
                // `IsInvTransferOut`, `IsInventoryAdjIn`, `IsGRV` and `IsInventoryStockIn`.
                this._dBContext.ProcedureName = "SerialNumberAllow";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("IsPosted", setSerialNumbersAlreadyExists.IsPosted);
                this._dBContext.AddParameters("DocNumber", setSerialNumbersAlreadyExists.DocNumber);
                this._dBContext.AddParameters("LineNumber", setSerialNumbersAlreadyExists.LineNumber);
                this._dBContext.AddParameters("PartNumber", setSerialNumbersAlreadyExists.PartNumber);
                this._dBContext.AddParameters("SerialNumber", setSerialNumbersAlreadyExists.SerialNumber);
                this._dBContext.AddParameters("Type", setSerialNumbersAlreadyExists.Type);
                this._dBContext.AddParameters("BinId", binId);

                return this._dBContext.ExecWithStoreProcedure<GetSerialNumbersAlreadyExistsEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Inventory Lot Ext For Lot Number Allow
        /// </summary>
        /// <param name="setLotNumberAllow">Set Lot Number Allow Entity Object</param>
        /// <returns>Lot Number List</returns>
        public string GetInventoryLotExtForLotNumberAllow(SetLotNumberAllowEntity setLotNumberAllow)
        {
            try
            {
                // Reads a single string column keyed by part and lot number. `FirstOrDefault`
                // yields null when the pair gives no rows, and only the first value is kept even
                // if several come back, so the result is one string rather than a list.
                this._dBContext.ProcedureName = "GetInventoryLotExtForLotNumberAllow";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("PartNumber", setLotNumberAllow.PartNumber);
                this._dBContext.AddParameters("LotNumber", setLotNumberAllow.LotNumber);
                return this._dBContext.ExecWithStoreProcedure<string>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Lot Number Count Data
        /// </summary>
        /// <param name="poNumber">PO Number</param>
        /// <returns>Lot Number List</returns>
        public int GetLotNumberCount(string poNumber)
        {
            try
            {
                // Counts every `tblOrderDocPDTSerial` row whose `strOrdPDocID` equals `poNumber`.
                // The `Select` of `strSerialNumber` filters nothing, so rows count whatever their
                // serial value: three rows for a PO give 3, and a PO with no rows gives 0.
                return this._dBContext.Repository<tblOrderDocPDTSerial>().Table().Where(p => p.strOrdPDocID == poNumber).Select(y => y.strSerialNumber).Count();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Lot Number Allow
        /// </summary>
        /// <param name="setLotNumberAllow">Set Lot Number Allow Entity Object</param>
        /// <returns>Count</returns>
        public int LotNumberAllow(SetLotNumberAllowEntity setLotNumberAllow)
        {
            try
            {
                // The int result is the number of rows the procedure returns, not a value read
                // from them. A procedure yielding one row holding 5 gives 1 here, and one yielding
                // no rows gives 0.
                this._dBContext.ProcedureName = "LotNumberAllow";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("PONumber", setLotNumberAllow.PONumber);
                this._dBContext.AddParameters("PartNumber", setLotNumberAllow.PartNumber);
                this._dBContext.AddParameters("LotNumber", setLotNumberAllow.LotNumber);
                return this._dBContext.ExecWithStoreProcedure<int>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).Count();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Dimensions Profile Line Count Data
        /// </summary>
        /// <param name="dimProCode">Dim Pro Code</param>
        /// <returns>Dimensions Profile Line Count</returns>
        public int GetDimensionsProfileLineCount(string dimProCode)
        {
            try
            {
                // Only lines of the given profile with `bitVisible` true are counted. A profile
                // with four lines, one hidden, gives 3, and an unknown code gives 0.
                return this._dBContext.Repository<tblDimProLine>().Table().Where(p => p.strDimProCode == dimProCode && p.bitVisible == true).Select(y => y.intLineNo).Count();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Inventory Serial Type
        /// </summary>
        /// <param name="inventorySerialType">Inventory Serial Type</param>
        /// <returns>Inventory Serial Type Object</returns>
        public InvSerialTypeEntity GetInventorySerialType(string inventorySerialType)
        {
            // Matches on the type code alone, with no check of `bitBCBreakdown` or `bitInactive`.
            // It maps five barcode segments, each an enabled flag, a type code, and start and end
            // positions. `IsBCFormat` is not set by this projection, and null is returned when the
            // code matches no row.
            return this._dBContext.Repository<tblInvSerialType>().Table().Where(x => x.strInvSerialType == inventorySerialType)
                .Select(invSerialTypeEntity => new InvSerialTypeEntity() {
                    IsBCBreakdown = invSerialTypeEntity.bitBCBreakdown,
                    BCFlag = invSerialTypeEntity.strBCFlag,
                    IsBC1Enabled = invSerialTypeEntity.bitBC1Enabled,
                    BC1Type = invSerialTypeEntity.strBC1Type,
                    BC1StartPos = invSerialTypeEntity.intBC1StartPos,
                    BC1EndPos = invSerialTypeEntity.intBC1EndPos,
                    IsBC2Enabled = invSerialTypeEntity.bitBC2Enabled,
                    BC2Type = invSerialTypeEntity.strBC2Type,
                    BC2StartPos = invSerialTypeEntity.intBC2StartPos,
                    BC2EndPos = invSerialTypeEntity.intBC2EndPos,
                    IsBC3Enabled = invSerialTypeEntity.bitBC3Enabled,
                    BC3Type = invSerialTypeEntity.strBC3Type,
                    BC3StartPos = invSerialTypeEntity.intBC3StartPos,
                    BC3EndPos = invSerialTypeEntity.intBC3EndPos,
                    IsBC4Enabled = invSerialTypeEntity.bitBC4Enabled,
                    BC4Type = invSerialTypeEntity.strBC4Type,
                    BC4StartPos = invSerialTypeEntity.intBC4StartPos,
                    BC4EndPos = invSerialTypeEntity.intBC4EndPos,
                    IsBC5Enabled = invSerialTypeEntity.bitBC5Enabled,
                    BC5Type = invSerialTypeEntity.strBC5Type,
                    BC5StartPos = invSerialTypeEntity.intBC5StartPos,
                    BC5EndPos = invSerialTypeEntity.intBC5EndPos,
                }).FirstOrDefault();
        }

        /// <summary>
        /// Get Inventory Lot Type
        /// </summary>
        /// <param name="inventorySerialType">Inventory Serial Type</param>
        /// <returns>Inventory Serial Type Object</returns>
        public InvSerialTypeEntity GetInventoryLotType(string inventorySerialType)
        {
            // Adds `bitBCBreakdown` true to the filter, so a type that exists but has breakdown
            // switched off returns null here even though `GetInventorySerialType` would find it.
            // Also copies `IsBCFormat`, which `GetInventorySerialType` leaves unset.
            return this._dBContext.Repository<tblInvSerialType>().Table()
                .Where(x => x.bitBCBreakdown == true && x.strInvSerialType == inventorySerialType)
                .Select(invSerialTypeEntity => new InvSerialTypeEntity()
                {
                    IsBCBreakdown = invSerialTypeEntity.bitBCBreakdown,
                    BCFlag = invSerialTypeEntity.strBCFlag,
                    IsBC1Enabled = invSerialTypeEntity.bitBC1Enabled,
                    BC1Type = invSerialTypeEntity.strBC1Type,
                    BC1StartPos = invSerialTypeEntity.intBC1StartPos,
                    BC1EndPos = invSerialTypeEntity.intBC1EndPos,
                    IsBC2Enabled = invSerialTypeEntity.bitBC2Enabled,
                    BC2Type = invSerialTypeEntity.strBC2Type,
                    BC2StartPos = invSerialTypeEntity.intBC2StartPos,
                    BC2EndPos = invSerialTypeEntity.intBC2EndPos,
                    IsBC3Enabled = invSerialTypeEntity.bitBC3Enabled,
                    BC3Type = invSerialTypeEntity.strBC3Type,
                    BC3StartPos = invSerialTypeEntity.intBC3StartPos,
                    BC3EndPos = invSerialTypeEntity.intBC3EndPos,
                    IsBC4Enabled = invSerialTypeEntity.bitBC4Enabled,
                    BC4Type = invSerialTypeEntity.strBC4Type,
                    BC4StartPos = invSerialTypeEntity.intBC4StartPos,
                    BC4EndPos = invSerialTypeEntity.intBC4EndPos,
                    IsBC5Enabled = invSerialTypeEntity.bitBC5Enabled,
                    BC5Type = invSerialTypeEntity.strBC5Type,
                    BC5StartPos = invSerialTypeEntity.intBC5StartPos,
                    BC5EndPos = invSerialTypeEntity.intBC5EndPos,
                    IsBCFormat = invSerialTypeEntity.bitBCFormat
                }).FirstOrDefault();
        }

        /// <summary>
        /// Get All Inventory Barcode Breakdown Enabled Rules
        /// </summary>
        /// <returns>Inventory Serial Type Objects List</returns>
        public List<InvSerialTypeEntity> GetAllInventoryBarcodeBreakdownEnabledRules()
        {
            // Returns every breakdown-enabled type that is not marked inactive, or an empty list
            // when none qualify. The projection does not copy `strInvSerialType`, so each entry
            // carries segment rules without the type code they came from.
            return this._dBContext.Repository<tblInvSerialType>().Table()
                .Where(x => x.bitBCBreakdown == true && x.bitInactive == false)
                .Select(invSerialTypeEntity => new InvSerialTypeEntity()
                {
                    IsBCBreakdown = invSerialTypeEntity.bitBCBreakdown,
                    BCFlag = invSerialTypeEntity.strBCFlag,
                    IsBC1Enabled = invSerialTypeEntity.bitBC1Enabled,
                    BC1Type = invSerialTypeEntity.strBC1Type,
                    BC1StartPos = invSerialTypeEntity.intBC1StartPos,
                    BC1EndPos = invSerialTypeEntity.intBC1EndPos,
                    IsBC2Enabled = invSerialTypeEntity.bitBC2Enabled,
                    BC2Type = invSerialTypeEntity.strBC2Type,
                    BC2StartPos = invSerialTypeEntity.intBC2StartPos,
                    BC2EndPos = invSerialTypeEntity.intBC2EndPos,
                    IsBC3Enabled = invSerialTypeEntity.bitBC3Enabled,
                    BC3Type = invSerialTypeEntity.strBC3Type,
                    BC3StartPos = invSerialTypeEntity.intBC3StartPos,
                    BC3EndPos = invSerialTypeEntity.intBC3EndPos,
                    IsBC4Enabled = invSerialTypeEntity.bitBC4Enabled,
                    BC4Type = invSerialTypeEntity.strBC4Type,
                    BC4StartPos = invSerialTypeEntity.intBC4StartPos,
                    BC4EndPos = invSerialTypeEntity.intBC4EndPos,
                    IsBC5Enabled = invSerialTypeEntity.bitBC5Enabled,
                    BC5Type = invSerialTypeEntity.strBC5Type,
                    BC5StartPos = invSerialTypeEntity.intBC5StartPos,
                    BC5EndPos = invSerialTypeEntity.intBC5EndPos,
                    IsBCFormat = invSerialTypeEntity.bitBCFormat
                }).ToList();
        }

        /// <summary>
        /// Get Qty From Inv Lot Ext
        /// </summary>
        /// <param name="partNumber">PartNumber Value</param>
        /// <param name="location">Location Name</param>
        /// <param name="lotNumber">LotNumber</param>
        /// <param name="binID">Bin ID</param>
        /// <returns>Qty</returns>
        public decimal GetQuantityFromInvLotExt(string partNumber, string location, string lotNumber, long binID)
        {
            try
            {
                // All four keys must match. `FirstOrDefault` on the decimal projection returns 0
                // when no lot row exists, so a missing lot reads the same as a lot holding zero.
                // With duplicate rows only the first quantity is used, not their sum.
                return this._dBContext.Repository<tblInvLotExt>().Table().Where(p => p.strPartNumber == partNumber && p.strLocName == location && p.strLotNumber == lotNumber && p.lngBinID == binID).Select(y => y.decQty).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Lot Expiry Date Validation By Item
        /// </summary>
        /// <param name="partNumber">Part Number</param>
        /// <returns>Inventory Serial Type</returns>
        public InvSerialTypeEntity GetLotExpiryDateValidationByItem(string partNumber)
        {
            try
            {
                // Uses `InvSerialTypeEntity` as the result shape for a per-part lookup, keeping
                // the first row or returning null when the part yields none.
                this._dBContext.ProcedureName = "GetLotExpiryDateValidationByItem";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("PartNumber", partNumber);
                return this._dBContext.ExecWithStoreProcedure<InvSerialTypeEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Inventory Assembly Details
        /// </summary>
        /// <param name="partNumber">partNumber</param>
        /// <returns>Inventory Serial Type</returns>
        public InvSerialTypeEntity GetInventoryAssemblyDetails(string partNumber)
        {
            try
            {
                // Follows the same single-parameter shape and null-on-empty result as
                // `GetLotExpiryDateValidationByItem`; only the procedure name differs.
                this._dBContext.ProcedureName = "GetInventoryAssemblyDetails";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("PartNumber", partNumber);
                return this._dBContext.ExecWithStoreProcedure<InvSerialTypeEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Bin Location Data
        /// </summary>
        /// <param name="partNumber">partNumber</param>
        /// <param name="locationName">locationName</param>
        /// <param name="binCode">binCode</param>
        /// <param name="binIds">binIds</param>
        /// <returns>Bin Location Data</returns>
        public InvExtBinEntity GetBinLocationData(string partNumber, string locationName, string binCode, string binIds)
        {
            try
            {
                // `binIds` travels as a single string alongside `binCode`, so any list of bins
                // must be combined by the caller in the form the procedure reads. The first
                // returned row is used, or null when none match.
                this._dBContext.ProcedureName = "GetBinLocationData";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("PartNumber", partNumber);
                this._dBContext.AddParameters("LocationName", locationName);
                this._dBContext.AddParameters("BinCode", binCode);
                this._dBContext.AddParameters("BinIds", binIds);
                return this._dBContext.ExecWithStoreProcedure<InvExtBinEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
