/*
 * Holds one budget row for display: a GLNumber and Desc, an annual Budget figure, twelve period
 * amounts and an AccType. Budget, Period1 to Period12 and AccType each keep their value in a
 * private auto-property and pass their own name to the inherited OnPropertyChanged on every set.
 * GLNumber and Desc are plain auto-properties whose setters call nothing.
 */
namespace Palladium.Entities
{
    public class BudgetTargetDisplayEntity : BaseEntity
    {
        public BudgetTargetDisplayEntity()
        {            
        }

        /// <summary>
        /// Unlike the members below, these two setters make no OnPropertyChanged call, so assigning
        /// GLNumber or Desc is never reported.
        /// </summary>
        public string GLNumber { get; set; }
        public string Desc { get; set; }

        /// <summary>
        /// The backing store is a private auto-property rather than a field, and it is read and
        /// written only through Budget.
        /// </summary>
        private decimal _Budget { get; set; }
        public decimal Budget
        {
            get
            {
                return _Budget;
            }
            // The setter has no equality check, so assigning the value Budget already holds still
            // calls OnPropertyChanged.
            set
            {
                _Budget = value;
                // The literal must match the property name exactly; renaming Budget without
                // changing this string would report a name that no longer exists on the class.
                OnPropertyChanged("Budget");
            }
        }

        /// <summary>
        /// Period1 to Period12 repeat the Budget pattern. Nothing ties them to Budget: setting a
        /// period leaves Budget unchanged, and Budget is never recomputed as their sum.
        /// </summary>
        private decimal _Period1 { get; set; }
        public decimal Period1
        {
            get
            {
                return _Period1;
            }
            set
            {
                _Period1 = value;
                OnPropertyChanged("Period1");
            }
        }

        private decimal _Period2 { get; set; }
        public decimal Period2
        {
            get
            {
                return _Period2;
            }
            set
            {
                _Period2 = value;
                OnPropertyChanged("Period2");
            }
        }

        private decimal _Period3 { get; set; }
        public decimal Period3
        {
            get
            {
                return _Period3;
            }
            set
            {
                _Period3 = value;
                OnPropertyChanged("Period3");
            }
        }

        private decimal _Period4 { get; set; }
        public decimal Period4
        {
            get
            {
                return _Period4;
            }
            set
            {
                _Period4 = value;
                OnPropertyChanged("Period4");
            }
        }

        private decimal _Period5 { get; set; }
        public decimal Period5
        {
            get
            {
                return _Period5;
            }
            set
            {
                _Period5 = value;
                OnPropertyChanged("Period5");
            }
        }

        private decimal _Period6 { get; set; }
        public decimal Period6
        {
            get
            {
                return _Period6;
            }
            set
            {
                _Period6 = value;
                OnPropertyChanged("Period6");
            }
        }

        private decimal _Period7 { get; set; }
        public decimal Period7
        {
            get
            {
                return _Period7;
            }
            set
            {
                _Period7 = value;
                OnPropertyChanged("Period7");
            }
        }

        private decimal _Period8 { get; set; }
        public decimal Period8
        {
            get
            {
                return _Period8;
            }
            set
            {
                _Period8 = value;
                OnPropertyChanged("Period8");
            }
        }

        private decimal _Period9 { get; set; }
        public decimal Period9
        {
            get
            {
                return _Period9;
            }
            set
            {
                _Period9 = value;
                OnPropertyChanged("Period9");
            }
        }

        private decimal _Period10 { get; set; }
        public decimal Period10
        {
            get
            {
                return _Period10;
            }
            set
            {
                _Period10 = value;
                OnPropertyChanged("Period10");
            }
        }

        private decimal _Period11 { get; set; }
        public decimal Period11
        {
            get
            {
                return _Period11;
            }
            set
            {
                _Period11 = value;
                OnPropertyChanged("Period11");
            }
        }

        private decimal _Period12 { get; set; }
        public decimal Period12
        {
            get
            {
                return _Period12;
            }
            set
            {
                _Period12 = value;
                OnPropertyChanged("Period12");
            }
        }

        /// <summary>
        /// AccType is stored as given, with no range check, and it reports under the name
        /// "AccType", which differs from its backing store's name in case.
        /// </summary>
        private int _accType { get; set; }
        public int AccType
        {
            get
            {
                return _accType;
            }
            set
            {
                _accType = value;
                OnPropertyChanged("AccType");
            }
        }
    }
}
