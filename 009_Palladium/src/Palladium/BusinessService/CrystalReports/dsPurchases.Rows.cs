// Row, change-event and event members of the typed dsPurchases tables that the generated pieces name.
namespace Palladium.BusinessService.CrystalReports {

    public partial class dsPurchases {

        /// <summary>
        /// Adds four typed tables and two plain DataTables between BeginInit and EndInit, so
        /// initialization finishes only once every table is in place; the two plain tables start
        /// with no columns.
        /// </summary>
        public dsPurchases() {
            this.BeginInit();
            this.DataSetName = "dsPurchases";
            base.Tables.Add(new tblOrderDocPDataTable());
            base.Tables.Add(new tblOrderDocPDTDataTable());
            base.Tables.Add(new tblInvDataTable());
            base.Tables.Add(new tblOrderDocPDimensionsDataTable());
            // Vendor and company rows come as the procedure returns them (PurchaseOrderService.uFillData).
            base.Tables.Add(new global::System.Data.DataTable("tblVendors"));
            // The name has to stay "tblCompany": the tblCompany property finds the table by this
            // string, and any other name makes that lookup return null and the property throw.
            base.Tables.Add(new global::System.Data.DataTable("tblCompany"));
            this.EndInit();
        }
        /// <summary>
        /// Handler type for the four row events of tblOrderDocPDataTable; it receives the sender
        /// and a tblOrderDocPRowChangeEvent holding the row and its DataRowAction.
        /// </summary>
        public delegate void tblOrderDocPRowChangeEventHandler(object sender, tblOrderDocPRowChangeEvent e);

        public partial class tblOrderDocPDataTable {
            /// <summary>
            /// The table name is set first, so lookups such as Tables["tblOrderDocP"] already work
            /// by the time InitClass runs between BeginInit and EndInit.
            /// </summary>
            public tblOrderDocPDataTable() {
                this.TableName = "tblOrderDocP";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// One field per column of tblOrderDocP in ordinal name order, which is why strField10
            /// to strField12 sit between strField1 and strField2.
            /// </summary>
            private global::System.Data.DataColumn columnbitBookmark;
            private global::System.Data.DataColumn columnbitCleared;
            private global::System.Data.DataColumn columnbitEmailed;
            private global::System.Data.DataColumn columnbitFQConvert;
            private global::System.Data.DataColumn columnbitIsForeign;
            private global::System.Data.DataColumn columnbitPrinted;
            private global::System.Data.DataColumn columnbitSOCopy;
            private global::System.Data.DataColumn columnbitSOCopyMulti;
            /// <summary>
            /// Several amounts come in pairs, such as decDiscAmt with decDiscAmtF or decTotal with
            /// decTotalF; each member of a pair is its own column.
            /// </summary>
            private global::System.Data.DataColumn columndecDiscAmt;
            private global::System.Data.DataColumn columndecDiscAmtF;
            private global::System.Data.DataColumn columndecDiscPerc;
            private global::System.Data.DataColumn columndecExchange;
            private global::System.Data.DataColumn columndecNetItemWeight;
            private global::System.Data.DataColumn columndecNetVolumetricWeight;
            private global::System.Data.DataColumn columndecSubTotal;
            private global::System.Data.DataColumn columndecSubTotalF;
            private global::System.Data.DataColumn columndecTotal;
            private global::System.Data.DataColumn columndecTotalF;
            private global::System.Data.DataColumn columndecVAT;
            private global::System.Data.DataColumn columndecVATF;
            private global::System.Data.DataColumn columndteJournalDate;
            private global::System.Data.DataColumn columndteRequired;
            private global::System.Data.DataColumn columndteSystemDate;
            private global::System.Data.DataColumn columnintDept;
            private global::System.Data.DataColumn columnintDocType;
            private global::System.Data.DataColumn columnstrAddInfo;
            private global::System.Data.DataColumn columnstrBoughtFrom;
            private global::System.Data.DataColumn columnstrCurrency;
            private global::System.Data.DataColumn columnstrDiscFormatted;
            private global::System.Data.DataColumn columnstrField1;
            private global::System.Data.DataColumn columnstrField10;
            private global::System.Data.DataColumn columnstrField11;
            private global::System.Data.DataColumn columnstrField12;
            private global::System.Data.DataColumn columnstrField2;
            private global::System.Data.DataColumn columnstrField3;
            private global::System.Data.DataColumn columnstrField4;
            private global::System.Data.DataColumn columnstrField5;
            private global::System.Data.DataColumn columnstrField6;
            private global::System.Data.DataColumn columnstrField7;
            private global::System.Data.DataColumn columnstrField8;
            private global::System.Data.DataColumn columnstrField9;
            private global::System.Data.DataColumn columnstrNotes;
            /// <summary>
            /// strOrdPDocID is also a column name in tblOrderDocPDT and tblOrderDocPDimensions.
            /// </summary>
            private global::System.Data.DataColumn columnstrOrdFQDocID;
            private global::System.Data.DataColumn columnstrOrdPDocID;
            private global::System.Data.DataColumn columnstrReference;
            private global::System.Data.DataColumn columnstrShipTo;
            private global::System.Data.DataColumn columnstrStatusTypeCode;
            private global::System.Data.DataColumn columnstrSubFormated;
            private global::System.Data.DataColumn columnstrTerm;
            private global::System.Data.DataColumn columnstrTotFormatted;
            private global::System.Data.DataColumn columnstrUserName;
            private global::System.Data.DataColumn columnstrVATFormatted;
            private global::System.Data.DataColumn columnstrVendName;
            /// <summary>
            /// Handlers subscribe with the delegate above; all four events share one argument type
            /// and differ only by name.
            /// </summary>
            public event tblOrderDocPRowChangeEventHandler tblOrderDocPRowChanging;
            public event tblOrderDocPRowChangeEventHandler tblOrderDocPRowChanged;
            public event tblOrderDocPRowChangeEventHandler tblOrderDocPRowDeleting;
            public event tblOrderDocPRowChangeEventHandler tblOrderDocPRowDeleted;
        }

        public partial class tblOrderDocPRow : global::System.Data.DataRow {
            /// <summary>
            /// DataRow has no public constructor: its DataTable builds each row from a
            /// DataRowBuilder, and marking this constructor internal keeps code outside the
            /// assembly from calling it.
            /// </summary>
            internal tblOrderDocPRow(global::System.Data.DataRowBuilder rb) : base(rb) { }
        }

        /// <summary>
        /// Read-only argument for the tblOrderDocP row events: both properties are set once in the
        /// constructor and have getters only.
        /// </summary>
        public class tblOrderDocPRowChangeEvent : global::System.EventArgs {
            public tblOrderDocPRowChangeEvent(tblOrderDocPRow row, global::System.Data.DataRowAction action) { this.Row = row; this.Action = action; }
            public tblOrderDocPRow Row { get; }
            public global::System.Data.DataRowAction Action { get; }
        }

        /// <summary>
        /// Handler type for the row events of tblOrderDocPDTDataTable, carrying a
        /// tblOrderDocPDTRowChangeEvent.
        /// </summary>
        public delegate void tblOrderDocPDTRowChangeEventHandler(object sender, tblOrderDocPDTRowChangeEvent e);

        public partial class tblOrderDocPDTDataTable {

            // Columns are taken from the procedure result that PurchaseOrderService merges in.
            private void InitClass() {
            }

            /// <summary>
            /// Fills each column field by looking its name up in Columns. The DataColumnCollection
            /// indexer returns null for an unknown name, so a column missing from the table leaves
            /// its field null without an error. InitClass adds no columns, so this has to run after
            /// the merged procedure result has created them; run earlier, every field stays null.
            /// </summary>
            internal void InitVars() {
                // Each string has to match the name of a column in the procedure result; a column
                // renamed there leaves the matching field here null.
                this.columnstrOrdPDocID = base.Columns["strOrdPDocID"];
                this.columnintLineNo = base.Columns["intLineNo"];
                this.columnstrPartNumber = base.Columns["strPartNumber"];
                this.columnstrLocation = base.Columns["strLocation"];
                this.columnstrPartDesc = base.Columns["strPartDesc"];
                // Buy and stock quantities each have a remaining counterpart, decBuyQtyRemain and
                // decStockQtyRemain, read as separate columns next to their units.
                this.columndecBuyQty = base.Columns["decBuyQty"];
                this.columndecBuyQtyRemain = base.Columns["decBuyQtyRemain"];
                this.columnstrBuyUnit = base.Columns["strBuyUnit"];
                this.columndecStockQty = base.Columns["decStockQty"];
                this.columndecStockQtyRemain = base.Columns["decStockQtyRemain"];
                this.columnstrStockUnit = base.Columns["strStockUnit"];
                this.columnintType = base.Columns["intType"];
                // Five price and tax values are read here; decPriceEaExcF to decTotIncTaxF further
                // down are the same five names with an F suffix.
                this.columndecPriceEaExc = base.Columns["decPriceEaExc"];
                this.columndecLineTotExc = base.Columns["decLineTotExc"];
                this.columndecLineTaxAmt = base.Columns["decLineTaxAmt"];
                this.columnstrTaxCode = base.Columns["strTaxCode"];
                this.columndecEaIncTax = base.Columns["decEaIncTax"];
                this.columndecTotIncTax = base.Columns["decTotIncTax"];
                this.columnimgTaxObj = base.Columns["imgTaxObj"];
                // strCurrency and bitIsForeign use the same names as columns of tblOrderDocP.
                this.columnstrCurrency = base.Columns["strCurrency"];
                this.columnbitIsForeign = base.Columns["bitIsForeign"];
                this.columndecPriceEaExcF = base.Columns["decPriceEaExcF"];
                this.columndecLineTotExcF = base.Columns["decLineTotExcF"];
                this.columndecLineTaxAmtF = base.Columns["decLineTaxAmtF"];
                this.columndecEaIncTaxF = base.Columns["decEaIncTaxF"];
                this.columndecTotIncTaxF = base.Columns["decTotIncTaxF"];
                // Six strInvField columns, against twelve strLineField columns just below.
                this.columnstrInvField1 = base.Columns["strInvField1"];
                this.columnstrInvField2 = base.Columns["strInvField2"];
                this.columnstrInvField3 = base.Columns["strInvField3"];
                this.columnstrInvField4 = base.Columns["strInvField4"];
                this.columnstrInvField5 = base.Columns["strInvField5"];
                this.columnstrInvField6 = base.Columns["strInvField6"];
                // strLineField1 to strLineField12 are read in numeric order, unlike the ordinal
                // order of the strField declarations on tblOrderDocP.
                this.columnstrLineField1 = base.Columns["strLineField1"];
                this.columnstrLineField2 = base.Columns["strLineField2"];
                this.columnstrLineField3 = base.Columns["strLineField3"];
                this.columnstrLineField4 = base.Columns["strLineField4"];
                this.columnstrLineField5 = base.Columns["strLineField5"];
                this.columnstrLineField6 = base.Columns["strLineField6"];
                this.columnstrLineField7 = base.Columns["strLineField7"];
                this.columnstrLineField8 = base.Columns["strLineField8"];
                this.columnstrLineField9 = base.Columns["strLineField9"];
                this.columnstrLineField10 = base.Columns["strLineField10"];
                this.columnstrLineField11 = base.Columns["strLineField11"];
                this.columnstrLineField12 = base.Columns["strLineField12"];
                // decLineDiscAmt and decLineDiscAmtF follow the same pairing as decDiscAmt and
                // decDiscAmtF on tblOrderDocP.
                this.columndecLineDiscPerc = base.Columns["decLineDiscPerc"];
                this.columndecLineDiscAmt = base.Columns["decLineDiscAmt"];
                this.columndecLineDiscAmtF = base.Columns["decLineDiscAmtF"];
                this.columnbitDiscountTax = base.Columns["bitDiscountTax"];
                this.columnstrOrdSODocID = base.Columns["strOrdSODocID"];
                this.columnstrItemCode = base.Columns["strItemCode"];
                this.columnstrItemDesc = base.Columns["strItemDesc"];
                // Two bar-code columns, strBarCode and strBarCode2; tblInv declares fields for the
                // same two names.
                this.columnstrBarCode = base.Columns["strBarCode"];
                this.columnstrBarCode2 = base.Columns["strBarCode2"];
                // Each display flag is read next to the value it is named for: bitShowImage before
                // imgImage, and bitShowExtendedDesc after strExtendedDesc.
                this.columnbitShowImage = base.Columns["bitShowImage"];
                this.columnimgImage = base.Columns["imgImage"];
                this.columnstrExtendedDesc = base.Columns["strExtendedDesc"];
                this.columnbitShowExtendedDesc = base.Columns["bitShowExtendedDesc"];
                // The weight columns come last; tblOrderDocP declares decNetItemWeight and
                // decNetVolumetricWeight under their own names.
                this.columndecItemWeight = base.Columns["decItemWeight"];
                this.columndecVolumetricWeight = base.Columns["decVolumetricWeight"];
            }
            /// <summary>
            /// Same four Changing, Changed, Deleting and Deleted events as tblOrderDocP, typed for
            /// tblOrderDocPDT rows.
            /// </summary>
            public event tblOrderDocPDTRowChangeEventHandler tblOrderDocPDTRowChanging;
            public event tblOrderDocPDTRowChangeEventHandler tblOrderDocPDTRowChanged;
            public event tblOrderDocPDTRowChangeEventHandler tblOrderDocPDTRowDeleting;
            public event tblOrderDocPDTRowChangeEventHandler tblOrderDocPDTRowDeleted;
        }

        public partial class tblOrderDocPDTRow : global::System.Data.DataRow {
            /// <summary>
            /// Same internal DataRowBuilder constructor as tblOrderDocPRow, for rows of
            /// tblOrderDocPDT.
            /// </summary>
            internal tblOrderDocPDTRow(global::System.Data.DataRowBuilder rb) : base(rb) { }
        }

        /// <summary>
        /// Read-only event argument: the row and its DataRowAction are fixed in the constructor.
        /// </summary>
        public class tblOrderDocPDTRowChangeEvent : global::System.EventArgs {
            public tblOrderDocPDTRowChangeEvent(tblOrderDocPDTRow row, global::System.Data.DataRowAction action) { this.Row = row; this.Action = action; }
            public tblOrderDocPDTRow Row { get; }
            public global::System.Data.DataRowAction Action { get; }
        }

        /// <summary>
        /// Handler type for the row events of tblInvDataTable, carrying a tblInvRowChangeEvent.
        /// </summary>
        public delegate void tblInvRowChangeEventHandler(object sender, tblInvRowChangeEvent e);

        public partial class tblInvDataTable {
            /// <summary>
            /// Same build order as tblOrderDocPDataTable: the name "tblInv" first, then InitClass
            /// between BeginInit and EndInit.
            /// </summary>
            public tblInvDataTable() {
                this.TableName = "tblInv";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Column fields for tblInv in ordinal name order, which groups strField1 to strField6
            /// and strItemSegment1 to strItemSegment4.
            /// </summary>
            private global::System.Data.DataColumn columnbitAllowPriceChg;
            private global::System.Data.DataColumn columnbitAutoBuild;
            private global::System.Data.DataColumn columnbitInactive;
            private global::System.Data.DataColumn columnbitInvExtDescOnCR;
            private global::System.Data.DataColumn columnbitInvExtDescOnPI;
            private global::System.Data.DataColumn columnbitInvExtDescOnPO;
            private global::System.Data.DataColumn columnbitInvExtDescOnPQ;
            private global::System.Data.DataColumn columnbitInvExtDescOnSFHQ;
            private global::System.Data.DataColumn columnbitInvExtDescOnSI;
            private global::System.Data.DataColumn columnbitInvExtDescOnSO;
            private global::System.Data.DataColumn columnbitInvExtDescOnSQ;
            /// <summary>
            /// bitInvSerialType and strInvSerialType, further down, are two separate columns
            /// sharing one stem.
            /// </summary>
            private global::System.Data.DataColumn columnbitInvSerialType;
            private global::System.Data.DataColumn columnbitItemNumConvUsed;
            private global::System.Data.DataColumn columnbitUseBOM;
            private global::System.Data.DataColumn columnbitUseLPPOnPO;
            private global::System.Data.DataColumn columnbitVoucherEnabled;
            private global::System.Data.DataColumn columnbitWebstoreItem;
            /// <summary>
            /// decBuyToStock and decSellFromStock carry the same names as the BuyToStock and
            /// SellFromStock values that InvImportService.Import sends with a zero replaced by 1;
            /// this table only declares the columns.
            /// </summary>
            private global::System.Data.DataColumn columndecBuyToStock;
            private global::System.Data.DataColumn columndecCostOnPO;
            private global::System.Data.DataColumn columndecCube;
            private global::System.Data.DataColumn columndecD;
            private global::System.Data.DataColumn columndecDefSaleQty;
            private global::System.Data.DataColumn columndecFactor;
            private global::System.Data.DataColumn columndecH;
            private global::System.Data.DataColumn columndecLastPPUnit;
            private global::System.Data.DataColumn columndecMass;
            private global::System.Data.DataColumn columndecRepairCharge;
            private global::System.Data.DataColumn columndecSellFromStock;
            private global::System.Data.DataColumn columndecStandardCost;
            private global::System.Data.DataColumn columndecSumAlloc;
            private global::System.Data.DataColumn columndecSumAmtSoldLY;
            private global::System.Data.DataColumn columndecSumAmtSoldYTD;
            private global::System.Data.DataColumn columndecSumAvail;
            private global::System.Data.DataColumn columndecSumCOGSLY;
            private global::System.Data.DataColumn columndecSumCOGSYTD;
            private global::System.Data.DataColumn columndecSumManuf;
            private global::System.Data.DataColumn columndecSumOnHand;
            private global::System.Data.DataColumn columndecSumOnOrder;
            private global::System.Data.DataColumn columndecSumOpenQty;
            private global::System.Data.DataColumn columndecSumOpenValue;
            private global::System.Data.DataColumn columndecSumQtySoldLY;
            private global::System.Data.DataColumn columndecSumQtySoldYTD;
            private global::System.Data.DataColumn columndecSumQtyYearStart;
            private global::System.Data.DataColumn columndecSumValYearStart;
            private global::System.Data.DataColumn columndecSumValue;
            private global::System.Data.DataColumn columndecVolumetricWeight;
            private global::System.Data.DataColumn columndecW;
            /// <summary>
            /// The three date columns sit between the dec and int fields, where ordinal name order
            /// puts them.
            /// </summary>
            private global::System.Data.DataColumn columndteDateLastSale;
            private global::System.Data.DataColumn columndteLastPurchase;
            private global::System.Data.DataColumn columndteLastUpdated;
            private global::System.Data.DataColumn columnintBOMQty;
            private global::System.Data.DataColumn columnintExpAcct;
            private global::System.Data.DataColumn columnintReorderQty;
            private global::System.Data.DataColumn columnintSumNumTransLY;
            private global::System.Data.DataColumn columnintSumNumTransYTD;
            private global::System.Data.DataColumn columnintType;
            private global::System.Data.DataColumn columnstrAcctSet;
            private global::System.Data.DataColumn columnstrAddInfo;
            private global::System.Data.DataColumn columnstrBarCode;
            private global::System.Data.DataColumn columnstrBarCode2;
            private global::System.Data.DataColumn columnstrBinLoc;
            private global::System.Data.DataColumn columnstrBuyUnit;
            private global::System.Data.DataColumn columnstrCategory;
            private global::System.Data.DataColumn columnstrDesc;
            private global::System.Data.DataColumn columnstrExtendedDesc;
            /// <summary>
            /// Six strField columns, the same count as the Field1 to Field6 parameters that Import
            /// sends.
            /// </summary>
            private global::System.Data.DataColumn columnstrField1;
            private global::System.Data.DataColumn columnstrField2;
            private global::System.Data.DataColumn columnstrField3;
            private global::System.Data.DataColumn columnstrField4;
            private global::System.Data.DataColumn columnstrField5;
            private global::System.Data.DataColumn columnstrField6;
            private global::System.Data.DataColumn columnstrInvNumConv;
            private global::System.Data.DataColumn columnstrInvSerialType;
            private global::System.Data.DataColumn columnstrItemSegment1;
            private global::System.Data.DataColumn columnstrItemSegment2;
            private global::System.Data.DataColumn columnstrItemSegment3;
            private global::System.Data.DataColumn columnstrItemSegment4;
            private global::System.Data.DataColumn columnstrPartNumber;
            /// <summary>
            /// strSellStockUnit is a column apart from strSellUnit and strStockUnit, which follow.
            /// </summary>
            private global::System.Data.DataColumn columnstrSellStockUnit;
            private global::System.Data.DataColumn columnstrSellUnit;
            private global::System.Data.DataColumn columnstrStockUnit;
            private global::System.Data.DataColumn columnstrUnitOfMeasure;
            private global::System.Data.DataColumn columnstrVoucherCode;
            /// <summary>
            /// Changing, Changed, Deleting and Deleted events for tblInv rows, all taking
            /// tblInvRowChangeEventHandler.
            /// </summary>
            public event tblInvRowChangeEventHandler tblInvRowChanging;
            public event tblInvRowChangeEventHandler tblInvRowChanged;
            public event tblInvRowChangeEventHandler tblInvRowDeleting;
            public event tblInvRowChangeEventHandler tblInvRowDeleted;
        }

        public partial class tblInvRow : global::System.Data.DataRow {
            /// <summary>
            /// Internal DataRowBuilder constructor, as for the other row classes, so tblInv rows
            /// come only from their table.
            /// </summary>
            internal tblInvRow(global::System.Data.DataRowBuilder rb) : base(rb) { }
        }

        /// <summary>
        /// Read-only event argument for tblInv rows, set once in the constructor.
        /// </summary>
        public class tblInvRowChangeEvent : global::System.EventArgs {
            public tblInvRowChangeEvent(tblInvRow row, global::System.Data.DataRowAction action) { this.Row = row; this.Action = action; }
            public tblInvRow Row { get; }
            public global::System.Data.DataRowAction Action { get; }
        }

        /// <summary>
        /// Handler type for the row events of tblOrderDocPDimensionsDataTable.
        /// </summary>
        public delegate void tblOrderDocPDimensionsRowChangeEventHandler(object sender, tblOrderDocPDimensionsRowChangeEvent e);

        public partial class tblOrderDocPDimensionsDataTable {

            // Columns are taken from the procedure result that PurchaseOrderService merges in.
            private void InitClass() {
            }

            /// <summary>
            /// Looks up seven columns by name once the merged result has created them; as in
            /// tblOrderDocPDT, a missing name leaves its field null and raises no error.
            /// </summary>
            internal void InitVars() {
                this.columnstrOrdPDocID = base.Columns["strOrdPDocID"];
                this.columnintDocLineNo = base.Columns["intDocLineNo"];
                this.columnintDimLineNo = base.Columns["intDimLineNo"];
                this.columnintDimColNo = base.Columns["intDimColNo"];
                this.columndecValue = base.Columns["decValue"];
                this.columnstrDimColHeading = base.Columns["strDimColHeading"];
                this.columnbitVisible = base.Columns["bitVisible"];
            }
            /// <summary>
            /// The four row events for tblOrderDocPDimensions, sharing one argument type.
            /// </summary>
            public event tblOrderDocPDimensionsRowChangeEventHandler tblOrderDocPDimensionsRowChanging;
            public event tblOrderDocPDimensionsRowChangeEventHandler tblOrderDocPDimensionsRowChanged;
            public event tblOrderDocPDimensionsRowChangeEventHandler tblOrderDocPDimensionsRowDeleting;
            public event tblOrderDocPDimensionsRowChangeEventHandler tblOrderDocPDimensionsRowDeleted;
        }

        public partial class tblOrderDocPDimensionsRow : global::System.Data.DataRow {
            /// <summary>
            /// Internal DataRowBuilder constructor for tblOrderDocPDimensions rows.
            /// </summary>
            internal tblOrderDocPDimensionsRow(global::System.Data.DataRowBuilder rb) : base(rb) { }
        }

        /// <summary>
        /// Read-only event argument: the row and its DataRowAction are set once and have getters
        /// only.
        /// </summary>
        public class tblOrderDocPDimensionsRowChangeEvent : global::System.EventArgs {
            public tblOrderDocPDimensionsRowChangeEvent(tblOrderDocPDimensionsRow row, global::System.Data.DataRowAction action) { this.Row = row; this.Action = action; }
            public tblOrderDocPDimensionsRow Row { get; }
            public global::System.Data.DataRowAction Action { get; }
        }

    }
}
