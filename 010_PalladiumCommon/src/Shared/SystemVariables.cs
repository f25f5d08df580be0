/*
 * Holds process-wide settings and user-facing text in one static partial class. Boolean flags and
 * a ledger consolidation mode are plain static fields that other code sets and reads, while grid
 * names, printer labels and fixed messages are compile-time constants. Three read-only properties
 * derive the product name, version and terminal status from the running assembly and the file
 * system, and each falls back to a default instead of throwing. SetNewValue rebuilds the remaining
 * message and path strings by joining fixed text with the current customer, vendor, employee and
 * company labels, the display suffix and the base path. It must therefore run after those are
 * assigned, and again whenever they change.
 */
#region System Namespaces

using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;

#endregion System Namespaces

#region SuppressMessages

[module: System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1020:AvoidNamespacesWithFewTypes", Scope = "namespace", Target = "Common.Shared", Justification = "By Design")]

#endregion SuppressMessages

namespace Palladium.Common.Shared
{
	/// <summary>
	/// This class should be used as a way to store global system variables
	/// </summary>
	public static partial class SystemVariables
	{
		#region Public Properties

		/// <summary>
		/// Static flags like this one start false and stay so until other code assigns them; one
		/// value is shared by every caller in the process, with no locking around reads or writes.
		/// </summary>
		public static bool PL_SMSDisabled = false;

		// Inventory searching with code or description
		public static bool PL_InvSortDescription = false;

		public static bool PL_AutoApplyCreditNotes = false;

		public static bool PL_CreditRequestActive = false;

		// Fill up missing character type to allow item numbers same
		public static bool PL_ItemNumConvention = false;

		// Switch to compounded interest and clean up posting and view outstandings
		// on Customer Enquiries and PDO 20/03/2007
		public static bool PL_CompoundedInterest = false;

		// Is the standard cost manually entered or recalculated by the system
		public static bool PL_ManStandardCost = false;

		// Are bin numbers enabled
		public static bool PL_BinAllow = false;

		// IR Setup Employee Mandatory on Process
		public static bool PL_IREmpMandatory = false;

		/// <summary>
		/// Has no initializer, so until assigned it holds the enum's zero value, whichever member
		/// that is, rather than a chosen default.
		/// </summary>
		public static Enums.LedgerConsolidationModeEnum PL_JournalConsolidation;

		// User defined Financial categories
		public static bool PL_UserDefinedFinancialCategory = false;

		#endregion Public Properties

		#region Constants

		/// <summary>
		/// Public const strings are copied into each assembly that uses them when that assembly is
		/// built, so a changed value only reaches other assemblies after they are rebuilt.
		/// </summary>
		public const string InvDocDataGridName = "flxInvDocView";
		public const string ReceiptDocDataGridName = "flxReceiptDocView";
		public const string LabelDocDataGridName = "flxLabelDocView";
		/// <summary>
		/// These printer labels are const, so unlike the messages rebuilt in SetNewValue they
		/// cannot pick up run-time labels or resources.
		/// </summary>
		public const string Printer_Default_Text = "DEFAULT";
		public const string Printer_SalesOrder_Text = "Sales Order";
		public const string Printer_LayBy_Text = "Lay-By";
		public const string Printer_SalesQuote_Text = "Sales Quote";
		public const string Printer_CreditRequest_Text = "Credit Request";
		/*Freehand Quote, Invoice, Credit to print a Draft for Customers*/
		public const string Printer_FreehandQuotet_Text = "Freehand Quote";
		public const string Printer_SalesInvoice_Text = "Sales Invoice";
        public const string Printer_SalesInvoiceCopy_Text = "Sales Invoice Copy";
        public const string Printer_Receipt_Text = "Receipt";
        public const string Printer_ReceiptCopy_Text = "Receipt Copy";
        public const string Printer_Mobile_Sales_Invoice_Text = "Mobile Sales Invoice";
        public const string PTBL_Default_Printer_Text = "Default Printer";

        #endregion Constants

        #region Variables

        /// <summary>
        /// Holds Guid.Empty until assigned; being static, the whole process shares one session
        /// identifier.
        /// </summary>
        public static Guid UserSessionID;
		public const string BrowsSimplyDB = "Select Simply Company to Import...";
		public const string HideInactiveToolTip = "Hide Inactive";
		public const string ShowInactiveToolTip = "Show Inactive";
		public const string SelectFile = "Select File to Add...";
		public const string MandatoryField = "This is mandatory field.";

		/// <summary>
		/// Defaults to false; any code may switch it, and the change is seen process-wide at once.
		/// </summary>
		public static bool IsBPToolsMode;

		#region Picking related Variables

		#endregion Picking related Variables

		#region Stock Pick related Variables

		public const string DefaultPricelist = "REGULAR";
		public const string Supplier = "Supplier";
		public const string Customer = "Customer";

		#endregion Stock Pick related Variables

		#region Financials Enquiries related Variables

		#endregion Financials Enquiries related Variables

		#region OrderOptimiser related Variables

		#endregion OrderOptimiser related Variables

		#region Lot/Serial Entry related Variables

		public const string LotQuantityNotMatchwithBin = @"Lot Number Quantities Do Not Match Selected Bin Quantities";
		public const string SerialQuantityNotMatchwithBin = @"Serial Number Quantities Do Not Match Selected Bin Quantities";

		public const string SerialNumberBuildTooltipText = @"Unavailable When Format Has Been Setup As (Alpha)";

		#endregion Lot/Serial Entry related Variables

		#region Temp File Maintenance related Variables

		#endregion Temp File Maintenance related Variables

		#endregion Variables

		#region Application Information

		/// <summary>
		/// Gets application product name from assembly.
		/// </summary>
		/// <returns>Application product name.</returns>
		public static string ApplicationProductName {
			get {
				try {
					// GetEntryAssembly returns null when the process was not started from a
					// managed executable, and then the localized resource name is used. Otherwise
					// the ProductName is read from the version resource of the entry file; any
					// exception while reading that file falls back to the same resource text.
					return Assembly.GetEntryAssembly() == null ? Properties.languages.Resources.lblApplicationProductName : Convert.ToString(FileVersionInfo.GetVersionInfo(Assembly.GetEntryAssembly().Location).ProductName);
				}
				catch (Exception) {
					// Catching every exception means this getter never throws to its caller.
					return Properties.languages.Resources.lblApplicationProductName;
				}
			}
		}

		/// <summary>
		/// Gets application product version from assembly.
		/// </summary>
		/// <returns>Application product version.</returns>
		public static string ApplicationProductVersion {
			get {
				try {
					return Assembly.GetEntryAssembly() == null ? "0.0.0.0" : Convert.ToString(Assembly.GetEntryAssembly().GetName().Version);
				}
				catch (Exception) {
					// Same text as the null case, so callers get one four-part format whether the
					// entry assembly was missing or reading it failed.
					return "0.0.0.0";
				}
			}
		}

		/// <summary>
		/// Check for Terminal setup file existence to confirm terminal environment.
		/// </summary>
		public static bool IsTerminal {
			get {
				try {
					bool isTerminal = false;
					// Only the presence of the file decides the result; its content is never read.
					// The path is the roaming application data folder plus a fixed Palladium
					// subfolder, joined with backslash separators.
					if (File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Palladium\TerminalSetup.xml")) {
						isTerminal = true;
					}
					return isTerminal;
				}
				catch (Exception) {
					// An exception while resolving the folder or checking the file is treated as
					// not being a terminal.
					return false;
				}
			}
		}

		/// <summary>
		/// Auto-property with no initializer, so it reads null until set; the same holds for the
		/// multi-company name below.
		/// </summary>
		public static string PL_CurrentConnectionString { get; set; }

		public static string PL_MultiCompanyName { get; set; }
		#endregion Application Information

		#region User Messages

		/// <summary>
		/// Every field here is overwritten, never appended to, and most start from literals.
		/// Repeated calls therefore give the same text as long as the labels, suffix and paths they
		/// read are unchanged.
		/// </summary>
		public static void SetNewValue() {
			//Note: Do not remove this method.

			ExclusiveModeWarning =
				@"Setting this company to exclusive (single user) mode will prevent " +
				@"other users on the network from gaining access to it until you release." + Environment.NewLine + Environment.NewLine + PL_MessageDisplay;

			// Unlike most neighbours, this message joins PL_MessageDisplay straight after its last
			// sentence with no line break between them.
			CurrentYearEndChangeWarning =
				@"Please note that changing the year-end will have a severe impact on your financial " +
				@"statements as you will be unable to change this back once you have processed " +
				@"transactions in the extended periods." + PL_MessageDisplay;

			CompanySetupSaveWarning =
				@"Once the company information has been saved you will no longer be able to change the Country Selection." + Environment.NewLine + Environment.NewLine + PL_MessageDisplay;

			// Uses a literal \r\n pair rather than Environment.NewLine; on Windows both produce
			// the same carriage return and line feed.
			FormSetupClearAllLocalSet =
				"Clearing all local sets will revert all systems for this company back to the global cache.\r\n\r\n" + PL_MessageDisplay;

			FormSetupClearAllSet =
				@"Clearing all form sets will clear global as well as local form sets (for all systems). " +
				"All forms will revert back to the default templates in the install directories.\r\n\r\n" + PL_MessageDisplay;

			FormSetupClearCurrentLocalSet =
				"Clearing your local set will revert all forms back to the global cache.\r\n\r\n" + PL_MessageDisplay;

			DeleteSelectedBag =
				@"Are You Sure You Want To Delete The Selected Bag Size?" + Environment.NewLine + Environment.NewLine + PL_MessageDisplay;

			// These plain literals take no label or suffix; they are assigned here with the rest
			// so that one call sets every message.
			Table_Name = "Account_Info_File";
			SegmentNoNotMatchMessage = "Segment Number does not match";
			SegmentLenNotMatchMessage = "Segment Length does not match";
			SuccessMessage = "Success";
			AccTypeNotMatchMessage = "Account type does not match";
			AccClassNotMatchMessage = "Account class does not match";
			ExcelSheetBlankMessage = "Excel sheet appears to be blank and is therefore rejected.";
			AccountNumberNotValid = "Account Number is not valid";
			AccountTypeNotMatch = "Account type(Account Legends) does not match.";
			AccountTypeGroupCodeNotMatch = "Account type(Group Code) does not match.";

			// PL_NameCustomer is fixed into the text now, while {0} stays open for a later
			// string.Format. For example, with the label "Client" the field becomes "Client Number
			// ({0}) not found.", and formatting it with 42 gives "Client Number (42) not found.".
			SIECustNameNotFound = PL_NameCustomer + " Number ({0}) not found.";

			// Formatted once, here: {0} receives Environment.NewLine twice to put a blank line
			// before {1}, the PL_MessageDisplay text. So unlike most messages, the stored result
			// has no placeholder left for callers.
			InvFixWarning =
				string.Format(
						"You are about to fix the inventory linking’s by passing a journal entry to move balances between the inventory ledger accounts. " +
						"This action cannot be undone.{0}{0}{1}",
						Environment.NewLine, PL_MessageDisplay);

			KillWarningMessage =
				@"Warning: Killing a server process may result in your database becoming unstable or unusable." +
				@"Please use this feature with extreme care. It is preferable for you to ask the user to logout " +
				"of the system themselves versus killing a user’s process.\r\n\r\n" + PL_MessageDisplay;

			// {0} is left for the caller to fill with the row number on which the customer lookup
			// failed.
			ImportCustDelivery547 = PL_NameCustomer + " not found on row: {0}" + Environment.NewLine + "Import Cancelled";

			ImportSimplyCustomer = "Importing " + PL_NameCustomer;
			// {0} takes the number imported, and plurals are formed by appending s to the label.
			ImportedSimplyCustomer = "Imported {0} " + PL_NameCustomer + "." + Environment.NewLine + Environment.NewLine +
										  "Please make sure you enter VAT information for all " + PL_NameCustomer + "s.";

			ImportSimplyVendor = "Importing " + PL_NameVendors;
			ImportedSimplyVendor = "Imported {0} " + PL_NameVendors + "." + Environment.NewLine + Environment.NewLine +
												"Please make sure you enter VAT information and select inventory or " +
												"expense type for all " + PL_NameVendors + "s.";

			SMSCustomerValidation = "Please Find " + PL_NameCustomer + "s / Select " + PL_NameCustomer + "s to Send SMS to.";
			SmsDebtCustomerSelectionValidation = "No " + PL_NameCustomer + "s are checked to send to.";
			NoDocumentCustomerMessage = "No further documents found for this " + PL_NameCustomer + ".";

			// Reads CourierBlankValidation, which this method never assigns, so that field must
			// already hold its text before the call; the character-limit message below depends on
			// its own base text in the same way.
			CourierSenderBlankValidation = "Sender " + CourierBlankValidation;

			CourierSenderCharacterLimitValidation = "Sender " + CourierCharacterLimitValidation;

			CreditHoldMessage = PL_NameCustomer + " is on credit hold." +
									"No further stock picks can be made to this " + PL_NameCustomer + ".";

			MarkShippedConfirmation =
				@"You are about to mark all checked invoice lines as having been shipped." +
				@"Once this process has been completed, you will be unable to ship these " +
				@"lines again." +
				@"This process cannot be reversed." + Environment.NewLine + Environment.NewLine + PL_MessageDisplay;

			MarkShippedShipmentConfirmation =
				@"You are about to mark all checked shipments as having been shipped." +
				@"Once this process has been completed, you will be unable to ship these " +
				@"lines again." +
				@"This process cannot be reversed." + Environment.NewLine + Environment.NewLine + PL_MessageDisplay;

			// Transaction Date Validation
			TransactionDateBeyondMessage = @"The transaction date you have selected is more than 7 days beyond your session date." + Environment.NewLine + Environment.NewLine + PL_MessageDisplay;

			TransactionDateBeforeMessage = @"The transaction date you have selected is more than 7 days before your session date." + Environment.NewLine + Environment.NewLine + PL_MessageDisplay;

			RemoveShipmentConfirmation = @"By removing this Shipment, the invoice will be restored " +
											@"and ready for shipping again." + Environment.NewLine + Environment.NewLine + PL_MessageDisplay;

			RemoveContainerConfirmation = @"By removing this Container, the shipments " +
											@"will be restored and ready for shipping again." + Environment.NewLine + Environment.NewLine + PL_MessageDisplay;

			RemoveStockPick = @"By removing this Stock Pick, the original picking ticket will be restored " +
												@"and ready for picking again." + Environment.NewLine +
												@"Your user ID will be logged as part of this transaction." + Environment.NewLine + Environment.NewLine + PL_MessageDisplay;

			// Labels are wrapped in double angle brackets, so a customer label of "Customers"
			// gives "<<All Customers>>".
			AllVendors = @"<<All " + PL_NameVendors + ">> ";
			AllCustomers = @"<<All " + PL_NameCustomer + ">>";
			AllEmployees = @"<<All " + PL_NameEmployee + ">>";

			// The regular string "\\\\" here and the verbatim @"\\" used below both yield two
			// backslash characters, so every layout path joins PalladiumBasePath the same way. The
			// {0} in each layout name is left for a later format.
			InvPickerSettingPath = (PalladiumBasePath + "\\\\InventoryPickerSettings.xml");
			InvPickerLayoutPath = (PalladiumBasePath + "\\\\InventoryPickerLayout{0}.xml");

			// CRM related Path Variables
			crmUserAllActivityLayoutPath = (PalladiumBasePath + @"\\UserAllActivityLayout{0}.xml");
			crmUserAllActionLayoutPath = (PalladiumBasePath + @"\\UserAllActionLayout{0}.xml");
			crmUserMyActivityLayoutPath = (PalladiumBasePath + @"\\UserMyActivityLayout{0}.xml");
			crmUserMyActionLayoutPath = (PalladiumBasePath + @"\\UserMyActionLayout{0}.xml");
			crmTaskListingLayoutPath = (PalladiumBasePath + @"\\CRMTaskListingLayout{0}.xml");
			CustomerChangingPricesMessage = @"Changing " + PL_NameCustomer + " will refresh Prices and Discounts." + Environment.NewLine + Environment.NewLine + PL_MessageDisplay;

			SellQuantityDecreased = @"Sell Quantity Has Decreased. New Serial / Lot Numbers Need To Be Included." + Environment.NewLine + Environment.NewLine + "If No Ammendments Are Made To The Serial / Lot Numbers, The Original Sell Quantity Will Be Displayed.";
			SellQuantityIncreased = @"Sell Quantity Has Increased. New Serial / Lot Numbers Need To Be Included." + Environment.NewLine + Environment.NewLine + "If No Ammendments Are Made To The Serial / Lot Numbers, The Original Sell Quantity Will Be Displayed.";

			// string.Format(ItemBelowMargin, 3, 15) gives "Line #3 Item Margin is Below the
			// Minimum Margin Of 15%." followed by a blank line and the display suffix.
			ItemBelowMargin = @"Line #{0} Item Margin is Below the Minimum Margin Of {1}%." + Environment.NewLine + Environment.NewLine + PL_MessageDisplay;

			ReferenceUsedInDocumentsWarning =
				@"Reference Number is also in the following documents:" + Environment.NewLine + @"{0}. " + Environment.NewLine + Environment.NewLine + PL_MessageDisplay;
			VATNumberLeftBlank = @"VAT Number Left Blank." + Environment.NewLine + Environment.NewLine + PL_MessageDisplay;

			CancelOrderReminder = @"Are you sure you wish to cancel the remainder of the Order?" + Environment.NewLine +
							@"Your user ID will be logged as part of this transaction." + Environment.NewLine + Environment.NewLine + PL_MessageDisplay;

			RemoveDocumentMessage = @"Are you sure you wish to remove this document?" + Environment.NewLine +
			@"Your user ID will be logged as part of this transaction." + Environment.NewLine + Environment.NewLine + PL_MessageDisplay;

			OverdueInvoicesConfirmation = PL_NameCustomer + @" has Overdue Invoices." + Environment.NewLine + Environment.NewLine + PL_MessageDisplay;

			// The credit-limit messages share one opening in which {0} names the document being
			// processed. The conversion variants add {1} for the document it could become, and
			// their Yes/No wording depends on how the caller's dialog maps its buttons.
			SalesOrderProcessing = @"Processing this {0} will Exceed this " + PL_NameCustomer + @"'s Credit Limit." + Environment.NewLine + Environment.NewLine +
											@"Would you like to Proceed with the {0}?";

			SalesOrderProcessConversion = @"Processing this {0} will Exceed this " + PL_NameCustomer + @"'s Credit Limit." + Environment.NewLine + Environment.NewLine +
											@"Would you like to Convert to a {1} Now (Yes) or Proceed with the {0} (No)?";

			SalesOrderConvertToSalesQuotes = @"Processing this {0} will Exceed this " + PL_NameCustomer + @"'s Credit Limit." + Environment.NewLine + Environment.NewLine +
											    @"Would you like to Convert to a {1} Now?";
			
			SalesOrderExceeds = @"Processing this {0} will Exceed this " + PL_NameCustomer + @"'s Credit Limit." + Environment.NewLine + Environment.NewLine + PL_MessageDisplay;

			MessageCannotbeBlank = @"Your System Administrator has determined that {0} within the " + PL_NameCustomer + @" Masterfile cannot be left Blank when the Courier Integration has been Activated. Please add the appropriate {0} and try again." + Environment.NewLine + Environment.NewLine + PL_MessageDisplay;

			// {0} is the invoice count and {1} the document type; {1} appears twice, so both uses
			// show the same value.
			SalesOrderConvertedToInvoce =
				"Warning: This {1} has {0} invoice(s) generated from it. The {1} quantity may be adjusted, as long as the quantity does not get changed to below the invoiced quantity.\r\n\r\n" + PL_MessageDisplay;

			TransactionRecord = @"This action will record the transaction." + Environment.NewLine + Environment.NewLine + PL_MessageDisplay;

			DeliveryMethodSalesConfirmation =
			@"Delivery method for " + PL_NameCustomer + " is email." + Environment.NewLine + Environment.NewLine + PL_MessageDisplay;

			UnmatchedSalesImport =
			@"Unmatched Items Exist." + Environment.NewLine + Environment.NewLine + PL_MessageDisplay;

			// Not zero messages for courier
			NoOfParcelNotZero = string.Format(NotZeroMessage, "No Of Parcel");
			// Each of these fills the first placeholder of NotZeroMessage with a measurement name,
			// so NotZeroMessage must be set first. If it is null or uses a placeholder beyond {0},
			// string.Format throws, and SetNewValue stops before the later messages are assigned.
			TotalMassNotZero = string.Format(NotZeroMessage, "Mass");
			TotalHeightNotZero = string.Format(NotZeroMessage, "Height");
			TotalLengthNotZero = string.Format(NotZeroMessage, "Length");
			TotalWidthNotZero = string.Format(NotZeroMessage, "Width");

			// Authorization functionality
			AuthorizationWarningMessage = @"Authorization Reason is Blank." + Environment.NewLine + Environment.NewLine + PL_MessageDisplay;

			// {0} is placed before "Number has Expired", so callers pass the name of the kind of
			// number being checked.
			ExpiryDateAuthWarningText = @"{0} Number has Expired." + Environment.NewLine + Environment.NewLine + PL_MessageDisplay;

			// Manual Lot Consumption
			MessageForRequiredLot = @"You Required {0} Lot Items And Have Selected {1}" + Environment.NewLine + Environment.NewLine + PL_MessageDisplay;
			// This message, like the lot message above it, ends with a blank line and the display
			// suffix; the lot message leaves {0} for the required count and {1} for the selected
			// count.
			RemoveAllcationConfirmation = @"Entire Allocation will be Removed." + Environment.NewLine + Environment.NewLine + PL_MessageDisplay;
			#region Stock Pick related Messages

			// The company name is captured at call time, so after a company switch these headings
			// only change once SetNewValue runs again.
			BatchCheckLabel = "Group Documents By " + PL_NameCustomer;
			PricelistFrom = "Pricelist from: " + PL_CurrentCompanyName;
			EmailFrom = "Invoices from: " + PL_CurrentCompanyName;
			OrderFrom = "Orders from: " + PL_CurrentCompanyName;

			#endregion Stock Pick related Messages

			#region Company Setup Related Messages

			// Mixes fixed text, the label and a localized resource string, so the result follows
			// the resource culture in effect when the call is made.
			CustomerSelectionMessage = "HP " + PL_NameCustomer + " " + Properties.languages.Resources.msgCannotBeSelectedForConsolidatedReceipting;

			// Combo Box Text Messages
			//  - Replace combo box text
			PL_NameInvVendors = "Select Inventory " + PL_NameVendors + " (Default " + PL_NameVendors + " Displayed)";
			// - Combo box Tooltips
			CBVendorName = PL_NameVendors + " Name";
			// Combo tooltips follow the vendor label, so a label of "Supplier" gives "Supplier
			// Name", "Supplier Price" and "Supplier Number".
			CBVendorPrice = PL_NameVendors + " Price";
			CBVendorNumber = PL_NameVendors + " Number";

			#endregion Company Setup Related Messages

			#region Customer Enquiries related Messages

			LinkedCustomerHeader = @"Linked " + PL_NameCustomer + @"s";
			CustomerItemsHeader = @"" + PL_NameCustomer + @" Items";
			TemporaryLimit = "The Temporary Limit Is Less Than The Original Credit Limit.\r\n\r\n" + PL_MessageDisplay;
			HistoryReceivableAmount = "History Receivable (Amount) Hasn't Been Captured.\r\n\r\n" + PL_MessageDisplay;

			#endregion Customer Enquiries related Messages

			#region Account Enquiries File Path

			// {0} is filled later, giving one layout file per value passed; for example, 7 gives
			// AccountEnquiriesLayout7.xml under the base path.
			AccountEnquiriesLayoutPath = (PalladiumBasePath + @"\\AccountEnquiriesLayout{0}.xml");

			#endregion Account Enquiries File Path

			#region Sales Import Screen

			// Sales Import Screen - Change CBCustomer to include Customer(Label) name
			// Sales Import Screen - left grid captions
			CBCustomerName = PL_NameCustomer + @" Name";
			CBTipCustomer = "Tip: " + PL_NameCustomer + " Tax Code Drives Final Price";

			#endregion Sales Import Screen

			#region Sales Invoices Screen

			// {0} in the inactive-removal text takes the count of inactive customers removed.
			SCEnterCustomer = "Please Select Atleast One " + PL_NameCustomer + ".";
			SCRemoveInactive = "Remove {0} Inactive " + PL_NameCustomer + "s.";
			SCRComboDeliveryMethod = PL_NameCustomer + " Delivery Method";
			SCRInvoiceSettingError = @"" + PL_NameCustomer + @" setting error.Please process this invoice manually.";

			// New Sales Quote Control Screen
			SOEDILinkedCustomer = @"Linked " + PL_NameCustomer + @"";

			#endregion Sales Invoices Screen

			#region Freehand Quote Specific

			VendorOptional = PL_NameVendors + " (optional)";
			VendorShowMessage = @"Enter to Create a Purchase Document for this " + PL_NameVendors;
			DifferentCurrencySelected = PL_NameCustomer + "selected has different currency than document currency";
			DefaultTaxCodeNotFound = "Default tax code for " + PL_NameCustomer + "s not found. Please set default under taxes setup before you continue.";
			VendorSelectedForPurchaseOrder = "At least one " + PL_NameVendors + @" must be selected in order to create Purchase Documents";

			// The three transfer messages differ only in the target document name, and each ends
			// with a blank line and the display suffix.
			TransferQuotationToSalesQuotes =
					@"This function will transfer your quotation into a Sales Quote. " +
					@"Once the Sales Quote has been recorded, " +
					@"this document will no longer be available in the Freehand Quotes." + Environment.NewLine + Environment.NewLine +
					@"Converting to a Purchase Document will not be possible once this Transfer is complete." + Environment.NewLine + Environment.NewLine +
					PL_MessageDisplay;

			TransferQuotationToSalesOrder =
						@"This function will transfer your quotation into a Sales Order. " +
						@"Once the Sales Order has been recorded, " +
						@"this document will no longer be available in the Freehand Quotes." + Environment.NewLine + Environment.NewLine +
						@"Converting to a Purchase Document will not be possible once this Transfer is complete." + Environment.NewLine + Environment.NewLine +
						PL_MessageDisplay;

			TransferQuotationToSalesInvoice =
						@"This function will transfer your quotation into a Sales Invoice. " +
						@"Once the Sales Invoice has been recorded, " +
						@"this document will no longer be available in the Freehand Quotes." + Environment.NewLine + Environment.NewLine +
						@"Converting to a Purchase Document will not be possible once this Transfer is complete." + Environment.NewLine + Environment.NewLine +
						PL_MessageDisplay;


			// {0} sits between each part, so it works as the separator. string.Format with
			// Environment.NewLine, 10 and 12 puts a blank line before "Old Price: 10" and puts
			// "New Price: 12" on its own line.
			VendorUpdationConfirmation = "Would You Like To Update The " + PL_NameVendors + " Price For This Item?{0}{0}Old Price: {1}{0}New Price: {2} ";

			DeliveryMethodConfirmation =
			@"Delivery method for " + PL_NameCustomer + @" is email.Do you wish to continue?";

			AllItemOnDocRemoved =
				@"All remaining items on this document that have not been invoiced will be reversed back into stock " +
				"and this document removed.\r\nYour user ID will be logged as part of this transaction.\r\n\r\n" + PL_MessageDisplay;

			DeliveryMethodDAConfirmation =
			@"Delivery method for " + PL_NameCustomer + @" is print." + Environment.NewLine + Environment.NewLine + PL_MessageDisplay;

			NotADeliveryDayForCustomer =
			@"This is not a Delivery Day for this " + PL_NameCustomer + @"." + Environment.NewLine + Environment.NewLine + PL_MessageDisplay;

			UsedQtyChangedMessage =
			@"Changing the Used Quantity will create an Inventory Issue / Return on the fly." + Environment.NewLine + Environment.NewLine + PL_MessageDisplay;

			NoJobTemplateCustomerMessage = @"No further job template found for this " + PL_NameCustomer + ".";

			LastRowDelRemoveMessage = @"Deleting the last line will cause this document to be removed. Are you sure you wish to remove this document?" +
			"\r\nYour user ID will be logged as part of this transaction." + "\r\n\r\n" + PL_MessageDisplay;
			#endregion Freehand Quote Specific

			// Carries the same sentences as ExclusiveModeWarning but is assigned on its own, so
			// editing one text does not change the other.
			ExclusiveModePreventOtherUsers =
				@"Setting this company to exclusive (single user) mode will prevent other users " +
				"on the network from gaining access to it until you release.\r\n\r\n" + PL_MessageDisplay;
		}

		#endregion User Messages
	}
}
