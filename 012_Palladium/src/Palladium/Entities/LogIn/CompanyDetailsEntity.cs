/*
 * Defines three types: a company details record whose properties notify through BaseEntity, a
 * process-wide inactivity timer, and a server registration record. InactivityManager is a lazily
 * created singleton that wraps one System.Threading.Timer, which starts disabled. Configure sets
 * the timeout and Start arms a single countdown. Reset pushes the countdown back while it is
 * running, and Stop disarms it. When the countdown ends, TimerExpired is raised from the timer
 * callback. Configure must run before Start, because an unset timeout of zero makes the timer fire
 * at once.
 */
using System;
using System.Threading;

namespace Palladium.Entities.Login
{
    public class CompanyDetailsEntity:BaseEntity
	{
		public string DatabaseName { get; set; }
		private int _status;
		public int Status
		{
			get
			{
				return _status;
			}
			set
			{
				_status = value;
				OnPropertyChanged("Status");
			}
		}
		public string DBConnectionString { get; set; }
		private string _CurrentPeriod;
		public string CurrentPeriod
		{
			get { return _CurrentPeriod; }
			set
			{
				_CurrentPeriod = value;
				OnPropertyChanged("CurrentPeriod");
			}
		}
		
		private string _CompanyName;
		public string CompanyName
		{
			get { return _CompanyName; }
			set
			{
				_CompanyName = value;
				OnPropertyChanged("CompanyName");
			}
		}
		
		private string _CompanyType;
		public string CompanyType
		{
			get { return _CompanyType; }
			set
			{
				_CompanyType = value;
				OnPropertyChanged("CompanyType");
			}
		}

        private string _PalVersion;
        public string PalVersion
        {
            get { return _PalVersion; }
            set
            {
                _PalVersion = value;
                OnPropertyChanged("PalVersion");
            }
        }
    }
	public class InactivityManager
	{
		/// <summary>
		/// Lazy creates the one instance on first read of Instance, and its default mode is
		/// thread-safe.
		/// </summary>
		private static readonly Lazy<InactivityManager> _instance =
			new Lazy<InactivityManager>(() => new InactivityManager());

		private readonly System.Threading.Timer _timer;
		private int _timeoutInMilliseconds;
		private bool _isTimerStarted;

		public event Action TimerExpired;

		private InactivityManager()
		{
			// Due time and period are both Infinite, so nothing fires until Start arms the timer.
			_timer = new System.Threading.Timer(OnTimerElapsed, null, Timeout.Infinite, Timeout.Infinite);
		}

		public static InactivityManager Instance => _instance.Value;

		// Configure timeout in minutes
		public void Configure(int timeoutInMinutes)
		{
			// Example: 15 minutes gives 15 × 60 × 1000 = 900000 ms. The int product fits only up
			// to 35791 minutes.
			_timeoutInMilliseconds = timeoutInMinutes * 60 * 1000;
		}

		// Start the timer
		public void Start()
		{
			Stop(); // Ensure any existing timer is stopped
			// An Infinite period makes this a one-shot countdown. After it fires, _isTimerStarted
			// stays true, so a later Reset arms it again.
			_timer.Change(_timeoutInMilliseconds, Timeout.Infinite);
			_isTimerStarted = true;
		}

		// Reset the timer on user activity
		public void Reset()
		{
			if (_isTimerStarted)
			{
				_timer.Change(_timeoutInMilliseconds, Timeout.Infinite);
			}
		}

		// Stop the timer
		public void Stop()
		{
			_timer.Change(Timeout.Infinite, Timeout.Infinite);
			_isTimerStarted = false;
		}

		// Handle timer expiration
		private void OnTimerElapsed(object state)
		{
			// Timer callbacks run on a thread-pool thread, so a handler that touches UI must
			// marshal to the UI thread itself.
			TimerExpired?.Invoke();
		}
        public void SetTimerExpiredHandler(Action handler)
        {
            // Plain assignment replaces any handlers added with +=, leaving only this one.
            TimerExpired = handler;
        }
    }

	/// <summary>
	/// Plain record of server connection settings, with credentials, port, mode flags, serial
	/// number and API host fields.
	/// </summary>
	public class ServerRegistaionEntity
	{
        public string ServerName { get; set; }
		public string ServerLocation { get; set; }
		public string UserName { get; set; }
		public string Password { get; set; }
		public int Port { get; set; }
        public bool ActiveServer { get; set; }
        public bool VPNMode { get; set; }
        public string CloudUsername { get; set; }
        public string CloudPassword { get; set; }
        public string SerialNumber { get; set; }
        public bool IsAPIHosting { get; set; }
        public string ApiSqlUsername { get; set; }
		public string ApiUrl { get; set; }
	}   
}
