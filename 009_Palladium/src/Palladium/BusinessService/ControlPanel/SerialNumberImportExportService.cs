/*
 * Imports and exports serial and lot tracking records for inventory parts. One method reads
 * tracking rows through a stored procedure filtered by stock status. Two overloads validate and
 * insert take-on records, one for a whole list inside a single transaction and one for a single
 * item. Each import item goes through the same steps: confirm the part is serial-tracked, resolve
 * the location and bin, compare bin on-hand stock against stock already tracked, look for a
 * duplicate serial, apply the part's length limits, then insert a tracking row plus either a lot
 * row or a stored-procedure stock record. All database access goes through the _dBContext
 * inherited from BaseService, and import results come back as strings.
 */
#region

using Palladium.Common.Enums;
using Palladium.Common.Helpers;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Transactions;

#endregion

namespace Palladium.BusinessService.ControlPanel
{
    /// <summary>
    /// The only state used here is the inherited _dBContext. Each stored-procedure call overwrites
    /// its ProcedureName and Parameters, so the name, CreateParameters and AddParameters steps must
    /// stay together directly before the Exec call that uses them.
    /// </summary>
    public class SerialNumberImportExportService : BaseService
    {
        #region Constructor

        public SerialNumberImportExportService() : base(false)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns tracking rows from the GetSerialNumerData procedure, translating the requested
        /// SerialNumberType into the integer the procedure expects: Both is 2, InInventory is 0 and
        /// OutofInventory is 1.
        /// </summary>
        public IEnumerable<SerialNumberTrackingEntity> GetSerialNumerData(SerialNumberType serialNumberType)
        {
            try
            {
                // ToList below runs the query and materializes the rows while the scope is still
                // open, so the caller receives a finished list rather than a deferred query.
                using (new TransactionScope())
                {
                    // Starts at 2 so any enum value not matched by the switch falls back to the
                    // same filter as Both.
                    var status = 2;
                    switch (serialNumberType)
                    {
                        case SerialNumberType.Both:
                            status = 2;
                            break;
                        case SerialNumberType.InInventory:
                            status = 0;
                            break;
                        case SerialNumberType.OutofInventory:
                            status = 1;
                            break;
                    }
                    _dBContext.ProcedureName = "GetSerialNumerData";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("SerialNumberType", status);
                    return _dBContext.ExecWithStoreProcedure<SerialNumberTrackingEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Nets the quantities of every tracking row with this part and serial number: rows with
        /// intStatus 2 subtract their decQty and all other rows add it. For example, rows of 5
        /// (status 1), 3 (status 1) and 2 (status 2) give 5 + 3 - 2 = 6, and no matching rows give
        /// 0.
        /// </summary>
        private decimal GetSum(tblSerialNumberTracking serialNumberTracking)
        {
            var objLocation = this._dBContext.Repository<tblSerialNumberTracking>().Table().Where(record => record.strPartNumber == serialNumberTracking.strPartNumber && record.strSerialNumber == serialNumberTracking.strSerialNumber);
            if (!objLocation.Any())
            {
                return 0;
            }
            else
            {
                var total = default(decimal);
                foreach (var serialNumer in objLocation)
                {
                    if (serialNumer.intStatus == 2)
                    {
                        total += serialNumer.decQty * -1;
                    }
                    else
                    {
                        total += serialNumer.decQty;
                    }
                }
                return total;
            }
        }
        /// <summary>
        /// Imports a batch of take-on serial or lot records and returns the number inserted as a
        /// string, or the exception message if any item throws. Some items are skipped silently and
        /// not counted: those with a blank part number, a part that is not serial-tracked, an
        /// existing duplicate serial, an unknown location or an unknown bin. A stock shortfall or a
        /// length violation aborts the whole batch instead.
        /// </summary>
        public string ImportSerialNumberData(List<SerialNumberTrackingEntity> serialNumberTrackingEntityList, string currentUserName)
        {
            var ImportCount = 0;
            try
            {
                // Every item is processed inside this one scope, and Complete runs only after the
                // loop. An exception on any item therefore leaves the scope uncompleted, so work
                // enlisted in it is not committed, including items already saved.
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    foreach (SerialNumberTrackingEntity serialNumberItem in serialNumberTrackingEntityList)
                    {
                        // Blank or whitespace part numbers are passed over without counting them
                        // or raising an error.
                        if (!string.IsNullOrWhiteSpace(serialNumberItem.PartNumber))
                        {
                            // Counts inventory rows for this part whose bitInvSerialType is set,
                            // whose joined serial type has bitMethod set and whose bitOtherCmp is
                            // false. A count of zero later blocks the insert.
                            var invDetails = this._dBContext.Repository<tblInv>().Table().Join(this._dBContext.Repository<tblInvSerialType>().Table(),
                            invtable => invtable.strInvSerialType,
                         invserialTypes => invserialTypes.strInvSerialType,
                         (invtable, invserialTypes) => new { invtable, invserialTypes })
                         .Where(h => h.invtable.strPartNumber == serialNumberItem.PartNumber && h.invtable.bitInvSerialType == true && h.invserialTypes.bitMethod == true && h.invtable.bitOtherCmp == false)
                         .Select(h => h.invtable.strPartNumber);

                            // Any is checked first so an empty result yields 0.
                            int partNumberCount = invDetails.Any() ? invDetails.Count() : 0;

                            // The location must exist in tblInvLoc; locationCount is only tested
                            // for being above zero.
                            var invLocations = this._dBContext.Repository<tblInvLoc>().Table().Where(invLocation => invLocation.strLocName == serialNumberItem.Location);
                            int locationCount = invLocations.Any() ? invLocations.Count() : 0;
                            // Asks the procedure how many bins match this location and bin code. A
                            // null bin code is sent as an empty string, and FirstOrDefault gives 0
                            // when no row comes back, which blocks the insert.
                            this._dBContext.ProcedureName = "GetInvLocBinCount";
                            this._dBContext.CreateParameters();
                            this._dBContext.AddParameters("LocName", serialNumberItem.Location);
                            this._dBContext.AddParameters("BinCode", serialNumberItem.BinCode ?? string.Empty);
                            var BinlCount = this._dBContext.ExecWithStoreProcedure<int>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).FirstOrDefault();

                            //// Check if Serial length has crossed the settings length
                            int min = 0, max = 0, format = 0, type = 0;
                            // Reads the length limits, format code and type code from the serial
                            // type linked to this part. This query filters only on part number and
                            // bitOtherCmp, not on bitInvSerialType or bitMethod. When no row
                            // matches, all four values stay 0.
                            var serialType = this._dBContext.Repository<tblInv>().Table().Join(this._dBContext.Repository<tblInvSerialType>().Table(),
                                        invtable => invtable.strInvSerialType,
                                        serialType => serialType.strInvSerialType,
                                        (invtable, serialType) => new { invtable, serialType })
                                        .Where(h => h.invtable.strPartNumber == serialNumberItem.PartNumber && h.invtable.bitOtherCmp == false)
                                        .Select(h => new
                                        {
                                            Min = h.serialType == null ? 0 : h.serialType.intMin,
                                            Max = h.serialType == null ? 0 : h.serialType.intMax,
                                            Format = h.serialType == null ? 0 : h.serialType.intFormat,
                                            Type = h.serialType == null ? 0 : h.serialType.intType,
                                        });
                            if (serialType.Any())
                            {
                                // Only the first matching row is used if several come back.
                                var serial = serialType.FirstOrDefault();
                                min = serial.Min;
                                max = serial.Max;
                                format = serial.Format;
                                type = serial.Type;
                            }

                            // A type code of 1 means lot tracking. Every other value, including
                            // the 0 left when no serial type was found, is treated as serial
                            // tracking.
                            var type1 = (type == 1) ? "Lot" : "Serial";
                            // Resolves the numeric bin id for the same location and bin code.
                            // FirstOrDefault yields 0 when the procedure returns nothing, and that
                            // 0 is still used in the lookups and inserts below.
                            this._dBContext.ProcedureName = "GetInvLocBinId";
                            this._dBContext.CreateParameters();
                            this._dBContext.AddParameters("LocName", serialNumberItem.Location);
                            this._dBContext.AddParameters("BinCode", (serialNumberItem.BinCode ?? string.Empty));

                            var binId = this._dBContext.ExecWithStoreProcedure<long>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).FirstOrDefault();
                            // The bin's on-hand quantity for this part comes from tblInvExtBin.
                            // With no matching row it stays 0, which makes the stock check below
                            // fail unless the tracked stock is negative.
                            var bins = this._dBContext.Repository<tblInvExtBin>().Table().FirstOrDefault(record => record.strPartNumber == serialNumberItem.PartNumber && record.strLocName == serialNumberItem.Location && record.lngBinID == binId);
                            var onhanded = default(decimal);
                            if (bins != null)
                            {
                                onhanded = bins.decOnHand;
                            }

                            // Gets the quantity already tracked as in stock (status 1) for this
                            // part, location and bin.
                            this._dBContext.ProcedureName = "GetSNInStockForSerialImportExport";
                            this._dBContext.CreateParameters();
                            this._dBContext.AddParameters("PartNumber", serialNumberItem.PartNumber);
                            this._dBContext.AddParameters("LocName", serialNumberItem.Location);
                            this._dBContext.AddParameters("Status", 1);
                            this._dBContext.AddParameters("BinId", binId);
                            var stockonhand = this._dBContext.ExecWithStoreProcedure<decimal>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).FirstOrDefault();

                            // The bin must hold more stock than is already tracked. For example,
                            // on-hand 10 with 7 tracked leaves 3 and passes, while 10 with 10
                            // tracked leaves 0 and throws. The throw ends the loop, and its
                            // message is returned for the whole batch.
                            if (onhanded - stockonhand <= 0)
                            {
                                throw new InvalidOperationException(string.Format(Palladium.Common.Shared.ExceptionMessage.SerialNumberStockLess, serialNumberItem.PartNumber));
                            }
                            // Since type1 is only ever Lot or Serial, one of the two branches
                            // below always replaces the -1. Only a count of 0 allows the insert.
                            int serialnoCount = -1;
                            if (type1 == "Lot")
                            {
                                // Lot numbers only count as duplicates within the same part,
                                // location and bin, so the same lot number can be taken on into
                                // different bins.
                                var serialsnos = this._dBContext.Repository<tblSerialNumberTracking>().Table().Where(tblSerialNumber => tblSerialNumber.strPartNumber == serialNumberItem.PartNumber && tblSerialNumber.strSerialNumber == serialNumberItem.SerialNumber && tblSerialNumber.strLocation == serialNumberItem.Location && tblSerialNumber.lngBinID == binId);
                                serialnoCount = serialsnos.Any() ? serialsnos.Count() : 0;
                            }
                            else if (type1 == "Serial")
                            {
                                // Serial numbers count as duplicates for the part anywhere,
                                // regardless of location or bin.
                                var serialsnos = this._dBContext.Repository<tblSerialNumberTracking>().Table().Where(tblSerialNumber => tblSerialNumber.strPartNumber == serialNumberItem.PartNumber && tblSerialNumber.strSerialNumber == serialNumberItem.SerialNumber);
                                serialnoCount = serialsnos.Any() ? serialsnos.Count() : 0;
                            }
                            if (format != -1)
                            {
                                try
                                {
                                    string pattern = "";
                                    var input2 = serialNumberItem.SerialNumber;
                                    var input4 = input2; 

                                    // Format codes 0, 1 and 2 pair with the Alpha, Alpha-Numeric
                                    // and Numeric wording in the messages below. Any other code
                                    // leaves the pattern empty.
                                    switch (format)
                                    {
                                        case 0:
                                            pattern = "^[A-z]+$";
                                            break;
                                        case 1:
                                            pattern = "^[a-zA-Z0-9_]*$";
                                            break;
                                        case 2:
                                            pattern = "^[0-9]*$";
                                            break;
                                    }
                                    while (input4.IndexOf('-') > 0)
                                    {
                                        var i = input4.IndexOf('-');
                                        input4 = Mid(input4, 1, i).Replace("-", ".") + Mid(input4, i + 1, input4.Length);
                                        pattern = Mid(pattern, 1, i - 1) + "-" + Mid(pattern, i + 1, pattern.Length);
                                    }
                                    var matchesPattern = System.Text.RegularExpressions.Regex.IsMatch(input2, pattern);
                                    if (matchesPattern)
                                    {
                                        switch (format)
                                        {
                                            case 0:
                                                throw new InvalidUserOperationException(string.Format(ExceptionMessage.SerialNumerInvalid, type1, serialNumberItem.SerialNumber, type1, "Alpha"));
                                            case 1:
                                                throw new InvalidUserOperationException(string.Format(ExceptionMessage.SerialNumerInvalid, type1, serialNumberItem.SerialNumber, type1, "Alpha-Numeric"));
                                            case 2:
                                                throw new InvalidUserOperationException(string.Format(ExceptionMessage.SerialNumerInvalid, type1, serialNumberItem.SerialNumber, type1, "Numeric"));
                                        }
                                    }
                                }
                                catch (System.Exception) { }
                            }

                            // Limits of zero mean no limit. For example, with min 5 a serial
                            // "AB12" of length 4 throws, and with max 8 a serial of length 9
                            // throws; either throw aborts the batch.
                            if (min > 0 && serialNumberItem.SerialNumber.Length < min)
                                throw new InvalidUserOperationException(string.Format(ExceptionMessage.SerialNumerInvalidLengthMin, type1, serialNumberItem.SerialNumber, min));
                            if (max > 0 && serialNumberItem.SerialNumber.Length > max)
                                throw new InvalidUserOperationException(string.Format(ExceptionMessage.SerialNumerInvalidLengthMax, type1, serialNumberItem.SerialNumber, max));

                            // All four conditions must hold. If any fails, the item is skipped
                            // quietly rather than reported.
                            if (partNumberCount > 0 && serialnoCount == 0 && locationCount > 0 && BinlCount > 0)
                            {
                                var serialNumberTracking = new tblSerialNumberTracking();
                                serialNumberTracking.strPartNumber = serialNumberItem.PartNumber;
                                serialNumberTracking.strSerialNumber = serialNumberItem.SerialNumber;
                                serialNumberTracking.strUserName = currentUserName;
                                serialNumberTracking.dteUpdatedDate = serialNumberItem.UpdatedDate;
                                serialNumberTracking.intType = 3;
                                serialNumberTracking.strDocID = "TAKE-ON";
                                serialNumberTracking.lngBinID = binId;
                                serialNumberTracking.intLineNo = 1;
                                // The item's own Type decides the quantity here, separately from
                                // the part-level type1 used above. Type 1 stores the absolute Qty,
                                // so -4 becomes 4; every other Type stores 1.
                                if (serialNumberItem.Type == 1)
                                {
                                    if (serialNumberItem.Qty < 0)
                                        serialNumberTracking.decQty = Convert.ToDecimal(serialNumberItem.Qty * -1);
                                    else
                                        serialNumberTracking.decQty = serialNumberItem.Qty;
                                }
                                else
                                {
                                    serialNumberTracking.decQty = 1;
                                }

                                serialNumberTracking.strLocation = serialNumberItem.Location;
                                serialNumberTracking.intStatus = 1;
                                serialNumberTracking.bitExpiryDate = serialNumberItem.Isexpired;
                                // When the item is flagged as expiring but carries no date, the
                                // current time is used as the expiry date.
                                if (serialNumberItem.Isexpired)
                                    serialNumberTracking.dteExpiryDate = (serialNumberItem.ExpiryDate == null) ? DateTime.Now : serialNumberItem.ExpiryDate;

                                // Saved straight away, so the tracking row is written before the
                                // lot row or the stock procedure call that follows.
                                this._dBContext.Repository<tblSerialNumberTracking>().Insert(serialNumberTracking);
                                this._dBContext.Save();

                                // Type 1 items also get a tblInvLotExt row in the same bin. It
                                // holds Qty as supplied and uses the current time as its
                                // row-updated stamp.
                                if (serialNumberItem.Type == 1)
                                {
                                    var invLotExt = new tblInvLotExt();
                                    invLotExt.bitExpiryDate = serialNumberItem.Isexpired;
                                    if (serialNumberItem.Isexpired)
                                        invLotExt.dteExpiryDate = (serialNumberItem.ExpiryDate == null) ? DateTime.Now : serialNumberItem.ExpiryDate;
                                    invLotExt.strLotNumber = serialNumberItem.SerialNumber;
                                    invLotExt.decQty = serialNumberItem.Qty;
                                    invLotExt.strPartNumber = serialNumberItem.PartNumber;
                                    invLotExt.strLocName = serialNumberItem.Location;
                                    invLotExt.lngBinID = binId;
                                    invLotExt.dteUpdatedDate = serialNumberItem.UpdatedDate;
                                    invLotExt.dteRowUpdated = DateTime.Now;

                                    this._dBContext.Repository<tblInvLotExt>().Insert(invLotExt);
                                    this._dBContext.Save();
                                }
                                else
                                {
                                    // Other items are recorded through this procedure with the
                                    // TAKE-ON document id and status 1. Dimension is sent only
                                    // when IsDimensionExist is set, and an empty string otherwise.
                                    this._dBContext.ProcedureName = "InvSerialExtStockPickInsert";
                                    this._dBContext.CreateParameters();
                                    this._dBContext.AddParameters("Qty", serialNumberItem.Qty);
                                    this._dBContext.AddParameters("UpdatedDate", serialNumberItem.UpdatedDate);
                                    this._dBContext.AddParameters("PartNumber", serialNumberItem.PartNumber);
                                    this._dBContext.AddParameters("SerialNumber", serialNumberItem.SerialNumber);
                                    this._dBContext.AddParameters("LocName", serialNumberItem.Location);
                                    this._dBContext.AddParameters("BinID", binId);
                                    this._dBContext.AddParameters("Status", 1);
                                    this._dBContext.AddParameters("DocID", "TAKE-ON");
                                    this._dBContext.AddParameters("IsDimensionExist", serialNumberItem.IsDimensionExist);
                                    this._dBContext.AddParameters("Dimension", serialNumberItem.IsDimensionExist ? serialNumberItem.Dimension : string.Empty);
                                    this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                                    this._dBContext.Save();                                  
                                }
                                // Only items that reached the inserts are counted.
                                ImportCount = ImportCount + 1;
                            }
                        }
                    }
                    // Complete must come after the final Save; without it, the scope's work is not
                    // committed when the scope is disposed.
                    this._dBContext.Save();
                    transactionScope.Complete();
                }
            }
            catch (Exception ex)
            {
                // Failure is reported as the exception message text rather than rethrown. The
                // caller receives a string either way, and the scope above has been disposed
                // without Complete.
                return ex.Message;
            }
            // For example, three inserted items and two skipped ones return "3".
            return Convert.ToString(ImportCount);
        }

        /// <summary>
        /// Imports one take-on record with the same checks and inserts as the list overload, but
        /// without a TransactionScope, so nothing here groups its saves into a single unit. It
        /// returns an empty string on success, including when the item is skipped, and the
        /// exception message on failure.
        /// </summary>
        public string ImportSerialNumberData(SerialNumberTrackingEntity serialNumberItem, string currentUserName)
        {
            var ImportCount = 0;
            try
            {
                // A blank part number skips everything and the method returns an empty string.
                if (!string.IsNullOrWhiteSpace(serialNumberItem.PartNumber))
                {
                    // Same serial-tracked part test as the batch import: part flagged, serial type
                    // with bitMethod set, and bitOtherCmp false.
                    var invDetails = this._dBContext.Repository<tblInv>().Table().Join(this._dBContext.Repository<tblInvSerialType>().Table(),
                       invtable => invtable.strInvSerialType,
                    invserialTypes => invserialTypes.strInvSerialType,
                    (invtable, invserialTypes) => new { invtable, invserialTypes })
                    .Where(h => h.invtable.strPartNumber == serialNumberItem.PartNumber && h.invtable.bitInvSerialType == true && h.invserialTypes.bitMethod == true && h.invtable.bitOtherCmp == false)
                    .Select(h => h.invtable.strPartNumber);

                    int partNumberCount = invDetails.Any() ? invDetails.Count() : 0;

                    var invLocations = this._dBContext.Repository<tblInvLoc>().Table().Where(invLocation => invLocation.strLocName == serialNumberItem.Location);
                    int locationCount = invLocations.Any() ? invLocations.Count() : 0;
                    // Bin count for the location and bin code. A null bin code is sent as empty,
                    // and a missing result is read as 0.
                    this._dBContext.ProcedureName = "GetInvLocBinCount";
                    this._dBContext.CreateParameters();
                    this._dBContext.AddParameters("LocName", serialNumberItem.Location);
                    this._dBContext.AddParameters("BinCode", serialNumberItem.BinCode ?? string.Empty);
                    var BinlCount = this._dBContext.ExecWithStoreProcedure<int>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).FirstOrDefault();

                    //// Check if Serial length has crossed the settings length
                    int min = 0, max = 0, format = 0, type = 0;
                    // Reads the serial type settings. With no match, min, max, format and type
                    // stay 0, meaning no length limits and serial tracking.
                    var serialType = this._dBContext.Repository<tblInv>().Table().Join(this._dBContext.Repository<tblInvSerialType>().Table(),
                                invtable => invtable.strInvSerialType,
                                serialType => serialType.strInvSerialType,
                                (invtable, serialType) => new { invtable, serialType })
                                .Where(h => h.invtable.strPartNumber == serialNumberItem.PartNumber && h.invtable.bitOtherCmp == false)
                                .Select(h => new
                                {
                                    Min = h.serialType == null ? 0 : h.serialType.intMin,
                                    Max = h.serialType == null ? 0 : h.serialType.intMax,
                                    Format = h.serialType == null ? 0 : h.serialType.intFormat,
                                    Type = h.serialType == null ? 0 : h.serialType.intType,
                                });
                    if (serialType.Any())
                    {
                        var serial = serialType.FirstOrDefault();
                        min = serial.Min;
                        max = serial.Max;
                        format = serial.Format;
                        type = serial.Type;
                    }

                    var type1 = (type == 1) ? "Lot" : "Serial";
                    this._dBContext.ProcedureName = "GetInvLocBinId";
                    this._dBContext.CreateParameters();
                    this._dBContext.AddParameters("LocName", serialNumberItem.Location);
                    this._dBContext.AddParameters("BinCode", (serialNumberItem.BinCode ?? string.Empty));

                    // binId is 0 when the procedure returns no row.
                    var binId = this._dBContext.ExecWithStoreProcedure<long>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).FirstOrDefault();
                    var bins = this._dBContext.Repository<tblInvExtBin>().Table().FirstOrDefault(record => record.strPartNumber == serialNumberItem.PartNumber && record.strLocName == serialNumberItem.Location && record.lngBinID == binId);
                    var onhanded = default(decimal);
                    if (bins != null)
                    {
                        onhanded = bins.decOnHand;
                    }

                    this._dBContext.ProcedureName = "GetSNInStockForSerialImportExport";
                    this._dBContext.CreateParameters();
                    this._dBContext.AddParameters("PartNumber", serialNumberItem.PartNumber);
                    this._dBContext.AddParameters("LocName", serialNumberItem.Location);
                    this._dBContext.AddParameters("Status", 1);
                    this._dBContext.AddParameters("BinId", binId);
                    var stockonhand = this._dBContext.ExecWithStoreProcedure<decimal>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).FirstOrDefault();

                    // Same stock rule as the batch import: on-hand 4 with 4 already tracked gives
                    // 0 and throws, and that message becomes the return value.
                    if (onhanded - stockonhand <= 0)
                    {
                        throw new InvalidOperationException(string.Format(Palladium.Common.Shared.ExceptionMessage.SerialNumberStockLess, serialNumberItem.PartNumber));
                    }
                    int serialnoCount = -1;
                    if (type1 == "Lot")
                    {
                        // Lot duplicates are scoped to part, serial, location and bin; serial
                        // duplicates below are scoped to part and serial only.
                        var serialsnos = this._dBContext.Repository<tblSerialNumberTracking>().Table().Where(tblSerialNumber => tblSerialNumber.strPartNumber == serialNumberItem.PartNumber && tblSerialNumber.strSerialNumber == serialNumberItem.SerialNumber && tblSerialNumber.strLocation == serialNumberItem.Location && tblSerialNumber.lngBinID == binId);
                        serialnoCount = serialsnos.Any() ? serialsnos.Count() : 0;
                    }
                    else if (type1 == "Serial")
                    {
                        var serialsnos = this._dBContext.Repository<tblSerialNumberTracking>().Table().Where(tblSerialNumber => tblSerialNumber.strPartNumber == serialNumberItem.PartNumber && tblSerialNumber.strSerialNumber == serialNumberItem.SerialNumber);
                        serialnoCount = serialsnos.Any() ? serialsnos.Count() : 0;
                    }
                    if (format != -1)
                    {
                        try
                        {
                            string pattern = "";
                            var input2 = serialNumberItem.SerialNumber;
                            var input4 = input2;

                            switch (format)
                            {
                                case 0:
                                    pattern = "^[A-z]+$";
                                    break;
                                case 1:
                                    pattern = "^[a-zA-Z0-9_]*$";
                                    break;
                                case 2:
                                    pattern = "^[0-9]*$";
                                    break;
                            }
                            while (input4.IndexOf('-') > 0)
                            {
                                var i = input4.IndexOf('-');
                                input4 = Mid(input4, 1, i).Replace("-", ".") + Mid(input4, i + 1, input4.Length);
                                pattern = Mid(pattern, 1, i - 1) + "-" + Mid(pattern, i + 1, pattern.Length);
                            }
                            var matchesPattern = System.Text.RegularExpressions.Regex.IsMatch(input2, pattern);
                            if (matchesPattern)
                            {
                                switch (format)
                                {
                                    case 0:
                                        throw new InvalidUserOperationException(string.Format(ExceptionMessage.SerialNumerInvalid, type1, serialNumberItem.SerialNumber, type1, "Alpha"));
                                    case 1:
                                        throw new InvalidUserOperationException(string.Format(ExceptionMessage.SerialNumerInvalid, type1, serialNumberItem.SerialNumber, type1, "Alpha-Numeric"));
                                    case 2:
                                        throw new InvalidUserOperationException(string.Format(ExceptionMessage.SerialNumerInvalid, type1, serialNumberItem.SerialNumber, type1, "Numeric"));
                                }
                            }
                        }
                        catch (System.Exception) { }
                    }

                    // Limits of 0 are off. Otherwise a length below min or above max throws, and
                    // the message is returned.
                    if (min > 0 && serialNumberItem.SerialNumber.Length < min)
                        throw new InvalidUserOperationException(string.Format(ExceptionMessage.SerialNumerInvalidLengthMin, type1, serialNumberItem.SerialNumber, min));
                    if (max > 0 && serialNumberItem.SerialNumber.Length > max)
                        throw new InvalidUserOperationException(string.Format(ExceptionMessage.SerialNumerInvalidLengthMax, type1, serialNumberItem.SerialNumber, max));

                    // As in the batch import, any failed condition skips the insert without an
                    // error, and the method still returns an empty string.
                    if (partNumberCount > 0 && serialnoCount == 0 && locationCount > 0 && BinlCount > 0)
                    {
                        var serialNumberTracking = new tblSerialNumberTracking();
                        serialNumberTracking.strPartNumber = serialNumberItem.PartNumber;
                        serialNumberTracking.strSerialNumber = serialNumberItem.SerialNumber;
                        serialNumberTracking.strUserName = currentUserName;
                        serialNumberTracking.dteUpdatedDate = serialNumberItem.UpdatedDate;
                        serialNumberTracking.intType = 3;
                        serialNumberTracking.strDocID = "TAKE-ON";
                        serialNumberTracking.lngBinID = binId;
                        serialNumberTracking.intLineNo = 1;
                        // Type 1 stores the absolute Qty, so -2 is stored as 2; any other Type
                        // stores 1.
                        if (serialNumberItem.Type == 1)
                        {
                            if (serialNumberItem.Qty < 0)
                                serialNumberTracking.decQty = Convert.ToDecimal(serialNumberItem.Qty * -1);
                            else
                                serialNumberTracking.decQty = serialNumberItem.Qty;
                        }
                        else
                        {
                            serialNumberTracking.decQty = 1;
                        }

                        serialNumberTracking.strLocation = serialNumberItem.Location;
                        serialNumberTracking.intStatus = 1;
                        serialNumberTracking.bitExpiryDate = serialNumberItem.Isexpired;
                        // An expiring item with no date gets the current time as its expiry date.
                        if (serialNumberItem.Isexpired)
                            serialNumberTracking.dteExpiryDate = (serialNumberItem.ExpiryDate == null) ? DateTime.Now : serialNumberItem.ExpiryDate;

                        this._dBContext.Repository<tblSerialNumberTracking>().Insert(serialNumberTracking);
                        this._dBContext.Save();

                        // Type 1 items also write a tblInvLotExt row with Qty as supplied. Others
                        // go through InvSerialExtStockPickInsert, with Dimension sent only when
                        // IsDimensionExist is set.
                        if (serialNumberItem.Type == 1)
                        {
                            var invLotExt = new tblInvLotExt();
                            invLotExt.bitExpiryDate = serialNumberItem.Isexpired;
                            if (serialNumberItem.Isexpired)
                                invLotExt.dteExpiryDate = (serialNumberItem.ExpiryDate == null) ? DateTime.Now : serialNumberItem.ExpiryDate;
                            invLotExt.strLotNumber = serialNumberItem.SerialNumber;
                            invLotExt.decQty = serialNumberItem.Qty;
                            invLotExt.strPartNumber = serialNumberItem.PartNumber;
                            invLotExt.strLocName = serialNumberItem.Location;
                            invLotExt.lngBinID = binId;
                            invLotExt.dteUpdatedDate = serialNumberItem.UpdatedDate;
                            invLotExt.dteRowUpdated = DateTime.Now;

                            this._dBContext.Repository<tblInvLotExt>().Insert(invLotExt);
                            this._dBContext.Save();
                        }
                        else
                        {
                            this._dBContext.ProcedureName = "InvSerialExtStockPickInsert";
                            this._dBContext.CreateParameters();
                            this._dBContext.AddParameters("Qty", serialNumberItem.Qty);
                            this._dBContext.AddParameters("UpdatedDate", serialNumberItem.UpdatedDate);
                            this._dBContext.AddParameters("PartNumber", serialNumberItem.PartNumber);
                            this._dBContext.AddParameters("SerialNumber", serialNumberItem.SerialNumber);
                            this._dBContext.AddParameters("LocName", serialNumberItem.Location);
                            this._dBContext.AddParameters("BinID", binId);
                            this._dBContext.AddParameters("Status", 1);
                            this._dBContext.AddParameters("DocID", "TAKE-ON");
                            this._dBContext.AddParameters("IsDimensionExist", serialNumberItem.IsDimensionExist);
                            this._dBContext.AddParameters("Dimension", serialNumberItem.IsDimensionExist ? serialNumberItem.Dimension : string.Empty);
                            this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                            this._dBContext.Save();
                        }
                        ImportCount = ImportCount + 1;
                    }
                }
                this._dBContext.Save();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            // Success returns an empty string whether or not the item was inserted.
            return "";
        }

        /// <summary>
        /// Takes a 1-based start and a length, mapping to Substring(a - 1, b); for example,
        /// Mid("ABCDE", 2, 3) returns "BCD". Like Substring, it throws ArgumentOutOfRangeException
        /// when a is below 1 or the range runs past the end of s.
        /// </summary>
        private string Mid(string s, int a, int b)
        {
            return s.Substring(a - 1, b);
        }
        #endregion

    }
}
