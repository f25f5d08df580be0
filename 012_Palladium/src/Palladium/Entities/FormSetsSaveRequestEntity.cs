/*
 * Carries one save request for form settings as plain get/set properties, with no logic of its own
 * beyond what BaseEntity brings. Most string properties come in pairs: a form field named by a
 * code such as PO or ColFrm1, and a Printer-prefixed field for the same code. One request can
 * therefore carry both values for every code it lists. The message fields (the RMsg, PMsg, WHMsg
 * and RecMsg groups) have no printer partner. IsGlobalSet and MachineName sit beside these values,
 * and the two IsShowTotalsOnDoc flags are booleans tied by name to TK and SP.
 */
namespace Palladium.Entities
{
    /// <summary>
    /// JSON Entity for FormSets.
    /// </summary>
    public class FormSetsSaveRequestEntity: BaseEntity
    {
        /// <summary>
        /// Sets nothing. Every string property starts as null, and IsGlobalSet and both
        /// IsShowTotalsOnDoc flags start as false, so any field that is not assigned stays at that
        /// default.
        /// </summary>
        public FormSetsSaveRequestEntity()
        {
        }

        /// <summary>
        /// A plain bool, so it has no unset state: a request built without assigning it reads as
        /// false.
        /// </summary>
        public bool IsGlobalSet { get; set; }

        /// <summary>
        /// Matches the field named Machine in FormsPEntity. Because the names differ, copying
        /// between the two classes by property name leaves this value behind.
        /// </summary>
        public string MachineName { get; set; }

        public string PO { get; set; }

        public string PI { get; set; }

        public string Qu { get; set; }

        public string SO { get; set; }

        public string IN { get; set; }

        public string DN { get; set; }

        public string ST { get; set; }

        public string RC { get; set; }

        public string RM { get; set; }

        /// <summary>
        /// First of the message fields. RMsgSI, PMsgPI and the later RMsg, PMsg, WHMsg and RecMsg
        /// fields have no Printer-prefixed partner anywhere in this class.
        /// </summary>
        public string RMsgSI { get; set; }

        public string PMsgPI { get; set; }

        public string Copy { get; set; }

        public string Dup { get; set; }

        public string Carbon { get; set; }

        public string Other { get; set; }

        public string POS { get; set; }

        public string RQ { get; set; }

        public string STBBF { get; set; }

        public string Qs { get; set; }

        public string STSLS { get; set; }

        public string GR { get; set; }

        public string LBL { get; set; }

        public string TK { get; set; }

        public string SP { get; set; }

        public string SH { get; set; }

        public string MS { get; set; }

        public string SHLBL { get; set; }

        public string MSLBL { get; set; }

        public string ColFrm1 { get; set; }

        public string ColFrm2 { get; set; }

        public string ColFrm3 { get; set; }

        public string Qs2 { get; set; }

        public string Qs3 { get; set; }

        public string Qs4 { get; set; }

        public string Qs5 { get; set; }

        public string CR { get; set; }

        public string InvPL { get; set; }

        public string RMApproved { get; set; }

        public string RMsgSO { get; set; }

        public string RMsgSQ { get; set; }

        public string RMsgFQ { get; set; }

        public string RMsgCN { get; set; }

        public string RMsgCR { get; set; }

        public string RMsgRC { get; set; }

        public string RMsgCL { get; set; }

        public string RMsgPL { get; set; }

        public string RMsgST { get; set; }

        public string PMsgPO { get; set; }

        public string PMsgPQ { get; set; }

        public string PMsgDN { get; set; }

        public string PMsgPY { get; set; }

        public string PMsgPYA { get; set; }

        public string WHMsgGRV { get; set; }

        public string WHMsgSP { get; set; }

        public string WHMsgPS { get; set; }

        public string WHMsgMF { get; set; }

        public string WHMsgBL { get; set; }

        /// <summary>
        /// Together with IsShowTotalsOnDocSP, these are the only per-code flags here. They are
        /// bools while every other per-code value is a string, so they default to false rather than
        /// null.
        /// </summary>
        public bool IsShowTotalsOnDocTK { get; set; }

        public bool IsShowTotalsOnDocSP { get; set; }

        public string RFQ { get; set; }

        public string InvADJ { get; set; }

        public string InvTRF { get; set; }

        public string Voucher { get; set; }

        public string DA { get; set; }

        public string RMsgDA { get; set; }

        public string RecMsgOverdueInvoices { get; set; }

        public string ManJob { get; set; }

        public string ManWIP { get; set; }

        public string InvWO { get; set; }

        public string InvBTO { get; set; }

        public string InvBT { get; set; }

        public string InvBRC { get; set; }

        public string InvIntReq { get; set; }

        public string InvIssReq { get; set; }

        public string HP { get; set; }

        /// <summary>
        /// OSOS has no PrinterOSOS partner. In its place the printer block holds PrinterSTORD,
        /// which has no unprefixed partner, so code that pairs the two blocks by name must treat
        /// both as exceptions.
        /// </summary>
        public string OSOS { get; set; }

        public string RecMsgOSOS { get; set; }

        public string HPCS { get; set; }

        /// <summary>
        /// Opens the printer block, which follows the same order as the form fields from PO through
        /// HPCS. PrinterX here goes with X above for each code that has one.
        /// </summary>
        public string PrinterPO { get; set; }

        public string PrinterPI { get; set; }

        public string PrinterQu { get; set; }

        public string PrinterSO { get; set; }

        public string PrinterIN { get; set; }

        public string PrinterDN { get; set; }

        public string PrinterST { get; set; }

        public string PrinterRC { get; set; }

        public string PrinterRM { get; set; }

        public string PrinterCopy { get; set; }

        public string PrinterDup { get; set; }

        public string PrinterCarbon { get; set; }

        public string PrinterOther { get; set; }

        public string PrinterPOS { get; set; }

        public string PrinterRQ { get; set; }

        public string PrinterSTBBF { get; set; }

        public string PrinterQs { get; set; }

        public string PrinterSTSLS { get; set; }

        public string PrinterGR { get; set; }

        public string PrinterLBL { get; set; }

        public string PrinterTK { get; set; }

        public string PrinterSP { get; set; }

        public string PrinterSH { get; set; }

        public string PrinterMS { get; set; }

        public string PrinterSHLBL { get; set; }

        public string PrinterMSLBL { get; set; }

        public string PrinterColFrm1 { get; set; }

        public string PrinterColFrm2 { get; set; }

        public string PrinterColFrm3 { get; set; }

        public string PrinterQs2 { get; set; }

        public string PrinterQs3 { get; set; }

        public string PrinterQs4 { get; set; }

        public string PrinterQs5 { get; set; }

        public string PrinterCR { get; set; }

        public string PrinterInvPL { get; set; }

        public string PrinterRMApproved { get; set; }

        public string PrinterRFQ { get; set; }

        public string PrinterInvADJ { get; set; }

        public string PrinterInvTRF { get; set; }

        public string PrinterVoucher { get; set; }

        public string PrinterDA { get; set; }

        public string PrinterManJob { get; set; }

        public string PrinterManWIP { get; set; }

        public string PrinterInvWO { get; set; }

        public string PrinterInvBTO { get; set; }

        public string PrinterInvBT { get; set; }

        public string PrinterInvBRC { get; set; }

        public string PrinterInvIntReq { get; set; }

        public string PrinterInvIssReq { get; set; }

        public string PrinterHP { get; set; }

        public string PrinterSTORD { get; set; }

        public string PrinterHPCS { get; set; }

        /// <summary>
        /// The WS group keeps the same pairing, but its printer partners follow straight after it
        /// (PrinterWSIJB onward) instead of sitting in the main printer block.
        /// </summary>
        public string WSIJB { get; set; }

        public string WSPJB { get; set; }

        public string WSQU { get; set; }

        public string WSWIP { get; set; }

        public string WSSI { get; set; }

        public string PrinterWSIJB { get; set; }

        public string PrinterWSPJB { get; set; }

        public string PrinterWSQU { get; set; }

        public string PrinterWSWIP { get; set; }

        public string PrinterWSSI { get; set; }

        /// <summary>
        /// The POS group works like the WS group: its nine codes are followed directly by the nine
        /// PrinterPOS fields in the same order.
        /// </summary>
        public string POSSO { get; set; }

        public string POSSQ { get; set; }

        public string POSLB { get; set; }

        public string POSVP { get; set; }

        public string POSRC { get; set; }

        public string POSRCCopy { get; set; }

        public string POSDE { get; set; }

        public string POSCD { get; set; }

        public string POSMR { get; set; }

        public string PrinterPOSSO { get; set; }

        public string PrinterPOSSQ { get; set; }

        public string PrinterPOSLB { get; set; }

        public string PrinterPOSVP { get; set; }

        public string PrinterPOSRC { get; set; }

        public string PrinterPOSRCCopy { get; set; }

        public string PrinterPOSDE { get; set; }

        public string PrinterPOSCD { get; set; }

        public string PrinterPOSMR { get; set; }
    }
}
