/*
 * Describes an inventory transfer as a header with lines. Each line carries source and destination
 * bin codes and a list of serial or lot entries. A helper class bundles document and selection
 * state. Every member is an auto-property without an initializer, so lists, strings and the
 * exception start null, numbers start at 0 and dates at DateTime.MinValue until a caller fills
 * them.
 */
using System;
using System.Collections.Generic;

namespace Palladium.Entities.SoapAPI.WH
{
    public class InvTransferDocument
    {
        public string   DocNumber    { get; set; }
        public DateTime JournalDate  { get; set; }
        public string   UserName     { get; set; }
        public string   FromLocation { get; set; }
        public string   ToLocation   { get; set; }
        public string   Comment      { get; set; }
        /// <summary>
        /// AccountNumber is an int here and Department a string, the reverse of Inv.Adjustment, so
        /// values moved between the two need conversion.
        /// </summary>
        public int      AccountNumber{ get; set; }
        public string   Department   { get; set; }
        /// <summary>
        /// Stored as given, not summed from Lines.
        /// </summary>
        public decimal  Total        { get; set; }

        public List<InvTransferDocumentLine> Lines { get; set; }
    }

    public class InvTransferDocumentLine
    {
        public int     LineNo     { get; set; }
        public string  PartNumber { get; set; }
        public decimal Quantity   { get; set; }
        public decimal UnitCost   { get; set; }
        public decimal Amount     { get; set; }

        public string FromBinCode { get; set; }
        public string ToBinCode   { get; set; }
        public string StockUnit   { get; set; }

        /// <summary>
        /// Null until assigned, so readers must check for null before iterating.
        /// </summary>
        public List<SerialLotNumberEntity> SerialLotNumbers { get; set; }
    }

    public class SerialLotNumberEntity
    {
        public string    Serial     { get; set; }
        public decimal   Quantity   { get; set; }
        /// <summary>
        /// Nullable, so null records that no expiry date was given, which is distinct from any real
        /// date.
        /// </summary>
        public DateTime? ExpiryDate { get; set; }
    }

    public class SoapInvTransferHelper
    {
        public Inventory.InvTransferDocDTEntity           InvTransferDocDTEntity      { get; set; }
        public DateTime                                   BuildDate                   { get; set; }
        /// <summary>
        /// ObservableCollection raises events when items are added or removed. Replacing the whole
        /// collection through this setter raises none, because the class does not implement
        /// INotifyPropertyChanged.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<Inventory.InvTransferDocDTEntity> InvTransferDocDTEntities { get; set; }
        public string                                     SelectedFromLocation       { get; set; }
        public string                                     SelectedToLocation         { get; set; }
        public int                                        TransType                  { get; set; }
        public int                                        BranchTransferReceipt      { get; set; }
        public int                                        BranchTransfer             { get; set; }
        public bool                                       IsGoodsInTransitChecked  { get; set; }
        public string                                     DocNumber      { get; set; }
        public GLEntryHelperEntity                        GLEntryHelper    { get; set; }
        public string                                     GoodsInTransit             { get; set; }
        public string                                     SelectedDepartment { get; set; }
        public System.Collections.ObjectModel.ObservableCollection<string> DepartmentList       { get; set; }
        public string     Comment          { get; set; }
        public bool       PL_DepartmentsEnabled { get; set; }
        public bool       PL_NonIntegratedStock { get; set; }
        /// <summary>
        /// A long, while DocNumber is a string; nothing here converts between them.
        /// </summary>
        public long       NextDocNumber      { get; set; }
        public decimal    Total              { get; set; }
        public DateTime   RequiredDate       { get; set; }
        public bool       IsFromBTOToBT { get; set; }
        public string     DocToConvert            { get; set; }
        public string     TempGuid                { get; set; }
        public bool       IsManPromtekRead        { get; set; }
        public string     CompCode                { get; set; }
        /// <summary>
        /// Holds an Exception as data; nothing in this class throws or inspects it.
        /// </summary>
        public Exception  ExceptionData            { get; set; }
    }
}
