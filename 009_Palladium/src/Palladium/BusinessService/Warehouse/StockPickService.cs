/*
 * Serves stock picking against pick tickets: it reads tickets and their lines, the lots and
 * serials in stock in a bin, the item and customer details a pick needs, and steps through open
 * tickets by number. Lines are always built through a single helper that adds each item's serial
 * or lot tracking, looked up from the item and serial-type tables. ProcessDocument and
 * RemoveStockPick each do all their writes inside one TransactionScope, so a pick is recorded or
 * taken back as a whole. The procedure-based readers share the inherited _dBContext and must set
 * the procedure name, reset the parameters, add any parameters and only then execute.
 */
using Palladium.Common.Enums;
using Palladium.Common.Helpers;
using Palladium.Entities;
using Palladium.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;

namespace Palladium.BusinessService.Warehouse
{
    /// <summary>
    /// Stock picking of pick tickets (tblPickTicket, tblPickTicketsDT, tblPickTicketsDTSerial): the
    /// tickets and their lines, the stock, lots and serials to pick from, and the recording of what
    /// was picked. Company options and bin security come from the procedures the other services
    /// read them with.
    /// </summary>
    public class StockPickService : BaseService
    {
        public StockPickService() : base(false) { }

        public IEnumerable<CoOptEntity> GetStockPickDefaultNotes()
        {
            // CreateParameters comes after the procedure name and before execution so that
            // parameters left over from an earlier call on the shared context are not sent again.
            _dBContext.ProcedureName = "GetCoOptsData";
            _dBContext.CreateParameters();
            return _dBContext.ExecWithStoreProcedure<CoOptEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
        }

        public IEnumerable<InvLocSecEntity> GetLocationBinSecurityData()
        {
            _dBContext.ProcedureName = "GetInvLocBinSecData";
            _dBContext.CreateParameters();
            return _dBContext.ExecWithStoreProcedure<InvLocSecEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
        }

        public List<InvDocDTBinEntity> ListPickTicketsDTBin(string id)
        {
            _dBContext.ProcedureName = "PickTicketsDTBin_List";
            _dBContext.CreateParameters();
            // The pick ticket number is the procedure's only parameter.
            _dBContext.AddParameters("PkTkDocID", id);
            return _dBContext.ExecWithStoreProcedure<InvDocDTBinEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
        }

        public int GetInventorySerialTypesCount()
        {
            // This counts every defined serial type, not only the ones some item uses.
            return _dBContext.Repository<tblInvSerialType>().Table().Count();
        }

        /// <summary>
        /// The pick ticket, when it is not cleared.
        /// </summary>
        public IEnumerable<PickTicketsEntity> LoadDocumentForConversion(string id)
        {
            // A ticket that is missing or already cleared gives an empty list rather than null.
            return Tickets(_dBContext.Repository<tblPickTicket>().Table().Where(t => t.strPkTkDocID == id && !t.bitCleared));
        }

        /// <summary>
        /// Pick tickets not cleared, by number.
        /// </summary>
        public IEnumerable<PickTicketsEntity> GetAllStockPickDocuments()
        {
            // Ordering is on the ticket number, so navigation and listing agree on the sequence.
            return Tickets(_dBContext.Repository<tblPickTicket>().Table().Where(t => !t.bitCleared).OrderBy(t => t.strPkTkDocID));
        }

        /// <summary>
        /// The ticket's lines with their items' serial types; only the lines still to pick when
        /// openOnly is set.
        /// </summary>
        public IEnumerable<PickTicketsDTEntity> LoadDocumentForConversionDetails(string id, bool openOnly = false)
        {
            // When openOnly is false the second condition is always true and every line is
            // returned. When it is true, a line with quantity 10 and 4 picked is kept, while one
            // with 10 picked is dropped.
            return Lines(_dBContext.Repository<tblPickTicketsDT>().Table()
                .Where(d => d.strPkTkDocID == id && (!openOnly || d.decQtyPicked < d.decQty)).OrderBy(d => d.intLineNo));
        }

        /// <summary>
        /// The lines other open, unpicked tickets hold of the part at the location.
        /// </summary>
        public IEnumerable<PickTicketsDTEntity> GetFileRecordDataStockPicker(string id, string id1)
        {
            // The open-ticket numbers stay a query and are not loaded on their own; they only
            // narrow the line query through Contains. Here id is the part number and id1 the
            // location.
            var open = _dBContext.Repository<tblPickTicket>().Table().Where(t => !t.bitCleared && !t.bitPicked).Select(t => t.strPkTkDocID);
            return Lines(_dBContext.Repository<tblPickTicketsDT>().Table().Where(d => d.strPartNumber == id && d.strLocation == id1 && open.Contains(d.strPkTkDocID)));
        }

        /// <summary>
        /// The serial and lot numbers picked on the ticket; with withPartNumbers, each carries its
        /// line's part number.
        /// </summary>
        public IEnumerable<PickTicketsDTSerialEntity> GetPickTicketsDetailSerialData(string id, bool withPartNumbers)
        {
            // Part numbers are only loaded when asked for. ToDictionary needs each line number to
            // occur only once on the ticket.
            var lines = withPartNumbers
                ? _dBContext.Repository<tblPickTicketsDT>().Table().Where(d => d.strPkTkDocID == id).ToDictionary(d => d.intLineNo, d => d.strPartNumber)
                : new Dictionary<int, string>();
            // The rows are loaded before the projection because it uses the in-memory dictionary.
            // A null serial/lot type becomes 0, and PartNumber is null when part numbers were not
            // requested or the line is not found.
            return _dBContext.Repository<tblPickTicketsDTSerial>().Table().Where(s => s.strPkTkDocID == id).OrderBy(s => s.intLineNo).ToList()
                .Select(s => new PickTicketsDTSerialEntity
                {
                    PkTkDocID = s.strPkTkDocID, LineNo = s.intLineNo, SerialNumber = s.strSerialNumber, Quantity = s.decQty, Unit = s.strUnit, ID = s.lngID,
                    IsExpiryDate = s.bitExpiryDate, ExpiryDate = s.dteExpiryDate, SerialLotType = s.intSerialLotType ?? 0,
                    PartNumber = lines.ContainsKey(s.intLineNo) ? lines[s.intLineNo] : null
                }).ToList();
        }

        /// <summary>
        /// The user's stock-pick rights and default location; null for an unknown user.
        /// </summary>
        public UserEntity GetStockPickUserData(string NextId)
        {
            var user = _dBContext.Repository<tblUser>().Table().FirstOrDefault(u => u.strUserName == NextId);
            // Only the user name, the stock-pick flag and the default location are copied.
            return user == null ? null : new UserEntity { UserName = user.strUserName, WHStPick = user.blnWHStPick, LocName = user.strLocName };
        }

        /// <summary>
        /// Lots with stock in the bin.
        /// </summary>
        public IEnumerable<InvLotExtEntity> GetInventoryLotExtData(string partNumber, string location, long BinId)
        {
            // Lots whose quantity is zero or less are left out, so only lots that can still be
            // picked from appear.
            return _dBContext.Repository<tblInvLotExt>().Table()
                .Where(l => l.strPartNumber == partNumber && l.strLocName == location && l.lngBinID == BinId && l.decQty > 0).ToList()
                .Select(l => new InvLotExtEntity
                {
                    PartNumber = l.strPartNumber, LotNumber = l.strLotNumber, LocationName = l.strLocName, Quantity = l.decQty,
                    IsExpiryDate = l.bitExpiryDate, ExpiryDate = l.dteExpiryDate, UpdatedDate = l.dteUpdatedDate, BinId = l.lngBinID
                }).ToList();
        }

        /// <summary>
        /// Serials in stock (status in) in the bin.
        /// </summary>
        public IEnumerable<InvSerialExtEntity> GetInventorySerialExtData(string partNumber, string location, long binId)
        {
            // Only serials whose status is StatusIn are returned; serials out of stock in the same
            // bin are skipped.
            return _dBContext.Repository<tblInvSerialExt>().Table()
                .Where(s => s.strPartNumber == partNumber && s.strLocName == location && s.lngBinID == binId && s.intStatus == (int)SerialNumberStatusEnum.StatusIn).ToList()
                .Select(s => new InvSerialExtEntity
                {
                    PartNumber = s.strPartNumber, SerialNumber = s.strSerialNumber, LocationName = s.strLocName, Quantity = s.decQty, Status = s.intStatus,
                    DocID = s.strDocID, UpdatedDate = s.dteUpdatedDate, IsDimensionExist = s.bitDimensionExist, Dimension = s.strDimension, BinId = s.lngBinID
                }).ToList();
        }

        /// <summary>
        /// The items, or the listed ones.
        /// </summary>
        public IEnumerable<InvEntity> GetAllInventoryData(List<string> partNumberList = null)
        {
            // A null list returns every item, while an empty list matches none, because Contains
            // is false for every part.
            return _dBContext.Repository<tblInv>().Table().Where(i => partNumberList == null || partNumberList.Contains(i.strPartNumber)).ToList()
                .Select(i => new InvEntity { PartNumber = i.strPartNumber, Desc = i.strDesc, Type = i.intType, StockUnit = i.strStockUnit, UseBOM = i.bitUseBOM }).ToList();
        }

        /// <summary>
        /// Stock of the items at each location, or of the listed items.
        /// </summary>
        public IEnumerable<InvExtEntity> GetAllInventoryExtData(List<string> partNumberList = null)
        {
            // This uses the same null-versus-empty rule as the item list above, applied to the
            // per-location stock rows.
            return _dBContext.Repository<tblInvExt>().Table().Where(e => partNumberList == null || partNumberList.Contains(e.strPartNumber)).ToList()
                .Select(e => new InvExtEntity { PartNumber = e.strPartNumber, LocName = e.strLocName, OnHand = e.decOnHand, Avail = e.decAvail, Alloc = e.decAlloc }).ToList();
        }

        /// <summary>
        /// The part's serial type: whether it is tracked, serial (0) or lot (1), and the type's name.
        /// </summary>
        public IEnumerable<InventorySerialTypesEntity> GetInventorySerialTypeData(string id)
        {
            // An unknown part yields an empty list instead of null, so callers can enumerate the
            // result without checking.
            var item = _dBContext.Repository<tblInv>().Table().FirstOrDefault(i => i.strPartNumber == id);
            if (item == null)
            {
                return new List<InventorySerialTypesEntity>();
            }
            var type = _dBContext.Repository<tblInvSerialType>().Table().FirstOrDefault(s => s.strInvSerialType == item.strInvSerialType);
            return new List<InventorySerialTypesEntity>
            {
                new InventorySerialTypesEntity
                {
                    // When the item names no serial type that exists, Type is 0 and IsMethod is
                    // false.
                    IsInventorySerialType = item.bitInvSerialType, InventorySerialType = item.strInvSerialType, Type = type != null ? type.intType : (byte)0,
                    IsMethod = type != null && type.bitMethod
                }
            };
        }

        /// <summary>
        /// The item's type and whether it is built from a bill of materials; null for an unknown part.
        /// The location is the line's, the item's type is the same at every location.
        /// </summary>
        public InvEntity GetInvTypeForBOMFromStockpick(string partNumber, string location)
        {
            // The result is the item list narrowed to the single part; FirstOrDefault gives null
            // when the part is not found.
            return GetAllInventoryData(new List<string> { partNumber }).FirstOrDefault();
        }

        public CustomerEntity GetCustomerInfoByCustomerNo(string id)
        {
            // The id is matched against the customer name column. Both the plain and the
            // str-prefixed properties are filled from the same fields.
            var c = _dBContext.Repository<tblCustomer>().Table().FirstOrDefault(x => x.strCustName == id);
            return c == null ? null : new CustomerEntity
            {
                CustomerName = c.strCustName, strCustName = c.strCustName, Description = c.strCustDesc, strCustDesc = c.strCustDesc, City = c.strCity,
                Phone = c.strPhone, CellPhone = c.strCellPhone, Email = c.strEmail, BalDue = c.decBalDue, OpenOrders = c.decOpenOrders,
                IsCreditCtrl = c.bitCreditCtrl, CreditLimit = c.decCreditLimit, IsCreditHold = c.bitCreditHold, Pricelist = c.strPricelist, Term = c.strTerm, Notes = c.strNotes
            };
        }

        /// <summary>
        /// The customer's credit control: limit, balance, open orders and hold.
        /// </summary>
        public CustomerEntity GetCreditHoldsData(string id)
        {
            // Returns the full customer record, which includes the credit fields.
            return GetCustomerInfoByCustomerNo(id);
        }

        public string GetCustomerPricelistData(string id)
        {
            // Gives null both for an unknown customer and for a customer that has no price list.
            return _dBContext.Repository<tblCustomer>().Table().Where(c => c.strCustName == id).Select(c => c.strPricelist).FirstOrDefault();
        }

        /// <summary>
        /// The customer's first (loadFirst) or last open pick ticket whose number starts with docType.
        /// </summary>
        public string NavigateDocumentNumberByCustomer(string docType, string customerNo, bool loadFrist)
        {
            // A null docType becomes an empty prefix, which every ticket number starts with, so
            // all of the customer's open tickets qualify.
            var tickets = _dBContext.Repository<tblPickTicket>().Table()
                .Where(t => !t.bitCleared && t.strCustName == customerNo && t.strPkTkDocID.StartsWith(docType ?? string.Empty)).Select(t => t.strPkTkDocID);
            // loadFrist true gives the lowest number and false the highest.
            return loadFrist ? tickets.OrderBy(t => t).FirstOrDefault() : tickets.OrderByDescending(t => t).FirstOrDefault();
        }

        /// <summary>
        /// The open pick ticket before (isPrevious) or after the given one; the first or last when
        /// none is given.
        /// </summary>
        public string NavigateDocumentNumberByNumber(string docType, bool isPrevious, string id)
        {
            // Cleared tickets never take part in navigation.
            var tickets = _dBContext.Repository<tblPickTicket>().Table()
                .Where(t => !t.bitCleared && t.strPkTkDocID.StartsWith(docType ?? string.Empty)).Select(t => t.strPkTkDocID);
            if (string.IsNullOrEmpty(id))
            {
                // With no current ticket, moving to the previous one starts from the highest
                // number and moving to the next one starts from the lowest.
                return isPrevious ? tickets.OrderByDescending(t => t).FirstOrDefault() : tickets.OrderBy(t => t).FirstOrDefault();
            }
            // Take tickets PT001, PT002 and PT003 with id PT002: previous gives PT001 and next
            // gives PT003. From PT001, previous gives null.
            return isPrevious ? tickets.Where(t => t.CompareTo(id) < 0).OrderByDescending(t => t).FirstOrDefault()
                : tickets.Where(t => t.CompareTo(id) > 0).OrderBy(t => t).FirstOrDefault();
        }

        /// <summary>
        /// Records the pick: each line's picked quantity (no more than ordered unless picking over is
        /// allowed), the serial and lot numbers picked in place of the ones before, the notes, and the
        /// ticket as picked on the document date once every line is. Returns "Done".
        /// </summary>
        public string ProcessDocument(string userName, DateTime systemDate, DateTime documentDate, string documentNumber, string notes,
            List<PickTicketsDTEntity> lines, string tempGuid, List<InvExtBinEntity> invBinExtRowId, bool isPickingAllow, bool isAdjusting,
            string customerName, List<SerialNumberAdjustEntity> serialNumberAdjust, bool isInvEntries, List<InvBOMEntity> listBOM = null,
            List<InvExtBinEntity> invBinExtRowIdBOM = null)
        {
            // If anything throws before Complete, the scope is disposed without committing, and
            // none of the changes below are kept.
            using (var scope = new TransactionScope())
            {
                // A cleared ticket is treated the same as a missing one.
                var ticket = _dBContext.Repository<tblPickTicket>().Table().FirstOrDefault(t => t.strPkTkDocID == documentNumber && !t.bitCleared);
                if (ticket == null)
                {
                    throw new InvalidUserOperationException("Pick Ticket " + documentNumber + " does not exist or has already been processed.");
                }
                // The ticket's rows are loaded once and updated in place. The picked check further
                // down then sees the new quantities even for lines that were not passed in.
                var rows = _dBContext.Repository<tblPickTicketsDT>().Table().Where(d => d.strPkTkDocID == documentNumber).ToList();
                foreach (var line in lines ?? new List<PickTicketsDTEntity>())
                {
                    // A line number that the ticket does not have is skipped silently.
                    var row = rows.FirstOrDefault(d => d.intLineNo == line.LineNo);
                    if (row == null)
                    {
                        continue;
                    }
                    // With a row quantity of 5 and a picked quantity of 6, the call throws unless
                    // over-picking is allowed, and the scope rolls back.
                    if (!isPickingAllow && line.QuantityPicked > row.decQty)
                    {
                        throw new InvalidUserOperationException("Picked quantity exceeds the ticket's quantity - " + row.strPartNumber);
                    }
                    // The picked quantity replaces the stored one; it is not added to it.
                    row.decQtyPicked = line.QuantityPicked;
                }
                // A null list leaves the saved serials as they are. An empty list deletes all of
                // them and inserts none.
                if (serialNumberAdjust != null)
                {
                    // The old serial and lot rows are deleted before the new ones are inserted, so
                    // the ticket ends up with exactly the list that was passed in.
                    foreach (var old in _dBContext.Repository<tblPickTicketsDTSerial>().Table().Where(s => s.strPkTkDocID == documentNumber).ToList())
                    {
                        _dBContext.Repository<tblPickTicketsDTSerial>().Delete(old);
                    }
                    foreach (var serial in serialNumberAdjust)
                    {
                        _dBContext.Repository<tblPickTicketsDTSerial>().Insert(new tblPickTicketsDTSerial
                        {
                            strPkTkDocID = documentNumber, intLineNo = serial.LineNumber, strSerialNumber = serial.SerialNumber, decQty = serial.Quantity,
                            strUnit = serial.Unit, bitExpiryDate = serial.IsExpiryDateExists, dteExpiryDate = serial.ExpiryDate, intSerialLotType = serial.SerialLotType
                        });
                    }
                }
                ticket.strPTNote = notes;
                // The check covers every row on the ticket. With rows (qty 5, picked 5) and (qty
                // 3, picked 2) the ticket is not picked. A ticket with no rows counts as picked,
                // because All is true on an empty set.
                ticket.bitPicked = rows.All(d => d.decQtyPicked >= d.decQty);
                // The picked date is set only together with the flag and is cleared when the
                // ticket is not fully picked.
                ticket.dtePicked = ticket.bitPicked ? documentDate : (DateTime?)null;
                // Save has to come before Complete so that the writes are inside the transaction
                // that gets committed.
                _dBContext.Save();
                scope.Complete();
            }
            return "Done";
        }

        /// <summary>
        /// Takes a pick back: the given lines' picked quantities (when they were saved) and the given
        /// serial and lot numbers come off the ticket, which is no longer picked. Returns "Done".
        /// </summary>
        public string RemoveStockPick(string docType, string docId, bool isDtSaved, DateTime today, string User,
            List<SerialNumberAdjustEntity> pickTicketSerialNumbers, List<PickTicketsDTEntity> pickTicketDT)
        {
            using (var scope = new TransactionScope())
            {
                // Unlike ProcessDocument, this lookup does not skip cleared tickets.
                var ticket = _dBContext.Repository<tblPickTicket>().Table().FirstOrDefault(t => t.strPkTkDocID == docId);
                if (ticket == null)
                {
                    throw new InvalidUserOperationException("Pick Ticket " + docId + " does not exist.");
                }
                // When the lines were never saved, their picked quantities are left as they are.
                if (isDtSaved)
                {
                    var lineNumbers = (pickTicketDT ?? new List<PickTicketsDTEntity>()).Select(l => l.LineNo).ToList();
                    foreach (var row in _dBContext.Repository<tblPickTicketsDT>().Table().Where(d => d.strPkTkDocID == docId && lineNumbers.Contains(d.intLineNo)).ToList())
                    {
                        // The picked quantity is reset to zero, not reduced by some amount.
                        row.decQtyPicked = 0;
                    }
                }
                foreach (var serial in pickTicketSerialNumbers ?? new List<SerialNumberAdjustEntity>())
                {
                    // Every row matching the ticket, the line and the serial number is deleted,
                    // including any duplicates.
                    foreach (var row in _dBContext.Repository<tblPickTicketsDTSerial>().Table()
                        .Where(s => s.strPkTkDocID == docId && s.intLineNo == serial.LineNumber && s.strSerialNumber == serial.SerialNumber).ToList())
                    {
                        _dBContext.Repository<tblPickTicketsDTSerial>().Delete(row);
                    }
                }
                // The ticket is marked as not picked whatever its lines now hold.
                ticket.bitPicked = false;
                ticket.dtePicked = null;
                _dBContext.Save();
                scope.Complete();
            }
            return "Done";
        }

        /// <summary>
        /// The rows are loaded first and then mapped in memory into the entity that callers use.
        /// </summary>
        private static List<PickTicketsEntity> Tickets(IQueryable<tblPickTicket> tickets)
        {
            return tickets.ToList().Select(t => new PickTicketsEntity
            {
                PkTkDocID = t.strPkTkDocID, OrdDocID = t.strOrdDocID, SystemDate = t.dteSystemDate, JournalDate = t.dteJournalDate, Required = t.dteRequired,
                UserName = t.strUserName, CustName = t.strCustName, SoldTo = t.strSoldTo, ShipTo = t.strShipTo, Reference = t.strReference, Notes = t.strNotes,
                IsPrinted = t.bitPrinted, IsPicked = t.bitPicked, Picked = t.dtePicked, IsCleared = t.bitCleared, SalesName = t.strSalesName, AddInfo = t.strAddInfo,
                PTNote = t.strPTNote, DelMethodCode = t.strDelMethodCode, IsDA = t.bitDA
            }).ToList();
        }

        /// <summary>
        /// Lines are enriched in three queries: the lines themselves, their distinct items and all
        /// serial types. This avoids a separate lookup for each line.
        /// </summary>
        private List<PickTicketsDTEntity> Lines(IQueryable<tblPickTicketsDT> lines)
        {
            var rows = lines.ToList();
            var parts = rows.Select(r => r.strPartNumber).Distinct().ToList();
            var items = _dBContext.Repository<tblInv>().Table().Where(i => parts.Contains(i.strPartNumber)).ToList();
            var types = _dBContext.Repository<tblInvSerialType>().Table().ToList();
            return rows.Select(d =>
            {
                var item = items.FirstOrDefault(i => i.strPartNumber == d.strPartNumber);
                // A serial type is only looked up when the item is marked as tracked. Otherwise
                // SerialLotType is 0 and the IsMethod and IsDimensionExist flags are false.
                var type = item != null && item.bitInvSerialType ? types.FirstOrDefault(s => s.strInvSerialType == item.strInvSerialType) : null;
                // QuantityPicked and PickedQty both start from the stored picked quantity.
                return new PickTicketsDTEntity
                {
                    PkTkDocID = d.strPkTkDocID, LineNo = d.intLineNo, PartNumber = d.strPartNumber, Location = d.strLocation, Description = d.strPartDesc,
                    Quantity = d.decQty, QuantityPicked = d.decQtyPicked, PickedQty = d.decQtyPicked, Unit = d.strUnit, Type = d.intType, BinLoc = d.strBinLoc,
                    InvField1 = d.strInvField1, InvField2 = d.strInvField2, InvField3 = d.strInvField3, InvField4 = d.strInvField4, InvField5 = d.strInvField5,
                    InvField6 = d.strInvField6, IsInventorySerialType = item != null && item.bitInvSerialType, InvSerialType = item != null ? item.strInvSerialType : null,
                    SerialLotType = type != null ? type.intType : (byte)0, IsMethod = type != null && type.bitMethod, IsDimensionExist = type != null && type.bitDimensionExist,
                    BarCode = item != null ? item.strBarCode : null, BarCode2 = item != null ? item.strBarCode2 : null
                };
            }).ToList();
        }
    }
}
