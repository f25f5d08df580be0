/*
 * Holds an employee record as plain auto-properties, with no constructor logic and no
 * OnPropertyChanged calls, so no assignment raises a notification. A second region declares a
 * parallel set of prefixed properties. Because these are auto-properties, each keeps its own
 * value: assigning EmployeeNumber leaves strEmpNumber unchanged, and the reverse holds too.
 * EmployeeBudgetEntity is a separate small record and, unlike EmployeeEntity, has no base class.
 */
using System;
using System.Collections.ObjectModel;

namespace Palladium.Entities
{
    public partial class EmployeeEntity : BaseEntity
    { 
        public string EmployeeNumber { get; set; }
        public string EmployeeName { get; set; }
        public string Title { get; set; }
        public string Surname { get; set; }
        public string TagNo { get; set; }
        public string TelNo { get; set; }
        public string Email { get; set; }
        /// <summary>
        /// DepartmentID is nullable, so an employee can have no department. That is distinct from a
        /// department numbered 0.
        /// </summary>
        public int? DepartmentID { get; set; }
        public string Approver { get; set; }
        public bool IsInactive { get; set; }
        public DateTime? LastUpdated { get; set; }
        public DateTime? Since { get; set; }
        /// <summary>
        /// Id is non-nullable and holds its type's default until assigned. uID below is nullable
        /// and starts as null, so code moving values between them must decide how null maps across.
        /// </summary>
        public Guid Id { get; set; }
        public DateTime? InactiveDate { get; set; }
        public string Field1 { get; set; }
        public string Field2 { get; set; }
        public string Field3 { get; set; }
        public string Field4 { get; set; }
        public string Field5 { get; set; }
        public string Field6 { get; set; }
        public string Field7 { get; set; }
        public string Field8 { get; set; }
        public string Field9 { get; set; }
        public string Field10 { get; set; }
        public string Field11 { get; set; }
        public string Field12 { get; set; }
        public string CustName { get; set; }
        public string CustNumber { get; set; }
        /// <summary>
        /// EmpPhoto is null until set, and nothing here checks the bytes it receives.
        /// </summary>
        public byte[] EmpPhoto { get; set; }
        public long? ProfileId { get; set; }
        public DateTime? BudgetDate { get; set; }
        public bool IsNonBudgetRefNo { get; set; }
        public string PinNo { get; set; }
        public Guid? CenterID { get; set; }
        /// <summary>
        /// Both collections start as null, so they must be assigned before items can be added.
        /// </summary>
        public ObservableCollection<InvEntity> InvEntities { get; set; }
        public ObservableCollection<Palladium.Entities.CommonEntity.EmpFingerprintsEntity> EmpFingerprintsEntities { get; set; }

        /// <summary>
        /// IsEdit is a plain flag that reads false until set.
        /// </summary>
        public bool IsEdit { get; set; }

        #region OldPropertyToBind
        public string strEmpNumber { get; set; }
        public string strEmpName { get; set; }
        public string strTitle { get; set; }
        public string strSurname { get; set; }
        public string strTagNo { get; set; }
        public string strTelNo { get; set; }
        public string strEmail { get; set; }
        public int? intDept { get; set; }
        public string strDefaultApprover { get; set; }
        public bool bitInactive { get; set; }
        public DateTime? dteLastUpdated { get; set; }
        public DateTime? dteSince { get; set; }
        public Guid? uID { get; set; }
        public DateTime? dteInactiveDate { get; set; }
        public string strField1 { get; set; }
        public string strField2 { get; set; }
        public string strField3 { get; set; }
        public string strField4 { get; set; }
        public string strField5 { get; set; }
        public string strField6 { get; set; }
        public string strField7 { get; set; }
        public string strField8 { get; set; }
        public string strField9 { get; set; }
        public string strField10 { get; set; }
        public string strField11 { get; set; }
        public string strField12 { get; set; }
        public string strCustNumber { get; set; }
        public byte[] imgEmpPhoto { get; set; }
        public long? lngProfileId { get; set; }
        public DateTime? dteBudgetDate { get; set; }
        public bool bitNonBudgetRefNo { get; set; }
        public string strPinNo { get; set; }
        public Guid? uidCenterID { get; set; }
        public long? lngID { get; set; }
        public string strProfileName { get; set; }
        public string strProfitCenter { get; set; }
        /// <summary>
        /// ProfileName and ProfitCenter sit beside strProfileName and strProfitCenter. Like every
        /// pair here, each holds a separate value.
        /// </summary>
        public string ProfileName { get; set; }
        public string ProfitCenter { get; set; }

        #endregion

    }

    /// <summary>
    /// EmployeeBudget entity class.
    /// </summary>
    public partial class EmployeeBudgetEntity
    {
        public string strEmpNumber { get; set; }
        public string strPartNumber { get; set; }
        public string strDescription { get; set; }
        public string strBudgetFrequency { get; set; }
        /// <summary>
        /// decBudgetQty starts at 0. strBudgetFrequency is free text with no validation here.
        /// </summary>
        public decimal decBudgetQty { get; set; }
    }
}
