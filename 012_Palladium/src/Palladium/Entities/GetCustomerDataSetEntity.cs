/*
 * Carries the parameters for a customer list query, covering user, customer number, search text,
 * paging and sort index, and an inactive filter.
 */
namespace Palladium.Entities
{
    public class GetCustomerDataSetEntity : BaseEntity
    {
        public string UserName { get; set; }
        private bool _inActive;
        /// <summary>
        /// The only property that raises OnPropertyChanged, so a bound checkbox tracks it while the
        /// other parameters do not notify.
        /// </summary>
        public bool InActive
        {
            get
            {
                return _inActive;
            }
            set
            {
                _inActive = value;
                OnPropertyChanged("InActive");
            }

        }
        public bool BPToolsMode { get; set; }
        public string CustomerNumber { get; set; }
        public string Childrens { get; set; }
        public string CustNameInDB { get; set; }
        public string SearchText { get; set; }
        /// <summary>
        /// PageIndex, PageSize and SortIndex default to 0, and nothing here range-checks them.
        /// </summary>
        public int PageIndex { get; set; }
        public int PageSize { get; set; }
        public int SortIndex { get; set; }

    }
}
