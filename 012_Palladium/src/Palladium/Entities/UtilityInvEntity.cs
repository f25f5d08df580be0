/*
 * Holds one inventory item: part number, description, an int type, an account set code, a
 * category, a bar code, buy and stock units, an Inactive flag and six free-text fields. Each
 * setter stores the value and then calls OnPropertyChanged with the property's own name, with no
 * validation. AcctSet and Category are plain strings, so nothing here checks that they name an
 * existing account set or category.
 */
using System;

namespace Palladium.Entities
{
    public class UtilityInvEntity : BaseEntity
    {
        public UtilityInvEntity()
        {
        }

        string _partNumber { get; set; }
        public string PartNumber
        {
            get { return _partNumber; }
            set { _partNumber = value; OnPropertyChanged("PartNumber"); }
        }

        string _desc { get; set; }
        public string Desc
        {
            get { return _desc; }
            set { _desc = value; OnPropertyChanged("Desc"); }
        }

        /// <summary>
        /// Type is an int that starts at 0; this class gives its values no meaning and accepts any
        /// integer.
        /// </summary>
        int _type { get; set; }
        public int Type
        {
            get { return _type; }
            set { _type = value; OnPropertyChanged("Type"); }
        }

        string _acctSet { get; set; }
        public string AcctSet
        {
            get { return _acctSet; }
            set { _acctSet = value; OnPropertyChanged("AcctSet"); }
        }

        string _category { get; set; }
        public string Category
        {
            get { return _category; }
            set { _category = value; OnPropertyChanged("Category"); }
        }

        /// <summary>
        /// BarCode is stored as text, so leading zeros are kept, and no format or check digit is
        /// verified.
        /// </summary>
        string _barCode { get; set; }
        public string BarCode
        {
            get { return _barCode; }
            set { _barCode = value; OnPropertyChanged("BarCode"); }
        }

        /// <summary>
        /// BuyUnit and StockUnit are separate strings with no conversion factor between them here,
        /// so changing one leaves the other as it was.
        /// </summary>
        string _buyUnit { get; set; }
        public string BuyUnit
        {
            get { return _buyUnit; }
            set { _buyUnit = value; OnPropertyChanged("BuyUnit"); }
        }

        string _stockUnit { get; set; }
        public string StockUnit
        {
            get { return _stockUnit; }
            set { _stockUnit = value; OnPropertyChanged("StockUnit"); }
        }

        bool _inactive { get; set; }
        public bool Inactive
        {
            get { return _inactive; }
            set { _inactive = value; OnPropertyChanged("Inactive"); }
        }

        /// <summary>
        /// Field1 through Field6 accept any text, including null, and each keeps its own storage.
        /// </summary>
        string _field1 { get; set; }
        public string Field1
        {
            get { return _field1; }
            set { _field1 = value; OnPropertyChanged("Field1"); }
        }

        string _field2 { get; set; }
        public string Field2
        {
            get { return _field2; }
            set { _field2 = value; OnPropertyChanged("Field2"); }
        }

        string _field3 { get; set; }
        public string Field3
        {
            get { return _field3; }
            set { _field3 = value; OnPropertyChanged("Field3"); }
        }

        string _field4 { get; set; }
        public string Field4
        {
            get { return _field4; }
            set { _field4 = value; OnPropertyChanged("Field4"); }
        }

        string _field5 { get; set; }
        public string Field5
        {
            get { return _field5; }
            set { _field5 = value; OnPropertyChanged("Field5"); }
        }

        string _field6 { get; set; }
        public string Field6
        {
            get { return _field6; }
            set { _field6 = value; OnPropertyChanged("Field6"); }
        }
    }
}
