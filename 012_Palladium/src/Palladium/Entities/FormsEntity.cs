namespace Palladium.Entities
{
    /// <summary>
    /// FormsEntity entity class.
    /// </summary>
    public partial class FormsEntity : BaseEntity
    {
       /// <summary>
       ///  FormsEntity entity constructor.
       /// </summary>
        public FormsEntity()
        { }

        #region [ PO ]

        /// <summary>
        /// Gets or sets PO value.
        /// </summary>
        public string PO { get; set; }

        #endregion
        #region [ PI ]

        /// <summary>
        /// Gets or sets PI value.
        /// </summary>
        public string PI { get; set; }

        #endregion
        #region [ Qu ]

        /// <summary>
        /// Gets or sets Qu value.
        /// </summary>
        public string Qu { get; set; }

        #endregion
        #region [ SO ]

        /// <summary>
        /// Gets or sets SO value.
        /// </summary>
        public string SO { get; set; }

        #endregion
        #region [ IN ]

        /// <summary>
        /// Gets or sets IN value.
        /// </summary>
        public string IN { get; set; }

        #endregion
        #region [ DN ]

        /// <summary>
        /// Gets or sets DN value.
        /// </summary>
        public string DN { get; set; }

        #endregion
        #region [ ST ]

        /// <summary>
        /// Gets or sets ST value.
        /// </summary>
        public string ST { get; set; }

        #endregion
        #region [ RC ]

        /// <summary>
        /// Gets or sets RC value.
        /// </summary>
        public string RC { get; set; }

        #endregion
        #region [ RM ]

        /// <summary>
        /// Gets or sets RM value.
        /// </summary>
        public string RM { get; set; }

        #endregion
        #region [ RecMsgSI ]

        /// <summary>
        /// Gets or sets RecMsgSI value.
        /// </summary>
        public string RecMsgSI { get; set; }

        #endregion
        #region [ PayMsgPI ]

        /// <summary>
        /// Gets or sets PayMsgPI value.
        /// </summary>
        public string PayMsgPI { get; set; }

        #endregion
        #region [ Copy ]

        /// <summary>
        /// Gets or sets Copy value.
        /// </summary>
        public string Copy { get; set; }

        #endregion
        #region [ Dup ]

        /// <summary>
        /// Gets or sets Dup value.
        /// </summary>
        public string Dup { get; set; }

        #endregion
        #region [ Carbon ]

        /// <summary>
        /// Gets or sets Carbon value.
        /// </summary>
        public string Carbon { get; set; }

        #endregion
        #region [ Other ]

        /// <summary>
        /// Gets or sets Other value.
        /// </summary>
        public string Other { get; set; }

        #endregion
        #region [ POS ]

        /// <summary>
        /// Gets or sets POS value.
        /// </summary>
        public string POS { get; set; }

        #endregion
        #region [ RQ ]

        /// <summary>
        /// Gets or sets RQ value.
        /// </summary>
        public string RQ { get; set; }

        #endregion
        #region [ Global ]

        /// <summary>
        /// Gets or sets Global value.
        /// </summary>
        public bool Global { get; set; }

        #endregion
        #region [ Machine ]

        /// <summary>
        /// Gets or sets Machine value.
        /// </summary>
        public string Machine { get; set; }

        #endregion
        #region [ STBBF ]

        /// <summary>
        /// Gets or sets STBBF value.
        /// </summary>
        public string STBBF { get; set; }

        #endregion
        #region [ Qs ]

        /// <summary>
        /// Gets or sets Qs value.
        /// </summary>
        public string Qs { get; set; }

        #endregion
        #region [ STSLS ]

        /// <summary>
        /// Gets or sets STSLS value.
        /// </summary>
        public string STSLS { get; set; }

        #endregion
        #region [ GR ]

        /// <summary>
        /// Gets or sets GR value.
        /// </summary>
        public string GR { get; set; }

        #endregion
        #region [ LBL ]

        /// <summary>
        /// Gets or sets LBL value.
        /// </summary>
        public string LBL { get; set; }

        #endregion
        #region [ TK ]

        /// <summary>
        /// Gets or sets TK value.
        /// </summary>
        public string TK { get; set; }

        #endregion
        #region [ SP ]

        /// <summary>
        /// Gets or sets SP value.
        /// </summary>
        public string SP { get; set; }

        #endregion
        #region [ SH ]

        /// <summary>
        /// Gets or sets SH value.
        /// </summary>
        public string SH { get; set; }

        #endregion
        #region [ MS ]

        /// <summary>
        /// Gets or sets MS value.
        /// </summary>
        public string MS { get; set; }
        #endregion

        #region [ SHLBL ]

        /// <summary>
        /// Gets or sets SHLBL value.
        /// </summary>
        public string SHLBL { get; set; }

        #endregion
        #region [ MSLBL ]

        /// <summary>
        /// Gets or sets MSLBL value.
        /// </summary>
        public string MSLBL { get; set; }

        #endregion
        #region [ ColFrm1 ]

        /// <summary>
        /// Gets or sets ColFrm1 value.
        /// </summary>
        public string ColFrm1 { get; set; }

        #endregion
        #region [ ColFrm2 ]

        /// <summary>
        /// Gets or sets ColFrm2 value.
        /// </summary>
        public string ColFrm2 { get; set; }

        #endregion
        #region [ ColFrm3 ]
        /// <summary>
        /// Every member of FormsEntity is a plain auto-property with no change notification, so
        /// bound views will not refresh when a value changes in code.
        /// </summary>
        public string ColFrm3 { get; set; }
        #endregion
        #region [ Qs2 ]

        /// <summary>
        /// Gets or sets Qs2 value.
        /// </summary>
        public string Qs2 { get; set; }

        #endregion
        #region [ Qs3 ]

        /// <summary>
        /// Gets or sets Qs3 value.
        /// </summary>
        public string Qs3 { get; set; }

        #endregion
        #region [ Qs4 ]

        /// <summary>
        /// Gets or sets Qs4 value.
        /// </summary>
        public string Qs4 { get; set; }

        #endregion
        #region [ Qs5 ]

        /// <summary>
        /// Gets or sets Qs5 value.
        /// </summary>
        public string Qs5 { get; set; }

        #endregion
        #region [ CR ]

        /// <summary>
        /// Gets or sets CR value.
        /// </summary>
        public string CR { get; set; }

        #endregion

        #region [ InvPL ]

        /// <summary>
        /// Gets or sets InvPL value.
        /// </summary>
        public string InvPL { get; set; }

        #endregion

        #region [ RMApproved ]

        /// <summary>
        /// Gets or sets RMApproved value.
        /// </summary>
        public string RMApproved { get; set; }

        #endregion
        #region [ RecMsgSO ]

        /// <summary>
        /// Gets or sets RecMsgSO value.
        /// </summary>
        public string RecMsgSO { get; set; }

        #endregion
        #region [ RecMsgSQ ]

        /// <summary>
        /// Gets or sets RecMsgSQ value.
        /// </summary>
        public string RecMsgSQ { get; set; }

        #endregion
        #region [ RecMsgFQ ]

        /// <summary>
        /// Gets or sets RecMsgFQ value.
        /// </summary>
        public string RecMsgFQ { get; set; }

        #endregion
        #region [ RecMsgCN ]

        /// <summary>
        /// Gets or sets RecMsgCN value.
        /// </summary>
        public string RecMsgCN { get; set; }

        #endregion
        #region [ RecMsgCR ]

        /// <summary>
        /// Gets or sets RecMsgCR value.
        /// </summary>
        public string RecMsgCR { get; set; }

        #endregion
        #region [ RecMsgRC ]

        /// <summary>
        /// Gets or sets RecMsgRC value.
        /// </summary>
        public string RecMsgRC { get; set; }

        #endregion
        #region [ RecMsgCL ]

        /// <summary>
        /// Gets or sets RecMsgCL value.
        /// </summary>
        public string RecMsgCL { get; set; }

        #endregion
        #region [ RecMsgPL ]

        /// <summary>
        /// Gets or sets RecMsgPL value.
        /// </summary>
        public string RecMsgPL { get; set; }

        #endregion
        #region [ RecMsgST ]

        /// <summary>
        /// Gets or sets RecMsgST value.
        /// </summary>
        public string RecMsgST { get; set; }

        #endregion
        #region [ PayMsgPO ]

        /// <summary>
        /// Gets or sets PayMsgPO value.
        /// </summary>
        public string PayMsgPO { get; set; }

        #endregion
        #region [ PayMsgPQ ]

        /// <summary>
        /// Gets or sets PayMsgPQ value.
        /// </summary>
        public string PayMsgPQ { get; set; }

        #endregion
        #region [ PayMsgDN ]

        /// <summary>
        /// Gets or sets PayMsgDN value.
        /// </summary>
        public string PayMsgDN { get; set; }

        #endregion
        #region [ PayMsgPY ]

        /// <summary>
        /// Gets or sets PayMsgPY value.
        /// </summary>
        public string PayMsgPY { get; set; }

        #endregion
        #region [ PayMsgPYA ]

        /// <summary>
        /// Gets or sets PayMsgPYA value.
        /// </summary>
        public string PayMsgPYA { get; set; }

        #endregion
        #region [ WHMsgGRV ]

        /// <summary>
        /// Gets or sets WHMsgGRV value.
        /// </summary>
        public string WHMsgGRV { get; set; }

        #endregion
        #region [ WHMsgSP ]

        /// <summary>
        /// Gets or sets WHMsgSP value.
        /// </summary>
        public string WHMsgSP { get; set; }

        #endregion
        #region [ WHMsgPS ]

        /// <summary>
        /// Gets or sets WHMsgPS value.
        /// </summary>
        public string WHMsgPS { get; set; }

        #endregion
        #region [ WHMsgMF ]

        /// <summary>
        /// Gets or sets WHMsgMF value.
        /// </summary>
        public string WHMsgMF { get; set; }

        #endregion
        #region [ WHMsgBL ]

        /// <summary>
        /// Gets or sets WHMsgBL value.
        /// </summary>
        public string WHMsgBL { get; set; }

        #endregion
        #region [ ShowTotalsOnDocTK ]
        /// <summary>
        /// ShowTotalsOnDocTK and ShowTotalsOnDocSP are non-nullable bools, so an unset value reads
        /// as false.
        /// </summary>
        public bool ShowTotalsOnDocTK { get; set; }

        #endregion
        #region [ ShowTotalsOnDocSP ]
        public bool ShowTotalsOnDocSP { get; set; }

        #endregion
        #region [ RFQ ]

        /// <summary>
        /// Gets or sets RFQ value.
        /// </summary>
        public string RFQ { get; set; }

        #endregion
        #region [ InvADJ ]

        /// <summary>
        /// Gets or sets InvADJ value.
        /// </summary>
        public string InvADJ { get; set; }

        #endregion
        #region [ InvTRF ]

        /// <summary>
        /// Gets or sets InvTRF value.
        /// </summary>
        public string InvTRF { get; set; }

        #endregion
        #region [ Voucher ]

        /// <summary>
        /// Gets or sets Voucher value.
        /// </summary>
        public string Voucher { get; set; }

        #endregion
        #region [ DA ]

        /// <summary>
        /// DA pairs with RecMsgDA below, the same way many form entries sit beside a RecMsg or
        /// PayMsg entry of the same suffix; nothing in this class keeps a pair consistent.
        /// </summary>
        public string DA { get; set; }

        #endregion
        #region [ RecMsgDA ]

        /// <summary>
        /// Gets or sets RecMsgDA value.
        /// </summary>
        public string RecMsgDA { get; set; }

        #endregion
        #region [ RecMsgOverDueInvoices ]

        /// <summary>
        /// Gets or sets RecMsgOverDueInvoices value.
        /// </summary>
        public string RecMsgOverDueInvoices { get; set; }

        #endregion
        #region [ ManJob ]

        /// <summary>
        /// Gets or sets ManJob value.
        /// </summary>
        public string ManJob { get; set; }

        #endregion
        #region [ ManWIP ]

        /// <summary>
        /// Gets or sets ManWIP value.
        /// </summary>
        public string ManWIP { get; set; }

        #endregion
        #region [ InvWO ]

        /// <summary>
        /// Gets or sets InvWO value.
        /// </summary>
        public string InvWO { get; set; }

        #endregion
        #region [ InvBTO ]

        /// <summary>
        /// Gets or sets InvBTO value.
        /// </summary>
        public string InvBTO { get; set; }

        #endregion
        #region [ InvBT ]

        /// <summary>
        /// Gets or sets InvBT value.
        /// </summary>
        public string InvBT { get; set; }

        #endregion
        #region [ InvBRC ]

        /// <summary>
        /// Gets or sets InvBRC value.
        /// </summary>
        public string InvBRC { get; set; }

        #endregion
        #region [ InvIntReq ]

        /// <summary>
        /// Gets or sets InvIntReq value.
        /// </summary>
        public string InvIntReq { get; set; }

        #endregion
        #region [ InvIssReq ]

        /// <summary>
        /// Gets or sets InvIssReq value.
        /// </summary>
        public string InvIssReq { get; set; }

        #endregion
        #region [ HP ]

        /// <summary>
        /// Gets or sets HP value.
        /// </summary>
        public string HP { get; set; }

        #endregion
        #region [ OSOS ]

        /// <summary>
        /// Gets or sets OSOS value.
        /// </summary>
        public string OSOS { get; set; }

        #endregion
        #region [ RecMsgOSOS ]

        /// <summary>
        /// Gets or sets RecMsgOSOS value.
        /// </summary>
        public string RecMsgOSOS { get; set; }

        #endregion
        #region [ HPCS ]

        /// <summary>
        /// Gets or sets HPCS value.
        /// </summary>
        public string HPCS { get; set; }
        #endregion

        #region [ WSIJB ]

        /// <summary>
        /// Gets or sets WSIJB value.
        /// </summary>
        public string WSIJB { get; set; }

        #endregion
        #region [ WSPJB ]

        /// <summary>
        /// Gets or sets WSPJB value.
        /// </summary>
        public string WSPJB { get; set; }

        #endregion
        #region [ WSQU ]

        /// <summary>
        /// Gets or sets WSQU value.
        /// </summary>
        public string WSQU { get; set; }

        #endregion
        #region [ WSWIP ]

        /// <summary>
        /// Gets or sets WSWIP value.
        /// </summary>
        public string WSWIP { get; set; }

        #endregion
        #region [ WSSI ]

        /// <summary>
        /// Gets or sets WSSI value.
        /// </summary>
        public string WSSI { get; set; }

        #endregion
        #region [ POSSO ]

        /// <summary>
        /// Gets or sets POSSO value.
        /// </summary>
        public string POSSO { get; set; }

        #endregion
        #region [ POSSQ ]

        /// <summary>
        /// Gets or sets POSSQ value.
        /// </summary>
        public string POSSQ { get; set; }

        #endregion
        #region [ POSLB ]

        /// <summary>
        /// Gets or sets POSLB value.
        /// </summary>
        public string POSLB { get; set; }

        #endregion
        #region [ POSVP ]

        /// <summary>
        /// Gets or sets POSVP value.
        /// </summary>
        public string POSVP { get; set; }

        #endregion
        #region [ POSRC ]

        /// <summary>
        /// Gets or sets POSRC value.
        /// </summary>
        public string POSRC { get; set; }

        #endregion
        #region [ POSRCCopy ]

        /// <summary>
        /// Gets or sets POSRCCopy value.
        /// </summary>
        public string POSRCCopy { get; set; }

        #endregion
        #region [ POSDE ]

        /// <summary>
        /// Gets or sets POSDE value.
        /// </summary>
        public string POSDE { get; set; }
        #endregion
        #region [ POSCD ]

        /// <summary>
        /// Gets or sets POSCD value.
        /// </summary>
        public string POSCD { get; set; }
        #endregion

        #region [ POSMR ]

        /// <summary>
        /// Gets or sets POSMR value.
        /// </summary>
        public string POSMR { get; set; }
        #endregion


    }
}
