/*
 * A sales response with result code, message and date, a data payload, an id string and a receipt
 * number, plus a small stock item class.
 */
namespace Palladium.Entities.CommonEntity
{
    public class ZambiaSalesResponseEntity : BaseEntity
    {
        #region "Declaration"

        #endregion

        #region "Properties"

        public string resultCd
        {
            get;
            set;
        }

        public string resultMsg
        {
            get;
            set;
        }

        public string resultDt
        {
            get;
            set;
        }

        /// <summary>
        /// No constructor sets data, so it stays null until assigned, unlike the classification
        /// response, which creates its payload.
        /// </summary>
        public SalesData data
        {
            get;
            set;
        }

        public string sdcId
        {
            get;
            set;
        }

        public int rcptNo
        {
            get;
            set;
        }
        #endregion

        #region "Constructor"

        #endregion
    }

    public class StockItemList
    {
        #region "Properties"
        public string itemCd
        {
            get;
            set;
        }

        /// <summary>
        /// The quantity is decimal, so fractional amounts are kept exactly.
        /// </summary>
        public decimal rsdQty
        {
            get;
            set;
        }
        #endregion

        #region "Constructor"

        #endregion
    }
}
