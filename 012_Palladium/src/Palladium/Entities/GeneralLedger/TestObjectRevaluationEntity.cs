/*
 * Holds one revaluation row: account number and description, module, currency code, reference, the
 * foreign amount, CurrentROE, the local amount, REO, the revaluation amount and an inserted flag.
 * Each property stores into its own private field and then calls OnPropertyChanged with its own
 * name, so listeners see every change. No setter compares old and new values, and none derives one
 * amount from another.
 */
namespace Palladium.Entities.GeneralLedger
{
    public class TestObjectRevaluationEntity : BaseEntity
    {
        private string _AccountNumber;
        public string AccountNumber
        {
            get { return _AccountNumber; }
            set
            {
                _AccountNumber = value;
                // The literal must match the property name, so renaming a property means renaming
                // its string too; the other setters follow the same rule.
                OnPropertyChanged("AccountNumber");
            }

        }
        private string _Module;
        public string Module
        {
            get { return _Module; }
            set
            {
                _Module = value;
                OnPropertyChanged("Module");
            }
        }
        private string _AccountDescription;
        public string AccountDescription
        {
            get { return _AccountDescription; }
            set
            {
                _AccountDescription = value;
                OnPropertyChanged("AccountDescription");
            }
        }
        private string _CurrencyCode;
        public string CurrencyCode
        {
            get { return _CurrencyCode; }
            set
            {
                _CurrencyCode = value;
                OnPropertyChanged("CurrencyCode");
            }
        }
        private string _Reference;
        public string Reference
        {
            get { return _Reference; }
            set
            {
                _Reference = value;
                OnPropertyChanged("Reference");
            }
        }
        private decimal _ForeignAmount;
        public decimal ForeignAmount
        {
            get { return _ForeignAmount; }
            set
            {
                _ForeignAmount = value;
                OnPropertyChanged("ForeignAmount");
            }
        }
        private decimal _CurrentROE;
        public decimal CurrentROE
        {
            get { return _CurrentROE; }
            set
            {
                _CurrentROE = value;
                OnPropertyChanged("CurrentROE");
            }
        }
        private decimal _LocalAmount;
        public decimal LocalAmount
        {
            get { return _LocalAmount; }
            set
            {
                // Not computed from ForeignAmount and CurrentROE: with 100 and 1.5 set,
                // LocalAmount stays at whatever was last assigned, not 150.
                _LocalAmount = value;
                OnPropertyChanged("LocalAmount");
            }
        }
        private decimal _REO;
        public decimal REO
        {
            get { return _REO; }
            set
            {
                _REO = value;
                OnPropertyChanged("REO");
            }
        }
        private decimal _RevaluationAmount;
        public decimal RevaluationAmount
        {
            get { return _RevaluationAmount; }
            set
            {
                _RevaluationAmount = value;
                // Like LocalAmount, this is only stored and announced; the caller works out the
                // value.
                OnPropertyChanged("RevaluationAmount");
            }
        }
        private bool _IsInserted;
        public bool IsInserted
        {
            get { return _IsInserted; }
            set
            {
                // Setting the same value again still raises the event.
                _IsInserted = value;
                OnPropertyChanged("IsInserted");
            }
        }
    }
}
