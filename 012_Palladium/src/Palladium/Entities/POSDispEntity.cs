/*
 * Holds the customer display settings for one machine as four bindable strings: Machine, two wait
 * texts and a COM port. Each public property writes a private auto-property and then passes its
 * own name to OnPropertyChanged. The Required and StringLength attributes take effect only when a
 * validator runs over the object. The setters store any value, including null or a 200-character
 * string, without complaint.
 */
using System.ComponentModel.DataAnnotations;

namespace Palladium.Entities
{
    /// <summary>
    /// Settings for the customer display on one machine. Every field is required, and each is
    /// limited to 100 characters.
    /// </summary>
    public class POSDispEntity : BaseEntity
    {
        /// <summary>
        /// Nothing is set here, so all four strings start as null and each one fails its Required
        /// check until it is assigned.
        /// </summary>
        public POSDispEntity()
        {

        }
        #region Machine
        private string _Machine { get; set; }
        
        /// <summary>
        /// StringLength(100) allows exactly 100 characters and reports 101. It treats null as
        /// valid, so Required is what catches a missing name.
        /// </summary>
        [Required(AllowEmptyStrings = false, ErrorMessage = "Please enter Machine name")]
        [StringLength(100, ErrorMessage = "Machine name only allows 100 characters.")]
        public string Machine
        {
            get { return _Machine; }
            set
            {
                // The value is stored before the notification, so a listener that reads Machine in
                // its handler sees the new value.
                _Machine = value;
                OnPropertyChanged("Machine");
            }
        }
        #endregion
        #region WaitText1
        private string _WaitText1 { get; set; }
        
        [Required(AllowEmptyStrings = false, ErrorMessage = "Please enter Wait Text 1")]
        [StringLength(100, ErrorMessage = "Wait Text 1 only allows 100 characters.")]
        public string WaitText1
        {
            get { return _WaitText1; }
            set
            {
                _WaitText1 = value;
                OnPropertyChanged("WaitText1");
            }
        }
        #endregion
        #region WaitText2
        private string _WaitText2 { get; set; }
        
        [Required(AllowEmptyStrings = false, ErrorMessage = "Please enter Wait Text 2.")]
        [StringLength(100, ErrorMessage = "Wait Text 2 only allows 100 characters.")]
        public string WaitText2
        {
            get { return _WaitText2; }
            set
            {
                _WaitText2 = value;
                OnPropertyChanged("WaitText2");
            }
        }
        #endregion
        #region COMPort
        private string _COMPort { get; set; }
        
        /// <summary>
        /// The port is kept as free text. Only presence and length are checked, not the format.
        /// </summary>
        [Required(AllowEmptyStrings = false, ErrorMessage = "Please enter COM Port.")]
        [StringLength(100, ErrorMessage = "COM Port only allows 100 characters.")]
        public string COMPort
        {
            get { return _COMPort; }
            set
            {
                _COMPort = value;
                OnPropertyChanged("COMPort");
            }
        }
        #endregion

    }
}
