/*
 * Bundles what a document removal step works on: the document and customer keys, its serial rows,
 * grid rows and bin rows. It also carries the currency values, a tracking ID, COGS and any caught
 * exception.
 */
using NorreLio.Obberen.Common.Tax;
using System;
using System.Collections.Generic;

namespace Palladium.Entities
{
    public class CustomSetDARemoveDocumentEntity : BaseEntity
    {
        #region Public Property
        public string UserName { get; set; }
        public string DocNumber { get; set; }
        public string SOReasonCode { get; set; }
        /// <summary>
        /// SerialUserDataEntity, GridData and ListInvBinExtRowId have no initializer, so each is
        /// null until a caller assigns a list.
        /// </summary>
        public List<CustomDASerialNumberEntity> SerialUserDataEntity { get; set; }
        public DateTime DocDate { get; set; }

        public System.Collections.ObjectModel.ObservableCollection<OrderDocDADTEntity> GridData { get; set; }
        public string CustNumber { get; set; }
        public int DocumentDepartment { get; set; }

        public decimal ExchangeRate { get; set; }
        public decimal SubTotal { get; set; }

        /// <summary>
        /// ExceptionData is null unless a caller stores an exception in it.
        /// </summary>
        public Exception ExceptionData { get; set; }

        public string CustCurrencyCode { get; set; }
        public bool IsForeign { get; set; }
        public List<InvExtBinEntity> ListInvBinExtRowId { get; set; }
        #endregion

        public long InvTrackID { get; set; }

        public decimal COGS { get; set; }

    }
}
