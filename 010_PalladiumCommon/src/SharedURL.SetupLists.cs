using System;
using System.Collections.Generic;

namespace Palladium.Common
{
    public static partial class SharedURL
    {
        #region Contract Types
        /// <summary>
        /// Get the url to Add Contract Type
        /// </summary>
        public static string AddContractTypes
        {
            // Every getter here rebuilds its string on each read, so a change to
            // SharedConstants.WebAPIHostURL at run time shows up on the next read. Nothing is
            // cached. The host value should not end with a slash, because each path already starts
            // with one. For example, a host of "X" gives "X/ContractType/AddContractTypes", while
            // "X/" would give "X//ContractType/AddContractTypes". If the host is null, C#
            // concatenation treats it as empty and only the relative path is returned.
            get { return SharedConstants.WebAPIHostURL + "/ContractType/AddContractTypes"; }
        }

        /// <summary>
        /// Get the url to Edit Contract Type
        /// </summary>
        public static string EditContractTypes
        {
            get { return SharedConstants.WebAPIHostURL + "/ContractType/EditContractTypes"; }
        }

        /// <summary>
        /// Get the url to Delete Contract Type
        /// </summary>
        public static string DeleteContractType
        {
            get { return SharedConstants.WebAPIHostURL + "/ContractType/DeleteContractTypes"; }
        }

        #endregion Contract Types

        #region Status Types
        /// <summary>
        /// Get the url to Get All Status Types
        /// </summary>
        public static string GetAllStatusTypes
        {
            // The controller segment here is "StatusTypes". The Requisition Reason region also has
            // a status list, GetStatusTypesList, but it is served by a different controller.
            get { return SharedConstants.WebAPIHostURL + "/StatusTypes/GetAllStatusTypes"; }
        }

        /// <summary>
        /// Get the url to Add Status Type
        /// </summary>
        public static string AddStatusTypes
        {
            get { return SharedConstants.WebAPIHostURL + "/StatusTypes/AddStatusTypes"; }
        }

        /// <summary>
        /// Get the url to Edit Status Type
        /// </summary>
        public static string EditStatusTypes
        {
            get { return SharedConstants.WebAPIHostURL + "/StatusTypes/EditStatusTypes"; }
        }

        /// <summary>
        /// Get the url to Delete Status Type
        /// </summary>
        public static string DeleteStatusType
        {
            get { return SharedConstants.WebAPIHostURL + "/StatusTypes/DeleteStatusType"; }
        }

        #endregion Status Types

        #region POAppSetup
        /// <summary>
        /// This region has no summaries. Every entry goes to the POAppSetup controller, and the
        /// path segment after it matches the property name, with the exception noted below.
        /// </summary>
        public static string GetDefNotification
        {
            get { return SharedConstants.WebAPIHostURL + "/POAppSetup/GetDefNotification"; }
        }

        public static string GetAllApproversforGridBind
        {
            get { return SharedConstants.WebAPIHostURL + "/POAppSetup/GetAllApproversforGridBind"; }
        }


        public static string GetUserNameData
        {
            get { return SharedConstants.WebAPIHostURL + "/POAppSetup/GetUserNameData"; }
        }



        public static string GetGroupsData
        {
            get { return SharedConstants.WebAPIHostURL + "/POAppSetup/GetGroupsData"; }
        }



        public static string GetAllApproversUsers
        {
            get { return SharedConstants.WebAPIHostURL + "/POAppSetup/GetAllApproversUsers"; }
        }


        public static string GetAllVendorsView
        {
            get { return SharedConstants.WebAPIHostURL + "/POAppSetup/GetAllVendorsView"; }
        }


        public static string GetAllVendors
        {
            get { return SharedConstants.WebAPIHostURL + "/POAppSetup/GetAllVendors"; }
        }



        public static string GetAllEmployeesView
        {
            get { return SharedConstants.WebAPIHostURL + "/POAppSetup/GetAllEmployeesView"; }
        }


        public static string GetAllEmployees
        {
            get { return SharedConstants.WebAPIHostURL + "/POAppSetup/GetAllEmployees"; }
        }



        public static string InsertUpdateApprovalsDocLimit
        {
            get { return SharedConstants.WebAPIHostURL + "/POAppSetup/InsertUpdateApprovalsDocLimit"; }
        }

        public static string InsertUpdateApproversVendEmpLimits
        {
            get { return SharedConstants.WebAPIHostURL + "/POAppSetup/InsertUpdateApproversVendEmpLimits"; }
        }



        public static string DeleteApprovalsDocLimit
        {
            get { return SharedConstants.WebAPIHostURL + "/POAppSetup/DeleteApprovalsDocLimit"; }
        }

        public static string DeleteApproversVendEmpLimits
        {
            get { return SharedConstants.WebAPIHostURL + "/POAppSetup/DeleteApproversVendEmpLimits"; }
        }


        public static string GetCurrencySymbolVend
        {
            get { return SharedConstants.WebAPIHostURL + "/POAppSetup/GetCurrencySymbolVend"; }
        }

        public static string UpdateDefNotifications
        {
            get { return SharedConstants.WebAPIHostURL + "/POAppSetup/UpdateDefNotifications"; }
        }


        public static string GetOrdersDocPPOApprovalsGroupUsedCount
        {
            get { return SharedConstants.WebAPIHostURL + "/POAppSetup/GetOrdersDocPPOApprovalsGroupUsedCount"; }
        }

        public static string GetApproversVendEmpLimitsCount
        {
            // Here the property name starts with "Get" but the route does not. Do not add "Get" to
            // the path to match the name, because the string is sent exactly as written.
            get { return SharedConstants.WebAPIHostURL + "/POAppSetup/ApproversVendEmpLimitsCount"; }
        }



        #endregion POAppSetup
        #region PODocsAwaitingApproval
        /// <summary>
        /// These entries all go to the PODocsAwaitingApproval controller.
        /// </summary>
        public static string GetAllDocsForApproval
        {
            get { return SharedConstants.WebAPIHostURL + "/PODocsAwaitingApproval/GetAllDocsForApproval"; }
        }

        public static string GetAllDocsForApprovalofIR
        {
            get { return SharedConstants.WebAPIHostURL + "/PODocsAwaitingApproval/GetAllDocsForApprovalofIR"; }
        }

        /// <summary>
        /// There are three bit-cleared routes with different suffixes: ONOFF, OffGL and ONCN. Each
        /// is a separate endpoint, so they cannot be swapped for one another. The Requisition
        /// Reason region has a fourth, UpdateOrderDocPBitClearedOff.
        /// </summary>
        public static string TurnBitClearedONOFF
        {
            get { return SharedConstants.WebAPIHostURL + "/PODocsAwaitingApproval/TurnBitClearedONOFF"; }
        }

        public static string TurnBitClearedOffGL
        {
            get { return SharedConstants.WebAPIHostURL + "/PODocsAwaitingApproval/TurnBitClearedOffGL"; }
        }

        public static string TurnBitClearedONCN
        {
            get { return SharedConstants.WebAPIHostURL + "/PODocsAwaitingApproval/TurnBitClearedONCN"; }
        }
        #endregion PODocsAwaitingApproval

        #region Taxes
        /// <summary>
        /// Get the url to Get All Tax Defination
        /// </summary>
        public static string GetAllTaxDef
        {
            // The path keeps the spelling "Defination", and the shorter property name maps onto
            // the longer route. The request is sent to exactly this text, so the spelling has to
            // match the server route character for character.
            get { return SharedConstants.WebAPIHostURL + "/Taxes/GetAllTaxDefination"; }
        }

        /// <summary>
        /// Get the url to Tax Defination References
        /// </summary>
        public static string GetTaxDefReferences
        {
            // The property name is shortened to "Def" while the route spells out
            // "DefinationReferences".
            get { return SharedConstants.WebAPIHostURL + "/Taxes/GetTaxDefinationReferences"; }
        }

        /// <summary>
        /// Get the url to Get All Tax Code
        /// </summary>
        public static string GetAllTaxCode
        {
            get { return SharedConstants.WebAPIHostURL + "/Taxes/GetAllTaxCode"; }
        }

        /// <summary>
        /// Get the url to Get All Tax Code Ext
        /// </summary>
        public static string GetTaxCodeExt
        {
            // The property name has no "All", and neither does the route, even though the summary
            // says "Get All".
            get { return SharedConstants.WebAPIHostURL + "/Taxes/GetTaxCodeExt"; }
        }

        /// <summary>
        /// Get the url to Tax Defination Data For Customer
        /// </summary>
        public static string GetTaxDefForCustomer
        {
            get { return SharedConstants.WebAPIHostURL + "/Taxes/GetTaxDefForCustomer"; }
        }

        /// <summary>
        /// Get the url to Add Tax Defination
        /// </summary>
        public static string AddTaxDefination
        {
            get { return SharedConstants.WebAPIHostURL + "/Taxes/AddTaxDefination"; }
        }

        /// <summary>
        /// Get the url to Add Tax Code
        /// </summary>
        public static string AddTaxCode
        {
            get { return SharedConstants.WebAPIHostURL + "/Taxes/AddTaxCode"; }
        }

        /// <summary>
        /// Get the url to Add Tax Code Ext
        /// </summary>
        public static string AddTaxCodeExt
        {
            get { return SharedConstants.WebAPIHostURL + "/Taxes/AddTaxCodeExt"; }
        }

        /// <summary>
        /// Get the url to Edit Tax Defination 
        /// </summary>
        public static string EditTaxDefination
        {
            get { return SharedConstants.WebAPIHostURL + "/Taxes/EditTaxDefination"; }
        }

        /// <summary>
        /// Get the url to Edit Tax Code
        /// </summary>
        public static string EditTaxCode
        {
            get { return SharedConstants.WebAPIHostURL + "/Taxes/EditTaxCode"; }
        }

        /// <summary>
        /// Get the url to Edit Tax Code Ext
        /// </summary>
        public static string EditTaxCodeExt
        {
            get { return SharedConstants.WebAPIHostURL + "/Taxes/EditTaxCodeExt"; }
        }

        /// <summary>
        /// Get the url to Delete Tax Defination
        /// </summary>
        public static string DeleteTaxDefination
        {
            get { return SharedConstants.WebAPIHostURL + "/Taxes/DeleteTaxDefination"; }
        }

        /// <summary>
        /// Get the url to Delete Tax Code
        /// </summary>
        public static string DeleteTaxCode
        {
            get { return SharedConstants.WebAPIHostURL + "/Taxes/DeleteTaxCode"; }
        }


        /// <summary>
        /// Get the url to Delete Tax Code Ext
        /// </summary>
        public static string DeleteTaxCodeExt
        {
            get { return SharedConstants.WebAPIHostURL + "/Taxes/DeleteTaxCodeExt"; }
        }

        /// <summary>
        /// Get the url to Delete Tax Code Ext Record 
        /// </summary>
        public static string DeleteTaxCodeExtRecord
        {
            // This is a separate route from DeleteTaxCodeExt above, so the two are not
            // interchangeable.
            get { return SharedConstants.WebAPIHostURL + "/Taxes/DeleteTaxCodeExtRecord"; }
        }

        /// <summary>
        /// Get the url to Get Tax Code Data
        /// </summary>
        public static string GetTaxCodeData
        {
            get { return SharedConstants.WebAPIHostURL + "/Taxes/GetTaxCodeData"; }
        }

        /// <summary>
        /// Get the url to Tax Code Update Process
        /// </summary>
        public static string TaxCodeUpdateProcess
        {
            // Unlike the other entries, this route name does not begin with Get, Add, Edit or
            // Delete.
            get { return SharedConstants.WebAPIHostURL + "/Taxes/TaxCodeUpdateProcess"; }
        }

        #endregion Taxes

        #region Tender types

        /// <summary>
        /// Get the url to Get All Tender Types
        /// </summary>
        public static string GetAllTenderTypes
        {
            get { return SharedConstants.WebAPIHostURL + "/TenderTypes/GetAllTenderTypes"; }
        }

        /// <summary>
        /// Get the url to Tender Types References
        /// </summary>
        public static string GetTenderTypeReferences
        {
            get { return SharedConstants.WebAPIHostURL + "/TenderTypes/GetTenderTypeReferences"; }
        }

        /// <summary>
        /// Get the url to Add Tender Types
        /// </summary>
        public static string AddTenderTypes
        {
            get { return SharedConstants.WebAPIHostURL + "/TenderTypes/AddTenderTypes"; }
        }

        /// <summary>
        /// Get the url to Edit Tender Types
        /// </summary>
        public static string EditTenderTypes
        {
            get { return SharedConstants.WebAPIHostURL + "/TenderTypes/EditTenderTypes"; }
        }

        /// <summary>
        /// Get the url to Delete Tender Types
        /// </summary>
        public static string DeleteTenderType
        {
            get { return SharedConstants.WebAPIHostURL + "/TenderTypes/DeleteTenderType"; }
        }

        /// <summary>
        /// Get the url to Check whether Tender Types Assigned In POS Drs
        /// </summary>
        public static string IsTenderTypeAssignedInPOSDrs
        {
            get { return SharedConstants.WebAPIHostURL + "/TenderTypes/IsTenderTypeAssignedInPOSDrs"; }
        }

        /// <summary>
        /// Get the url to Tender Types Count
        /// </summary>
        public static string GetTendorsDataCount
        {
            // The route keeps the spelling "Tendors" and has to stay that way to match the server.
            get { return SharedConstants.WebAPIHostURL + "/TenderTypes/GetTendorsDataCount"; }
        }

        /// <summary>
        /// Get the url to Cash Guard Settings 
        /// </summary>
        public static string GetCashGuardSettingsList
        {
            get { return SharedConstants.WebAPIHostURL + "/CashGuardSetting/GetCashGuardSettingsList"; }
        }

        /// <summary>
        /// Get the url to Cash Guard Settings By User Name
        /// </summary>
        public static string GetCashGuardSettingsListByUserName
        {
            get { return SharedConstants.WebAPIHostURL + "/CashGuardSetting/GetCashGuardSettingsListByUserName"; }
        }

        /// <summary>
        /// Get the url to Delete Cash Guard Setting
        /// </summary>
        public static string DeleteCashGuardSetting
        {
            get { return SharedConstants.WebAPIHostURL + "/CashGuardSetting/DeleteCashGuardSetting"; }
        }

        /// <summary>
        /// Get the url to Insert Cash Guard Setting
        /// </summary>
        public static string InsertCashGuardSetting
        {
            get { return SharedConstants.WebAPIHostURL + "/CashGuardSetting/InsertCashGuardSetting"; }
        }

        /// <summary>
        /// Get the url to Update Cash Guard Setting
        /// </summary>
        public static string UpdateCashGuardSetting
        {
            get { return SharedConstants.WebAPIHostURL + "/CashGuardSetting/UpdateCashGuardSetting"; }
        }

        /// <summary>
        /// Get the url to User List For Cash Guard
        /// </summary>
        public static string GetUserListForCashGuard
        {
            get { return SharedConstants.WebAPIHostURL + "/CashGuardSetting/GetUserListForCashGuard"; }
        }

        #endregion Tender types

        #region Currency

        /// <summary>
        /// Get the url to Get All Currencies
        /// </summary>
        public static string GetAllCurrenciesADI
        {
            // The property name ends in "ADI" but the route ends in "ADO". Both this property and
            // GetAllCurrencies below carry the same summary, yet they point to two different
            // routes.
            get { return SharedConstants.WebAPIHostURL + "/Currency/GetCurrenciesADO"; }
        }

        /// <summary>
        /// Get the url to Get All Currencies
        /// </summary>
        public static string GetAllCurrencies
        {
            get { return SharedConstants.WebAPIHostURL + "/Currency/GetAllCurrencies"; }
        }

        /// <summary>
        /// Get the url to Add Currency
        /// </summary>
        public static string AddCurrency
        {
            get { return SharedConstants.WebAPIHostURL + "/Currency/AddCurrency"; }
        }

        /// <summary>
        /// Get the url to Edit Currency
        /// </summary>
        public static string EditCurrency
        {
            get { return SharedConstants.WebAPIHostURL + "/Currency/EditCurrency"; }
        }

        /// <summary>
        /// Get the url to Delete Currency
        /// </summary>
        public static string DeleteCurrency
        {
            get { return SharedConstants.WebAPIHostURL + "/Currency/DeleteCurrency"; }
        }

        /// <summary>
        /// Get the url to Currency Dictionary
        /// </summary>
        public static string GetCurrencyDictionary
        {
            // The route adds a "List" suffix that the property name does not have.
            get { return SharedConstants.WebAPIHostURL + "/Currency/GetCurrencyDictionaryList"; }
        }

        /// <summary>
        /// Get the url to Add Currency To Dictionary
        /// </summary>
        public static string AddCurrencyToDic
        {
            // The property name says "ToDic" while the route is "AddCurrencyDic".
            get { return SharedConstants.WebAPIHostURL + "/Currency/AddCurrencyDic"; }
        }

        /// <summary>
        /// Get the url to Currency Exchange
        /// </summary>
        public static string GetCurrencyExchange
        {
            // As with the dictionary entry, the route carries a "List" suffix that the property
            // name lacks.
            get { return SharedConstants.WebAPIHostURL + "/Currency/GetCurrencyExchangeList"; }
        }

        /// <summary>
        /// Get the url to Add Currency Exchange
        /// </summary>
        public static string AddCurrencyExchange
        {
            get { return SharedConstants.WebAPIHostURL + "/Currency/AddCurrencyExchange"; }
        }

        /// <summary>
        /// Get the url to Edit Currency Exchange
        /// </summary>
        public static string EditCurrencyExchange
        {
            get { return SharedConstants.WebAPIHostURL + "/Currency/EditCurrencyExchange"; }
        }

        /// <summary>
        /// Get the url to Delete Currency Exchange
        /// </summary>
        public static string DeleteCurrencyExchange
        {
            get { return SharedConstants.WebAPIHostURL + "/Currency/DeleteCurrencyExchange"; }
        }

        /// <summary>
        /// Get the url to Edit Currency Auto Update
        /// </summary>
        public static string EditCurrencyAutoUpdate
        {
            get { return SharedConstants.WebAPIHostURL + "/Currency/EditCurrencyAutoUpdate"; }
        }

        #endregion Currency

        #region Credit Note

        /// <summary>
        /// Get the url to Get All Credit Notes
        /// </summary>
        public static string GetAllCreditNotes
        {
            // The property names in this region say "CreditNote", but the routes say
            // "CreditNoteReason…ReasonCode(s)".
            get { return SharedConstants.WebAPIHostURL + "/CreditNoteReason/GetAllCreditNoteReasonCodes"; }
        }

        /// <summary>
        /// Get the url to Add Credit Note
        /// </summary>
        public static string AddCreditNote
        {
            get { return SharedConstants.WebAPIHostURL + "/CreditNoteReason/AddCreditNoteReasonCode"; }
        }

        /// <summary>
        /// Get the url to Edit Credit Note
        /// </summary>
        public static string EditCreditNote
        {
            get { return SharedConstants.WebAPIHostURL + "/CreditNoteReason/EditCreditNoteReasonCode"; }
        }

        /// <summary>
        /// Get the url to Delete Credit Note
        /// </summary>
        public static string DeleteCreditNote
        {
            get { return SharedConstants.WebAPIHostURL + "/CreditNoteReason/DeleteCreditNoteReasonCode"; }
        }

        #endregion Credit Note

        #region Authorization Reason

        /// <summary>
        /// Get the url to Get All Authorization Reasons
        /// </summary>
        public static string GetAllAuthorizationReasons
        {
            get { return SharedConstants.WebAPIHostURL + "/AuthorizationReason/GetAllAuthorizationReasons"; }
        }

        /// <summary>
        /// Get the url to Add Authorization Reason
        /// </summary>
        public static string AddAuthorizationReason
        {
            get { return SharedConstants.WebAPIHostURL + "/AuthorizationReason/AddAuthorizationReason"; }
        }

        /// <summary>
        /// Get the url to Edit Authorization Reason
        /// </summary>
        public static string EditAuthorizationReason
        {
            get { return SharedConstants.WebAPIHostURL + "/AuthorizationReason/EditAuthorizationReason"; }
        }

        /// <summary>
        /// Get the url to Delete Authorization Reason
        /// </summary>
        public static string DeleteAuthorizationReason
        {
            get { return SharedConstants.WebAPIHostURL + "/AuthorizationReason/DeleteAuthorizationReason"; }
        }

        #endregion Authorization Reason

        #region Sales Order Reason

        /// <summary>
        /// Get the url to Get All Sales Order Reasons
        /// </summary>
        public static string GetAllSalesOrderReasons
        {
            get { return SharedConstants.WebAPIHostURL + "/SalesOrderReason/GetAllSalesOrderReasons"; }
        }

        /// <summary>
        /// Get the url to Add Sales Order Reason
        /// </summary>
        public static string AddSalesOrderReason
        {
            get { return SharedConstants.WebAPIHostURL + "/SalesOrderReason/AddSalesOrderReason"; }
        }

        /// <summary>
        /// Get the url to Edit Sales Order Reason
        /// </summary>
        public static string EditSalesOrderReason
        {
            get { return SharedConstants.WebAPIHostURL + "/SalesOrderReason/EditSalesOrderReason"; }
        }

        /// <summary>
        /// Get the url to Delete Sales Order Reason
        /// </summary>
        public static string DeleteSalesOrderReason
        {
            get { return SharedConstants.WebAPIHostURL + "/SalesOrderReason/DeleteSalesOrderReason"; }
        }

        #endregion Sales Order Reason

        #region Repack Reason

        /// <summary>
        /// Get the url to Get All Repack Reasons
        /// </summary>
        public static string GetAllRepackReasons
        {
            // The controller segment is spelled "RepackRason". That is the text actually
            // requested, so it has to match the server.
            get { return SharedConstants.WebAPIHostURL + "/RepackRason/GetAllRepackReasons"; }
        }

        /// <summary>
        /// Get the url to Add Repack Reason
        /// </summary>
        public static string AddRepackReason
        {
            get { return SharedConstants.WebAPIHostURL + "/RepackRason/AddRepackReason"; }
        }

        /// <summary>
        /// Get the url to Edit Repack Reason
        /// </summary>
        public static string EditRepackReason
        {
            get { return SharedConstants.WebAPIHostURL + "/RepackRason/EditRepackReason"; }
        }

        /// <summary>
        /// Get the url to Delete Repack Reason
        /// </summary>
        public static string DeleteRepackReason
        {
            get { return SharedConstants.WebAPIHostURL + "/RepackRason/DeleteRepackReason"; }
        }

        #endregion Repack Reason

        #region Requisition Reason

        /// <summary>
        /// Get the url to Get All Requisition Reasons
        /// </summary>
        public static string GetAllRequisitionReasons
        {
            // The controller segment is spelled "RequisitionRason". Many entries in this region,
            // including approval, priority, employee and budget lookups, go to this same
            // controller.
            get { return SharedConstants.WebAPIHostURL + "/RequisitionRason/GetAllRequisitionReasons"; }
        }
        /// <summary>
        /// Get the url to Decline Tracking Data record Inventory
        /// </summary>
        public static string DeclineTrackingDatarecordInventory
        {
            // There are two decline-tracking routes, one for inventory and one for sales. They
            // differ only in the suffix.
            get { return SharedConstants.WebAPIHostURL + "/RequisitionRason/DeclineTrackingDatarecordInventory"; }
        }
        /// <summary>
        /// Get the url to Decline Tracking Data record Sales
        /// </summary>
        public static string DeclineTrackingDatarecordSales
        {
            get { return SharedConstants.WebAPIHostURL + "/RequisitionRason/DeclineTrackingDatarecordSales"; }
        }
        /// <summary>
        /// Get the url to Add Requisition Reason
        /// </summary>
        public static string AddRequisitionReason
        {
            get { return SharedConstants.WebAPIHostURL + "/RequisitionRason/AddRequisitionReason"; }
        }

        /// <summary>
        /// Get the url to Edit Requisition Reason
        /// </summary>
        public static string EditRequisitionReason
        {
            get { return SharedConstants.WebAPIHostURL + "/RequisitionRason/EditRequisitionReason"; }
        }

        /// <summary>
        /// Get the url to Delete Requisition Reason
        /// </summary>
        public static string DeleteRequisitionReason
        {
            get { return SharedConstants.WebAPIHostURL + "/RequisitionRason/DeleteRequisitionReason"; }
        }


        /// <summary>
        /// Get the url to Get Inv Adjust Co-Opts
        /// </summary>
        public static string GetInvAdjustCoOpts
        {
            get { return SharedConstants.WebAPIHostURL + "/RequisitionRason/GetInvAdjustCoOpts"; }
        }

        /// <summary>
        /// Get the url to StatusTypesList
        /// </summary>
        public static string GetStatusTypesList
        {
            get { return SharedConstants.WebAPIHostURL + "/RequisitionRason/GetStatusTypesList"; }
        }


        /// <summary>
        /// Get the url to Requisition ReasonList
        /// </summary>
        public static string GetRequisitionReasonList
        {
            get { return SharedConstants.WebAPIHostURL + "/RequisitionRason/GetRequisitionReasonList"; }
        }


        /// <summary>
        /// Get the url to ApproveNonBudget Items Used Qty
        /// </summary>
        public static string GetApproveNonBudgetItemsUsedQty
        {
            get { return SharedConstants.WebAPIHostURL + "/RequisitionRason/GetApproveNonBudgetItemsUsedQty"; }
        }


        /// <summary>
        /// Get the url to EmpFingerprintsCount
        /// </summary>
        public static string EmpFingerprintsCount
        {
            get { return SharedConstants.WebAPIHostURL + "/InvAdjustments/EmpFingerprintsCount"; }
        }

        /// <summary>
        /// Get the url to IsIREnforce Security
        /// </summary>
        public static string IsIREnforceSecurity
        {
            get { return SharedConstants.WebAPIHostURL + "/RequisitionRason/IsIREnforceSecurity"; }
        }


        /// <summary>
        /// Get the url to EmpFingerprintsDetails
        /// </summary>
        public static string EmpFingerprintsDetails
        {
            // Like EmpFingerprintsCount above, this entry's path follows its property name.
            get { return SharedConstants.WebAPIHostURL + "/RequisitionRason/EmpFingerprintsDetails"; }
        }


        /// <summary>
        /// Get the url to Employees PinNo
        /// </summary>
        public static string GetEmployeesPinNo
        {
            get { return SharedConstants.WebAPIHostURL + "/RequisitionRason/GetEmployeesPinNo"; }
        }

        /// <summary>
        /// Get the url to EmpName By EmpNumber
        /// </summary>
        public static string GetEmpNameByEmpNumber
        {
            get { return SharedConstants.WebAPIHostURL + "/RequisitionRason/GetEmpNameByEmpNumber"; }
        }


        /// <summary>
        /// Get the url to Inv Selected Approver User Name
        /// </summary>
        public static string GetInvSelectedApproverUserName
        {
            get { return SharedConstants.WebAPIHostURL + "/RequisitionRason/GetInvSelectedApproverUserName"; }
        }

        /// <summary>
        /// Get the url to Emp ItemBudget DT
        /// </summary>
        public static string GetEmpItemBudgetDT
        {
            get { return SharedConstants.WebAPIHostURL + "/RequisitionRason/GetEmpItemBudgetDT"; }
        }


        /// <summary>
        /// Get the url to UpdateOrder Doc P Bit ClearedOff
        /// </summary>
        public static string UpdateOrderDocPBitClearedOff
        {
            get { return SharedConstants.WebAPIHostURL + "/RequisitionRason/UpdateOrderDocPBitClearedOff"; }
        }


        /// <summary>
        /// Get the url to Update InvInt Req Doc
        /// </summary>
        public static string UpdateInvIntReqDoc
        {
            get { return SharedConstants.WebAPIHostURL + "/RequisitionRason/UpdateInvIntReqDoc"; }
        }


        /// <summary>
        /// Get the url to Insert IR Approval Tracking DT
        /// </summary>
        public static string InsertIRApprovalTrackingDT
        {
            get { return SharedConstants.WebAPIHostURL + "/RequisitionRason/InsertIRApprovalTrackingDT"; }
        }


        /// <summary>
        /// Get the url to Approver Email Address
        /// </summary>
        public static string GetApproverEmailAddress
        {
            get { return SharedConstants.WebAPIHostURL + "/RequisitionRason/GetApproverEmailAddress"; }
        }

        /// <summary>
        /// Get the url to GetPOApp Doc Exists
        /// </summary>
        public static string GetPOAppDocExists
        {
            get { return SharedConstants.WebAPIHostURL + "/RequisitionRason/GetPOAppDocExists"; }
        }


        /// <summary>
        /// Get the url to PO Vendor LimitCalculation
        /// </summary>
        public static string GetPOVendorLimitCalculation
        {
            get { return SharedConstants.WebAPIHostURL + "/RequisitionRason/GetPOVendorLimitCalculation"; }
        }


        /// <summary>
        /// Get the url to Approvals DocLimit
        /// </summary>
        public static string GetApprovalsDocLimit
        {
            get { return SharedConstants.WebAPIHostURL + "/RequisitionRason/GetApprovalsDocLimit"; }
        }

        /// <summary>
        /// Get the url to Approvals DocLimit JE
        /// </summary>
        public static string GetApprovalsDocLimitJE
        {
            // Several entries in this region come in pairs, one plain and one with a "JE" suffix.
            // Each member of a pair is a separate route.
            get { return SharedConstants.WebAPIHostURL + "/RequisitionRason/GetApprovalsDocLimitJE"; }
        }


        /// <summary>
        /// Get the url to Current User Priority
        /// </summary>
        public static string GetCurrentUserPriority
        {
            get { return SharedConstants.WebAPIHostURL + "/RequisitionRason/GetCurrentUserPriority"; }
        }

        /// <summary>
        /// Get the url to Current User Priority J E
        /// </summary>
        public static string GetCurrentUserPriorityJE
        {
            get { return SharedConstants.WebAPIHostURL + "/RequisitionRason/GetCurrentUserPriorityJE"; }
        }


        /// <summary>
        /// Get the url to Last User Priority
        /// </summary>
        public static string GetLastUserPriority
        {
            get { return SharedConstants.WebAPIHostURL + "/RequisitionRason/GetLastUserPriority"; }
        }

        /// <summary>
        /// Get the url to Last User Priority JE
        /// </summary>
        public static string GetLastUserPriorityJE
        {
            get { return SharedConstants.WebAPIHostURL + "/RequisitionRason/GetLastUserPriorityJE"; }
        }



        /// <summary>
        /// Get the url to Notification Order By Group
        /// </summary>
        public static string GetNotificationOrderByGroup
        {
            get { return SharedConstants.WebAPIHostURL + "/RequisitionRason/GetNotificationOrderByGroup"; }
        }

        /// <summary>
        /// Get the url to Decline Resaon Codes
        /// </summary>
        public static string GetDeclineResaonCodes
        {
            // The route keeps the spelling "Resaon", matching the property name.
            get { return SharedConstants.WebAPIHostURL + "/RequisitionRason/GetDeclineResaonCodes"; }
        }

        #endregion Requisition Reason

        #region Terms

        /// <summary>
        /// Get the url to Get All Terms
        /// </summary>
        public static string GetAllTerms
        {
            get { return SharedConstants.WebAPIHostURL + "/Term/GetAllTerms"; }
        }

        /// <summary>
        /// Get the url to Add Term
        /// </summary>
        public static string AddTerm
        {
            get { return SharedConstants.WebAPIHostURL + "/Term/AddTerm"; }
        }

        /// <summary>
        /// Get the url to Edit Term
        /// </summary>
        public static string EditTerm
        {
            get { return SharedConstants.WebAPIHostURL + "/Term/EditTerm"; }
        }

        /// <summary>
        /// Get the url to Delete Term
        /// </summary>
        public static string DeleteTerm
        {
            get { return SharedConstants.WebAPIHostURL + "/Term/DeleteTerm"; }
        }

        /// <summary>
        /// Get the url to AR Recipts On Sales Order
        /// </summary>
        public static string GetARReciptsOnSalesOrder
        {
            // The route keeps the spelling "Recipts" and is served by the Term controller.
            get { return SharedConstants.WebAPIHostURL + "/Term/GetARReciptsOnSalesOrder"; }
        }

        /// <summary>
        /// Get the url to Company Term List
        /// </summary>
        public static string GetCompanyTermList
        {
            get { return SharedConstants.WebAPIHostURL + "/Term/GetCompanyTermList"; }
        }

        /// <summary>
        /// Get the url to Company TermsCount
        /// </summary>
        public static string GetCompanyTermsCount
        {
            get { return SharedConstants.WebAPIHostURL + "/Term/GetCompanyTermsCount"; }
        }

        /// <summary>
        /// Get the url to Get All Terms Picker
        /// </summary>
        public static string GetAllTermsPicker
        {
            get { return SharedConstants.WebAPIHostURL + "/Term/GetAllTermsPicker"; }
        }

        #endregion Terms

        #region Country

        /// <summary>
        /// Get the url to Country's
        /// </summary>
        public static string GetCountry
        {
            get { return SharedConstants.WebAPIHostURL + "/Country/GetCountry"; }
        }

        /// <summary>
        /// Get the url to All Countries
        /// </summary>
        public static string GetAllCountries
        {
            get { return SharedConstants.WebAPIHostURL + "/Country/GetAllCountries"; }
        }

        /// <summary>
        /// Get the url to Save Countries
        /// </summary>
        public static string SaveCountries
        {
            // The property is spelled "SaveCountries", but the route is "SaveCountires". Only the
            // route text reaches the server.
            get { return SharedConstants.WebAPIHostURL + "/Country/SaveCountires"; }
        }

        #endregion Country

        #region Disposition

        /// <summary>
        /// Get the url to Get POS Disposition
        /// </summary>
        public static string GetPOSDisp
        {
            get { return SharedConstants.WebAPIHostURL + "/POSDisp/GetPOSDisp"; }
        }

        /// <summary>
        /// Get the url to Add POS Disposition 
        /// </summary>
        public static string AddPOSDisp
        {
            get { return SharedConstants.WebAPIHostURL + "/POSDisp/AddPOSDisp"; }
        }



        /// <summary>
        /// Get the url to Delete POS Disposition 
        /// </summary>
        public static string DeletePOSDisp
        {
            get { return SharedConstants.WebAPIHostURL + "/POSDisp/DeletePOSDisp"; }
        }

        #endregion Disposition

        #region Customer Reference

        /// <summary>
        /// Get the url to Get All Customer References
        /// </summary>
        public static string GetAllCustRpts
        {
            get { return SharedConstants.WebAPIHostURL + "/CustRpt/GetAllCustRpts"; }
        }

        /// <summary>
        /// Get the url to Add Customer Reference
        /// </summary>
        public static string AddCustRpt
        {
            // The property name is singular, but the route is "AddCustRpts". EditCustRpt below
            // follows the same pattern, while DeleteCustRpt stays singular.
            get { return SharedConstants.WebAPIHostURL + "/CustRpt/AddCustRpts"; }
        }

        /// <summary>
        /// Get the url to Edit Customer Reference
        /// </summary>
        public static string EditCustRpt
        {
            get { return SharedConstants.WebAPIHostURL + "/CustRpt/EditCustRpts"; }
        }

        /// <summary>
        /// Get the url to Delete Customer Reference
        /// </summary>
        public static string DeleteCustRpt
        {
            get { return SharedConstants.WebAPIHostURL + "/CustRpt/DeleteCustRpt"; }
        }

        /// <summary>
        /// Get the url to Get Customer Reference Data List
        /// </summary>
        public static string GetCustRptsDataList
        {
            get { return SharedConstants.WebAPIHostURL + "/CustRpt/GetCustRptsDataList"; }
        }
        #endregion Customer Reference

        #region JobTitle

        /// <summary>
        /// Get the url to Get All JobTitles
        /// </summary>
        public static string GetAllJobTitles
        {
            get { return SharedConstants.WebAPIHostURL + "/JobTitle/GetAllJobTitles"; }
        }

        /// <summary>
        /// Get the url to Save JobTitle
        /// </summary>
        public static string SaveJobTitle
        {
            // The property name is singular, but the route is "SaveJobTitles".
            get { return SharedConstants.WebAPIHostURL + "/JobTitle/SaveJobTitles"; }
        }

        /// <summary>
        /// Get the url to Delete JobTitle
        /// </summary>
        public static string DeleteJobTitle
        {
            get { return SharedConstants.WebAPIHostURL + "/JobTitle/DeleteJobTitle"; }
        }

        #endregion JobTitle

        #region Company Setup

        /// <summary>
        /// Get the url to Get All Companies (parent)
        /// </summary>
        public static string GetAllCompanies
        {
            get { return SharedConstants.WebAPIHostURL + "/CompanySetup/GetAllCompanies"; }
        }

        /// <summary>
        /// Get the url to Save Company (parent)
        /// </summary>
        public static string SaveCompany
        {
            get { return SharedConstants.WebAPIHostURL + "/CompanySetup/SaveCompany"; }
        }

        /// <summary>
        /// Get the url to Save Company Display Logo
        /// </summary>
        public static string SaveCompanyDisplayLogo
        {
            get { return SharedConstants.WebAPIHostURL + "/CompanySetup/SaveCompanyDisplayLogo"; }
        }

        /// <summary>
        /// Get the url to Update Trade Discount Matrix Types
        /// </summary>
        public static string UpdateTradeDiscMatrixTypes
        {
            get { return SharedConstants.WebAPIHostURL + "/CompanySetup/UpdateTradeDiscMatrixTypes"; }
        }

        /// <summary>
        /// Get the url to Get All Companies Loc (branch)
        /// </summary>
        public static string GetAllCompaniesLoc
        {
            get { return SharedConstants.WebAPIHostURL + "/CompanySetup/GetAllCompaniesLoc"; }
        }

        /// <summary>
        /// Get the url to Add Company Loc (branch)
        /// </summary>
        public static string AddCompanyLoc
        {
            get { return SharedConstants.WebAPIHostURL + "/CompanySetup/AddCompanyLoc"; }
        }

        /// <summary>
        /// Get the url to Edit Company Loc (branch)
        /// </summary>
        public static string EditCompanyLoc
        {
            get { return SharedConstants.WebAPIHostURL + "/CompanySetup/EditCompanyLoc"; }
        }

        /// <summary>
        /// Get the url to Delete Company Loc (branch)
        /// </summary>
        public static string DeleteCompanyLoc
        {
            get { return SharedConstants.WebAPIHostURL + "/CompanySetup/DeleteCompanyLoc"; }
        }

        /// <summary>
        /// Get the url to Account Naming Convension Data
        /// </summary>
        public static string GetAccountNamingConvensionData
        {
            // The route keeps the spelling "Convension".
            get { return SharedConstants.WebAPIHostURL + "/CompanySetup/GetAccountNamingConvensionData"; }
        }

        #endregion Company Setup

        #region Budget Target

        /// <summary>
        /// Get the url to Get All Accounts CY
        /// </summary>
        public static string GetAllAccountsCY
        {
            // The same final segment, GetAllAccountsCY, also appears under AccountPicker as
            // GetAllAccountsCYAP. The controller segment is the only difference between them, so
            // the two cannot be swapped.
            get { return SharedConstants.WebAPIHostURL + "/BudgetsTargets/GetAllAccountsCY"; }
        }

        /// <summary>
        /// Get the url to Get All Accounts PY
        /// </summary>
        public static string GetAllAccountsPY
        {
            get { return SharedConstants.WebAPIHostURL + "/BudgetsTargets/GetAllAccountsPY"; }
        }

        /// <summary>
        /// Get the url to Get All Departments Budgets CY
        /// </summary>
        public static string GetAllDepartmentsBudgets
        {
            // The summary mentions CY, but neither the property name nor the route carries that
            // suffix. Only the PY version is marked.
            get { return SharedConstants.WebAPIHostURL + "/BudgetsTargets/GetAllDepartmentsBudgets"; }
        }

        /// <summary>
        /// Get the url to Get All Departments Budgets PY
        /// </summary>
        public static string GetAllDepartmentsBudgetsPY
        {
            get { return SharedConstants.WebAPIHostURL + "/BudgetsTargets/GetAllDepartmentsBudgetsPY"; }
        }

        /// <summary>
        /// Get the url to Get All Customer Targets
        /// </summary>
        public static string GetAllCustomerTargets
        {
            get { return SharedConstants.WebAPIHostURL + "/BudgetsTargets/GetAllCustomerTargets"; }
        }

        /// <summary>
        /// Get the url to Get All Sales Persons Targets
        /// </summary>
        public static string GetAllSalesPersonsTargets
        {
            get { return SharedConstants.WebAPIHostURL + "/BudgetsTargets/GetAllSalesPersonsTargets"; }
        }

        /// <summary>
        /// Get the url to Get All InventoryTargets
        /// </summary>
        public static string GetAllInventoryTargets
        {
            get { return SharedConstants.WebAPIHostURL + "/BudgetsTargets/GetAllInventoryTargets"; }
        }

        /// <summary>
        /// Get the url to Save Budget
        /// </summary>
        public static string SaveBudgets
        {
            get { return SharedConstants.WebAPIHostURL + "/BudgetsTargets/SaveBudgets"; }
        }

        /// <summary>
        /// Get the url to Get All Budgets
        /// </summary>
        public static string GetAllBudgetsList
        {
            get { return SharedConstants.WebAPIHostURL + "/BudgetsTargets/GetAllBudgetsList"; }
        }

        /// <summary>
        /// Get the url to Get Account Budgets
        /// </summary>
        public static string GetGLBudgets
        {
            get { return SharedConstants.WebAPIHostURL + "/BudgetsTargets/GetGLBudgets"; }
        }

        /// <summary>
        /// Get the url to Get Department Budgets
        /// </summary>
        public static string GetDeptBudgets
        {
            get { return SharedConstants.WebAPIHostURL + "/BudgetsTargets/GetDeptBudgets"; }
        }

        /// <summary>
        /// Get the url to Save Budgets(Account &amp; Department)
        /// </summary>
        public static string SaveMultiBudgets
        {
            get { return SharedConstants.WebAPIHostURL + "/BudgetsTargets/SaveMultiBudgets"; }
        }

        /// <summary>
        /// Get the url to Delete Budgets(Account &amp; Department)
        /// </summary>
        public static string DeleteMultiBudget
        {
            get { return SharedConstants.WebAPIHostURL + "/BudgetsTargets/DeleteMultiBudget"; }
        }

        /// <summary>
        /// Get the url to Check Budget Is CapexBudget
        /// </summary>
        public static string CheckBudgetIsCapexBudget
        {
            get { return SharedConstants.WebAPIHostURL + "/BudgetsTargets/CheckBudgetIsCapexBudget"; }
        }

        #endregion Budget Target

        #region LinkedAccount

        /// <summary>
        /// Get the url to Get Balance Due By Account Type
        /// </summary>
        public static string GetBalanceDueByAccountType
        {
            get { return SharedConstants.WebAPIHostURL + "/LinkedAccount/GetBalanceDueByAccountType"; }
        }

        /// <summary>
        /// Get the url to Create JournalEntries To BalanceAccounts
        /// </summary>
        public static string CreateJournalEntriesToBalanceAccounts
        {
            get { return SharedConstants.WebAPIHostURL + "/LinkedAccount/CreateJournalEntriesToBalanceAccounts"; }
        }

        /// <summary>
        /// Get the url to Get All Accounts
        /// </summary>
        public static string GetAllAccounts
        {
            get { return SharedConstants.WebAPIHostURL + "/LinkedAccount/GetAllAccounts"; }
        }

        /// <summary>
        /// Get the url to Get All Accounts LY
        /// </summary>
        public static string GetAllAccountsLY
        {
            get { return SharedConstants.WebAPIHostURL + "/LinkedAccount/GetAllAccountsLY"; }
        }

        /// <summary>
        /// Get the url to Get Accounts LY Count
        /// </summary>
        public static string GetAccountsLYCount1
        {
            // The property name ends in "1", but the route does not.
            get { return SharedConstants.WebAPIHostURL + "/LinkedAccount/GetAccountsLYCount"; }
        }

        /// <summary>
        /// Get the url to Save Linked Account
        /// </summary>
        public static string SaveLinkedAccount
        {
            get { return SharedConstants.WebAPIHostURL + "/LinkedAccount/SaveLinkedAccount"; }
        }

        /// <summary>
        /// Get the url to Get Labels Data
        /// </summary>
        public static string GetLinkAccountsDynamicLabels
        {
            get { return SharedConstants.WebAPIHostURL + "/LinkedAccount/GetLinkAccountsDynamicLabels"; }
        }
        #endregion LinkedAccount

        #region FormsSet

        /// <summary>
        /// Get the url to Get Global FormsSets
        /// </summary>
        public static string GetGlobalFormsSets
        {
            get { return SharedConstants.WebAPIHostURL + "/FormsSet/GetGlobalFormsSets"; }
        }

        /// <summary>
        /// Get the url to Get Local FormsSets
        /// </summary>
        public static string GetLocalFormsSets
        {
            get { return SharedConstants.WebAPIHostURL + "/FormsSet/GetLocalFormsSets"; }
        }

        /// <summary>
        /// Get the url to Get Local FormsPSets
        /// </summary>
        public static string GetLocalFormsPSets
        {
            get { return SharedConstants.WebAPIHostURL + "/FormsSet/GetLocalFormsPSets"; }
        }

        /// <summary>
        /// Get the url to Delete Current Local Set
        /// </summary>
        public static string DeleteCurrentLocalSet
        {
            get { return SharedConstants.WebAPIHostURL + "/FormsSet/DeleteCurrentLocalSet"; }
        }

        /// <summary>
        /// Get the url to Delete All Local Set
        /// </summary>
        public static string DeleteAllLocalSet
        {
            get { return SharedConstants.WebAPIHostURL + "/FormsSet/DeleteAllLocalSet"; }
        }

        /// <summary>
        /// Get the url to Delete All Sets
        /// </summary>
        public static string DeleteAllSet
        {
            get { return SharedConstants.WebAPIHostURL + "/FormsSet/DeleteAllSet"; }
        }

        /// <summary>
        /// Get the url to Save FormsSet
        /// </summary>
        public static string SaveFormsSet
        {
            get { return SharedConstants.WebAPIHostURL + "/FormsSet/SaveFormsSet"; }
        }

        /// <summary>
        /// Get the url to Get Invoice DocList
        /// </summary>
        public static string GetCustomerInvDocList
        {
            get { return SharedConstants.WebAPIHostURL + "/FormsSet/GetCustomerInvDocList"; }
        }

        /// <summary>
        /// Get the url to Get SO DocList
        /// </summary>
        public static string GetCustomerSODocList
        {
            get { return SharedConstants.WebAPIHostURL + "/FormsSet/GetCustomerSODocList"; }
        }

        #endregion FormsSet

        #region FormDocs

        /// <summary>
        /// Get the url to Get FormDocs
        /// </summary>
        public static string GetFormDocs
        {
            get { return SharedConstants.WebAPIHostURL + "/FormDocs/GetFormDocs"; }
        }

        /// <summary>
        /// Get the url to Add FormDocSet
        /// </summary>
        public static string AddFormDocSet
        {
            get { return SharedConstants.WebAPIHostURL + "/FormDocs/AddFormDocSet"; }
        }

        /// <summary>
        /// Get the url to Delete FormDocsSet
        /// </summary>
        public static string DeleteFormDocsSet
        {
            get { return SharedConstants.WebAPIHostURL + "/FormDocs/DeleteFormDocsSet"; }
        }

        /// <summary>
        /// Get the url to Get APToMDaP Value
        /// </summary>
        public static string GetAPToMDaPValue
        {
            // This entry sits in the FormDocs region but is served by the FormsSet controller. The
            // same is true of the two PTBL entries that follow.
            get { return SharedConstants.WebAPIHostURL + "/FormsSet/GetAPToMDaPValue"; }
        }

        /// <summary>
        /// Get the url to Get Form PTBLData
        /// </summary>
        public static string GetFormPTBLData
        {
            get { return SharedConstants.WebAPIHostURL + "/FormsSet/GetFormPTBLData"; }
        }

        /// <summary>
        /// Get the url to Update PTBL Settings
        /// </summary>
        public static string UpdatePTBLSettings
        {
            get { return SharedConstants.WebAPIHostURL + "/FormsSet/UpdatePTBLSettings"; }
        }

        /// <summary>
        /// Get the url to Add Label DocSet
        /// </summary>
        public static string AddLabelDocSet
        {
            // This entry goes back to the FormDocs controller, like the first three entries in
            // this region.
            get { return SharedConstants.WebAPIHostURL + "/FormDocs/AddLabelDocSet"; }
        }

        #endregion FormDocs

        #region Account Picker

        /// <summary>
        /// Get the url to Get All Accounts Current Year
        /// </summary>
        public static string GetAllAccountsCYAP
        {
            // The "AP" suffix on this property and the next one only separates them from the
            // same-named routes under BudgetsTargets and LinkedAccount. The routes themselves have
            // no "AP".
            get { return SharedConstants.WebAPIHostURL + "/AccountPicker/GetAllAccountsCY"; }
        }

        /// <summary>
        /// Get the url to Get All Accounts Last Year
        /// </summary>
        public static string GetAllAccountsLYAP
        {
            get { return SharedConstants.WebAPIHostURL + "/AccountPicker/GetAllAccountsLY"; }
        }

        /// <summary>
        /// Get the url to Get All Linked Accounts CY
        /// </summary>
        public static string GetAllLinkedAccountsCY
        {
            get { return SharedConstants.WebAPIHostURL + "/AccountPicker/GetAllLinkedAccountsCY"; }
        }

        /// <summary>
        /// Get the url to Get All Linked Accounts LY
        /// </summary>
        public static string GetAllLinkedAccountsLY
        {
            get { return SharedConstants.WebAPIHostURL + "/AccountPicker/GetAllLinkedAccountsLY"; }
        }

        /// <summary>
        /// Get the url to Get All Accounts All Currency CY
        /// </summary>
        public static string GetAllAccountsAllCurrencyCY
        {
            get { return SharedConstants.WebAPIHostURL + "/AccountPicker/GetAllAccountsAllCurrencyCY"; }
        }

        /// <summary>
        /// Get the url to Get All Accounts All Currency LY
        /// </summary>
        public static string GetAllAccountsAllCurrencyLY
        {
            get { return SharedConstants.WebAPIHostURL + "/AccountPicker/GetAllAccountsAllCurrencyLY"; }
        }

        /// <summary>
        /// Get the url to Get Asset Accounts CY
        /// </summary>
        public static string GetAssetAccountsCY
        {
            get { return SharedConstants.WebAPIHostURL + "/AccountPicker/GetAssetAccountsCY"; }
        }

        /// <summary>
        /// Get the url to Get Asset Accounts LY
        /// </summary>
        public static string GetAssetAccountsLY
        {
            get { return SharedConstants.WebAPIHostURL + "/AccountPicker/GetAssetAccountsLY"; }
        }

        /// <summary>
        /// Get the url to Get Equity Accounts CY
        /// </summary>
        public static string GetEquityAccountsCY
        {
            get { return SharedConstants.WebAPIHostURL + "/AccountPicker/GetEquityAccountsCY"; }
        }

        /// <summary>
        /// Get the url to Get Equity Accounts LY
        /// </summary>
        public static string GetEquityAccountsLY
        {
            get { return SharedConstants.WebAPIHostURL + "/AccountPicker/GetEquityAccountsLY"; }
        }

        #endregion Account Picker
    }
}
