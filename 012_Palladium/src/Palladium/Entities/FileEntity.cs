/*
 * Describes a stored file with vendor name, file name, size, type, owner, encryption and raw
 * bytes. It turns the numeric AttachOn and Status codes into display text. The constructor sets
 * the strings to empty, the sizes to 0 and Modified to the creation time. It does not set
 * AttachOn, so AttachOnText stays null until AttachOn is assigned.
 */
using System;

namespace Palladium.Entities
{
    public class FileEntity : BaseEntity
    {
        private int _attachOn;
        private string _attachOnText;
        /// <summary>
        /// Modified is set to DateTime.Now when the object is created, not when the file was
        /// changed. File is left null.
        /// </summary>
        public FileEntity()
        {
            VendName = string.Empty;
            FileName = string.Empty;
            Modified = DateTime.Now;
            Type = string.Empty;
            Size = 0;
            FileSize = 0;
            UserName = string.Empty;
            Enc = false;
        }
        public string VendName { get;  set; }
        public string FileName { get;  set; }
        public DateTime Modified { get;  set; }
        public string Type { get;  set; }
        /// <summary>
        /// Size is an int and FileSize a long, and both are set independently. StringFileSize is
        /// not derived from either.
        /// </summary>
        public int Size { get;  set; }
        public long FileSize { get;  set; }
        public string UserName { get;  set; }
        public bool Enc { get;  set; }
        public byte[] File { get;  set; }
        public int AttachOn
        {
            get
            {
                return _attachOn;
            }
            set
            {
                _attachOn = value;
                // Each assignment refreshes AttachOnText. For example, AttachOn = 3 gives "Sales
                // Orders Only". A value outside 0 to 4 leaves AttachOnText unchanged from its
                // previous value.
                switch (_attachOn)
                {
                    case 0:
                        AttachOnText = "None";
                        break;
                    
                    case 1:
                        AttachOnText = "All Sales Documents";
                        break;
                    case 2:
                        AttachOnText = "Sales Invoices Only";
                        break;
                    case 3:
                        AttachOnText = "Sales Orders Only";
                        break;
                    case 4:
                        AttachOnText = "Sales Quotes Only";
                        break;
                    
                }
            }
        }
        /// <summary>
        /// Raises OnPropertyChanged, so setting AttachOn also notifies bindings through this setter
        /// even though AttachOn itself raises nothing.
        /// </summary>
        public string AttachOnText
        {
            get
            {
                return _attachOnText;
            }
            set
            {
                _attachOnText = value;
                OnPropertyChanged("AttachOnText");
            }
        }


        public string GLNumber { get; set; }
        public int FileType { get; set; }
        public int Status { get; set; }
        public int ImageIndex { get; set; }
        public string StringFileSize { get; set; }

        public string StatusDisplay
        {
            get
            {
                // Computed on every read: Status 1 gives "Downloaded", 2 gives "Processed", and
                // any other value, including the default 0, gives an empty string.
                if (Status == 1) return "Downloaded"; else if (Status == 2) return "Processed"; else return "";
            }
        }

    }
}
