/*
 * Stores one connection setting record with a COM port or an IP address and port number, audit
 * users and dates, and an API type; setting ConfigType also fills ConfigTypeDisplayName, so the
 * label follows the numeric type.
 */
using System;

namespace Palladium.Entities.ControlPanel
{
    public class CashGuardSettingEntity : BaseEntity
    {
        #region Fields
        private int _configType;
        #endregion
        #region Constructors
        public CashGuardSettingEntity()
        {
        }
        #endregion
        #region Properties
        public long ID { get; set; }
        public int ConfigType
        {
            get { return _configType; }
            set
            {
                _configType = value;
                // Example: 0 gives COM and 1 gives TCP/IP; any other value, such as 2, leaves
                // ConfigTypeDisplayName as it was, which is null on a new instance.
                if (_configType == 0)
                {
                    ConfigTypeDisplayName = "COM";
                }
                if (_configType == 1)
                {
                    ConfigTypeDisplayName = "TCP/IP";
                }
            }
        }
        public string COMPort { get; set; }
        public string IPAddress { get; set; }
        public int PortNumber { get; set; }
        public string UserName { get; set; }
        public string CreatedBy { get; set; }
        public DateTime CreatedDate { get; set; }
        public string UpdatedBy { get; set; }
        public DateTime UpdatedDate { get; set; }
        public int APIType { get; set; }
        public string ConfigTypeDisplayName { get; set; }
        #endregion
    }
}
