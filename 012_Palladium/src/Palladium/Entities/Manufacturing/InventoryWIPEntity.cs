/*
 * Carries one bill-of-materials component line through posting to work in progress and return to
 * stock. It holds the part, its locations, its bin and its serial or lot details, together with
 * planned, issued, posted and pending quantities and amounts. Bin, SerialLot and the six quantity
 * and amount properties in the post and return groups each store into a public backing member and
 * then pass their own name to the inherited OnPropertyChanged. Every other member is a plain
 * auto-property with no notification.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Palladium.Entities.Manufacturing
{
    public class InventoryWIPEntity : BaseEntity
    {
        #region "CONSTRUTOR"

        #endregion "CONSTRUTOR"

        #region "ATRIBUTO"

        public string BOMNumber { get; set; }
        public int LineNumber { get; set; }
        public string PartNumber { get; set; }
        public string Description { get; set; }
        public string InvDescription { get; set; }
        public string Location { get; set; }
        public string OldLocation { get; set; }
        public string InvLocation { get; set; }
        public string Unit { get; set; }

        public decimal BOMQty { get; set; }
        public decimal ManAmount { get; set; }
        public decimal PostedAmount { get; set; }
        public decimal PostAmount { get; set; }

        public decimal IssuedQty { get; set; }

        public decimal OldQty { get; set; }

        public decimal ManufactureQty { get; set; }

        /************************* TRANSACTION INFORMATION ***************************/

        public string _bin;
        /// <summary>
        /// Because _bin is public, code can assign it directly, and that stores the value without
        /// the OnPropertyChanged call this setter makes.
        /// </summary>
        public string Bin
        {
            get
            {
                return _bin;
            }
            set
            {
                _bin = value;
                // The name is a string literal that the compiler does not check, so renaming Bin
                // without editing this literal leaves the call passing the old name.
                OnPropertyChanged("Bin");
            }
        }

        /// <summary>
        /// BinCode, BinId and BinData are separate plain members, and nothing here keeps them
        /// consistent with Bin or with each other.
        /// </summary>
        public string BinCode { get; set; }

        public long BinId { get; set; }
        /// <summary>
        /// _serialLot is itself an auto-property, so SerialLot wraps a second property. Writing
        /// either one stores the same value, but only writing SerialLot calls OnPropertyChanged.
        /// </summary>
        public string _serialLot { get; set; }
        public string SerialLot
        {
            get
            {
                return _serialLot;
            }
            set
            {
                _serialLot = value;
                OnPropertyChanged("SerialLot");
            }
        }

        public bool IsInvSerialType { get; set; }

        public string InvSerialType { get; set; }


        public bool Method { get; set; }
        public bool InventorySerialNumber { get; set; }

        /// <summary>
        /// The class declares no constructor and these lists have no initialiser, so UserData and
        /// BinData stay null until a caller assigns a list.
        /// </summary>
        public List<SerialNumberEntity> UserData { get; set; }

        public int RowId { get; set; }
        public bool SerialDimensionFlag { get; set; }

        public byte Type { get; set; }
        public int DecimalQuantity { get; set; }

        public decimal SellFromStock { get; set; }

        public string Category { get; set; }
        public string SubCategory { get; set; }
        public int QtyType { get; set; }


        /************************* POST TO WIP ***************************/

        public decimal _toPostAmount { get; set; }
        /// <summary>
        /// ToPostAmount, ToPostQty and PostQty call OnPropertyChanged on change. PostAmount,
        /// PostedAmount and ManAmount above do not, so listeners hear only about the former.
        /// </summary>
        public decimal ToPostAmount
        {
            get
            {
                return _toPostAmount;

            }
            set
            {
                _toPostAmount = value;
                OnPropertyChanged("ToPostAmount");
            }
        }

        public decimal _toPostQty { get; set; }
        public decimal ToPostQty
        {
            get
            {
                return _toPostQty;
            }
            set
            {
                _toPostQty = value;
                OnPropertyChanged("ToPostQty");
            }
        }

        public decimal _PostQty { get; set; }
        public decimal PostQty
        {
            get
            {
                return _PostQty;
            }
            set
            {
                _PostQty = value;
                OnPropertyChanged("PostQty");
            }
        }

        /************************* RETURN TO STOCK ***************************/
        public decimal _toReturnQty { get; set; }
        /// <summary>
        /// Each return-group setter stores into its backing auto-property before calling
        /// OnPropertyChanged, so the new value is already in place when that call runs.
        /// </summary>
        public decimal ToReturnQty
        {
            get
            {
                return _toReturnQty;
            }
            set
            {
                _toReturnQty = value;
                OnPropertyChanged("ToReturnQty");
            }
        }

        public decimal _returnQty { get; set; }
        public decimal ReturnQty
        {
            get
            {
                return _returnQty;
            }
            set
            {
                _returnQty = value;
                OnPropertyChanged("ReturnQty");
            }
        }

        public decimal _postedQty { get; set; }
        /// <summary>
        /// No member here derives PostedQty from PostQty, ReturnQty or IssuedQty, so it changes
        /// only when assigned.
        /// </summary>
        public decimal PostedQty
        {
            get
            {
                return _postedQty;

            }
            set
            {
                _postedQty = value;
                OnPropertyChanged("PostedQty");
            }
        }

        #endregion "ATRIBUTO"

        public List<InvDocDTBinEntity> BinData { get; set; }
    }
}
