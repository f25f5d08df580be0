/*
 * Describes one bill of materials along with the working state of a manufacture run against it. It
 * covers part, location, unit, quantity, revision and print options, selection, quantities to make
 * or reverse, costs, serial or lot, bin data, and parent and child part numbers. Only Location and
 * IsSelected call the inherited OnPropertyChanged.
 */
using System;
using System.Collections.Generic;

namespace Palladium.Entities.Manufacturing
{
    public class ManufactureBillOfMaterialsEntity : BaseEntity
    {
        #region Constructor

        #endregion Constructor

        #region Properties        
        public long ManBOMID { get; set; }
        public string PartNumber { get; set; }
        public string Desc { get; set; }


        /// <summary>
        /// _location is a private auto-property, so outside code can change it only through
        /// Location, whose setter always calls OnPropertyChanged.
        /// </summary>
        private string _location { get; set; }
        public string Location
        {
            get { return _location; }
            set { _location = value; OnPropertyChanged("Location"); }
        }

        public DateTime? RevDate { get; set; }
        public string Unit { get; set; }
        public decimal Qty { get; set; }
        public bool Inactive { get; set; }
        public DateTime SystemDate { get; set; }
        public string UserName { get; set; }
        public bool Revision { get; set; }
        public bool PrintInv { get; set; }
        public bool PrintSO { get; set; }
        public bool PrintDN { get; set; }
        public string FileName { get; set; }

        /// <summary>
        /// _isSelected is public, so assigning it directly changes IsSelected without a
        /// notification.
        /// </summary>
        public bool _isSelected { get; set; }
        public bool IsSelected
        {
            get { return _isSelected; }
            set { _isSelected = value; OnPropertyChanged("IsSelected"); }
        }
        public decimal ManufactureQty { get; set; }
        public decimal StandardCost { get; set; }

        public decimal ReverseQty { get; set; }

        public bool Method { get; set; }
        public bool InvSerialType { get; set; }
        /// <summary>
        /// InventorySerialNumber is a decimal here but a bool on the WIP inventory and closed-job
        /// lines. InvSerialType is a bool here but a string on InventoryWIPEntity. Neither value
        /// can be copied across unchanged.
        /// </summary>
        public decimal InventorySerialNumber { get; set; }
        public string SerialLot { get; set; }
        public decimal UnitCost { get; set; }
        public string OldLocation { get; set; }
        public decimal OldQty { get; set; }
        public string Bin { get; set; }
        public string BinCode { get; set; }
        public string BinId { get; set; }

        public decimal ManufacturedValue { get; set; }

        public bool BOMItem { get; set; }

        public List<SerialNumberEntity> UserData { get; set; }

        public int RowId { get; set; }
        public bool IsSerialDimensionExist { get; set; }
        public string SONumber { get; set; }
        public string ParentstrPartNumber { get; set; }
        public string ChildstrPartNumber { get; set; }
        public decimal ManuQty { get; set; }

        #endregion Properties
    }
}
