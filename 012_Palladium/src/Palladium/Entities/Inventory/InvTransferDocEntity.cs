/*
 * Holds the header of an inventory transfer document: IDs, dates, user, from and to locations,
 * total, account and delivery method, plus its InvTransferDocDTEntity lines and the GRV line and
 * serial lists carried with it.
 */
using Palladium.Entities.AccountsPayable;
using System;
using System.Collections.Generic;



namespace Palladium.Entities.Inventory
{
    public class InvTransferDocEntity : BaseEntity
    {
        public string TransferDocID { get; set; }
        public long InvTrackID { get; set; }
        public long JournalID { get; set; }
        public DateTime SystemDate { get; set; }
        public DateTime JournalDate { get; set; }
        public DateTime RequiredDate { get; set; }
        public string UserName { get; set; }
        public string FromLocation { get; set; }
        public string ToLocation { get; set; }
        public string Comment { get; set; }
        public decimal Total { get; set; }
        /// <summary>
        /// Nullable, so a transfer without a department needs no placeholder number.
        /// </summary>
        public int? Department { get; set; }
        public string Currency { get; set; }
        public long NextDocNumber { get; set; }
        public string Account { get; set; }
        public string AccountDesc { get; set; }
        public string DelMethodCode { get; set; }
        /// <summary>
        /// None of these lists is initialized here, so each is null until a caller assigns it.
        /// </summary>
        public List<InvTransferDocDTEntity> InvTransferDocDTList { get; set; }
        public List<GRVOrderDocDTUpdateEntity> GRVOrderDocDTList { get; set; }
        public List<SerialNumberUpdateEntity> GRVOrderDocDTSerialList { get; set; }
        public bool IsCleared { get; set; }
        public bool WarehouseTrf { get; set; }
        
    }
}
