/*
 * Describes an inventory location: name, description, default flag, type number, flags named for
 * customer sale and return and vendor receive and return, plus display text and a bin code. Each
 * of these stores into a private member and passes its own name to OnPropertyChanged.
 * LocationCount and UserName are plain auto-properties that call nothing. Setters do not compare
 * old and new values, so every assignment calls OnPropertyChanged.
 */
using System;

namespace Palladium.Entities
{
    public class InvLocEntity : BaseEntity
    {
        #region Constructor
        public InvLocEntity() { }
        #endregion

        #region AutoGen Properties
        private string _locName { get; set; }
        public string LocName
        {
            get { return _locName; }
            set
            {

                _locName = value;
                OnPropertyChanged("LocName");
            }
        }

        private string _desc { get; set; }
        public string Desc
        {
            get { return _desc; }
            set
            {

                _desc = value;
                OnPropertyChanged("Desc");
            }
        }

        /// <summary>
        /// Default is a per-object flag; nothing here keeps only one location marked as default
        /// across a set of entities.
        /// </summary>
        private bool _default { get; set; }
        public bool Default
        {
            get { return _default; }
            set
            {

                _default = value;
                OnPropertyChanged("Default");
            }
        }

        /// <summary>
        /// Type is a bare int with no range check, so any integer is accepted.
        /// </summary>
        private int _type { get; set; }
        public int Type
        {
            get { return _type; }
            set
            {

                _type = value;
                OnPropertyChanged("Type");
            }
        }

        private bool _custSale { get; set; }
        public bool CustSale
        {
            get { return _custSale; }
            set
            {

                _custSale = value;
                OnPropertyChanged("CustSale");
            }
        }

        private bool _custReturn { get; set; }
        public bool CustReturn
        {
            get { return _custReturn; }
            set
            {

                _custReturn = value;
                OnPropertyChanged("CustReturn");
            }
        }

        private bool _vendReceive { get; set; }
        public bool VendReceive
        {
            get { return _vendReceive; }
            set
            {

                _vendReceive = value;
                OnPropertyChanged("VendReceive");
            }
        }

        private bool _vendReturn { get; set; }
        public bool VendReturn
        {
            get { return _vendReturn; }
            set
            {

                _vendReturn = value;
                OnPropertyChanged("VendReturn");
            }
        }

        /// <summary>
        /// DisplayLoc and BinCode use plain private fields, unlike the private auto-properties
        /// above, but notify the same way; DisplayLoc is not built from LocName or Desc.
        /// </summary>
        private string _DisplayLoc;

        public string DisplayLoc
        {
            get { return _DisplayLoc; }
            set
            {

                _DisplayLoc = value;
                OnPropertyChanged("DisplayLoc");
            }
        }

        private string _BinCode;

        public string BinCode
        {
            get { return _BinCode; }
            set
            {

                _BinCode = value;
                OnPropertyChanged("BinCode");
            }
        }

        /// <summary>
        /// LocationCount holds only an assigned number and is not counted from any collection here.
        /// </summary>
        public int LocationCount { get; set; }

        public string UserName { get; set; }

        #endregion
    }
}
