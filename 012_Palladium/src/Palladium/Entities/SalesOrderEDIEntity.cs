/*
 * Stores an EDI setup: its code, description, GLN, switch text, file-transfer connection settings
 * and an inactive flag.
 */
namespace Palladium.Entities
{
    public class SalesOrderEDIEntity : BaseEntity
    {
        public string EDI { get; set; }

        public string EDIDescription { get; set; }

        public string GLN { get; set; }

        public string EDISwitch { get; set; }

        public string FTPAddress { get; set; }

        public string FTPUser { get; set; }

        public string FTPPassword { get; set; }

        public bool IsInactive { get; set; }

        private int _inactive;

        /// <summary>
        /// This read-only property mirrors IsInactive as an integer, giving 1 for true and 0 for
        /// false. Each read recomputes it, so the field holds only the value from the last read.
        /// </summary>
        public int Inactive
        {
            get { _inactive = IsInactive ? 1 : 0;
            return _inactive;
            }
             
        }

        
    }
}
