/*
 * Holds a wide, flat set of project values in one BaseEntity class: list columns, custom field and
 * setup answers, schedule amounts and dates, stage, budget, address, problem, note, asset,
 * insurance, guarantee and attachment members. Only strCusts and strStatus are computed on read,
 * and all other members store values. A subset stores through backing members and calls the
 * inherited OnPropertyChanged with its own name on set, while the plain auto-properties make no
 * such call, so only the notifying members announce a change.
 */
using NorreLio.Obberen.Common.Settings;
using System;

namespace Palladium.Entities.Business.Projects
{
    #region Project Entity Classes

    public class ProjectsRefreshEntity : BaseEntity
    {
        #region Fresh Variables

        public string strProjNumber { get; set; }
        public string strProjName { get; set; }
        public string strCustName { get; set; }
        public string strCustNames { get; set; }

        /// <summary>
        /// Joins strCustName and strCustNames with one space through string.Format, which writes
        /// null as empty text: "North" and "South" give "North South", and two nulls give a single
        /// space. The property is read-only and raises no change notice when either part changes.
        /// </summary>
        public string strCusts { get { return string.Format("{0} {1}", strCustName, strCustNames); } }

        public string strBarCode { get; set; }
        public string Province { get; set; }
        public DateTime dteBegins { get; set; }
        public DateTime dteActComplete { get; set; }
        public byte intStatus { get; set; }

        /// <summary>
        /// Casts the byte intStatus to mEntEnums.PL_ProjectStatus and maps each of the ten listed
        /// members to a spaced label. The cast never fails, so any byte that matches none of them
        /// falls out of the switch to "UNKNOWN". Adding a status needs a case here, or that status
        /// will show as UNKNOWN.
        /// </summary>
        public string strStatus
        {
            get
            {
                switch (((mEntEnums.PL_ProjectStatus)this.intStatus))
                {
                    case mEntEnums.PL_ProjectStatus.BidSubmitted:
                        return "Bid Submitted";
                    case mEntEnums.PL_ProjectStatus.Accepted:
                        return "Accepted";
                    case mEntEnums.PL_ProjectStatus.InProgress:
                        return "In Progress";
                    case mEntEnums.PL_ProjectStatus.Delayed:
                        return "Delayed";
                    case mEntEnums.PL_ProjectStatus.Waiting:
                        return "Waiting";
                    case mEntEnums.PL_ProjectStatus.Retainage:
                        return "Retainage";
                    case mEntEnums.PL_ProjectStatus.Closed:
                        return "Closed";
                    case mEntEnums.PL_ProjectStatus.Completed:
                        return "Completed";
                    case mEntEnums.PL_ProjectStatus.NotAccepted:
                        return "Not Accepted";
                    case mEntEnums.PL_ProjectStatus.Terminated:
                        return "Terminated";

                }
                return "UNKNOWN";
            }
        }

        public string SalesName { get; set; }

        public string ProjNumber { get; set; }
        public int Module { get; set; }
        public string Field { get; set; }
        public string Caption { get; set; }
        public string Val { get; set; }
        /// <summary>
        /// This is the backing field for Mandatory, whose setter stores the value and then calls
        /// OnPropertyChanged with the literal property name.
        /// </summary>
        private bool _mandatory;

        public bool Mandatory
        {
            get
            {
                return this._mandatory;
            }
            set
            {
                this._mandatory = value;
                this.OnPropertyChanged("Mandatory");
            }
        }
        public Int32 Typesint { get; set; }

        /// <summary>
        /// Entity ID
        /// </summary>
        public Int32 lngID { get; set; }

        /// <summary>
        /// strProject Module
        /// </summary>
        public int intModule { get; set; }

        public string strField { get; set; }

        public string strValue { get; set; }

        public string Question { get; set; }

        /// <summary>
        /// _isUseChecked is a public field, so code can write it directly and bypass the
        /// OnPropertyChanged call that IsUseChecked makes.
        /// </summary>
        public bool _isUseChecked;

        public bool IsUseChecked
        {
            get
            {
                return this._isUseChecked;
            }
            set
            {
                this._isUseChecked = value;
                this.OnPropertyChanged("IsUseChecked");
            }
        }

        public string Answer { get; set; }

        #endregion

        
        public string strDueOn { get; set; }

        public decimal decAmount { get; set; }
        public decimal decPercent { get; set; }

        /// <summary>
        /// This is the backing field for strNote, declared here but used by the property in the
        /// secondary block below.
        /// </summary>
        private string _strNote;

        /// <summary>
        /// dteEstimated, dteActual and dteResolved are strings despite the dte prefix, unlike the
        /// DateTime and DateTime? members elsewhere, so parsing and formatting are left to the code
        /// that uses them.
        /// </summary>
        public string dteEstimated { get; set; }

        public bool isEstimateDateEnabled { get; set; }
        public string dteActual { get; set; }

        public bool isActualReceivedDateEnabled { get; set; }

        public string txtCompletion { get; set; }

        /// <summary>
        /// ParentStage is a plain auto-property, separate from strParentStage, and the two do not
        /// share storage; only strParentStage notifies on set.
        /// </summary>
        public String ParentStage { get; set; }

        public String strStage { get; set; }

        public String strParentStage
        {
            get { return this._strParentStage; }
            set
            {
                this._strParentStage = value;
                this.OnPropertyChanged("strParentStage");
            }
        }

        /// <summary>
        /// _strParentStage, _dteDueDate, _dteExpectedCloseDate and _dteActualCloseDate are public
        /// auto-properties that hold the values of the notifying properties, so assigning them
        /// directly changes the value without an OnPropertyChanged call.
        /// </summary>
        public string _strParentStage { get; set; }
        public DateTime? dteDueDate
        {
            get
            {
                return this._dteDueDate;
            }
            set
            {
                this._dteDueDate = value;
                this.OnPropertyChanged("dteDueDate");
            }
        }
        public DateTime? dteExpectedCloseDate
        {
            get
            {
                return this._dteExpectedCloseDate;
            }
            set
            {
                this._dteExpectedCloseDate = value;
                this.OnPropertyChanged("dteExpectedCloseDate");
            }
        }
        public DateTime? dteActualCloseDate
        {
            get
            {
                return this._dteActualCloseDate;
            }
            set
            {
                this._dteActualCloseDate = value;
                this.OnPropertyChanged("dteActualCloseDate");
            }
        }
        /// <summary>
        /// These hold the storage for the three nullable date properties above, and they allow the
        /// same direct-write bypass as _strParentStage.
        /// </summary>
        public DateTime? _dteDueDate { get; set; }
        public DateTime? _dteExpectedCloseDate { get; set; }
        public DateTime? _dteActualCloseDate { get; set; }
        public int intPercentComplete { get; set; }

        public string DueDate { get; set; }   

        /// <summary>
        /// _strPartNumber and _decQty are private auto-properties used as backing storage, so
        /// outside code can change them only through strPartNumber and decQty.
        /// </summary>
        private String _strPartNumber { get; set; }
        public String strPartNumber
        {
            get
            {
                return this._strPartNumber;
            }
            set
            {
                this._strPartNumber = value;
                this.OnPropertyChanged("strPartNumber");
            }
        }
        private Decimal _decQty { get; set; }
        public Decimal decQty
        {
            get
            {
                return this._decQty;
            }
            set
            {
                this._decQty = value;
                this.OnPropertyChanged("decQty");
            }
        }
        /// <summary>
        /// decCost and decRevenue do not notify, unlike decQty beside them, so a change to either
        /// of them makes no OnPropertyChanged call.
        /// </summary>
        public Decimal decCost { get; set; }
        public Decimal decRevenue { get; set; }

        public String strName { get; set; }
        public String strContact { get; set; }
        public String strStreet1 { get; set; }
        public String strStreet2 { get; set; }
        public String strCity { get; set; }
        public String strProvince { get; set; }
        public String strPostal { get; set; }
        public String strPhone { get; set; }
        public String strProblem { get; set; }
        public String strReportedBy { get; set; }
        public DateTime dteReportedOn { get; set; }
        public string dteResolved { get; set; }
        public String strProblemDesc { get; set; }
        public String strResolution { get; set; }

        public String strEntryTitle { get; set; }
        public String strEnteredBy { get; set; }
        public DateTime dteEntryDate { get; set; }
        public String strDesc { get; set; }

        #region Secondary Variables
        public string strAssetCode { get; set; }

        public string strAssetDesc { get; set; }

        public string strReference { get; set; }

        /// <summary>
        /// The asset dates, insured value and expiry date here are nullable, so a missing value is
        /// null rather than a type default.
        /// </summary>
        public DateTime? dteAssignedDate { get; set; }

        public DateTime? dteLeftDate { get; set; }

        public decimal? decInsuredValue { get; set; }

        public string strPolicyNumber { get; set; }

        public string strDescription { get; set; }
        public DateTime? dteExpiryDate { get; set; }

        public string strNote
        {
            get
            {
                return this._strNote;
            }
            set
            {
                this._strNote = value;
                this.OnPropertyChanged("strNote");
            }
        }

        public string strGuarantorName { get; set; }

        public string strContactNumber { get; set; }
        public string strEmail { get; set; }
        /// <summary>
        /// decValue is nullable, while Months, intMonth and intPercentage are ints that read 0 when
        /// unset.
        /// </summary>
        public Decimal? decValue { get; set; }
        public int Months { get; set; }
        public int intMonth { get; set; }
        public int intPercentage { get; set; }

        public String strFileName { get; set; }
        public DateTime dteModified { get; set; }
        public String strType { get; set; }
        public Int64 intSize { get; set; }
        public String strUserName { get; set; }
        public Boolean bitEnc { get; set; }
        /// <summary>
        /// imgFile holds raw bytes beside intSize, an Int64, and nothing in this class keeps
        /// intSize equal to imgFile.Length.
        /// </summary>
        public Byte[] imgFile { get; set; }

        public String EnteryName { get; set; }
        public String EnteredBy { get; set; }
        public DateTime EnteredOn { get; set; }

        private string _description;

        /// <summary>
        /// Stores the value into _description and then calls OnPropertyChanged with "Description".
        /// </summary>
        public string Description
        {
            get
            {
                return this._description;
            }
            set
            {
                this._description = value;
                this.OnPropertyChanged("Description");
            }
        }

        public string strVendName { get; set; }

        /// <summary>
        /// These are two independent bools, and nothing here stops both from being true at once.
        /// </summary>
        public bool isCheckedNotReceivedPaymentSchedule { get; set; }

        public bool isCheckedNotEstimatedPaymentSchedule { get; set; }

        public bool IsInactive { get; set; }

        public string strFieldValue { get; set; }

        /// <summary>
        /// lngRow is a long row number beside strFieldName, strFieldType and strFieldValue, which
        /// are all strings, so any check on field type works on text.
        /// </summary>
        public long lngRow { get; set; }
        public string strFieldName { get; set; }

        public string strFieldType { get; set; }

        #endregion
    }
    #endregion
}
