/*
 * Three plain data holders describe a sales document for import or export: a header with customer,
 * dates, amounts in two sets and free-text fields, the lines it owns, and a record pairing a bin
 * with a quantity for one line. The header owns a list of line objects through Lines, and each
 * line owns a bin list, a serial/lot list and one serial record, all created in the constructors.
 * Nothing here computes a value: every property reads or writes a single private field. Totals,
 * the F-suffixed amounts, the exchange rate and the weights therefore stay consistent only when
 * callers set them together. Constructors give most strings "", numbers 0, flags false and dates
 * the current local time, with the exceptions noted on the members below.
 */
using System;
using System.Collections.Generic;

namespace Palladium.Entities
{
    /// <summary>
    /// Header of one sales document; it holds data only and never checks, rounds or derives any
    /// value it is given.
    /// </summary>
    public class SalesImportExportEntity
    {
        /// <summary>
        /// Backing field for DocID; starts as "" but the setter accepts null, so a blank id can be
        /// either value.
        /// </summary>
        private string strDocID;
        private string strCustAcct;
        private DateTime dteJournalDate;
        private string strReference;
        private string strAddInfo;
        private bool bitCleared;
        private bool bitIsForeign;
        private string strCurrency;
        /// <summary>
        /// Amounts without the F suffix; the constructor zeroes them, and nothing here adds
        /// SubTotal, VAT and DelCost into Total.
        /// </summary>
        private decimal decSubTotal;
        private decimal decVAT;
        private decimal decTotal;
        private decimal decDelCost;
        /// <summary>
        /// F-suffixed amounts are stored apart from the plain ones and are never converted through
        /// decExchange here; with SubTotal 100 and Exchange 2, SubTotalF still reads 0 until it is
        /// assigned.
        /// </summary>
        private decimal decSubTotalF;
        private decimal decVATF;
        private decimal decTotalF;
        private decimal decDelCostF;
        private decimal decExchange;
        /// <summary>
        /// Discount percentage and discount amounts are independent fields; setting one never
        /// recalculates the others.
        /// </summary>
        private decimal decDiscPerc;
        private decimal decDiscAmt;
        private decimal decDiscAmtF;
        /// <summary>
        /// Twelve free-text fields; the constructor starts each at "" and no property trims or
        /// limits them.
        /// </summary>
        private string strField1;
        private string strField2;
        private string strField3;
        private string strField4;
        private string strField5;
        private string strField6;
        private string strField7;
        private string strField8;
        private string strField9;
        private string strField10;
        private string strField11;
        private string strField12;
        /// <summary>
        /// Each of these two date fields is read and written through two public properties (Field13
        /// and StrField13, Field14 and StrField14), so a write through either name changes what
        /// both return.
        /// </summary>
        private DateTime dteField13;
        private DateTime dteField14;
        /// <summary>
        /// Created in the constructor and handed out by reference through Lines, so adding to the
        /// returned list changes this header; the setter can also replace it, including with null.
        /// </summary>
        private List<SalesLineImportExportEntity> lineList;
        /// <summary>
        /// Exposed under the property name DeliveryMethod.
        /// </summary>
        private string strDelMethodCode;
        /// <summary>
        /// The constructor does not assign this, so StoreNumber starts as null while the other
        /// strings start as "".
        /// </summary>
        private string strStoreNumber;
        private decimal decTotalWeight;
        private decimal decTotalVolWeight;
        /// <summary>
        /// Exposed as lngJourID; a long that starts at 0.
        /// </summary>
        private long intlngJourID;
        private DateTime dteSystemDate;
        private DateTime dteRequiredDate;
        /// <summary>
        /// The reserved-number flag and the reserved-number text are separate; setting the flag
        /// does not fill in the text.
        /// </summary>
        private bool boolReservedNumber;
        /// <summary>
        /// The constructor does not assign this, so strReservedNumber reads null on a new object.
        /// </summary>
        private string stringReservedNumber;
        private string strUserName;
        private string strCustName;
        private string strSoldTo;
        private string strShipTo;
        private bool blnFromSO;
        private string strSONumber;
        private bool bitPrinted;
        private bool bitEmailed;
        private string strSalesName;
        private string strTerm;
        /// <summary>
        /// Holds a string; the constructor sets it to "0", so Dept reads "0" rather than "" on a
        /// new object.
        /// </summary>
        private string intDept;
        private string stringField13;
        private string stringField14;
        private string strFreehandQuoteDocNumber;
        private string strstatusCode;
        private string strDelLocation;
        /// <summary>
        /// The constructor does not assign this, so IsPODRequired starts at the bool default,
        /// false.
        /// </summary>
        private bool bitPODRequired;
        /// <summary>
        /// The constructor does not assign this, so the header's Type starts at 0, whereas a new
        /// line's Type starts at 1.
        /// </summary>
        private int type;


        /// <summary>
        /// Stores any int without a range check.
        /// </summary>
        public int Type
        {
            get { return type; }
            set { type = value; }
        }

        /// <summary>
        /// Plain read and write of strDocID, with no validation, trimming or change notification.
        /// </summary>
        public string DocID
        {
            get
            {
                return strDocID;
            }

            set
            {
                strDocID = value;
            }
        }

        /// <summary>
        /// Stored as given; nothing here looks the account up or fills CustName from it.
        /// </summary>
        public string CustAcct
        {
            get
            {
                return strCustAcct;
            }

            set
            {
                strCustAcct = value;
            }
        }

        /// <summary>
        /// Starts at the local date and time the object was built, so it carries a time of day
        /// unless a caller replaces it.
        /// </summary>
        public DateTime JournalDate
        {
            get
            {
                return dteJournalDate;
            }

            set
            {
                dteJournalDate = value;
            }
        }

        public string Reference
        {
            get
            {
                return strReference;
            }

            set
            {
                strReference = value;
            }
        }

        public string AddInfo
        {
            get
            {
                return strAddInfo;
            }

            set
            {
                strAddInfo = value;
            }
        }

        /// <summary>
        /// A stored flag only; no code in this class reads it.
        /// </summary>
        public bool Cleared
        {
            get
            {
                return bitCleared;
            }

            set
            {
                bitCleared = value;
            }
        }

        /// <summary>
        /// A stored flag only; nothing here switches between the plain and F-suffixed amounts when
        /// it is true.
        /// </summary>
        public bool IsForeign
        {
            get
            {
                return bitIsForeign;
            }

            set
            {
                bitIsForeign = value;
            }
        }

        /// <summary>
        /// Starts as ""; no code here reads it or ties it to IsForeign or Exchange.
        /// </summary>
        public string Currency
        {
            get
            {
                return strCurrency;
            }

            set
            {
                strCurrency = value;
            }
        }

        /// <summary>
        /// Not derived from the lines; adding to Lines leaves SubTotal at whatever was last
        /// assigned.
        /// </summary>
        public decimal SubTotal
        {
            get
            {
                return decSubTotal;
            }

            set
            {
                decSubTotal = value;
            }
        }

        public decimal VAT
        {
            get
            {
                return decVAT;
            }

            set
            {
                decVAT = value;
            }
        }

        /// <summary>
        /// Not derived: with SubTotal 100 and VAT 15 set, Total still returns 0 until 115 is
        /// assigned.
        /// </summary>
        public decimal Total
        {
            get
            {
                return decTotal;
            }

            set
            {
                decTotal = value;
            }
        }

        /// <summary>
        /// The delivery cost is stored on its own and is not added into SubTotal or Total here.
        /// </summary>
        public decimal DelCost
        {
            get
            {
                return decDelCost;
            }

            set
            {
                decDelCost = value;
            }
        }

        /// <summary>
        /// Counterpart of SubTotal in the F set; it starts at 0 and is never computed from
        /// SubTotal.
        /// </summary>
        public decimal SubTotalF
        {
            get
            {
                return decSubTotalF;
            }

            set
            {
                decSubTotalF = value;
            }
        }

        public decimal VATF
        {
            get
            {
                return decVATF;
            }

            set
            {
                decVATF = value;
            }
        }

        /// <summary>
        /// Like Total, not summed from SubTotalF, VATF and DelCostF.
        /// </summary>
        public decimal TotalF
        {
            get
            {
                return decTotalF;
            }

            set
            {
                decTotalF = value;
            }
        }

        public decimal DelCostF
        {
            get
            {
                return decDelCostF;
            }

            set
            {
                decDelCostF = value;
            }
        }

        /// <summary>
        /// Returns null on a new object because the constructor never assigns strStoreNumber.
        /// </summary>
        public string StoreNumber
        {
            get
            {
                return strStoreNumber;
            }

            set
            {
                strStoreNumber = value;
            }
        }

        /// <summary>
        /// Starts at 0, not 1, and no code in this class reads it.
        /// </summary>
        public decimal Exchange
        {
            get
            {
                return decExchange;
            }

            set
            {
                decExchange = value;
            }
        }

        /// <summary>
        /// Setting DiscPerc to 10 leaves DiscAmt and DiscAmtF unchanged, and the reverse also
        /// holds.
        /// </summary>
        public decimal DiscPerc
        {
            get
            {
                return decDiscPerc;
            }

            set
            {
                decDiscPerc = value;
            }
        }

        public decimal DiscAmt
        {
            get
            {
                return decDiscAmt;
            }

            set
            {
                decDiscAmt = value;
            }
        }

        /// <summary>
        /// F-set discount amount, stored apart from DiscAmt.
        /// </summary>
        public decimal DiscAmtF
        {
            get
            {
                return decDiscAmtF;
            }

            set
            {
                decDiscAmtF = value;
            }
        }

        /// <summary>
        /// First of twelve string fields with the same plain get and set; all start as "".
        /// </summary>
        public string Field1
        {
            get
            {
                return strField1;
            }

            set
            {
                strField1 = value;
            }
        }

        public string Field2
        {
            get
            {
                return strField2;
            }

            set
            {
                strField2 = value;
            }
        }

        public string Field3
        {
            get
            {
                return strField3;
            }

            set
            {
                strField3 = value;
            }
        }

        public string Field4
        {
            get
            {
                return strField4;
            }

            set
            {
                strField4 = value;
            }
        }

        public string Field5
        {
            get
            {
                return strField5;
            }

            set
            {
                strField5 = value;
            }
        }

        public string Field6
        {
            get
            {
                return strField6;
            }

            set
            {
                strField6 = value;
            }
        }

        public string Field7
        {
            get
            {
                return strField7;
            }

            set
            {
                strField7 = value;
            }
        }

        public string Field8
        {
            get
            {
                return strField8;
            }

            set
            {
                strField8 = value;
            }
        }

        public string Field9
        {
            get
            {
                return strField9;
            }

            set
            {
                strField9 = value;
            }
        }

        public string Field10
        {
            get
            {
                return strField10;
            }

            set
            {
                strField10 = value;
            }
        }

        public string Field11
        {
            get
            {
                return strField11;
            }

            set
            {
                strField11 = value;
            }
        }

        public string Field12
        {
            get
            {
                return strField12;
            }

            set
            {
                strField12 = value;
            }
        }

        /// <summary>
        /// DateTime field that shares dteField13 with StrField13 and starts at the construction
        /// time.
        /// </summary>
        public DateTime Field13
        {
            get
            {
                return dteField13;
            }

            set
            {
                dteField13 = value;
            }
        }

        /// <summary>
        /// Shares dteField14 with StrField14; a write through either property is seen by both.
        /// </summary>
        public DateTime Field14
        {
            get
            {
                return dteField14;
            }

            set
            {
                dteField14 = value;
            }
        }

        /// <summary>
        /// Reads and writes strDelMethodCode; starts as "".
        /// </summary>
        public string DeliveryMethod
        {
            get
            {
                return strDelMethodCode;
            }

            set
            {
                strDelMethodCode = value;
            }
        }

        /// <summary>
        /// Returns the list object itself, not a copy; the constructor creates an empty list, and
        /// the setter can replace it with null.
        /// </summary>
        public List<SalesLineImportExportEntity> Lines
        {
            get
            {
                return lineList;
            }

            set
            {
                lineList = value;
            }
        }

        /// <summary>
        /// Not summed from the lines' ItemWeight; it stays 0 until assigned.
        /// </summary>
        public decimal TotalWeight
        {
            get
            {
                return decTotalWeight;
            }

            set
            {
                decTotalWeight = value;
            }
        }

        /// <summary>
        /// Not summed from the lines' VolumetricWeight; it stays 0 until assigned.
        /// </summary>
        public decimal TotalVolWeight
        {
            get
            {
                return decTotalVolWeight;
            }

            set
            {
                decTotalVolWeight = value;
            }
        }

        /// <summary>
        /// Reads and writes intlngJourID; starts at 0.
        /// </summary>
        public long lngJourID
        {
            get
            {
                return intlngJourID;
            }

            set
            {
                intlngJourID = value;
            }
        }

        /// <summary>
        /// Taken from its own DateTime.Now read in the constructor, so it may differ by a few ticks
        /// from JournalDate and the other dates.
        /// </summary>
        public DateTime SystemDate
        {
            get
            {
                return dteSystemDate;
            }

            set
            {
                dteSystemDate = value;
            }
        }

        /// <summary>
        /// Also starts at the construction time, so a new object's RequiredDate matches its
        /// creation time unless a caller sets it.
        /// </summary>
        public DateTime RequiredDate
        {
            get
            {
                return dteRequiredDate;
            }

            set
            {
                dteRequiredDate = value;
            }
        }

        /// <summary>
        /// Starts false; it does not depend on whether strReservedNumber has a value.
        /// </summary>
        public bool bitReservedNumber
        {
            get
            {
                return boolReservedNumber;
            }

            set
            {
                boolReservedNumber = value;
            }
        }

        /// <summary>
        /// Returns null until set, because the constructor leaves stringReservedNumber unassigned.
        /// </summary>
        public string strReservedNumber
        {
            get
            {
                return stringReservedNumber;
            }

            set
            {
                stringReservedNumber = value;
            }
        }

        /// <summary>
        /// Starts as ""; stored without any check.
        /// </summary>
        public string UserName
        {
            get
            {
                return strUserName;
            }

            set
            {
                strUserName = value;
            }
        }
        /// <summary>
        /// Stored apart from CustAcct; nothing here keeps the two in step.
        /// </summary>
        public string CustName
        {
            get
            {
                return strCustName;
            }

            set
            {
                strCustName = value;
            }
        }
        /// <summary>
        /// Free-text sold-to value, "" by default.
        /// </summary>
        public string SoldTo
        {
            get
            {
                return strSoldTo;
            }

            set
            {
                strSoldTo = value;
            }
        }
        /// <summary>
        /// Free-text ship-to value, "" by default and independent of SoldTo.
        /// </summary>
        public string ShipTo
        {
            get
            {
                return strShipTo;
            }

            set
            {
                strShipTo = value;
            }
        }

        /// <summary>
        /// Starts false; it is not tied to SONumber, so the flag can be true while SONumber is
        /// still "".
        /// </summary>
        public bool FromSO
        {
            get
            {
                return blnFromSO;
            }

            set
            {
                blnFromSO = value;
            }
        }

        /// <summary>
        /// Starts as "" and is stored as given.
        /// </summary>
        public string SONumber
        {
            get
            {
                return strSONumber;
            }

            set
            {
                strSONumber = value;
            }
        }

        /// <summary>
        /// Starts false; a plain stored flag.
        /// </summary>
        public bool IsPrinted
        {
            get
            {
                return bitPrinted;
            }

            set
            {
                bitPrinted = value;
            }
        }

        /// <summary>
        /// Starts false and is independent of IsPrinted.
        /// </summary>
        public bool IsEmailed
        {
            get
            {
                return bitEmailed;
            }

            set
            {
                bitEmailed = value;
            }
        }
        /// <summary>
        /// Starts as ""; stored as given.
        /// </summary>
        public string SalesName
        {
            get
            {
                return strSalesName;
            }

            set
            {
                strSalesName = value;
            }
        }

        /// <summary>
        /// Starts as ""; stored as given.
        /// </summary>
        public string Term
        {
            get
            {
                return strTerm;
            }

            set
            {
                strTerm = value;
            }
        }


        /// <summary>
        /// Reads and writes dteField13, the same storage as Field13, so it is a DateTime despite
        /// the name.
        /// </summary>
        public DateTime StrField13
        {
            get
            {
                return dteField13;
            }

            set
            {
                dteField13 = value;
            }
        }

        /// <summary>
        /// Reads and writes dteField14, the same storage as Field14.
        /// </summary>
        public DateTime StrField14
        {
            get
            {
                return dteField14;
            }

            set
            {
                dteField14 = value;
            }
        }

        /// <summary>
        /// String property over intDept; a new object returns "0".
        /// </summary>
        public string Dept
        {
            get
            {
                return intDept;
            }

            set
            {
                intDept = value;
            }
        }

        /// <summary>
        /// Starts as ""; stored as given.
        /// </summary>
        public string FreehandQuoteDocNumber
        {
            get
            {
                return strFreehandQuoteDocNumber;
            }

            set
            {
                strFreehandQuoteDocNumber = value;
            }
        }

        /// <summary>
        /// Starts as ""; stored as given.
        /// </summary>
        public string statusCode
        {
            get
            {
                return strstatusCode;
            }

            set
            {
                strstatusCode = value;
            }
        }

        /// <summary>
        /// Starts as "" and is separate from the lines' Location values.
        /// </summary>
        public string DelLocation
        {
            get
            {
                return strDelLocation;
            }

            set
            {
                strDelLocation = value;
            }
        }

        /// <summary>
        /// Starts false because the constructor leaves bitPODRequired unset.
        /// </summary>
        public bool IsPODRequired
        {
            get
            {
                return bitPODRequired;
            }

            set
            {
                bitPODRequired = value;
            }
        }

        /// <summary>
        /// Sets every backing field except type, strStoreNumber, stringReservedNumber and
        /// bitPODRequired, which keep the defaults 0, null, null and false.
        /// </summary>
        public SalesImportExportEntity()
        {
            //constructor
            this.strDocID = "";
            this.strCustAcct = "";
            // DateTime.Now is read separately here and for Field13, Field14, SystemDate and
            // RequiredDate, so the five values can differ slightly.
            this.dteJournalDate = DateTime.Now;


            this.strReference = "";
            this.strAddInfo = "";
            this.bitCleared = false;
            this.bitIsForeign = false;
            this.strCurrency = "";


            // All amounts start at 0, Exchange included.
            this.decSubTotal = 0;
            this.decVAT = 0;
            this.decTotal = 0;
            this.decDelCost = 0;
            this.decDelCostF = 0;
            this.decSubTotalF = 0;
            this.decVATF = 0;
            this.decTotalF = 0;
            this.decExchange = 0;
            this.decDiscPerc = 0;
            this.decDiscAmt = 0;
            this.decDiscAmtF = 0;


            this.strField1 = "";
            this.strField2 = "";
            this.strField3 = "";
            this.strField4 = "";
            this.strField5 = "";
            this.strField6 = "";
            this.strField7 = "";
            this.strField8 = "";
            this.strField9 = "";
            this.strField10 = "";
            this.strField11 = "";
            this.strField12 = "";
            // Both custom date fields start at the construction time, not at DateTime.MinValue.
            this.dteField13 = DateTime.Now;
            this.dteField14 = DateTime.Now;

            // Each header gets its own empty list, so two headers share lines only if a caller
            // assigns one list to both.
            this.lineList = new List<SalesLineImportExportEntity>();
            this.strDelMethodCode = "";

            this.decTotalWeight = 0;
            this.decTotalVolWeight = 0;

            // Journal id starts at 0 and the reserved-number flag at false.
            this.intlngJourID = 0;
            this.dteSystemDate = DateTime.Now;
            this.dteRequiredDate = DateTime.Now;
            this.boolReservedNumber = false;
            this.strUserName = "";
            this.strCustName = "";
            this.strSoldTo = "";
            this.strShipTo = "";
            this.blnFromSO = false;
            this.strSONumber = "";

            this.bitPrinted = false;
            this.bitEmailed = false;

            this.strSalesName = "";

            this.strTerm = "";

            // Dept is the only string here that starts as "0" rather than "".
            intDept = "0";


            stringField13 = "";
            stringField14 = "";

            strFreehandQuoteDocNumber = "";

            strstatusCode = "";

            strDelLocation = "";
        }
    }

    /// <summary>
    /// Pairs a bin, given both as BinCode and as BinId, with a quantity for one line of a document
    /// named by InvDocId and LineNumber; nothing checks that the line or the bin exists.
    /// </summary>
    public class SalesLineBinImportExportEntity
    {
        private string strInvDocId;
        private int intLineNumber;
        private string strBinCode;
        private decimal decQty;
        private int intBinId;

        /// <summary>
        /// Decimal quantity stored as given, with no sign or range check.
        /// </summary>
        public decimal Qty
        {
            get
            {
                return decQty;
            }

            set
            {
                decQty = value;
            }
        }

        public string BinCode
        {
            get
            {
                return strBinCode;
            }

            set
            {
                strBinCode = value;
            }
        }

        /// <summary>
        /// Int line number starting at 0; it is not linked to any line object.
        /// </summary>
        public int LineNumber
        {
            get
            {
                return intLineNumber;
            }

            set
            {
                intLineNumber = value;
            }
        }

        /// <summary>
        /// Starts as ""; stored as given.
        /// </summary>
        public string InvDocId
        {
            get
            {
                return strInvDocId;
            }

            set
            {
                strInvDocId = value;
            }
        }

        /// <summary>
        /// Int id kept apart from BinCode; setting one does not look up the other.
        /// </summary>
        public int BinId
        {
            get
            {
                return intBinId;
            }

            set
            {
                intBinId = value;
            }
        }

        /// <summary>
        /// BinId is set through its property while the other members are set directly; both paths
        /// just store the value.
        /// </summary>
        public SalesLineBinImportExportEntity()
        {
            //Constructor
            strInvDocId = "";
            intLineNumber = 0;
            strBinCode = "";
            decQty = 0;
            this.BinId = 0;
        }
    }

    /// <summary>
    /// One line of the document held in a header's Lines: part, location, quantity, prices and line
    /// totals with and without tax in two amount sets, discounts, free-text fields, and the bin and
    /// serial/lot collections it owns.
    /// </summary>
    public class SalesLineImportExportEntity
    {

        private int intLineNo;
        private string strPartNumber;
        private string strLocation;
        private decimal decQty;
        private string strUnit;
        /// <summary>
        /// Backing field for Type; the constructor sets it to 1.
        /// </summary>
        private int intType;
        private string strTaxCode;
        /// <summary>
        /// Per-unit prices and line totals are stored separately: with Qty 3 and PriceEaExc 10,
        /// LineTotExc stays 0 until 30 is assigned.
        /// </summary>
        private decimal decPriceEaExc;
        private decimal decLineTotExc;
        private decimal decLineTaxAmt;
        private decimal decPriceEaInc;
        private decimal decLineTotInc;
        /// <summary>
        /// F-set amounts for the line, stored apart from the plain ones and never converted here.
        /// </summary>
        private decimal decPriceEaExcF;
        private decimal decLineTotExcF;
        private decimal decLineTaxAmtF;
        private decimal decEaIncTaxF;
        private decimal decTotIncTaxF;
        /// <summary>
        /// Line discount percentage and amounts are independent; none is worked out from another or
        /// from the prices.
        /// </summary>
        private decimal decLineDiscPerc;
        private decimal decLineDiscAmt;
        private decimal decLineDiscAmtF;
        /// <summary>
        /// Six InvField strings and twelve LineField strings, all started as "" by the constructor.
        /// </summary>
        private string strInvField1;
        private string strInvField2;
        private string strInvField3;
        private string strInvField4;
        private string strInvField5;
        private string strInvField6;
        private string strLineField1;
        private string strLineField2;
        private string strLineField3;
        private string strLineField4;
        private string strLineField5;
        private string strLineField6;
        private string strLineField7;
        private string strLineField8;
        private string strLineField9;
        private string strLineField10;
        private string strLineField11;
        private string strLineField12;
        private string strPartExtendedDesc;
        private decimal decBuyoutCost;
        private decimal decItemWeight;
        private decimal decVolumetricWeight;
        /// <summary>
        /// Not assigned in the constructor, so ContainerItem starts false.
        /// </summary>
        private bool bitContainerItem;
        private string strPartDesc;
        private decimal decUnitPriceIncIF;
        private decimal decLineTotalIncIF;
        /// <summary>
        /// Typed as object and started as an empty string, so TaxOject reads a string instance
        /// rather than null until something else is assigned.
        /// </summary>
        private object objTaxOject;
        private bool boolDiscTax;
        /// <summary>
        /// Holds InvoiceBinImportExportEntity items, not the SalesLineBinImportExportEntity type
        /// declared in this file.
        /// </summary>
        private List<InvoiceBinImportExportEntity> lstLineBin;
        /// <summary>
        /// Not assigned in the constructor, so SellFromStock starts at 0.
        /// </summary>
        private decimal decSellFromStock;
        private bool bitInventorySerialNumber;
        /// <summary>
        /// bitDelCost and intBillingMethod are not assigned in the constructor and start at false
        /// and 0.
        /// </summary>
        private bool bitDelCost;
        private int intBillingMethod;
        private List<InvoiceSerialLotImportExportEntity> lstSerialLot;
        /// <summary>
        /// A single SerialNumberEntity rather than a list, created in the constructor.
        /// </summary>
        private SerialNumberEntity ListSingleRecodSerialLot;
        /// <summary>
        /// Not assigned in the constructor, so UserData is null until set.
        /// </summary>
        private object objUserData;


        /// <summary>
        /// Starts at 0; adding a line to a header's Lines does not number it.
        /// </summary>
        public int LineNo
        {
            get
            {
                return intLineNo;
            }

            set
            {
                intLineNo = value;
            }
        }

        /// <summary>
        /// Starts as "" and is stored without a lookup or a check.
        /// </summary>
        public string PartNumber
        {
            get
            {
                return strPartNumber;
            }

            set
            {
                strPartNumber = value;
            }
        }

        /// <summary>
        /// Starts as ""; independent of the header's DelLocation.
        /// </summary>
        public string Location
        {
            get
            {
                return strLocation;
            }

            set
            {
                strLocation = value;
            }
        }

        /// <summary>
        /// Decimal quantity with no sign check; it is not multiplied into any total here.
        /// </summary>
        public decimal Qty
        {
            get
            {
                return decQty;
            }

            set
            {
                decQty = value;
            }
        }

        public string Unit
        {
            get
            {
                return strUnit;
            }

            set
            {
                strUnit = value;
            }
        }

        /// <summary>
        /// Starts at 1 for a new line; any int is accepted.
        /// </summary>
        public int Type
        {
            get
            {
                return intType;
            }

            set
            {
                intType = value;
            }
        }

        /// <summary>
        /// Starts as "" and is kept separate from the TaxOject value.
        /// </summary>
        public string TaxCode
        {
            get
            {
                return strTaxCode;
            }

            set
            {
                strTaxCode = value;
            }
        }

        /// <summary>
        /// Unit price without tax, stored as given.
        /// </summary>
        public decimal PriceEaExc
        {
            get
            {
                return decPriceEaExc;
            }

            set
            {
                decPriceEaExc = value;
            }
        }

        /// <summary>
        /// Not computed from Qty and PriceEaExc.
        /// </summary>
        public decimal LineTotExc
        {
            get
            {
                return decLineTotExc;
            }

            set
            {
                decLineTotExc = value;
            }
        }

        /// <summary>
        /// Not computed from the tax code or the prices.
        /// </summary>
        public decimal LineTaxAmt
        {
            get
            {
                return decLineTaxAmt;
            }

            set
            {
                decLineTaxAmt = value;
            }
        }

        /// <summary>
        /// Unit price with tax, stored apart from PriceEaExc.
        /// </summary>
        public decimal PriceEaInc
        {
            get
            {
                return decPriceEaInc;
            }

            set
            {
                decPriceEaInc = value;
            }
        }

        /// <summary>
        /// Not computed from Qty and PriceEaInc.
        /// </summary>
        public decimal LineTotInc
        {
            get
            {
                return decLineTotInc;
            }

            set
            {
                decLineTotInc = value;
            }
        }

        /// <summary>
        /// F-set unit price without tax, never derived from PriceEaExc.
        /// </summary>
        public decimal PriceEaExcF
        {
            get
            {
                return decPriceEaExcF;
            }

            set
            {
                decPriceEaExcF = value;
            }
        }

        public decimal LineTotExcF
        {
            get
            {
                return decLineTotExcF;
            }

            set
            {
                decLineTotExcF = value;
            }
        }

        public decimal LineTaxAmtF
        {
            get
            {
                return decLineTaxAmtF;
            }

            set
            {
                decLineTaxAmtF = value;
            }
        }

        /// <summary>
        /// F-set value stored apart from PriceEaInc.
        /// </summary>
        public decimal EaIncTaxF
        {
            get
            {
                return decEaIncTaxF;
            }

            set
            {
                decEaIncTaxF = value;
            }
        }

        public decimal TotIncTaxF
        {
            get
            {
                return decTotIncTaxF;
            }

            set
            {
                decTotIncTaxF = value;
            }
        }

        /// <summary>
        /// Setting the percentage leaves LineDiscAmt and LineDiscAmtF unchanged.
        /// </summary>
        public decimal LineDiscPerc
        {
            get
            {
                return decLineDiscPerc;
            }

            set
            {
                decLineDiscPerc = value;
            }
        }

        public decimal LineDiscAmt
        {
            get
            {
                return decLineDiscAmt;
            }

            set
            {
                decLineDiscAmt = value;
            }
        }

        public decimal LineDiscAmtF
        {
            get
            {
                return decLineDiscAmtF;
            }

            set
            {
                decLineDiscAmtF = value;
            }
        }

        /// <summary>
        /// First of six InvField strings with plain get and set; each starts as "".
        /// </summary>
        public string InvField1
        {
            get
            {
                return strInvField1;
            }

            set
            {
                strInvField1 = value;
            }
        }

        public string InvField2
        {
            get
            {
                return strInvField2;
            }

            set
            {
                strInvField2 = value;
            }
        }

        public string InvField3
        {
            get
            {
                return strInvField3;
            }

            set
            {
                strInvField3 = value;
            }
        }

        public string InvField4
        {
            get
            {
                return strInvField4;
            }

            set
            {
                strInvField4 = value;
            }
        }

        public string InvField5
        {
            get
            {
                return strInvField5;
            }

            set
            {
                strInvField5 = value;
            }
        }

        public string InvField6
        {
            get
            {
                return strInvField6;
            }

            set
            {
                strInvField6 = value;
            }
        }

        /// <summary>
        /// First of twelve LineField strings with plain get and set; each starts as "".
        /// </summary>
        public string LineField1
        {
            get
            {
                return strLineField1;
            }

            set
            {
                strLineField1 = value;
            }
        }

        public string LineField2
        {
            get
            {
                return strLineField2;
            }

            set
            {
                strLineField2 = value;
            }
        }

        public string LineField3
        {
            get
            {
                return strLineField3;
            }

            set
            {
                strLineField3 = value;
            }
        }

        public string LineField4
        {
            get
            {
                return strLineField4;
            }

            set
            {
                strLineField4 = value;
            }
        }

        public string LineField5
        {
            get
            {
                return strLineField5;
            }

            set
            {
                strLineField5 = value;
            }
        }

        public string LineField6
        {
            get
            {
                return strLineField6;
            }

            set
            {
                strLineField6 = value;
            }
        }

        public string LineField7
        {
            get
            {
                return strLineField7;
            }

            set
            {
                strLineField7 = value;
            }
        }

        public string LineField8
        {
            get
            {
                return strLineField8;
            }

            set
            {
                strLineField8 = value;
            }
        }

        public string LineField9
        {
            get
            {
                return strLineField9;
            }

            set
            {
                strLineField9 = value;
            }
        }

        public string LineField10
        {
            get
            {
                return strLineField10;
            }

            set
            {
                strLineField10 = value;
            }
        }

        public string LineField11
        {
            get
            {
                return strLineField11;
            }

            set
            {
                strLineField11 = value;
            }
        }

        public string LineField12
        {
            get
            {
                return strLineField12;
            }

            set
            {
                strLineField12 = value;
            }
        }

        /// <summary>
        /// Starts as "" and is separate from PartDesc.
        /// </summary>
        public string PartExtendedDesc
        {
            get
            {
                return strPartExtendedDesc;
            }

            set
            {
                strPartExtendedDesc = value;
            }
        }

        /// <summary>
        /// Starts at 0; stored as given.
        /// </summary>
        public decimal BuyoutCost
        {
            get
            {
                return decBuyoutCost;
            }

            set
            {
                decBuyoutCost = value;
            }
        }

        /// <summary>
        /// Not multiplied by Qty here, nor added into the header's TotalWeight.
        /// </summary>
        public decimal ItemWeight
        {
            get
            {
                return decItemWeight;
            }

            set
            {
                decItemWeight = value;
            }
        }

        /// <summary>
        /// Not added into the header's TotalVolWeight.
        /// </summary>
        public decimal VolumetricWeight
        {
            get
            {
                return decVolumetricWeight;
            }

            set
            {
                decVolumetricWeight = value;
            }
        }

        /// <summary>
        /// Returns false on a new line because the constructor leaves bitContainerItem unset.
        /// </summary>
        public bool ContainerItem
        {
            get
            {
                return bitContainerItem;
            }

            set
            {
                bitContainerItem = value;
            }
        }

        /// <summary>
        /// Starts as ""; independent of PartExtendedDesc.
        /// </summary>
        public string PartDesc
        {
            get
            {
                return strPartDesc;
            }

            set
            {
                strPartDesc = value;
            }
        }

        /// <summary>
        /// Starts at 0; stored apart from PriceEaInc and EaIncTaxF.
        /// </summary>
        public decimal UnitPriceIncIF
        {
            get
            {
                return decUnitPriceIncIF;
            }

            set
            {
                decUnitPriceIncIF = value;
            }
        }

        /// <summary>
        /// Starts at 0; not computed from UnitPriceIncIF and Qty.
        /// </summary>
        public decimal LineTotalIncIF
        {
            get
            {
                return decLineTotalIncIF;
            }

            set
            {
                decLineTotalIncIF = value;
            }
        }

        /// <summary>
        /// Object-typed, so the setter takes any value; a new line returns the empty string set in
        /// the constructor.
        /// </summary>
        public object TaxOject
        {
            get
            {
                return objTaxOject;
            }

            set
            {
                objTaxOject = value;
            }
        }

        /// <summary>
        /// Starts false; a stored flag only.
        /// </summary>
        public bool IsDiscountTax
        {
            get
            {
                return boolDiscTax;
            }

            set
            {
                boolDiscTax = value;
            }
        }

        /// <summary>
        /// Returns the owned list by reference, so entries added through it stay on this line; the
        /// setter can replace it, including with null.
        /// </summary>
        public List<InvoiceBinImportExportEntity> LineBin
        {
            get
            {
                return lstLineBin;
            }

            set
            {
                lstLineBin = value;
            }
        }


        /// <summary>
        /// Returns 0 on a new line because the constructor never assigns decSellFromStock.
        /// </summary>
        public decimal SellFromStock
        {
            get
            {
                return decSellFromStock;
            }

            set
            {
                decSellFromStock = value;
            }
        }

        /// <summary>
        /// Created empty in the constructor and returned by reference, like LineBin.
        /// </summary>
        public List<InvoiceSerialLotImportExportEntity> ListSerialLot
        {
            get
            {
                return lstSerialLot;
            }

            set
            {
                lstSerialLot = value;
            }
        }

        /// <summary>
        /// Starts false; a true value does not fill ListSerialLot or require entries in it.
        /// </summary>
        public bool InventorySerialNumber
        {
            get
            {
                return bitInventorySerialNumber;
            }

            set
            {
                bitInventorySerialNumber = value;
            }
        }

        /// <summary>
        /// Returns false on a new line because bitDelCost is never assigned in the constructor.
        /// </summary>
        public bool IsDelCost
        {
            get
            {
                return bitDelCost;
            }

            set
            {
                bitDelCost = value;
            }
        }

        /// <summary>
        /// Reads and writes the single SerialNumberEntity created in the constructor; it is
        /// separate from ListSerialLot.
        /// </summary>
        public SerialNumberEntity SingleRecodSerialLot
        {
            get
            {
                return ListSingleRecodSerialLot;
            }

            set
            {
                ListSingleRecodSerialLot = value;
            }
        }

        /// <summary>
        /// Returns null until a caller stores something, and accepts any object.
        /// </summary>
        public object UserData
        {
            get
            {
                return objUserData;
            }

            set
            {
                objUserData = value;
            }
        }

        /// <summary>
        /// Returns 0 on a new line because intBillingMethod is never assigned in the constructor.
        /// </summary>
        public int BillingMethod
        {
            get
            {
                return intBillingMethod;
            }

            set
            {
                intBillingMethod = value;
            }
        }

        /// <summary>
        /// Leaves bitContainerItem, decSellFromStock, bitDelCost, intBillingMethod and objUserData
        /// at their defaults false, 0, false, 0 and null.
        /// </summary>
        public SalesLineImportExportEntity()
        {
            //constructor
            this.intLineNo = 0;
            this.strPartNumber = "";
            this.strLocation = "";
            this.decQty = 0;
            this.strUnit = "";
            // A new line's Type starts at 1, whereas the header's Type is left at 0.
            this.intType = 1;
            this.strTaxCode = "";
            this.decPriceEaExc = 0;
            this.decLineTotExc = 0;
            this.decLineTaxAmt = 0;
            this.decPriceEaInc = 0;
            this.decLineTotInc = 0;
            this.decPriceEaExcF = 0;
            this.decLineTotExcF = 0;
            this.decLineTaxAmtF = 0;
            this.decEaIncTaxF = 0;
            this.decTotIncTaxF = 0;
            this.decLineDiscPerc = 0;
            this.decLineDiscAmt = 0;
            this.decLineDiscAmtF = 0;

            this.strInvField1 = "";
            this.strInvField2 = "";
            this.strInvField3 = "";
            this.strInvField4 = "";
            this.strInvField5 = "";
            this.strInvField6 = "";

            this.strLineField1 = "";
            this.strLineField2 = "";
            this.strLineField3 = "";
            this.strLineField4 = "";
            this.strLineField5 = "";
            this.strLineField6 = "";
            this.strLineField7 = "";
            this.strLineField8 = "";
            this.strLineField9 = "";
            this.strLineField10 = "";
            this.strLineField11 = "";
            this.strLineField12 = "";

            this.strPartExtendedDesc = "";
            this.decBuyoutCost = 0;
            this.decItemWeight = 0;
            this.decVolumetricWeight = 0;
            this.strPartDesc = "";
            this.decUnitPriceIncIF = 0;
            this.decLineTotalIncIF = 0;
            // TaxOject starts as an empty string object rather than null.
            this.objTaxOject = "";
            this.boolDiscTax = false;
            // Each line gets its own empty bin list and serial/lot list, and its own serial
            // record.
            this.lstLineBin = new List<InvoiceBinImportExportEntity>();

            this.bitInventorySerialNumber = false;
            this.lstSerialLot = new List<InvoiceSerialLotImportExportEntity>();
            this.ListSingleRecodSerialLot = new SerialNumberEntity();

        }
    }
}
