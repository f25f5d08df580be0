/*
 * Maps one wide database row of true/false flags, integer codes, money amounts and text values
 * onto an Entity Framework entity, with data annotations driving the mapping. Most properties
 * carry [Key] with a Column order, so the row's identity is the combination of all of those values
 * rather than a single id. The properties after the last ordered key carry no annotations and map
 * by convention as ordinary columns. The class holds no logic: callers read and write properties,
 * and Entity Framework moves them to and from the table, with one reference property reaching a
 * related price-data entity.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    /// <summary>
    /// A plain property bag with no constructor or validation code of its own, so an instance made
    /// with new starts with false, zero or null in every property until it is assigned or loaded.
    /// Because the key is composite, Entity Framework sees two instances as the same row only when
    /// every key value matches. It does not accept edits to key values on a tracked entity, so
    /// changing any keyed flag here changes identity rather than updating a column.
    /// </summary>
    public class tblCoOpt
    {
        /// <summary>
        /// Column Order gives each key part its position in the composite key. Orders run from 0
        /// here to 213 at the end of the annotated block, and each must differ from every other key
        /// column's order. Key lookups such as DbSet.Find take their values in this order, so a
        /// call would need one value per key part, given in Order sequence.
        /// </summary>
        [Key, Column(Order = 0)]
        public bool bitReadReceipt { get; set; }
        [Key, Column(Order = 1)]
        public bool bitHighPriority { get; set; }
        [Key, Column(Order = 2)]
        public bool bitSendDirect { get; set; }
        /// <summary>
        /// DatabaseGeneratedOption.None tells Entity Framework that the application supplies this
        /// integer rather than the database generating it. On insert, whatever the instance holds
        /// is written, for example 0 if it was never set. Every int key part below carries the same
        /// option for the same reason.
        /// </summary>
        [Key, Column(Order = 3)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intRecPeriod1 { get; set; }
        [Key, Column(Order = 4)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intRecPeriod2 { get; set; }
        [Key, Column(Order = 5)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intRecPeriod3 { get; set; }
        [Key, Column(Order = 6)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intPayPeriod1 { get; set; }
        [Key, Column(Order = 7)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intPayPeriod2 { get; set; }
        [Key, Column(Order = 8)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intPayPeriod3 { get; set; }
        /// <summary>
        /// StringLength(500) caps this text at 500 characters, so Entity Framework validation fails
        /// for a 501-character value before anything is sent. The column is sized to match when the
        /// schema is built from the model. The other 500-character strings in the key follow the
        /// same rule.
        /// </summary>
        [Key, Column(Order = 9)]
        [StringLength(500)]
        public string strAutoINV { get; set; }
        [Key, Column(Order = 10)]
        [StringLength(500)]
        public string strAutoSO { get; set; }
        [Key, Column(Order = 11)]
        [StringLength(500)]
        public string strAutoQU { get; set; }
        [Key, Column(Order = 12)]
        [StringLength(500)]
        public string strAutoPI { get; set; }
        [Key, Column(Order = 13)]
        [StringLength(500)]
        public string strAutoPO { get; set; }
        /// <summary>
        /// Like the other int key parts, this carries no range annotation, so any int, including
        /// negative values, passes the mapping layer. Any limits on it have to be enforced by the
        /// code that sets it.
        /// </summary>
        [Key, Column(Order = 14)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intReqPay { get; set; }
        [Key, Column(Order = 15)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intReqRec { get; set; }
        [Key, Column(Order = 16)]
        public bool bitTransFuture { get; set; }
        [Key, Column(Order = 17)]
        public bool bitSessionFuture { get; set; }
        [Key, Column(Order = 18)]
        public bool bitSMSAuto { get; set; }
        [Key, Column(Order = 19)]
        public bool butAutoSMSQu { get; set; }
        /// <summary>
        /// Capped at 160 characters, unlike the 100-character caps on the neighbouring strAutoSMSSO
        /// and strAutoSMSInv. A 161-character value fails validation here, while the same value on
        /// those two would already fail at 101 characters.
        /// </summary>
        [Key, Column(Order = 20)]
        [StringLength(160)]
        public string strAutoSMSQu { get; set; }
        [Key, Column(Order = 21)]
        public bool bitAutoSMSSO { get; set; }
        [Key, Column(Order = 22)]
        [StringLength(100)]
        public string strAutoSMSSO { get; set; }
        [Key, Column(Order = 23)]
        public bool bitAutoSMSInv { get; set; }
        [Key, Column(Order = 24)]
        [StringLength(100)]
        public string strAutoSMSInv { get; set; }
        [Key, Column(Order = 25)]
        public bool bitInvRec { get; set; }
        [Key, Column(Order = 26)]
        public bool bitInvPay { get; set; }
        /// <summary>
        /// Typed byte, so it can hold only 0 to 255, and it maps to a one-byte column. Assigning a
        /// wider int needs an explicit cast, and in an unchecked context that cast wraps: 300
        /// becomes 44 because 300 minus 256 is 44.
        /// </summary>
        [Key, Column(Order = 27)]
        public byte intCashStatus { get; set; }
        [Key, Column(Order = 28)]
        public bool bitNegInv { get; set; }
        [Key, Column(Order = 29)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intRefChk { get; set; }
        [Key, Column(Order = 30)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intRefReq { get; set; }
        [Key, Column(Order = 31)]
        public bool bitSortInvDesc { get; set; }
        [Key, Column(Order = 32)]
        [StringLength(500)]
        public string strAutoRQ { get; set; }
        [Key, Column(Order = 33)]
        public bool bitUseCredit { get; set; }
        /// <summary>
        /// TypeName "money" maps this decimal to the SQL Server money type, which keeps four
        /// decimal places. A value such as 12.34567 therefore does not come back unchanged after a
        /// save and reload. Every decimal in the keyed block is typed money the same way.
        /// </summary>
        [Key, Column(Order = 34, TypeName = "money")]
        public decimal decCreditAmt { get; set; }
        [Key, Column(Order = 35)]
        public bool bitSendOutlook { get; set; }
        /// <summary>
        /// Limited to 50 characters, so a value longer than that fails validation even though the
        /// SMTP strings that follow have no cap at all.
        /// </summary>
        [Key, Column(Order = 36)]
        [StringLength(50)]
        public string strEmailFrom { get; set; }
        /// <summary>
        /// This string has no StringLength, so the annotations impose no length limit on it, unlike
        /// the capped strings around it. The SMTP user and password values below are unbounded in
        /// the same way.
        /// </summary>
        [Key, Column(Order = 37)]
        public string strSMTP { get; set; }
        [Key, Column(Order = 38)]
        public bool bitSMTPAuth { get; set; }
        [Key, Column(Order = 39)]
        public string strSMTPUser { get; set; }
        [Key, Column(Order = 40)]
        public string strSMTPPwd { get; set; }
        [Key, Column(Order = 41)]
        public bool bitPCJournal { get; set; }
        [Key, Column(Order = 42)]
        public bool bitPCInvAdj { get; set; }
        [Key, Column(Order = 43)]
        public bool bitPCSales { get; set; }
        [Key, Column(Order = 44)]
        public bool bitPCPurch { get; set; }
        [Key, Column(Order = 45)]
        public bool bitJELinked { get; set; }
        [Key, Column(Order = 46)]
        public bool bitInvSessOnly { get; set; }
        /// <summary>
        /// Stored as money like the other keyed decimals, so only four fractional digits survive a
        /// round trip. A rate entered as 0.123456 comes back with four decimal places.
        /// </summary>
        [Key, Column(Order = 47, TypeName = "money")]
        public decimal decRecIntRate { get; set; }
        [Key, Column(Order = 48)]
        public bool bitBlockDesc { get; set; }
        [Key, Column(Order = 49)]
        public bool bitBlockUnit { get; set; }
        [Key, Column(Order = 50)]
        public bool bitQSUseMarkup { get; set; }
        [Key, Column(Order = 51, TypeName = "money")]
        public decimal decQSPct { get; set; }
        [Key, Column(Order = 52)]
        public bool bitBlockDescP { get; set; }
        [Key, Column(Order = 53)]
        public bool bitBlockUnitP { get; set; }
        /// <summary>
        /// This is the first of a run of integer mode and requirement codes. Nothing in the class
        /// restricts which integers are meaningful, so callers must agree on the values they write.
        /// </summary>
        [Key, Column(Order = 54)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intGLMode { get; set; }
        [Key, Column(Order = 55)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intSpellMode { get; set; }
        [Key, Column(Order = 56)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intProcessDocs { get; set; }
        [Key, Column(Order = 57)]
        public bool bitCreditRequestActive { get; set; }
        [Key, Column(Order = 58)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intProcessDocsP { get; set; }
        /// <summary>
        /// Declared int, not bool, despite the prefix. Code reading it compares integer values
        /// rather than true/false, and any integer, not just 0 or 1, can be stored. bitARDefDept
        /// and bitAPDefDept further down are typed int in the same way.
        /// </summary>
        [Key, Column(Order = 59)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int bitAutoApplyCreditNotes { get; set; }
        [Key, Column(Order = 60)]
        public bool bitUDFinCat { get; set; }
        [Key, Column(Order = 61)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intCNReasonReq { get; set; }
        [Key, Column(Order = 62)]
        public bool bitVendStockCodes { get; set; }
        [Key, Column(Order = 63)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intSalesPersonReq { get; set; }
        [Key, Column(Order = 64)]
        public bool bitItemNumConvActive { get; set; }
        [Key, Column(Order = 65)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intPDepartmentReq { get; set; }
        [Key, Column(Order = 66)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intRDepartmentReq { get; set; }
        [Key, Column(Order = 67)]
        public bool bitARSplitPmtOnCOD { get; set; }
        [Key, Column(Order = 68)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intAPPartDeliveries { get; set; }
        [Key, Column(Order = 69)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intAPOverReceiving { get; set; }
        [Key, Column(Order = 70)]
        public bool bitBlockOrigInvReprint { get; set; }
        [Key, Column(Order = 71)]
        public bool bitGRVBlindReceive { get; set; }
        [Key, Column(Order = 72)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intAPRefChk { get; set; }
        [Key, Column(Order = 73)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intAPRefReq { get; set; }
        [Key, Column(Order = 74)]
        public bool bitARAutoPrintInv { get; set; }
        [Key, Column(Order = 75)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intAPAuthReq { get; set; }
        [Key, Column(Order = 76)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intARAuthReq { get; set; }
        [Key, Column(Order = 77)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intPOSAuthReq { get; set; }
        [Key, Column(Order = 78)]
        public bool bitDSValidateDailySales { get; set; }
        [Key, Column(Order = 79)]
        public bool bitARClearDocs { get; set; }
        [Key, Column(Order = 80)]
        public bool bitAPClearDocs { get; set; }
        [Key, Column(Order = 81)]
        public bool bitAPAutoPrintInv { get; set; }
        [Key, Column(Order = 82)]
        public bool bitWHAutoPrintInv { get; set; }
        [Key, Column(Order = 83)]
        public bool bitDSAutoPrintInv { get; set; }
        [Key, Column(Order = 84)]
        public bool bitStockTakeMethod { get; set; }
        [Key, Column(Order = 85)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intARCreateReturn { get; set; }
        [Key, Column(Order = 86)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intAPCreateReturn { get; set; }
        [Key, Column(Order = 87)]
        public bool bitARAllowProcessTotal { get; set; }
        [Key, Column(Order = 88)]
        public bool bitAPAllowProcessTotal { get; set; }
        [Key, Column(Order = 89)]
        public bool bitPCRecPayJnl { get; set; }
        [Key, Column(Order = 90)]
        public bool bitProjSales { get; set; }
        [Key, Column(Order = 91)]
        public bool bitProjFHQuotes { get; set; }
        [Key, Column(Order = 92)]
        public bool bitProjPurch { get; set; }
        [Key, Column(Order = 93)]
        public bool bitProjGRV { get; set; }
        [Key, Column(Order = 94)]
        public bool bitProjAllowPostInactive { get; set; }
        [Key, Column(Order = 95)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intDefUpdateBank { get; set; }
        [Key, Column(Order = 96)]
        public bool bitProjRecPayJnl { get; set; }
        [Key, Column(Order = 97)]
        public bool bitAPPmtRequiresApprovals { get; set; }
        [Key, Column(Order = 98)]
        public bool bitCurrencyHasDecimal { get; set; }
        [Key, Column(Order = 99)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intBlockOnOverdueINV { get; set; }
        [Key, Column(Order = 100)]
        public bool bitFHQRequireApproval { get; set; }
        [Key, Column(Order = 101)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intRecCodeConvention { get; set; }
        /// <summary>
        /// The integer counts here and the one-character strings beside them are separate key
        /// parts. Changing the count without the matching type string, or the reverse, still
        /// produces a new composite key.
        /// </summary>
        [Key, Column(Order = 102)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intRecCodeConSeg1CharCount { get; set; }
        /// <summary>
        /// StringLength(1) admits at most one character, so a two-character value fails validation.
        /// The same one-character limit applies to the other three segment type strings in this
        /// group.
        /// </summary>
        [Key, Column(Order = 103)]
        [StringLength(1)]
        public string strRecCodeConSeg1CharType { get; set; }
        [Key, Column(Order = 104)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intRecCodeConSeg2CharCount { get; set; }
        [Key, Column(Order = 105)]
        [StringLength(1)]
        public string strRecCodeConSeg2CharType { get; set; }
        [Key, Column(Order = 106)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intPayCodeConvention { get; set; }
        [Key, Column(Order = 107)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intPayCodeConSeg1CharCount { get; set; }
        [Key, Column(Order = 108)]
        [StringLength(1)]
        public string strPayCodeConSeg1CharType { get; set; }
        [Key, Column(Order = 109)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intPayCodeConSeg2CharCount { get; set; }
        [Key, Column(Order = 110)]
        [StringLength(1)]
        public string strPayCodeConSeg2CharType { get; set; }
        /// <summary>
        /// Capped at 20 characters, which is far shorter than the 500-character caps used for the
        /// automatic text fields in the key.
        /// </summary>
        [Key, Column(Order = 111)]
        [StringLength(20)]
        public string strFHQPricelist { get; set; }
        [Key, Column(Order = 112)]
        public bool bitWithholdingTaxAR { get; set; }
        [Key, Column(Order = 113)]
        public bool bitWithholdingTaxAP { get; set; }
        [Key, Column(Order = 114)]
        public bool bitInvImgOnSI { get; set; }
        [Key, Column(Order = 115)]
        public bool bitInvImgOnSO { get; set; }
        [Key, Column(Order = 116)]
        public bool bitInvImgOnSQ { get; set; }
        [Key, Column(Order = 117)]
        public bool bitInvImgOnSFHQ { get; set; }
        [Key, Column(Order = 118)]
        public bool bitInvAdjustWHTransferCost { get; set; }
        [Key, Column(Order = 119)]
        public bool bitProjJournal { get; set; }
        [Key, Column(Order = 120)]
        public bool bitInvImgOnCR { get; set; }
        /// <summary>
        /// The two timeout integers are independent key parts with no unit or range given by the
        /// model. Each needs its own value, and neither is derived from the other.
        /// </summary>
        [Key, Column(Order = 121)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intReportTimeout { get; set; }
        [Key, Column(Order = 122)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intReportTimeoutVPN { get; set; }
        [Key, Column(Order = 123)]
        public bool bitAutoInvokeGRV { get; set; }
        [Key, Column(Order = 124)]
        public bool bitPCAllocPerc { get; set; }
        [Key, Column(Order = 125)]
        public bool bitARIncludeOpenOrdersInCreditLimit { get; set; }
        [Key, Column(Order = 126)]
        public bool bitARSalesPersonLevel { get; set; }
        [Key, Column(Order = 127)]
        public bool bitInvImgOnPI { get; set; }
        [Key, Column(Order = 128)]
        public bool bitInvImgOnPO { get; set; }
        [Key, Column(Order = 129)]
        public bool bitInvImgOnPQ { get; set; }
        [Key, Column(Order = 130)]
        public bool bitDisableAirtime { get; set; }
        [Key, Column(Order = 131)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intAirProvider { get; set; }
        /// <summary>
        /// Like the other strings in this group, this URL has no StringLength, so values of any
        /// length pass the mapping layer.
        /// </summary>
        [Key, Column(Order = 132)]
        public string strAirURL { get; set; }
        [Key, Column(Order = 133)]
        public string strAirAccNo { get; set; }
        [Key, Column(Order = 134)]
        public string strAirUsername { get; set; }
        [Key, Column(Order = 135)]
        public string strAirPassword { get; set; }
        [Key, Column(Order = 136)]
        public string strAirKey { get; set; }
        [Key, Column(Order = 137)]
        public bool bitInvLotsOverUnder { get; set; }
        [Key, Column(Order = 138)]
        public bool bitSMTPRequireSSL { get; set; }
        /// <summary>
        /// Plain int with no range annotation, so any int is accepted at this level. Limits such as
        /// 0 to 65535 are not enforced by this class.
        /// </summary>
        [Key, Column(Order = 139)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intSMTPPort { get; set; }
        [Key, Column(Order = 140)]
        public bool bitInvExtDescOnSI { get; set; }
        [Key, Column(Order = 141)]
        public bool bitInvExtDescOnSO { get; set; }
        [Key, Column(Order = 142)]
        public bool bitInvExtDescOnSQ { get; set; }
        [Key, Column(Order = 143)]
        public bool bitInvExtDescOnSFHQ { get; set; }
        [Key, Column(Order = 144)]
        public bool bitInvExtDescOnCR { get; set; }
        [Key, Column(Order = 145)]
        public bool bitInvExtDescOnPI { get; set; }
        [Key, Column(Order = 146)]
        public bool bitInvExtDescOnPO { get; set; }
        [Key, Column(Order = 147)]
        public bool bitInvExtDescOnPQ { get; set; }
        [Key, Column(Order = 148)]
        public bool bitARDefSP { get; set; }
        /// <summary>
        /// Typed int rather than bool, so it can carry more than two states. Code that treats it as
        /// a flag has to decide what nonzero values mean.
        /// </summary>
        [Key, Column(Order = 149)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int bitARDefDept { get; set; }
        [Key, Column(Order = 150)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int bitAPDefDept { get; set; }
        [Key, Column(Order = 151)]
        public bool bitAirAllowDocumentCrediting { get; set; }
        [Key, Column(Order = 152)]
        public bool bitCentersPOS { get; set; }
        [Key, Column(Order = 153)]
        public bool bitPOSEnableCenters { get; set; }
        [Key, Column(Order = 154)]
        public bool bitPOSEnableUDF { get; set; }
        [Key, Column(Order = 155)]
        public bool bitPOSEnableUpsell { get; set; }
        [Key, Column(Order = 156)]
        public bool bitARCompoundedInt { get; set; }
        [Key, Column(Order = 157)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intGPCalcInvLevel { get; set; }
        [Key, Column(Order = 158)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intGPCalcLPP { get; set; }
        [Key, Column(Order = 159)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intOverCreditLimit { get; set; }
        [Key, Column(Order = 160)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intBlockOnOverdueORD { get; set; }
        [Key, Column(Order = 161)]
        public bool bitBlockOnOverdueORDConvert { get; set; }
        [Key, Column(Order = 162)]
        public bool bitOverCreditLimitConvert { get; set; }
        /// <summary>
        /// Both credit block limits are money-typed key parts. Each amount keeps four decimal
        /// places, and because they are keys, changing either one alters the row's identity.
        /// </summary>
        [Key, Column(Order = 163, TypeName = "money")]
        public decimal decCreditBlockSILimit { get; set; }
        [Key, Column(Order = 164, TypeName = "money")]
        public decimal decCreditBlockSOLimit { get; set; }
        [Key, Column(Order = 165)]
        public bool bitWHAutoAssignPT { get; set; }
        [Key, Column(Order = 166)]
        public bool bitProjDelAdvice { get; set; }
        [Key, Column(Order = 167)]
        public bool bitARDelAdvSO { get; set; }
        [Key, Column(Order = 168)]
        public bool bitAutoInvokeDA { get; set; }
        [Key, Column(Order = 169)]
        public bool bitARShowPricesDAProcess { get; set; }
        [Key, Column(Order = 170)]
        public bool bitARShowPricesDAPrint { get; set; }
        [Key, Column(Order = 171)]
        public bool blnARRequestVAT { get; set; }
        [Key, Column(Order = 172, TypeName = "money")]
        public decimal decARMinValueForVAT { get; set; }
        [Key, Column(Order = 173)]
        public bool bitNegInvMovingAvg { get; set; }
        [Key, Column(Order = 174)]
        public bool bitAddSignature { get; set; }
        [Key, Column(Order = 175)]
        public bool bitNonIntegrated { get; set; }
        [Key, Column(Order = 176)]
        public bool bitNonIntegratedChanged { get; set; }
        /// <summary>
        /// An integer key part with no range annotation, so negative or very large counts are not
        /// rejected here. Callers that use it to format quantities must clamp it themselves.
        /// </summary>
        [Key, Column(Order = 177)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intDecimalQuantity { get; set; }
        [Key, Column(Order = 178)]
        public bool bitManScaleRead { get; set; }
        /// <summary>
        /// Unbounded string with no StringLength. As a key part, a longer path value still becomes
        /// part of the row's identity.
        /// </summary>
        [Key, Column(Order = 179)]
        public string strManScaleFolder { get; set; }
        [Key, Column(Order = 180)]
        public bool bitManOverUnder { get; set; }
        [Key, Column(Order = 181)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intManAuthReq { get; set; }
        [Key, Column(Order = 182)]
        public bool bitAPToMDaP { get; set; }
        [Key, Column(Order = 183)]
        public bool bitWHAutoPrintPT { get; set; }
        [Key, Column(Order = 184)]
        public bool bitWHAutoIssuePT { get; set; }
        [Key, Column(Order = 185)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intGLRPJDepartmentReq { get; set; }
        [Key, Column(Order = 186)]
        public bool bitPCInvIssReq { get; set; }
        [Key, Column(Order = 187)]
        public bool bitProjInvAdj { get; set; }
        [Key, Column(Order = 188)]
        public bool bitProjInvIssReq { get; set; }
        [Key, Column(Order = 189)]
        public bool bitProjInvIntReq { get; set; }
        [Key, Column(Order = 190)]
        public bool blnPOApprovalsEnable { get; set; }
        [Key, Column(Order = 191)]
        public bool blnPOApprovalsDocLimitEnable { get; set; }
        [Key, Column(Order = 192)]
        public bool blnPOApprovalsVenLimitEnable { get; set; }
        [Key, Column(Order = 193, TypeName = "money")]
        public decimal decPODefaultDocLimit { get; set; }
        [Key, Column(Order = 194, TypeName = "money")]
        public decimal decPODefaultVenLimit { get; set; }
        [Key, Column(Order = 195)]
        public bool bitInvExtDescOnBRQ { get; set; }
        [Key, Column(Order = 196)]
        public bool bitInvImgOnBRQ { get; set; }
        [Key, Column(Order = 197)]
        public bool bitWHRecSerialLotNum { get; set; }
        [Key, Column(Order = 198)]
        public bool bitManStandardCost { get; set; }
        [Key, Column(Order = 199)]
        public bool bitPurchCostVar { get; set; }
        [Key, Column(Order = 200)]
        public bool bitWarnPurchOver { get; set; }
        /// <summary>
        /// Although it holds a percentage-like value, it is mapped as money, so 12.5 is stored as
        /// 12.5000 and only four decimal places are kept.
        /// </summary>
        [Key, Column(Order = 201, TypeName = "money")]
        public decimal decWarnPurchOverPerc { get; set; }
        [Key, Column(Order = 202)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intSOUnavailable { get; set; }
        /// <summary>
        /// Mapped as money, so this factor is limited to four decimal places. A factor such as
        /// 0.000125 would not survive a round trip unchanged.
        /// </summary>
        [Key, Column(Order = 203, TypeName = "money")]
        public decimal decDimensionFactor { get; set; }
        [Key, Column(Order = 204)]
        public bool bitActivateProcessingDocument { get; set; }
        [Key, Column(Order = 205)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intDepreciationCalculationMethod { get; set; }
        /// <summary>
        /// Capped at 50 characters. This is the last key part before strGLAccountSegment breaks the
        /// run of [Key] attributes.
        /// </summary>
        [Key, Column(Order = 206)]
        [StringLength(50)]
        public string strDimUnitOfMeasure { get; set; }
        /// <summary>
        /// The only property in the annotated block without [Key]. It is an ordinary column outside
        /// the row's identity, so it can be edited and saved on a tracked entity like any non-key
        /// value. Values over 30 characters still fail validation.
        /// </summary>
        [StringLength(30)]
        public string strGLAccountSegment { get; set; }
        /// <summary>
        /// Key ordering resumes at 207 after the non-key property above. The Order values, not the
        /// position of the property in the source, decide where this part sits in the composite
        /// key.
        /// </summary>
        [Key, Column(Order = 207)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intBlockOverCreditLimitINV { get; set; }
        [Key, Column(Order = 208, TypeName = "money")]
        public decimal decBlockOverCreditLimitINV { get; set; }
        [Key, Column(Order = 209, TypeName = "money")]
        public decimal decBlockOverCreditLimitSO { get; set; }
        [Key, Column(Order = 210)]
        public bool bitProjInvRepack { get; set; }
        [Key, Column(Order = 211)]
        public bool blnPROApprovalsPO { get; set; }
        [Key, Column(Order = 212)]
        public bool blnPROApprovalsPR { get; set; }
        /// <summary>
        /// Order 213 is the last key part. Anything added after it without [Key] becomes an
        /// ordinary column rather than part of the identity.
        /// </summary>
        [Key, Column(Order = 213)]
        public bool bitCustStockCodes { get; set; }
        /// <summary>
        /// From here on no annotations apply, so these properties map by convention as ordinary
        /// non-key columns. Strings get no length limit from attributes, and the non-nullable bool,
        /// int, decimal and Guid properties must hold a value in every row.
        /// </summary>
        public bool bitIsVendAttchEmailPassword { get; set; }
        /// <summary>
        /// Without a TypeName this decimal is not mapped to money like the keyed amounts above. Its
        /// stored precision therefore comes from Entity Framework's decimal mapping rather than
        /// from a money column.
        /// </summary>
        public decimal decSSPPercentage { get; set; }
        public int intSSPMargMark { get; set; }
        public int intSSPUpdate { get; set; }
        public int intSSPRound { get; set; }
        public bool bitARReceiptsOnSalesOrder { get; set; }
        public int intAccrualProcess { get; set; }
        public bool bitARDropShipments { get; set; }
        public bool bitPODRequired { get; set; }
        public bool bitCenterBM { get; set; }
        public bool bitProjBM { get; set; }
        public int intPOSOfflinePeriod { get; set; }
        public bool bitAllowPOSOfflinePeriod { get; set; }

        /// <summary>
        /// The virtual modifier lets an Entity Framework proxy override the getter and load the
        /// related price-data row on first access when lazy loading is on. On an instance made with
        /// new, or with lazy loading off, the property stays null until it is included in a query
        /// or assigned.
        /// </summary>
        public virtual tblPriceData tblPriceData { get; set; }
        public bool bitManPromtekRead { get; set; }
        public string strManPromtekLoc { get; set; }
        public string strManPromtekBinLoc { get; set; }
        public bool bitAllowBin { get; set; }
        /// <summary>
        /// Unannotated string, so by convention the column accepts null and any length. No
        /// validation here checks its contents.
        /// </summary>
        public string strCompCode { get; set; }
        public string strPalladiumFTPPath { get; set; }
        public string strPalladiumFTPUserID { get; set; }
        public string strPalladiumFTPPassword { get; set; }
        public string strPromtekFTPPath { get; set; }
        public string strPromtekFTPUserID { get; set; }
        public string strPromtekFTPPassword { get; set; }
        public int intCBDefaultItem { get; set; }
        public int intARConfirmDelDtOnSaleDoc { get; set; }
        public bool bitARDeliveryAdvice { get; set; }
        public bool blnIRApprovalsEnable { get; set; }
        public bool blnIRApprovalsDocLimitEnable { get; set; }
        public bool blnIRApprovalsEmpLimitEnable { get; set; }
        public decimal decIRDefaultDocLimit { get; set; }
        public decimal decIRDefaultEmpLimit { get; set; }
        public bool bitInvEmpLevel { get; set; }
        public bool bitIREmpMandatory { get; set; }
        public bool bitIREnforceSecurity { get; set; }
        public bool bitIROverBudgetApproval { get; set; }
        public bool bitIRNonBudgetApproval { get; set; }
        public bool bitIRIssueToInvoice { get; set; }
        public bool bitEasyRosterDatabaseUpdate { get; set; }
        public string strEasyRosterServerName { get; set; }
        public string strEasyRosterUsername { get; set; }
        public string strEasyRosterPassword { get; set; }
        public string strEasyRosterDatabase { get; set; }
        public bool bitARLaybySO { get; set; }
        /// <summary>
        /// Unlike the keyed strFHQPricelist, this pricelist string has no 20-character cap, so
        /// longer values pass validation here.
        /// </summary>
        public string strARLaybyPricelist { get; set; }
        public bool bitLaybyPriceList { get; set; }
        /// <summary>
        /// Unlike the strAuto strings in the keyed block, this one has no StringLength, so no
        /// 500-character cap applies to it.
        /// </summary>
        public string strAutoLB { get; set; }
        public bool bitPCManWIP { get; set; }
        public bool bitPOSAllowDeposits { get; set; }
        public int intSalesAccrualProcess { get; set; }
        public bool bitTrackBudgetsonPurchaseRequisitions { get; set; }
        public bool bitBranchTransferDefaultMethod { get; set; }
        public bool bitEnablePOSSyncInterval { get; set; }
        /// <summary>
        /// The only nullable integer in the class. Its column accepts NULL, and readers must handle
        /// HasValue being false rather than assuming 0, whereas every other int here always reads
        /// as a number.
        /// </summary>
        public int? intPOSSyncInterval { get; set; }
        public bool bitRequireApprovalCustomerCreation { get; set; }
        public bool bitPOSBlockOrigReceiptReprint { get; set; }
        public bool bitAllowControlAccAP { get; set; }
        public bool bitAllowControlAccAR { get; set; }
        public bool bitCentersStockCount { get; set; }
        /// <summary>
        /// These two tracking values are ints rather than bools, so they can hold more than two
        /// states. Nothing in the class limits which integers are stored.
        /// </summary>
        public int intUserTrackingActivate { get; set; }
        public int intShippingTrackingActivate { get; set; }
        public bool bitShipemntActivationAllowed { get; set; }
        public string strMobisalesKey { get; set; }
        public string strShippingTrackingKey { get; set; }
        public string strShippingActivationPassword { get; set; }
        public string strMobisalesPassword { get; set; }
        public bool bitESDEanbled { get; set; }
        public string strESDCountry { get; set; }
        public bool bitPCWorkshop { get; set; }
        public bool bitProjWorkshop { get; set; }
        public bool bitSyncExtendedDesc { get; set; }
        public bool bitIsCustAttchEmailPassword { get; set; }
        public bool bitIsCreditNoteApprovalsActivated { get; set; }
        public bool bitIsGeneralLedgerJournalApprovalsActivated { get; set; }
        /// <summary>
        /// Int paired with unbounded strings nearby. None of these values are checked against one
        /// another by the model.
        /// </summary>
        public int intCapexBudgetForDept { get; set; }
        public string strCapexBudget { get; set; }
        public int intWHShipmentsFromSO { get; set; }
        public string strWH2ShipKey { get; set; }
        public string strCapexDeptBudget { get; set; }
        public bool bitIsMobileUserDashandTrackingActive { get; set; }
        public string strMobileUserDashandTrackingURL { get; set; }
        public bool bitSyncInventoryImages { get; set; }
        public bool bitIsZeroWorkshopItemInvoiced { get; set; }
        public int intWHOverPicking { get; set; }
        public string strMobileAPIActivationKey { get; set; }
        public bool bitIsMobileAPIActivated { get; set; }
        /// <summary>
        /// Non-nullable Guid, so every row must carry a value in this column. A new instance holds
        /// the default Guid until one is assigned, for example from Guid.NewGuid().
        /// </summary>
        public System.Guid guidMobileAPIActivationGUID { get; set; }
        public bool bitBlockOrigReceiptReprint { get; set; }
        public bool bitInvImgExcludeAPI { get; set; }
        public bool bitIsVectaRead { get; set; }
        public string strVectaFTPPath { get; set; }
        public string strVectaFTPUserID { get; set; }
        public string strVectaFTPPassword { get; set; }
        public bool bitOAuthEnable { get; set; }
        /// <summary>
        /// An int and a string with the same base name are separate columns. Setting one does not
        /// update the other, so callers that rely on both must keep them in step.
        /// </summary>
        public int intAppPassword { get; set; }
        public string strAppPassword { get; set; }
        public string strClientID { get; set; }
        /// <summary>
        /// The last mapped property. Like the other strings after the keyed block, it has no
        /// annotations, so by convention it is nullable and has no attribute-imposed length.
        /// </summary>
        public string strClientSecret { get; set; }       
    }

}
