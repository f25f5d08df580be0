/*
 * Builds the full address of each Web API action the client calls, with one read-only static
 * string property per action, grouped by server controller: employee, account summary, SMS,
 * customer, vendor, rebate, delivery and bulk quotation areas. Every getter joins
 * SharedConstants.WebAPIHostURL with a fixed literal path of the form /Controller/Action, so that
 * host value is the one piece of state all the properties share. The join runs on each read, so no
 * address is cached and each read reflects whatever WebAPIHostURL returns at that moment. No
 * getter takes input, adds query text or checks the host, so any parameters a request needs are
 * supplied outside these properties.
 */
namespace Palladium.Common
{
    public static partial class SharedURL
    {
        //Employee
        public static string SaveAddEditEmployeeDetails
        {
            // Every getter in this class has the same body: it concatenates the shared host value
            // with a literal path on each read. With a host value written as H, this one returns
            // H/Employee/SaveAddEditEmployeeDetails. Each literal begins with a slash, so the host
            // value must not end in one. If it does, the result contains a doubled slash, such as
            // H//Employee/SaveAddEditEmployeeDetails, which the server may not route the same way.
            get
            {
                return SharedConstants.WebAPIHostURL + "/Employee/SaveAddEditEmployeeDetails";
            }
        }

        //Account Summary
        public static string GetAccountDetailsList
        {
            // Everything in this group targets the Summary controller. Names that differ only by a
            // trailing suffix are separate server actions: GetAccountDetailsList and
            // GetAccountDetailsListPY, or GetSummaryDetailDataCY and GetSummaryDetailDataPY.
            // Because each path is a plain string, a wrong suffix still compiles. The request then
            // silently reaches the other action instead of failing, so check the suffix against
            // the server route when copying one of these.
            get
            {
                return SharedConstants.WebAPIHostURL + "/Summary/GetAccountDetailsList";
            }
        }

        public static string GetAccountDetailsListPY
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/Summary/GetAccountDetailsListPY";
            }
        }
        /// <summary>
        /// GetInvoiceDocP and GetInvoiceDoc produce different paths, H/Summary/GetInvoiceDocP and
        /// H/Summary/GetInvoiceDoc, so they are not interchangeable. The trailing P is part of the
        /// action name the server matches.
        /// </summary>
        public static string GetInvoiceDocP
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/Summary/GetInvoiceDocP";
            }
        }
        public static string GetInvoiceDoc
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/Summary/GetInvoiceDoc";
            }
        }
        public static string GetSummaryDetailDataCY
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/Summary/GetSummaryDetailDataCY";
            }
        }
        public static string GetSummaryDetailDataPY
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/Summary/GetSummaryDetailDataPY";
            }
        }
        //SMSMessages
        public static string GetAllSMSMessages
        {
            // The SMSMessages group below spells the controller segment out in every literal
            // rather than taking it from a shared constant. If the controller is renamed on the
            // server, each property in this group has to be edited, and any one left behind still
            // compiles but points at the old segment.
            get { return SharedConstants.WebAPIHostURL + "/SMSMessages/GetAllSMSMessages"; }
        }
        public static string AddSMSMessages
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/SMSMessages/AddSMSMessages";
            }
        }
        public static string EditSMSMessages
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/SMSMessages/EditSMSMessages";
            }
        }
        public static string DeleteSMSMessages
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/SMSMessages/DeleteSMSMessages";
            }
        }
        public static string ClearSMSMessages
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/SMSMessages/ClearSMSMessages";
            }
        }
        /// <summary>
        /// SearchSMSNumber and GetSMSNumberLookupData are distinct actions on the same controller.
        /// One does not replace the other, and each resolves to its own path under /SMSMessages.
        /// </summary>
        public static string SearchSMSNumber
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/SMSMessages/SearchSMSNumber";
            }
        }
        public static string GetSMSNumberLookupData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/SMSMessages/GetSMSNumberLookupData";
            }
        }
        /// <summary>
        /// The two update actions here, UpdateSentMessages and UpdateSMSReceiveId, each map to
        /// their own literal path. With host H this one becomes H/SMSMessages/UpdateSentMessages.
        /// </summary>
        public static string UpdateSentMessages
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/SMSMessages/UpdateSentMessages";
            }
        }
        public static string UpdateSMSReceiveId
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/SMSMessages/UpdateSMSReceiveId";
            }
        }

        //SMS Marketing
        public static string GetPriceLists
        {
            // This group uses the SMSMarketing controller segment, not SMSMessages. Moving a
            // property between the two groups means changing its literal as well, since the
            // grouping comment above has no effect on the path.
            get
            {
                return SharedConstants.WebAPIHostURL + "/SMSMarketing/GetPriceLists";
            }
        }

        public static string GetRecOptionFields
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/SMSMarketing/GetRecOptionFields";
            }
        }

        public static string GetFieldData
        {
            get { return SharedConstants.WebAPIHostURL + "/SMSMarketing/GetFieldData"; }
        }

        public static string GetMarketingCustomers
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/SMSMarketing/GetMarketingCustomers";
            }

        }

        //SMSReminders
        public static string GetAllReminders
        {
            // The reminder group holds three read actions with similar names, GetAllReminders,
            // GetAllRemindersData and GetAllRemindersDataCount. Each resolves to a different path
            // under /SMSReminders, so pick the one whose action name matches the server endpoint
            // exactly.
            get { return SharedConstants.WebAPIHostURL + "/SMSReminders/GetAllReminders"; }
        }
        public static string AddReminders
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/SMSReminders/AddReminders";
            }
        }
        public static string EditReminders
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/SMSReminders/EditReminders";
            }

        }
        public static string DeleteReminders
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/SMSReminders/DeleteReminders";
            }

        }
        public static string GetAllRemindersData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/SMSReminders/GetAllRemindersData";
            }

        }
        /// <summary>
        /// With host H this returns H/SMSReminders/GetAllRemindersDataCount. It is the count
        /// companion of GetAllRemindersData, kept as a separate action rather than a parameter on
        /// the data call.
        /// </summary>
        public static string GetAllRemindersDataCount
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/SMSReminders/GetAllRemindersDataCount";
            }

        }

        //Customer

        public static string GetCustomerList
        {
            // The Customer group starts here, and every path in it goes to the /Customer
            // controller. GetCustomerList, GetCustomerGridData, GetCustomers and GetSingleCustomer
            // are four separate actions. Their returned addresses differ only in the action
            // segment.
            get { return SharedConstants.WebAPIHostURL + "/Customer/GetCustomerList"; }
        }
        public static string GetCustomerGridData
        {
            get { return SharedConstants.WebAPIHostURL + "/Customer/GetCustomerGridData"; }
        }
        public static string DeleteCustomer
        {
            get { return SharedConstants.WebAPIHostURL + "/Customer/DeleteCustomer"; }
        }
        public static string GetCustomers
        {
            get { return SharedConstants.WebAPIHostURL + "/Customer/GetCustomers"; }
        }

        public static string GetLinkedCustomersForPicker
        {
            // Unlike its neighbours, this property has its getter on two lines. It still resolves
            // the same way, to H/Customer/GetLinkedCustomersForPicker.
            get
            { return SharedConstants.WebAPIHostURL + "/Customer/GetLinkedCustomersForPicker"; }
        }

        public static string GetEnvironmentIntegration
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/Customer/GetEnvironmentIntegration";
            }

        }

        public static string GetCustName
        {
            // The property name and the action name differ here: the property is GetCustName, but
            // the path ends in GetCustomerName. When tracing a server route back to this property,
            // search by the path string rather than the property name.
            get
            {
                return SharedConstants.WebAPIHostURL + "/Customer/GetCustomerName";
            }

        }
        public static string DeleteCustomerContacts
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/Customer/DeleteCustomerContacts";
            }

        }
        public static string InsertUpdateCustomerContacts
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/Customer/InsertUpdateCustomerContacts";
            }

        }
        public static string FetchCustomerDetails
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/Customer/FetchCustomerDetails";
            }

        }
        public static string GetMaxCustomerTranID
        {
            // With host H this yields H/Customer/GetMaxCustomerTranID. The spelling of the action
            // segment must match the server route character for character, because the string is
            // used exactly as written.
            get
            {
                return SharedConstants.WebAPIHostURL + "/Customer/GetMaxCustomerTranID";
            }

        }
        public static string GetCustomerFilesList
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/Customer/GetCustomerFilesList";
            }

        }
        public static string GetChildCustomers
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/Customer/GetChildCustomers";
            }

        }
        public static string GetSingleCustomer
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/Customer/GetSingleCustomer";
            }

        }
        public static string SaveAddEditCustomerDetails
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/Customer/SaveAddEditCustomerDetails";
            }

        }
        public static string GetCustTransationID
        {
            get
            {
                // The action segment is GetCustTransationID, spelled exactly as the property is
                // named. Renaming either one means the server route has to be renamed to the same
                // text.
                return SharedConstants.WebAPIHostURL + "/Customer/GetCustTransationID";
            }

        }
        public static string GetCustomeCenters
        {
            get
            {
                // Both the property and the path use the spelling GetCustomeCenters. Keeping the
                // two identical makes the path easy to find from the property name. Whatever
                // spelling is used must match the server action.
                return SharedConstants.WebAPIHostURL + "/Customer/GetCustomeCenters";
            }

        }
        public static string ExcludeCustomerFromCommission
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/Customer/ExcludeCustomerFromCommission";
            }
        }
        public static string GetCustomersCount
        {
            // The four properties from here pair an amount with a date: GetAmountLinkedToCustomer
            // with GetLastTransactionDate, and GetDepositAmountLinkedToCustomer with
            // GetDepositLastTransactionDate. Each is a separate action under /Customer, so no call
            // returns both parts of a pair.
            get { return SharedConstants.WebAPIHostURL + "/Customer/GetCustomersCount"; }
        }
        public static string GetAmountLinkedToCustomer
        {
            get { return SharedConstants.WebAPIHostURL + "/Customer/GetAmountLinkedToCustomer"; }
        }
        public static string GetLastTransactionDate
        {
            get { return SharedConstants.WebAPIHostURL + "/Customer/GetLastTransactionDate"; }
        }
        public static string GetDepositAmountLinkedToCustomer
        {
            get { return SharedConstants.WebAPIHostURL + "/Customer/GetDepositAmountLinkedToCustomer"; }
        }
        public static string GetDepositLastTransactionDate
        {
            get { return SharedConstants.WebAPIHostURL + "/Customer/GetDepositLastTransactionDate"; }
        }
        public static string GetDefaultARAccount
        {
            get
            {
                // GetDefaultARAccount, GetDefaultDepositAccount and GetDefaultAccounts resolve to
                // three different paths under /Customer. With host H this one is
                // H/Customer/GetDefaultARAccount.
                return SharedConstants.WebAPIHostURL + "/Customer/GetDefaultARAccount";
            }

        }
        public static string GetDefaultDepositAccount
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/Customer/GetDefaultDepositAccount";
            }

        }
        public static string GetDefaultAccounts
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/Customer/GetDefaultAccounts";
            }

        }
        public static string DeleteCustomerItem
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/Customer/DeleteCustomerItem";
            }

        }
        public static string GetCustomersImportItems
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/Customer/GetCustomersImportItems";
            }

        }
        public static string SaveOfflineCustomerData
        {
            get
            {
                // Both offline save actions sit under the Customer controller, including
                // SaveOfflineReceiptsData below. So receipt data is posted to
                // H/Customer/SaveOfflineReceiptsData rather than to a receipts controller.
                return SharedConstants.WebAPIHostURL + "/Customer/SaveOfflineCustomerData";
            }

        }
        public static string SaveOfflineReceiptsData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/Customer/SaveOfflineReceiptsData";
            }

        }


        //Vendor

        public static string GetVendorList
        {
            // The Vendor group starts here, and its paths go to the /Vendor controller. Several of
            // its properties mirror customer ones above, but their property names and action
            // segments are not always built the same way, so check each path on its own.
            get { return SharedConstants.WebAPIHostURL + "/Vendor/GetVendorList"; }
        }

        public static string GetInvVendList
        {
            get { return SharedConstants.WebAPIHostURL + "/Vendor/GetInvVendList"; }
        }

        public static string UpdateVenorPricing
        {
            // The property name and the action segment share the spelling UpdateVenorPricing. The
            // resulting address is H/Vendor/UpdateVenorPricing.
            get { return SharedConstants.WebAPIHostURL + "/Vendor/UpdateVenorPricing"; }
        }

        public static string GetVendInvVendPriceListsByDate
        {
            // The property name starts with GetVend, but the action segment is
            // GetInvVendPriceListsByDate without that prefix. So this property returns
            // H/Vendor/GetInvVendPriceListsByDate.
            get { return SharedConstants.WebAPIHostURL + "/Vendor/GetInvVendPriceListsByDate"; }
        }

        public static string ValidateItemPricing
        {
            get { return SharedConstants.WebAPIHostURL + "/Vendor/ValidateItemPricing"; }
        }

        public static string GetInvVendPromotionalPriceList
        {
            get { return SharedConstants.WebAPIHostURL + "/Vendor/GetInvVendPromotionalPriceList"; }
        }

        /// <summary>
        /// DeleteVendorForPricingNotSave and InsertVendorPricing are separate actions on the same
        /// controller. Each gets its own literal, so neither address is derived from the other.
        /// </summary>
        public static string DeleteVendorForPricingNotSave
        {
            get { return SharedConstants.WebAPIHostURL + "/Vendor/DeleteVendorForPricingNotSave"; }
        }

        public static string InsertVendorPricing
        {
            get { return SharedConstants.WebAPIHostURL + "/Vendor/InsertVendorPricing"; }
        }
        public static string GetVendorGridData
        {
            // The property is singular, GetVendorGridData, while the action segment is plural,
            // GetVendorsGridData. The customer counterpart above uses the same text for both.
            // Search by the path string when matching this one to the server.
            get { return SharedConstants.WebAPIHostURL + "/Vendor/GetVendorsGridData"; }
        }
        public static string DeleteVendor
        {
            get { return SharedConstants.WebAPIHostURL + "/Vendor/DeleteVendor"; }
        }
        public static string GetVendors
        {
            get { return SharedConstants.WebAPIHostURL + "/Vendor/GetVendors"; }
        }

        public static string GetLinkedVendorsForPicker
        {
            get
            { return SharedConstants.WebAPIHostURL + "/Vendor/GetLinkedVendorsForPicker"; }
        }
        public static string GetVendName
        {
            get
            {
                // The property is named GetVendName, but the path ends in GetVendorName, following
                // the same shortening as GetCustName for customers. With host H the result is
                // H/Vendor/GetVendorName.
                return SharedConstants.WebAPIHostURL + "/Vendor/GetVendorName";
            }

        }
        public static string DeleteVendorContacts
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/Vendor/DeleteVendorContacts";
            }

        }
        public static string InsertUpdateVendorContacts
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/Vendor/InsertUpdateVendorContacts";
            }

        }
        public static string FetchVendorDetails
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/Vendor/FetchVendorDetails";
            }

        }
        public static string GetMaxVendorTranID
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/Vendor/GetMaxVendorTranID";
            }

        }
        public static string GetVendorFilesList
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/Vendor/GetVendorFilesList";
            }

        }
        public static string GetChildVendors
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/Vendor/GetChildVendors";
            }

        }
        public static string GetSingleVendor
        {
            get
            {
                // This getter has no blank line before its closing brace, unlike its neighbours.
                // It still returns H/Vendor/GetSingleVendor.
                return SharedConstants.WebAPIHostURL + "/Vendor/GetSingleVendor";
            }
        }
        public static string SaveAddEditVendorDetails
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/Vendor/SaveAddEditVendorDetails";
            }

        }
        public static string GetVendTransationID
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/Vendor/GetCustTransationID";
            }

        }
        public static string ExcludeVendorFromCommission
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/Vendor/ExcludeVendorFromCommission";
            }

        }
        public static string GetAmountLinkedToVendor
        {
            get
            {
                // The vendor amount properties cover GetAmountLinkedToVendor and
                // GetDepositAmountLinkedToVendor. Each resolves to its own action under /Vendor.
                return SharedConstants.WebAPIHostURL + "/Vendor/GetAmountLinkedToVendor";
            }

        }

        public static string GetDepositAmountLinkedToVendor
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/Vendor/GetDepositAmountLinkedToVendor";
            }

        }
        public static string DeleteVendorItem
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/Vendor/DeleteVendorItem";
            }

        }
        public static string GetVendorsImportItems
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/Vendor/GetVendorsImportItems";
            }

        }
        public static string SaveOfflineVendorData
        {
            get
            {
                return SharedConstants.WebAPIHostURL + "/Vendor/SaveOfflineVendorData";
            }

        }
        public static string GetInvSerialTypeForVendor
        {
            get
            {
                // With host H this yields H/Vendor/GetInvSerialTypeForVendor. It is a
                // vendor-controller action even though its name begins with GetInv.
                return SharedConstants.WebAPIHostURL + "/Vendor/GetInvSerialTypeForVendor";
            }

        }
        public static string GetVendCount
        {
            // The count action here is named GetVendCount. The customer equivalent is
            // GetCustomersCount, so the two controllers do not follow one naming pattern for
            // counts.
            get { return SharedConstants.WebAPIHostURL + "/Vendor/GetVendCount"; }
        }

        //VendorCategories

        public static string GetVendorCategoriesData
        {
            // The vendor category group uses the controller segment VendorCat rather than Vendor.
            // So this property returns H/VendorCat/GetVendorCategoriesData, and moving a property
            // into or out of this group means changing its literal.
            get { return SharedConstants.WebAPIHostURL + "/VendorCat/GetVendorCategoriesData"; }
        }

        public static string GetVendorCategories
        {
            get { return SharedConstants.WebAPIHostURL + "/VendorCat/GetVendorCategories"; }
        }

        public static string SelectJournalDateForVendorCategories
        {
            get { return SharedConstants.WebAPIHostURL + "/VendorCat/SelectJournalDateForVendorCategories"; }
        }

        public static string SaveVendorCatSecData
        {
            get { return SharedConstants.WebAPIHostURL + "/VendorCat/SaveVendorCatSecData"; }
        }

        public static string DeleteVendorCatSecDataByCatName
        {
            get { return SharedConstants.WebAPIHostURL + "/VendorCat/DeleteVendorCatSecDataByCatName"; }
        }

        public static string GetUserDataByCat
        {
            // GetUserDataByCat and GetUserDataByCatName are two distinct actions. They resolve to
            // H/VendorCat/GetUserDataByCat and H/VendorCat/GetUserDataByCatName respectively.
            get { return SharedConstants.WebAPIHostURL + "/VendorCat/GetUserDataByCat"; }
        }
        public static string GetUserDataByCatName
        {
            get { return SharedConstants.WebAPIHostURL + "/VendorCat/GetUserDataByCatName"; }
        }

        public static string GetVendorCatUserDetails
        {
            // The property name carries a VendorCat prefix that the path does not: the action
            // segment is just GetUserDetails. The full result is H/VendorCat/GetUserDetails.
            get { return SharedConstants.WebAPIHostURL + "/VendorCat/GetUserDetails"; }
        }

        public static string DeleteVendorCategory
        {
            get { return SharedConstants.WebAPIHostURL + "/VendorCat/DeleteVendorCategory"; }
        }

        public static string SaveVendorCategory
        {
            get { return SharedConstants.WebAPIHostURL + "/VendorCat/SaveVendorCategory"; }
        }

        public static string GetVendorCatByCatName
        {
            get { return SharedConstants.WebAPIHostURL + "/VendorCat/GetVendorCatByCatName"; }
        }

        public static string GetVendorCategoriesDataCount
        {
            // The count action for this group returns H/VendorCat/GetVendorCategoriesDataCount. It
            // is kept separate from GetVendorCategoriesData, just as the reminder data and count
            // are above.
            get { return SharedConstants.WebAPIHostURL + "/VendorCat/GetVendorCategoriesDataCount"; }
        }
        //RebateProcess
        public static string GetRebateProcessData
        {
            // The RebateProcess group sends every request to the /RebateSetups controller, the
            // same controller the RebateSetup group below uses. Both groups therefore share one
            // controller segment, and any change to it affects properties in both.
            get { return SharedConstants.WebAPIHostURL + "/RebateSetups/GetRebateProcessData"; }
        }
        public static string GetSummaryData
        {
            get { return SharedConstants.WebAPIHostURL + "/RebateSetups/GetSummaryData"; }
        }
        public static string GetRebateProcessDataBySearchFilter
        {
            get { return SharedConstants.WebAPIHostURL + "/RebateSetups/GetRebateProcessDataBySearchFilter"; }
        }

        public static string GetRebateNameByRebateName
        {
            get { return SharedConstants.WebAPIHostURL + "/RebateSetups/GetRebateNameByRebateName"; }
        }

        public static string DeleteRebateProcessData
        {
            get { return SharedConstants.WebAPIHostURL + "/RebateSetups/DeleteRebateProcessData"; }
        }

        public static string InsertRebateProcessData
        {
            get { return SharedConstants.WebAPIHostURL + "/RebateSetups/InsertRebateProcessData"; }
        }

        public static string GetCategorySettingsData
        {
            get { return SharedConstants.WebAPIHostURL + "/RebateSetups/GetCategorySettingsData"; }
        }

        public static string GetVendorDataByName
        {
            // GetVendorDataByName and GetVendorDescriptionByName go to /RebateSetups, not /Vendor.
            // Their addresses are H/RebateSetups/GetVendorDataByName and
            // H/RebateSetups/GetVendorDescriptionByName.
            get { return SharedConstants.WebAPIHostURL + "/RebateSetups/GetVendorDataByName"; }
        }

        public static string GetVendorDescriptionByName
        {
            get { return SharedConstants.WebAPIHostURL + "/RebateSetups/GetVendorDescriptionByName"; }
        }

        public static string GetSubCategoryData
        {
            // The four similar names from here map to four separate actions: GetSubCategoryData,
            // GetSubCategoryGroupData, GetSubCatData and GetSubCatGroupData. Each returns a
            // different path under /RebateSetups, so they are not aliases of one another.
            get { return SharedConstants.WebAPIHostURL + "/RebateSetups/GetSubCategoryData"; }
        }

        public static string GetSubCategoryGroupData
        {
            get { return SharedConstants.WebAPIHostURL + "/RebateSetups/GetSubCategoryGroupData"; }
        }

        public static string GetCategoryInfoData
        {
            get { return SharedConstants.WebAPIHostURL + "/RebateSetups/GetCategoryInfoData"; }
        }

        public static string GetSubCatData
        {
            get { return SharedConstants.WebAPIHostURL + "/RebateSetups/GetSubCatData"; }
        }

        public static string GetSubCatGroupData
        {
            get { return SharedConstants.WebAPIHostURL + "/RebateSetups/GetSubCatGroupData"; }
        }

        public static string GetInvCatData
        {
            get { return SharedConstants.WebAPIHostURL + "/RebateSetups/GetInvCatData"; }
        }

        //RebateSetup

        public static string GetRebateSetupDataByRebateId
        {
            // This RebateSetup group also targets /RebateSetups. With host H this returns
            // H/RebateSetups/GetRebateSetupDataByRebateId.
            get { return SharedConstants.WebAPIHostURL + "/RebateSetups/GetRebateSetupDataByRebateId"; }
        }

        public static string GetRebateSetupCategoryData
        {
            get { return SharedConstants.WebAPIHostURL + "/RebateSetups/GetRebateSetupCategoryData"; }
        }

        public static string GetRebateSetupItemsByRebateId
        {
            get { return SharedConstants.WebAPIHostURL + "/RebateSetups/GetRebateSetupItemsByRebateId"; }
        }

        public static string GetRebateSetupCustomerCategories
        {
            // The property adds a RebateSetup prefix that the path lacks: the action segment is
            // GetCustomerCategories. The returned address is H/RebateSetups/GetCustomerCategories.
            get { return SharedConstants.WebAPIHostURL + "/RebateSetups/GetCustomerCategories"; }
        }

        public static string SaveRebateSetupCategoryData
        {
            get { return SharedConstants.WebAPIHostURL + "/RebateSetups/SaveRebateSetupCategoryData"; }
        }

        public static string SaveRebateSetupItemsData
        {
            get { return SharedConstants.WebAPIHostURL + "/RebateSetups/SaveRebateSetupItemsData"; }
        }

        public static string GetRebateSetupCustData
        {
            // The same pattern applies here: the property is GetRebateSetupCustData, but the
            // action segment is GetCustData. The result is H/RebateSetups/GetCustData.
            get { return SharedConstants.WebAPIHostURL + "/RebateSetups/GetCustData"; }
        }

        public static string UpdateRebateSetupData
        {
            get { return SharedConstants.WebAPIHostURL + "/RebateSetups/UpdateRebateSetupData"; }
        }

        public static string DeleteRebateSetupCategoryData
        {
            // The delete pair from here, DeleteRebateSetupCategoryData and
            // DeleteRebateSetupItemsData, mirrors the save pair above. Each one maps to its own
            // action rather than one action with a type switch.
            get { return SharedConstants.WebAPIHostURL + "/RebateSetups/DeleteRebateSetupCategoryData"; }
        }

        public static string DeleteRebateSetupItemsData
        {
            get { return SharedConstants.WebAPIHostURL + "/RebateSetups/DeleteRebateSetupItemsData"; }
        }

        //SMSDebtCollection
        public static string GetAllDebtCollections
        {
            // The debt collection group uses the plural controller segment SMSDebtCollections.
            // With host H this returns H/SMSDebtCollections/GetAllDebtCollections.
            get { return SharedConstants.WebAPIHostURL + "/SMSDebtCollections/GetAllDebtCollections"; }
        }

        public static string GetDebtCollectionPeriods
        {
            get { return SharedConstants.WebAPIHostURL + "/SMSDebtCollections/GetDebtCollectionPeriods"; }
        }

        public static string AddDebtMessages
        {
            get { return SharedConstants.WebAPIHostURL + "/SMSDebtCollections/AddDebtMessages"; }
        }

        //DeliveryPicker
        public static string GetDeliveryList
        {
            // The picker uses its own controller segment, DeliveryPicker, separate from the
            // Delivery controller used by the driver group below.
            get { return SharedConstants.WebAPIHostURL + "/DeliveryPicker/GetDeliveryList"; }
        }

        public static string GetDeliveryOptFields
        {
            get { return SharedConstants.WebAPIHostURL + "/DeliveryPicker/GetDeliveryOptFields"; }
        }

        //DeliveryDriver
        public static string GetDeliveryDrivers
        {
            // The driver group targets the /Delivery controller, not a DeliveryDriver one, despite
            // the group comment above. This property returns H/Delivery/GetDeliveryDrivers.
            get { return SharedConstants.WebAPIHostURL + "/Delivery/GetDeliveryDrivers"; }
        }

        public static string GetDeliveryDriversOptFields
        {
            get { return SharedConstants.WebAPIHostURL + "/Delivery/GetDeliveryDriversOptFields"; }
        }

        public static string GetFilesDeliveryDrivers
        {
            get { return SharedConstants.WebAPIHostURL + "/Delivery/GetFilesDeliveryDrivers"; }
        }

        public static string GetServiceTypeList
        {
            // Reads of service types go through /Delivery: GetServiceTypeList,
            // GetServiceTypeListData and GetServiceTypeListDataCount. Adding, editing and deleting
            // service types goes through /ServiceTypes further down. The same kind of record is
            // served by two controllers.
            get { return SharedConstants.WebAPIHostURL + "/Delivery/GetServiceTypeList"; }
        }

        public static string AddDeliveryDrivers
        {
            get { return SharedConstants.WebAPIHostURL + "/Delivery/AddDeliveryDrivers"; }
        }

        public static string UpdateDeliveryDrivers
        {
            get { return SharedConstants.WebAPIHostURL + "/Delivery/UpdateDeliveryDrivers"; }
        }

        public static string DeleteDeliveryDriver
        {
            get { return SharedConstants.WebAPIHostURL + "/Delivery/DeleteDeliveryDriver"; }
        }

        public static string GetDeliveryDriversData
        {
            get { return SharedConstants.WebAPIHostURL + "/Delivery/GetDeliveryDriversData"; }
        }

        public static string GetServiceTypeListData
        {
            get { return SharedConstants.WebAPIHostURL + "/Delivery/GetServiceTypeListData"; }
        }

        public static string GetServiceTypeListDataCount
        {
            get { return SharedConstants.WebAPIHostURL + "/Delivery/GetServiceTypeListDataCount"; }
        }

        public static string GetDeliveryDriversDataCount
        {
            // This count returns H/Delivery/GetDeliveryDriversDataCount. It is paired with
            // GetDeliveryDriversData as a separate action.
            get { return SharedConstants.WebAPIHostURL + "/Delivery/GetDeliveryDriversDataCount"; }
        }

        //ServiceTypes
        public static string AddServiceTypes
        {
            // The write actions for service types sit on the ServiceTypes controller. This
            // property returns H/ServiceTypes/AddServiceTypes.
            get { return SharedConstants.WebAPIHostURL + "/ServiceTypes/AddServiceTypes"; }
        }

        public static string EditServiceTypes
        {
            get { return SharedConstants.WebAPIHostURL + "/ServiceTypes/EditServiceTypes"; }
        }

        public static string DeleteServiceTypes
        {
            get { return SharedConstants.WebAPIHostURL + "/ServiceTypes/DeleteServiceTypes"; }
        }
        //Delivery Vehicles

        public static string GetDeliveryVehiclesDataCount
        {
            // The vehicle group uses the /DeliveryVehicles controller. Add and update actions use
            // the plural name, while the delete action further down is singular,
            // DeleteDeliveryVehicle, and each must be written exactly as the server expects.
            get { return SharedConstants.WebAPIHostURL + "/DeliveryVehicles/GetDeliveryVehiclesDataCount"; }
        }

        public static string GetDeliveryVehicles
        {
            get { return SharedConstants.WebAPIHostURL + "/DeliveryVehicles/GetDeliveryVehicles"; }
        }

        public static string GetDeliveryVehiclesOptFields
        {
            get { return SharedConstants.WebAPIHostURL + "/DeliveryVehicles/GetDeliveryVehiclesOptFields"; }
        }

        public static string GetFilesDeliveryVehicles
        {
            get { return SharedConstants.WebAPIHostURL + "/DeliveryVehicles/GetFilesDeliveryVehicles"; }
        }

        public static string AddDeliveryVehicles
        {
            get { return SharedConstants.WebAPIHostURL + "/DeliveryVehicles/AddDeliveryVehicles"; }
        }

        public static string UpdateDeliveryVehicles
        {
            get { return SharedConstants.WebAPIHostURL + "/DeliveryVehicles/UpdateDeliveryVehicles"; }
        }

        public static string DeleteDeliveryVehicle
        {
            get { return SharedConstants.WebAPIHostURL + "/DeliveryVehicles/DeleteDeliveryVehicle"; }
        }

        //Delivery Routes

        public static string GetDeliveryRoutes
        {
            get { return SharedConstants.WebAPIHostURL + "/DeliveryRoutes/GetDeliveryRoutes"; }
        }

        /// <summary>
        /// The count action here is singular, GetDeliveryRouteDataCount, while the other route
        /// actions use the plural Routes. The result is H/DeliveryRoutes/GetDeliveryRouteDataCount.
        /// </summary>
        public static string GetDeliveryRouteDataCount
        {
            get { return SharedConstants.WebAPIHostURL + "/DeliveryRoutes/GetDeliveryRouteDataCount"; }
        }

        public static string GetDeliveryRoutesOptFields
        {
            get { return SharedConstants.WebAPIHostURL + "/DeliveryRoutes/GetDeliveryRoutesOptFields"; }
        }

        public static string GetFilesDeliveryRoutes
        {
            get { return SharedConstants.WebAPIHostURL + "/DeliveryRoutes/GetFilesDeliveryRoutes"; }
        }

        public static string AddDeliveryRoutes
        {
            get { return SharedConstants.WebAPIHostURL + "/DeliveryRoutes/AddDeliveryRoutes"; }
        }

        public static string UpdateDeliveryRoutes
        {
            get { return SharedConstants.WebAPIHostURL + "/DeliveryRoutes/UpdateDeliveryRoutes"; }
        }

        public static string DeleteDeliveryRoute
        {
            get { return SharedConstants.WebAPIHostURL + "/DeliveryRoutes/DeleteDeliveryRoute"; }
        }

        //DeliveryMethod

        public static string GetDeliveryMethods
        {
            get { return SharedConstants.WebAPIHostURL + "/DeliveryMethods/GetDeliveryMethods"; }
        }

        public static string GetDeliveryMethodsCount
        {
            // The methods count is GetDeliveryMethodsCount, without the DataCount form used by the
            // vehicle and route groups. So it resolves to
            // H/DeliveryMethods/GetDeliveryMethodsCount.
            get { return SharedConstants.WebAPIHostURL + "/DeliveryMethods/GetDeliveryMethodsCount"; }
        }

        public static string GetDeliveryMethodsOptFields
        {
            get { return SharedConstants.WebAPIHostURL + "/DeliveryMethods/GetDeliveryMethodsOptFields"; }
        }

        public static string GetFilesDeliveryMethods
        {
            get { return SharedConstants.WebAPIHostURL + "/DeliveryMethods/GetFilesDeliveryMethods"; }
        }

        public static string AddDeliveryMethods
        {
            get { return SharedConstants.WebAPIHostURL + "/DeliveryMethods/AddDeliveryMethods"; }
        }

        public static string UpdateDeliveryMethods
        {
            get { return SharedConstants.WebAPIHostURL + "/DeliveryMethods/UpdateDeliveryMethods"; }
        }

        public static string DeleteDeliveryMethod
        {
            get { return SharedConstants.WebAPIHostURL + "/DeliveryMethods/DeleteDeliveryMethod"; }
        }
        public static string GetRateServicesAndBillingDeliveryMethods
        {
            // This is the one methods action outside the get, add, update and delete set. It
            // resolves to H/DeliveryMethods/GetRateServicesAndBillingDeliveryMethods.
            get { return SharedConstants.WebAPIHostURL + "/DeliveryMethods/GetRateServicesAndBillingDeliveryMethods"; }
        }
        //BulkRequestForQuotation
        public static string BulkRequestForQuotationsGrid1
        {
            // The bulk quotation group targets /BulkRequestForQuotation. The trailing numbers on
            // its names, such as Grid1, Grid2, Grid3 and Grid4, are part of distinct action names.
            // Each numbered property returns its own path, so one number cannot stand in for
            // another.
            get { return SharedConstants.WebAPIHostURL + "/BulkRequestForQuotation/BulkRequestForQuotationsGrid1"; }
        }
        public static string BulkRequestForQuotationsGrid2
        {
            get { return SharedConstants.WebAPIHostURL + "/BulkRequestForQuotation/BulkRequestForQuotationsGrid2"; }
        }
        public static string BulkRequestForQuotationsAfterEditItems
        {
            // AfterEditItems, AfterEditItems2 and AfterEditItems3 are three separate actions. The
            // first has no number in either the property or the path.
            get { return SharedConstants.WebAPIHostURL + "/BulkRequestForQuotation/BulkRequestForQuotationsAfterEditItems"; }
        }
        public static string BulkRequestForQuotationsAfterEditItems2
        {
            get { return SharedConstants.WebAPIHostURL + "/BulkRequestForQuotation/BulkRequestForQuotationsAfterEditItems2"; }
        }
        public static string BulkRequestForQuotationsAfterEditItems3
        {
            get { return SharedConstants.WebAPIHostURL + "/BulkRequestForQuotation/BulkRequestForQuotationsAfterEditItems3"; }
        }

        public static string BulkRequestForQuotationsGrid3
        {
            get { return SharedConstants.WebAPIHostURL + "/BulkRequestForQuotation/BulkRequestForQuotationsGrid3"; }
        }
        public static string BulkRequestForQuotationsAfterEditVendor
        {
            get { return SharedConstants.WebAPIHostURL + "/BulkRequestForQuotation/BulkRequestForQuotationsAfterEditVendor"; }
        }
        public static string BulkRequestForQuotationsLoadDimensions1
        {
            // LoadDimensions1 and LoadDimensions2 resolve to
            // H/BulkRequestForQuotation/BulkRequestForQuotationsLoadDimensions1 and
            // ...LoadDimensions2, each a separate action.
            get { return SharedConstants.WebAPIHostURL + "/BulkRequestForQuotation/BulkRequestForQuotationsLoadDimensions1"; }
        }
        public static string BulkRequestForQuotationsLoadDimensions2
        {
            get { return SharedConstants.WebAPIHostURL + "/BulkRequestForQuotation/BulkRequestForQuotationsLoadDimensions2"; }
        }
        public static string GetCustomerInfoForEmail1
        {
            get { return SharedConstants.WebAPIHostURL + "/BulkRequestForQuotation/GetCustomerInfoForEmail1"; }
        }
        /// <summary>
        /// CustomerInfo and CustomerInfo2 are distinct actions on the bulk quotation controller.
        /// GetCustomerInfoForEmail1 above is a third action there, with its own numbered name.
        /// </summary>
        public static string CustomerInfo
        {
            get { return SharedConstants.WebAPIHostURL + "/BulkRequestForQuotation/CustomerInfo"; }
        }
        public static string CustomerInfo2
        {
            get { return SharedConstants.WebAPIHostURL + "/BulkRequestForQuotation/CustomerInfo2"; }
        }
        public static string GetBulkRequestUserData21
        {
            // The property name ends in 21, but the path's action segment ends in 2. So this
            // property returns H/BulkRequestForQuotation/GetBulkRequestUserData2, and a search for
            // the property name will not find the path text.
            get { return SharedConstants.WebAPIHostURL + "/BulkRequestForQuotation/GetBulkRequestUserData2"; }
        }
        public static string BulkReqforQuotationUFillData2
        {
            // The UFillData actions are numbered 2 through 6 in this group, and each number maps
            // to a different action. Adding another follows the same pattern of a new property
            // with its own literal.
            get { return SharedConstants.WebAPIHostURL + "/BulkRequestForQuotation/BulkReqforQuotationUFillData2"; }
        }
        public static string BulkReqforQuotationUFillData3
        {
            get { return SharedConstants.WebAPIHostURL + "/BulkRequestForQuotation/BulkReqforQuotationUFillData3"; }
        }
        public static string BulkReqforQuotationUFillData4
        {
            get { return SharedConstants.WebAPIHostURL + "/BulkRequestForQuotation/BulkReqforQuotationUFillData4"; }
        }
        public static string BulkReqforQuotationUFillData5
        {
            get { return SharedConstants.WebAPIHostURL + "/BulkRequestForQuotation/BulkReqforQuotationUFillData5"; }
        }
        public static string BulkReqforQuotationUFillData6
        {
            get { return SharedConstants.WebAPIHostURL + "/BulkRequestForQuotation/BulkReqforQuotationUFillData6"; }
        }
        public static string UpdateApprovalsCleared1
        {
            // UpdateApprovalsCleared1, UpdateApprovalsCleared2 and UpdateApprovals1 below are
            // three separate actions. The property names match their path segments exactly.
            get { return SharedConstants.WebAPIHostURL + "/BulkRequestForQuotation/UpdateApprovalsCleared1"; }
        }
        public static string UpdateApprovalsCleared2
        {
            get { return SharedConstants.WebAPIHostURL + "/BulkRequestForQuotation/UpdateApprovalsCleared2"; }
        }
        public static string ProcessDocumnet1
        {
            // ProcessDocumnet1 through ProcessDocumnet6 keep the same spelling in both the
            // property and the path. Changing it on one side only would make the address stop
            // matching the server action.
            get { return SharedConstants.WebAPIHostURL + "/BulkRequestForQuotation/ProcessDocumnet1"; }
        }
        public static string ProcessDocumnet2
        {
            get { return SharedConstants.WebAPIHostURL + "/BulkRequestForQuotation/ProcessDocumnet2"; }
        }
        public static string ProcessDocumnet3
        {
            get { return SharedConstants.WebAPIHostURL + "/BulkRequestForQuotation/ProcessDocumnet3"; }
        }
        public static string ProcessDocumnet4
        {
            get { return SharedConstants.WebAPIHostURL + "/BulkRequestForQuotation/ProcessDocumnet4"; }
        }
        public static string ProcessDocumnet5
        {
            get { return SharedConstants.WebAPIHostURL + "/BulkRequestForQuotation/ProcessDocumnet5"; }
        }
        public static string ProcessDocumnet6
        {
            get { return SharedConstants.WebAPIHostURL + "/BulkRequestForQuotation/ProcessDocumnet6"; }
        }
        public static string UpdateApprovals1
        {
            get { return SharedConstants.WebAPIHostURL + "/BulkRequestForQuotation/UpdateApprovals1"; }
        }
        public static string BulkRequestForQuotationsGrid4
        {
            // Grid4 is declared after the approval and document properties, apart from Grid1 to
            // Grid3 above. Its address, H/BulkRequestForQuotation/BulkRequestForQuotationsGrid4,
            // does not depend on where it is declared.
            get { return SharedConstants.WebAPIHostURL + "/BulkRequestForQuotation/BulkRequestForQuotationsGrid4"; }
        }

    }
}
