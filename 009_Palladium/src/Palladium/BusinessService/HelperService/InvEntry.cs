using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Palladium.Common.Enums;
using Palladium.Entities;
using Palladium.Model;

namespace Palladium.BusinessService.HelperService
{
    /// <summary>
    /// Stock journal of one document: collects its stock lines and bin movements, values them at
    /// CommitJournal (average cost at the location unless the caller specifies the value) and
    /// writes them to the inventory tracking tables at uCommitInvTrans. Lines are addressed by
    /// their 1-based position in the order they were added.
    /// </summary>
    //the clients post it as JSON with its lines and tracking ID only
    [JsonObject(MemberSerialization.OptIn)]
    public class InvEntry : BaseService
    {
        private readonly InvEntryTypeEnum _entryType;
        private readonly DateTime _transactionDate;
        [JsonProperty]
        private readonly List<InvEntryLineEntity> _entries = new List<InvEntryLineEntity>();
        private readonly List<InvEntryLineEntity> _kitEntries = new List<InvEntryLineEntity>();
        private readonly List<InvBinLineEntity> _binEntries = new List<InvBinLineEntity>();
        private readonly HashSet<InvEntryLineEntity> _revalueEntries = new HashSet<InvEntryLineEntity>();

        public List<InvEntryLineEntity> _addingEntries = new List<InvEntryLineEntity>();
        public List<InvEntryLineEntity> _removingEntries = new List<InvEntryLineEntity>();

        public bool IsTerminal { get; private set; }
        public eTIMSStockType StockType { get; private set; }
        [JsonProperty]
        public long InvTrackingID { get; private set; }

        [JsonConstructor]
        public InvEntry(InvEntryTypeEnum entryType, DateTime transactionDate, bool isTerminal = false, eTIMSStockType stockType = eTIMSStockType.Adjustment) : base(false)
        {
            _entryType = entryType;
            _transactionDate = transactionDate;
            IsTerminal = isTerminal;
            StockType = stockType;
        }

        public InvEntry(InvEntryTypeEnum entryType, DateTime transactionDate, string connectionString, bool isTerminal) : this(entryType, transactionDate, isTerminal)
        {
            if (!string.IsNullOrEmpty(connectionString))
            {
                _dBContext = new Model.DBContext.DbContext(connectionString);
            }
        }

        public int EntriesCount { get { return _entries.Count; } }
        public int AddEntriesCount { get { return _addingEntries.Count; } }
        public int RemoveEntriesCount { get { return _removingEntries.Count; } }

        public InvEntryLineEntity Entries(int index)
        {
            return _entries[index];
        }

        /// <summary>
        /// The stock-in quantity of a line. The sales kinds (invoices, delivery advices and their
        /// stock corrections) and the workshop's used stock add the issued quantity positive, as their callers do; the other
        /// kinds add stock in positive and stock out negative.
        /// </summary>
        private decimal QtyIn(decimal qty)
        {
            bool issues = _entryType == InvEntryTypeEnum.Sales || _entryType == InvEntryTypeEnum.SalesDeliveryAdvice || _entryType == InvEntryTypeEnum.ietStockCor || _entryType == InvEntryTypeEnum.eijc_ProcessDocIJ;
            return issues ? -qty : qty;
        }

        /// <summary>
        /// Adds a stock line; a negative quantity takes stock out (for the sales kinds, a positive one). A kit's bill of materials adds
        /// its components (QtyToUse per kit) under the kit's position.
        /// </summary>
        public void Add(string partNumber, string location, decimal qty, int lineNo, bool specifyValue = false, decimal specifiedValue = 0,
            decimal buyUnitCost = 0, decimal sellingPrice = 0, bool discountTax = false, decimal standardCost = 0, decimal lastReceivedCost = 0,
            bool zeroStockValue = false, decimal lppPerStockUnit = 0, bool setLinkedValueZero = false, bool autoBuild = false,
            bool reversingDeliveryAdvice = false, bool returnStock = false, bool isKit = false, List<InvBOMEntity> billOfMaterials = null, bool revalue = false)
        {
            var line = new InvEntryLineEntity
            {
                PartNumber = partNumber, Location = location, Qty = qty, LineNo = lineNo, SpecifyValue = specifyValue, SpecifiedValue = specifiedValue,
                BuyUnitCost = buyUnitCost, SellingPrice = sellingPrice, DiscountTax = discountTax, StandardCost = standardCost,
                LastReceivedCost = lastReceivedCost, ZeroStockValue = zeroStockValue || setLinkedValueZero, LPPPerStockUnit = lppPerStockUnit,
                AutoBuild = autoBuild, ReversingDeliveryAdvice = reversingDeliveryAdvice, ReturnStock = returnStock
            };
            _entries.Add(line);
            if (revalue)
            {
                _revalueEntries.Add(line);
            }
            if (billOfMaterials != null)
            {
                foreach (var component in billOfMaterials)
                {
                    _kitEntries.Add(new InvEntryLineEntity
                    {
                        PartNumber = component.PartItemNumber, Location = string.IsNullOrEmpty(component.LocName) ? location : component.LocName,
                        Qty = component.QtyToUse * qty, LineNo = lineNo, MainLineNo = _entries.Count
                    });
                }
            }
        }

        public void AddBinEntries(string partNumber, string location, decimal qty, int lineNo, long binId, bool autoBuild = false, List<InvExtBinEntity> lineBins = null)
        {
            _binEntries.Add(new InvBinLineEntity { PartNumber = partNumber, Location = location, Qty = qty, LineNo = lineNo, BinId = binId, AutoBuild = autoBuild, MainLineNo = _entries.Count });
        }

        /// <summary>
        /// Reads each line's item type, accounts and stock at its location, values the lines and
        /// sorts them into adding and removing entries; takes the next tracking ID. Entries are read
        /// for the ledger only after this.
        /// </summary>
        public void CommitJournal(bool isReversal = false, bool isWorkshop = false, bool isCostFromLocation = true, bool isRevaluation = false)
        {
            _addingEntries.Clear();
            _removingEntries.Clear();
            foreach (var line in _entries.Concat(_kitEntries))
            {
                LoadItem(line);
                ValueLine(line, _revalueEntries.Contains(line) || (isRevaluation && line.Qty == 0));
                if (line.MainLineNo == 0)
                {
                    (QtyIn(line.Qty) < 0 || (line.Qty == 0 && line.AmountAssetIsCredit) ? _removingEntries : _addingEntries).Add(line);
                }
            }
            InvTrackingID = 0;
            InvTrackingID = GetLastInvTrackId() + 1;
        }

        /// <summary>
        /// Values one line. Stock out is costed at the location's average cost (last received cost,
        /// then standard cost, when nothing is on hand) unless the caller specified the value; a
        /// revaluation moves value only, upwards for a positive value. Sales lines also carry the
        /// revenue and the cost of sales.
        /// </summary>
        private void ValueLine(InvEntryLineEntity line, bool revalue)
        {
            decimal unitCost = line.OnHandQty > 0 ? line.OnHandValue / line.OnHandQty
                : line.LastReceivedCost != 0 ? line.LastReceivedCost : line.StandardCost;
            decimal value = line.SpecifyValue || revalue ? line.SpecifiedValue : Math.Round(line.Qty * unitCost, 2);
            if (line.ZeroStockValue || line.IsService())
            {
                value = 0;
            }
            bool isOut = revalue ? value < 0 : QtyIn(line.Qty) < 0 || (line.Qty == 0 && value < 0);
            line.SpecifiedValue = Math.Abs(value);
            line.AmountAsset = line.SpecifiedValue;
            line.AmountAssetIsCredit = isOut;
            bool isSale = _entryType == InvEntryTypeEnum.Sales || _entryType == InvEntryTypeEnum.SalesDeliveryAdvice;
            line.AmountCOGS = isSale ? line.SpecifiedValue : 0;
            line.AmountExp = line.AmountCOGS;
            line.AmountExpIsCredit = !isOut;
            line.AmountRevenue = isSale ? Math.Abs(line.SellingPrice) : 0;
            line.AmountRevenueIsCredit = isOut;
            line.AmountVariance = 0;
        }

        private void LoadItem(InvEntryLineEntity line)
        {
            var item = _dBContext.Repository<tblInv>().Table().FirstOrDefault(x => x.strPartNumber == line.PartNumber);
            var stock = _dBContext.Repository<tblInvExt>().Table().FirstOrDefault(x => x.strPartNumber == line.PartNumber && x.strLocName == line.Location);
            if (item != null)
            {
                line.Type = item.intType;
                line.AutoBuild = line.AutoBuild || item.bitAutoBuild;
                line.StandardCost = line.StandardCost != 0 ? line.StandardCost : item.decStandardCost;
            }
            if (stock != null)
            {
                line.OnHandQty = stock.decOnHand;
                line.OnHandValue = stock.decValue;
                var accounts = _dBContext.Repository<tblAccountSet>().Table().FirstOrDefault(x => x.strAcctSet == stock.strAcctSet);
                if (accounts != null)
                {
                    line.AssetAccount = accounts.intGLAsset;
                    line.RevenueAccount = accounts.intGLRevenue;
                    line.ExpenseAccount = accounts.intGLExpCOGS;
                    line.VarianceAccount = accounts.intGLVariance;
                }
            }
        }

        /// <summary>
        /// Writes the tracking header and a row per line, and moves the on-hand quantity and value
        /// of each location and bin. Runs after the ledger journal so the rows carry its number.
        /// </summary>
        public void uCommitInvTrans(long journalId, InvTrackingModuleTypesEnum module, string source, string comment, string userName,
            bool isReversal = false, bool isPointOfSale = false, bool isSync = false)
        {
            var header = new tblInvTracking
            {
                lngInvTrackID = InvTrackingID, dteSystemDate = DateTime.Now, dteJournalDate = _transactionDate, strUserName = userName ?? string.Empty,
                lngJourID = journalId, intModule = (byte)module, strSource = source, strComment = comment
            };
            _dBContext.Repository<tblInvTracking>().Insert(header);
            foreach (var line in _entries.Concat(_kitEntries))
            {
                decimal signedValue = line.AmountAssetIsCredit ? -line.SpecifiedValue : line.SpecifiedValue;
                _dBContext.Repository<tblInvTrackingDT>().Insert(new tblInvTrackingDT
                {
                    lngInvTrackID = InvTrackingID, strPartNumber = line.PartNumber, strLocName = line.Location, intLineNo = line.LineNo, strSource = source,
                    decQty = QtyIn(line.Qty), decQtyIn = Math.Max(QtyIn(line.Qty), 0), decQtyOut = Math.Max(-QtyIn(line.Qty), 0), decValue = signedValue,
                    decValueIn = Math.Max(signedValue, 0), decValueOut = Math.Max(-signedValue, 0), decRevenue = line.AmountRevenue, decCOGS = line.AmountCOGS,
                    decVariance = line.AmountVariance, bitService = line.IsService(), decOnHand = line.OnHandQty, decNewOnHand = line.OnHandQty + QtyIn(line.Qty),
                    bitNegTrans = line.OnHandQty + QtyIn(line.Qty) < 0, bitDiscountTax = line.DiscountTax, decStandardCost = line.StandardCost, decLastPPUnit = line.LastReceivedCost
                });
                var stock = _dBContext.Repository<tblInvExt>().Table().FirstOrDefault(x => x.strPartNumber == line.PartNumber && x.strLocName == line.Location);
                if (stock != null && !line.IsService())
                {
                    stock.decOnHand += QtyIn(line.Qty);
                    stock.decValue += signedValue;
                }
            }
            foreach (var bin in _binEntries)
            {
                var binStock = _dBContext.Repository<tblInvExtBin>().Table().FirstOrDefault(x => x.strPartNumber == bin.PartNumber && x.strLocName == bin.Location && x.lngBinID == bin.BinId);
                if (binStock != null)
                {
                    binStock.decOnHand += QtyIn(bin.Qty);
                }
            }
            _dBContext.Save();
        }

        /// <summary>
        /// The tracking ID taken at CommitJournal, or the last one written before it.
        /// </summary>
        public long GetLastInvTrackId()
        {
            if (InvTrackingID != 0)
            {
                return InvTrackingID;
            }
            var ids = _dBContext.Repository<tblInvTracking>().Table().Select(x => (long?)x.lngInvTrackID);
            return ids.Max() ?? 0;
        }

        /// <summary>
        /// Cost of sales of the line at the 1-based position.
        /// </summary>
        public decimal ReturnCOGS(int position)
        {
            return position > 0 && position <= _entries.Count ? _entries[position - 1].AmountCOGS : 0;
        }

        /// <summary>
        /// Cost of sales of a kit line: the line itself and the components added under it.
        /// </summary>
        public decimal ReturnCOGSKIT(int position)
        {
            return ReturnCOGS(position) + _kitEntries.Where(x => x.MainLineNo == position).Sum(x => x.AmountCOGS);
        }

        public decimal ReturnDACOGS(int position)
        {
            return ReturnCOGSKIT(position);
        }
    }
}
