/*
 * Records one user's login timeline: the login date, clock-in and clock-out times, a break start
 * and end, and a matching bool flag for each of those steps. Every property is a plain get and set
 * over a private field with no checks. Nothing here links a flag to its time, so setting IsClockIn
 * leaves TimeIn untouched, and the reverse is also true.
 */
using System;

namespace Palladium.Entities.CommonEntity
{
    public class UserLoginHistoryEntity
    {
        /// <summary>
        /// SQL Server identity
        /// Primary Key
        /// </summary>
        long _lngID;
        /// <summary>
        /// A new instance holds 0 here until a value is set.
        /// </summary>
        public long LngID
        {
            get
            {
                return _lngID;
            }
            set
            {
                _lngID = value;
            }
        }

        /// <summary>
        /// loginID
        /// Primary Key
        /// </summary>
        int _loginID;
        public int LoginID
        {
            get
            {
                return _loginID;
            }
            set
            {
                _loginID = value;
            }
        }

        /// <summary>
        /// UserName
        /// Not Null
        /// </summary>
        string _userName;
        /// <summary>
        /// The setter stores any value, null included, so the field stays non-null only if callers
        /// keep it that way.
        /// </summary>
        public string UserName
        {
            get
            {
                return _userName;
            }
            set
            {
                _userName = value;
            }
        }

        /// <summary>
        /// LoginDate
        /// </summary>
        DateTime? _loginDate;
        /// <summary>
        /// This and the other nullable times stay null until set, so readers must handle null for
        /// any step not yet recorded.
        /// </summary>
        public DateTime? LoginDate
        {
            get
            {
                return _loginDate;
            }
            set
            {
                _loginDate = value;
            }
        }

        /// <summary>
        /// TimeIn
        /// </summary>
        DateTime? _timeIn;
        public DateTime? TimeIn
        {
            get
            {
                return _timeIn;
            }
            set
            {
                _timeIn = value;
            }
        }

        /// <summary>
        /// TimeOut
        /// </summary>
        DateTime? _timeOut;
        public DateTime? TimeOut
        {
            get
            {
                return _timeOut;
            }
            set
            {
                _timeOut = value;
            }
        }

        /// <summary>
        /// StartBreak
        /// </summary>
        DateTime? _startBreak;
        public DateTime? StartBreak
        {
            get
            {
                return _startBreak;
            }
            set
            {
                _startBreak = value;
            }
        }

        /// <summary>
        /// EndBreak
        /// </summary>
        DateTime? _endBreak;
        public DateTime? EndBreak
        {
            get
            {
                return _endBreak;
            }
            set
            {
                _endBreak = value;
            }
        }

        /// <summary>
        /// IsEdit
        /// </summary>
        bool _isEdit;
        /// <summary>
        /// It has no initializer but still starts false, the same as the four flags below that set
        /// false explicitly.
        /// </summary>
        public bool IsEdit
        {
            get
            {
                return _isEdit;
            }
            set
            {
                _isEdit = value;
            }
        }

        /// <summary>
        /// The four step flags are independent, so several can be true at once because no setter
        /// clears another.
        /// </summary>
        private bool _IsClockIn = false;
        public bool IsClockIn
        {
            get { return _IsClockIn; }
            set { _IsClockIn = value; }
        }

        private bool _IsClockOut = false;
        public bool IsClockOut
        {
            get { return _IsClockOut; }
            set { _IsClockOut = value; }
        }

        private bool _IsStartBreak = false;
        public bool IsStartBreak
        {
            get { return _IsStartBreak; }
            set { _IsStartBreak = value; }
        }

        private bool _IsEndBreak = false;
        public bool IsEndBreak
        {
            get { return _IsEndBreak; }
            set { _IsEndBreak = value; }
        }

    }
}
