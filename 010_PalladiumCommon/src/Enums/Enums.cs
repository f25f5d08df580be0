/*
 * Shared enumerations for the common library: named integer codes for modules, document and
 * transaction types, grid column positions, authorization kinds and display options. The types
 * hold no logic and no state. What matters is the numeric value behind each member, because that
 * is what gets compared, cast or stored, so changing or reordering a value changes the meaning of
 * every stored or cast code. Many members also carry DescriptionAttribute text or a
 * LocalizedDescription resource key as metadata, which is read by reflection separately from the
 * member name and value. Several enums reuse the same member names with different numbering, so
 * casting an integer from one into another needs its own check.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Resources;
using Palladium.Common.Helpers;


namespace Palladium.Common.Enums
{
	/// <summary>
	/// Members have no explicit values, so they number from zero in source order: Purchases is 0
	/// and Inventory is 5.
	/// </summary>
	public enum AuthorizationType
	{
		Purchases,
		Sales,
		POS,
		Manufacture,
		Workshop,
		Inventory
	}

	/// <summary>
	/// Values start at 1, so the default zero of this type matches no named member.
	/// </summary>
	public enum DrawerActionType
	{
		AssignDrawer = 1,
		UnAssignDrawer = 2,
		CashOut = 3,
		CloseDrawer = 4,
		DrawerStatus = 5
	}

	/// <summary>
	/// A member with no explicit value takes one more than the member before it, starting at zero,
	/// so APDebitNote is 0 and POSPrice is 6. A member given an explicit value resets the count for
	/// the members that follow it.
	/// </summary>
	public enum AuthorizeChangeTypesEnum
	{
		APDebitNote,
		ARCreditNote,
		ARAdjust,
		ARPrice,
		ARDiscountLine,
		ARDiscountOverall,
		POSPrice,
		POSRemove,
		POSDiscount,
		POSVoid,
		POSReturns,
		ARVoucherReprint,
		APAdjust,
		POSOnAccountPurchase,
		ARCreditBlockSI,
		ARCreditBlockSO,
		ARSalePersonAuthorization,
		ManLotSerialOutOfSeq,
		InvCatMarginApproval,
		WSAdjust,
		WSCreditBlockIJB,
		WSCreditBlockPJB,
		POSPayoutAuthorization,
		ARCreditBlockLB,
		POSConvertLaybyToInvoice,
		IROverBudgetApproval = 24,
		IRNonBudgetApproval,
	}

	/// <summary>
	/// Values are written out from 1 to 18, and zero has no member.
	/// </summary>
	public enum AppModule
	{
		SalesOrder = 1,
		SalesQuote = 2,
		WarehouseTransfer = 3,
		BinTransfer = 4,
		GRV = 5,
		StockPick = 6,
		StockCount = 7,
		InventoryEnquiries = 8,
		InventoryEnquiriesByLOC = 9,
		DeliveryAdvice = 10,
		FreehandQuote = 11,
		PutAway = 12,
		PerformanceDashboard = 13,
		POApproval=14,
		CapturePOD=15,
		CRM=16,
		TrackUser=17,
		Customer=18
	}

	public enum AuthorizeDocTypeEnum
	{
		Purchases,
		Sales,
		POS,
		Manufacture,
		Workshop,
		Inventory = 4
	}

	public enum Bulletin
	{
		[Description("SaveBulletin")]
		SaveBulletin = 1,
		[Description("DeleteBulletin")]
		DeleteBulletin = 2
	}

	public enum ControlType
	{
		TextBox,
		DateTimePicker,
		ComboBox
	}

	public enum CreateReturnEnum
	{
		FromInvoice,
		ReturnIcon,
		Both
	}
	/// <summary>
	/// VendorMaster is pinned at 2, so the members after it take 3, 4 and 5: FieldHeaders is 3,
	/// CustomerMaster 4 and InventoryAdvSearch 5. No member has 0 or 1.
	/// </summary>
	public enum CustomerAdvSearchFilterHeaders
	{
		VendorMaster = 2, FieldHeaders, CustomerMaster, InventoryAdvSearch
	}

	/// <summary>
	/// Each Description repeats its member name exactly, so the description text and ToString()
	/// give the same string. The values 0 to 11 are set explicitly.
	/// </summary>
	public enum DocTypeToFind
	{
		[Description("Adjustments")]
		Adjustments = 0,
		[Description("Assembly")]
		Assembly = 1,
		[Description("Transfer")]
		Transfer = 2,
		[Description("ProductionSchedule")]
		ProductionSchedule = 3,
		[Description("InternalRequisition")]
		InternalRequisition = 4,
		[Description("IssueRequisition")]
		IssueRequisition = 5,
		[Description("Repacking")]
		Repacking = 6,
		[Description("BinTransfer")]
		BinTransfer = 7,
		[Description("BranchTransferOrder")]
		BranchTransferOrder = 8,
		[Description("BranchTransfer")]
		BranchTransfer = 9,
		[Description("BranchTransferReceipt")]
		BranchTransferReceipt = 10,
		[Description("StockCount")]
		StockCount = 11
	}

	public enum EnumQtyType
	{
		[Description("IssueQty")]
		IssueQty = 1,
		[Description("ReturnQty")]
		ReturnQty = 2
	}
	public enum DocumentSourceModules
	{
		AR,
		POS,
		Workshop
	}

	public enum EnquiryType
	{
		TRADING = 1,
		DELIVERY = 2
	}
	/// <summary>
	/// Sunday is 1 and Saturday is 7, one higher than System.DayOfWeek, where Sunday is 0.
	/// Converting a DayOfWeek therefore needs one added: DayOfWeek.Monday (1) maps to MONDAY (2).
	/// </summary>
	public enum EnquiryDays
	{
		SUNDAY = 1,
		MONDAY = 2,
		TUESDAY = 3,
		WEDNESDAY = 4,
		THURSDAY = 5,
		FRIDAY = 6,
		SATURDAY = 7
	}

	/// <summary>
	/// LocalizedDescription is given a resource key and the resource class to find it in, not fixed
	/// text, so the text shown follows the resource entries.
	/// </summary>
	public enum EstimateCost
	{
		[LocalizedDescription("txtEstimatedLocalCostandEstimatedImportCostOnly", typeof(Properties.languages.Resources))]
		EstimatedCost = 0,
		[LocalizedDescription("txtSellingEstimatedLocalCostandEstimatedImportCost", typeof(Properties.languages.Resources))]
		SellingCost = 1
	}
	public enum FavouriteMenu
	{
		[Description("CashBook")]
		CashBook = 1,
		[Description("ReceiptPaymentJournal")]
		ReceiptPaymentJournal = 2,
		[Description("GLJournalEntry")]
		GLJournalEntry = 3,
		[Description("PurchaseInvoices")]
		PurchaseInvoices = 4,
		[Description("Payments")]
		Payments = 5,
		[Description("SalesInvoices")]
		SalesInvoices = 6,
		[Description("Receipts")]
		Receipts = 7,
		[Description("POSSales")]
		POSSales = 8
	}

	/// <summary>
	/// Shares 0, 1 and 2 with Invoices, SalesOrders and Quotes in DocumentTypeEnum, which adds
	/// FreeHandQuotes as 3.
	/// </summary>
	public enum DocType
	{
		Invoices = 0,
		Orders = 1,
		Quotes = 2
	}

	public enum DocumentTransaction
	{
		[Description("PurchaseInvoices")]
		PurchaseInvoices,
		[Description("PurchaseOrders")]
		PurchaseOrders,
		[Description("PurchaseRequisitions")]
		PurchaseRequisitions,
		[Description("PurchasePayments")]
		PurchasePayments,
		[Description("SalesInvoices")]
		SalesInvoices,
		[Description("SalesOrders")]
		SalesOrders,
		[Description("SalesQuotes")]
		SalesQuotes,
		[Description("SalesReceipts")]
		SalesReceipts
	}

	/// <summary>
	/// The values 0 to 5 are positions, not amounts. The rounding increment exists only in the
	/// Description text: Twenty has value 2 and description ".20".
	/// </summary>
	public enum DCRounding
	{
		[Description(".05")]
		Five = 0,
		[Description(".10")]
		Ten,
		[Description(".20")]
		Twenty,
		[Description(".25")]
		TwentyFive,
		[Description(".50")]
		Fifty,
		[Description("1.00")]
		One
	}

	/// <summary>
	/// The EFD transaction types are numbered from 0 here. In EFDTransactionType below, 1 means
	/// CreditNote, while here 1 is POSCreditNote, so values from the two enums do not line up by
	/// meaning.
	/// </summary>
	public enum EFDTransType
	{
		POSInvoice = 0, POSCreditNote = 1, ARInvoice = 2, ARCreditNode = 3
	}
	/// <summary>
	/// Description texts differ from member names: JournalDate is described as "dteJournalDate".
	/// Code that matches on the description must use that text, not the name.
	/// </summary>
	public enum DateFilter
	{
		[Description("dteJournalDate")]
		JournalDate,
		[Description("dteSystemDate")]
		SystemDate,
		[Description("dteField13")]
		Field13,
		[Description("dteField14")]
		Field14,
	}

	/// <summary>
	/// Has the same members and values as CreateReturnEnum, with the values written out here.
	/// </summary>
	public enum CreateReturn
	{
		FromInvoice = 0,
		ReturnIcon = 1,
		Both = 2
	}

	public enum CreditInfoModuleType
	{
		AP,
		AR
	}
	/// <summary>
	/// The description holds the number of decimals and the value does not: Two has value 1 and
	/// description "2".
	/// </summary>
	public enum CurrencyDecimal
	{
		[Description("0")]
		Zero,
		[Description("2")]
		Two
	}

	/// <summary>
	/// Values are pinned out of source order. A member without a value takes one more than the
	/// member just above it in the source, so ENT_SMS, which follows ENT_Bus = 7, becomes 8. The
	/// full mapping is GL 0, AP 1, AR 2, Inv 3, ENT_Warehouse 4, ENT_Man 5, ENT_POS 6, ENT_Bus 7,
	/// ENT_SMS 8, ENT_FA 9, ENT_WS 14.
	/// </summary>
	public enum CustomReportModules
	{
		//General Ledger
		[LocalizedDescription("titleGeneralLedger", typeof(Properties.languages.Resources))]
		GL = 0,        //AP
		[LocalizedDescription("titleAccountsPayable", typeof(Properties.languages.Resources))]
		AP,        //AR
		[LocalizedDescription("titleAccountsReceivable", typeof(Properties.languages.Resources))]
		AR,        //Inventory/Services
		[LocalizedDescription("titleInventoryOrServices", typeof(Properties.languages.Resources))]
		Inv,
		//Enterprise - Business
		[LocalizedDescription("titleBusiness", typeof(Properties.languages.Resources))]
		ENT_Bus = 7,
		//Enterprise - SMS
		[LocalizedDescription("titleSMS", typeof(Properties.languages.Resources))]
		ENT_SMS,
		//Enterprise - Point of Sale
		[LocalizedDescription("titlePointofSale", typeof(Properties.languages.Resources))]
		ENT_POS = 6,
		//Enterprise - Warehouse
		[LocalizedDescription("titleWarehouse", typeof(Properties.languages.Resources))]
		ENT_Warehouse = 4,
		//Fixed Assets
		[LocalizedDescription("titleFixedAssets", typeof(Properties.languages.Resources))]
		ENT_FA = 9,    //Enterprise - Manufacturing
		[LocalizedDescription("titleManufacturing", typeof(Properties.languages.Resources))]
		ENT_Man = 5,
		[LocalizedDescription("titleWorkshop", typeof(Properties.languages.Resources))]
		ENT_WS = 14
	}

	public enum ContactOptions
	{
		Customers,
		Vendors
	}
	/// <summary>
	/// Each value equals the country's dialling code, and the description adds a plus sign: Kenya
	/// is 254 and is described as "+254".
	/// </summary>
	public enum CountryTeleCodesEnum
	{
		[Description("+260")]
		Zambia = 260,
		[Description("+254")]
		Kenya = 254,
		[Description("+230")]
		Mauritius = 230,
		[Description("+256")]
		Uganda = 256
	}

	public enum BOMType
	{
		Assembly = 0,
		Manufacturing = 1
	}

	/// <summary>
	/// The description records the month offset each member stands for, and that offset equals the
	/// member's value: SameMonth is 0 (+0), NextMonth 1 (+1), FollowingMonth 2 (+2).
	/// </summary>
	public enum CalCalcBy
	{
		[Description("Same Month (+0)")]
		SameMonth,
		[Description("Next Month (+1)")]
		NextMonth,
		[Description("Next Following Month (+2)")]
		FollowingMonth
	}

	public enum CalculationDirection
	{
		[Description("Increase")]
		Increase,
		[Description("Decrease")]
		Decrease
	}

	public enum CashBookStatusEnum
	{
		EnableBoth = 0, CashBookOnly = 1, CashBookDisabled = 2
	}

	public enum CentersAllocationType
	{
		[Description("By Transaction")]
		ByTransaction,
		[Description("By Account")]
		ByAccount
	}
	public enum CharactersValidationEnum
	{
		[Description("Alpha")]
		Alpha = 0,
		[Description("Numeric")]
		Numeric = 1,
		[Description("AlphaNumeric")]
		AlphaNumeric = 2
	}
	/// <summary>
	/// Numbering starts at 1 with PartNumber, so the implicit values run up to TaxCode at 7.
	/// </summary>
	public enum CommonGridPropertyEnum
	{
		PartNumber = 1,
		Quantity,
		Unit,
		Price,
		Discount,
		LineTotal,
		TaxCode
	}
	public enum EFDTransactionType
	{
		Normal = 0,
		CreditNote = 1,
		DebitNote = 2
	}

	public enum CourierType
	{
		[Description("Dawn Wing")]
		DawnWing = 0
	}
	public enum DeliveryRateTypeEnum
	{
		FixedRate = 1, FixedCost = 2, CostPerUnit = 3
	}
	public enum CustomerFilter
	{
		All = 1, Orders = 2, Balance = 3
	}
	public enum DefaultUpdateMethod
	{
		[Description("Update Bank in Detail")]
		Detail = 0,
		[Description("Update Bank in Summary")]
		Summary
	}

	/// <summary>
	/// Values are column positions written out explicitly, from Col0 at 0 up to Unit at 37. Each
	/// Description holds a column key, which need not match the member name: Col0 is described as
	/// "LineNumber".
	/// </summary>
	public enum AdjustmentCols
	{
		[Description("LineNumber")]
		Col0 = 0,
		[Description("Number")]
		Number = 1,
		[Description("Desc")]
		Desc = 2,
		[Description("ReqQty")]
		ReqQty = 3,
		[Description("Qty")]
		Qty = 4,
		[Description("OpenQty")]
		OpenQty = 5,
		[Description("BinCode")]
		BinCode = 6,
		[Description("Cost")]
		Cost = 7,
		[Description("OnHandQty")]
		OnHandQty = 8,
		[Description("CurrentUnitCost")]
		CurrentUnitCost = 9,
		[Description("NewUnitCost")]
		NewUnitCost = 10,
		[Description("CurrentValue")]
		CurrentValue = 11,
		[Description("NewValue")]
		NewValue = 12,
		[Description("Amount")]
		Amount = 13,
		[Description("SerialLot")]
		SerialLot = 14,
		[Description("InventorySerialNumber")]
		InventorySerialNumber = 15,
		[Description("Project")]
		Project = 16,
		[Description("SerDimExist")]
		SerDimExist = 17,
		[Description("OldQty")]
		OldQty = 18,
		[Description("RowID")]
		RowID = 19,
		[Description("BinID")]
		BinID = 20,
		[Description("BinEdit")]
		BinEdit = 21,
		[Description("Bin")]
		Bin = 22,
		[Description("Employee")]
		Employee = 23,
		[Description("OnHand")]
		OnHand = 24,
		[Description("Available")]
		Available = 25,
		[Description("FillTo")]
		FillTo = 26,
		[Description("OnPurchaseOrder")]
		OnPurchaseOrder = 27,
		[Description("SellQty")]
		SellQty = 28,
		[Description("BudgetQty")]
		BudgetQty = 29,
		[Description("BudgetFrequency")]
		BudgetFrequency = 30,
		[Description("UsedQty")]
		UsedQty = 31,
		[Description("IsBudgetedItem")]
		IsBudgetedItem = 32,
		[Description("OverBudgetRefNo")]
		OverBudgetRefNo = 33,
		[Description("NonBudgetRefNo")]
		NonBudgetRefNo = 34,
		[Description("OverBudApp")]
		OverBudApp = 35,
		[Description("NonBudApp")]
		NonBudApp = 36,
		[Description("StockUnit")]
		StockUnit = 36,
		[Description("Unit")]
		Unit = 37
	}

	/// <summary>
	/// None is 7, the last value, not zero, so the default zero of this type is OpenOrder.
	/// </summary>
	public enum AllocationSourceEnum
	{
		OpenOrder = 0,
		ProductionSchedule = 1,
		OpenRequistion = 2,
		ManufactureJobs = 3,
		ManufactureWIP = 4,
		OpenWSProcessJob = 5,
		IBT = 6,
		None = 7
	}

	public enum ApproverType
	{
		PurchaseOrder = 0,
		Inventory = 1,
		CreditRequest = 2,
		GeneralLedger = 3,
		PurchaseQuote = 4
	}

	/// <summary>
	/// Implicit numbering from Col0 = 0 makes these column positions, BinCode 1 through IsEdit 12.
	/// Inserting a member shifts every column after it.
	/// </summary>
	public enum BinLocationGridCols
	{
		Col0 = 0,
		BinCode,
		Description,
		Capacity,
		Items,
		LngID,
		IsPickingBin,
		IsReceivingBin,
		IsProductionBin,
		IsStockingBin,
		Inactive,
		Security,
		IsEdit
	}

	/// <summary>
	/// Column positions run from Number at 0 to Bin at 21. AssemblyComponentGridCols below has the
	/// same members in the same order, so their indices match.
	/// </summary>
	public enum AssembledItemsGridCols
	{
		Number = 0,
		Description,
		Location,
		RequiredQty,
		OnHandQty,
		AvailableQty,
		UsedQty,
		BinCode,
		RemainQty,
		UnitCost,
		Amount,
		SerialLot,
		InventorySerialNumber,
		JobNumber,
		MultiplyQty,
		SerialDimensionFlag,
		RowId,
		BinId,
		OldQty,
		OldLocation,
		LineNo,
		Bin
	}
	public enum AssemblyComponentGridCols
	{
		Number = 0,
		Description,
		Location,
		RequiredQty,
		OnHandQty,
		AvailableQty,
		UsedQty,
		BinCode,
		RemainQty,
		UnitCost,
		Amount,
		SerialLot,
		InventorySerialNumber,
		JobNumber,
		MultiplyQty,
		SerialDimensionFlag,
		RowId,
		BinId,
		OldQty,
		OldLocation,
		LineNo,
		Bin
	}

	/// <summary>
	/// Col0 takes position 0, so Number is 1 and BinID is 12.
	/// </summary>
	public enum StockTransferBuildCols
	{
		Col0 = 0,
		Number,
		Description,
		LocalCost,
		ReqQty,
		OldQty,
		SerialLot,
		InventorySerialNumber,
		SerialDimExist,
		StockGroup,
		UsedQty,
		RowID,
		BinID
	}

	public enum BudgetTargetTypes
	{
		[Description("General Ledger Budgets")]
		Accounts,
		[Description("Department Budgets")]
		Departments,
		[Description("Customers (Targets)")]
		CustomersT,
		[Description("Sales Persons (Targets)")]
		SalesPersonsT,
		[Description("Inventory and Services (Targets)")]
		InvT
	}

	/// <summary>
	/// Journal is 5 and no member has 4, so casting 4 gives an unnamed value of this type.
	/// </summary>
	public enum CustTransDTTypeEnum
	{
		Invoice = 1, Receipt = 2, Discount = 3, Journal = 5
	}
	/// <summary>
	/// Uses some of the same names as CustTransDTTypeEnum, but Journal is 3 here and value 2 is
	/// Deposit rather than Receipt. Values cannot be carried across between the two by number.
	/// </summary>
	public enum CustTransTypeEnum
	{
		Invoice = 1, Deposit = 2, Journal = 3
	}

	/// <summary>
	/// Has the same billing members as BillingMethod but numbered from 1: FixedRate is 1 here and 0
	/// there, so converting by integer needs one subtracted. Large_Over_Sized (8) has no
	/// Description attribute and no counterpart in BillingMethod.
	/// </summary>
	public enum DeliveryCostBillingMethodEnum
	{
		[Description("Fixed Rate")]
		FixedRate = 1,
		[Description("Total Mass")]
		TotalMass = 2,
		[Description("Volumetric Weight")]
		VolumetricWeight = 3,
		[Description("Greater Of Mass Or Volumetric Weight")]
		GreaterOfMassOrVolumetricWeight = 4,
		[Description("Order Units")]
		OrderUnits = 5,
		[Description("Distance To Client")]
		DistanceToClient = 6,
		[Description("Cost Per Pallet")]
		CostPerPallet = 7,
		Large_Over_Sized = 8
	}

	public enum CashGuardAPIType
	{
		[Description("Premium family (legacy)")]
		Premium,
		[Description("System Controller family")]
		System
	}

	public enum CashGuardConfigType
	{
		[Description("COM Port")]
		COMPort,
		[Description("TCP/IP")]
		TCPIP
	}

	public enum AttachInvFilesOnEnum
	{
		[Description("None")]
		None,
		[Description("All_Sales_Documents")]
		All_Sales_Documents,
		[Description("Sales_Invoices_Only")]
		Sales_Invoices_Only,
		[Description("Sales_Orders_Only")]
		Sales_Orders_Only,
		[Description("Sales_Quotes_Only")]
		Sales_Quotes_Only
	}

	public enum DocumentTypeAuditTrailEnum
	{
		[Description("Invoice (Not Sent)")]
		InvoiceNotSent,
		[Description("Invoice (Sent)")]
		InvoiceSent,
		[Description("Order (Not Sent)")]
		OrderNotSent,
		[Description("Order (Sent)")]
		OrderSent
	}

	public enum AutoIncrementTypes
	{
		[Description("Alpha")]
		Alpha,
		[Description("Numeric")]
		Numeric
	}

	public enum ERPSystemList
	{
		[Description("Acumatica")]
		Acumatica = 0,
		[Description("Accountmate")]
		Accountmate = 1,
		[Description("Palladium")]
		Palladium = 2
	}
	/// <summary>
	/// Implicit numbering from 0: FixedRate is 0 through CostPerPallet at 6.
	/// </summary>
	public enum BillingMethod
	{
		[Description("Fixed Rate")]
		FixedRate,
		[Description("Total Mass")]
		TotalMass,
		[Description("Volumetric Weight")]
		VolumetricWeight,
		[Description("Greater Of Mass Or Volumetric Weight")]
		GreaterOfMassOrVolumetricWeight,
		[Description("Order Units")]
		OrderUnits,
		[Description("Distance To Client")]
		DistanceToClient,
		[Description("Cost Per Pallet")]
		CostPerPallet
	}

	public enum CRMDateFilterEnums
	{
		[Description("Due")]
		Due = 1,
		[Description("Created")]
		Created
	}

	public enum CRMNotificationEnums
	{
		[Description("Activity")]
		Activity = 1,
		[Description("Action")]
		Action,
		[Description("ActionAssign")]
		ActionAssign,
		[Description("ActionEmail")]
		ActionEmail
	}

	/// <summary>
	/// Values 0 to 10 are written out. None is 6 and Blank is 7, so the default zero of this type
	/// is New.
	/// </summary>
	public enum CRMActionUpdateFlag
	{
		[Description("New")]
		New = 0,
		[Description("NewActivityNewAction")]
		NewActivityNewAction = 1,
		[Description("NewActivityUpdateAction")]
		NewActivityUpdateAction = 2,
		[Description("UpdateActivityNewAction")]
		UpdateActivityNewAction = 3,
		[Description("UpdateActivityUpdateAction")]
		UpdateActivityUpdateAction = 4,
		[Description("Delete")]
		Delete = 5,
		[Description("None")]
		None = 6,
		[Description("Blank")]
		Blank = 7,
		[Description("Update")]
		Update = 8,
		[Description("InsertOneTime")]
		InsertOneTime = 9,
		[Description("InsertIfHasValue")]
		InsertIfHasValue = 10
	}

	/// <summary>
	/// FreeHandQuotes at 3 extends the 0 to 2 range that matches DocType.
	/// </summary>
	public enum DocumentTypeEnum
	{
		[Description("Invoices")]
		Invoices = 0,
		[Description("Sales Orders")]
		SalesOrders = 1,
		[Description("Quotes")]
		Quotes = 2,

		[Description("FreeHand Quotes")]
		FreeHandQuotes = 3
	}

	/// <summary>
	/// DefaultActivityStatus below has the same members and values. The description "IN PROGRESS"
	/// has a space that the member name INPROGRESS lacks.
	/// </summary>
	public enum DefaultActionStatus
	{
		[Description("NEW")]
		NEW = 1,
		[Description("IN PROGRESS")]
		INPROGRESS = 2,
		[Description("COMPLETED")]
		COMPLETED = 3

	}
	public enum DefaultActivityPrority
	{
		[Description("DEFAULT")]
		DEFAULT = 1,
		[Description("LOW")]
		LOW = 2,
		[Description("MEDIUM")]
		MEDIUM = 3,
		[Description("HIGH")]
		HIGH = 4,
		[Description("CRITICAL")]
		CRITICAL = 5

	}
	public enum DefaultActivityStatus
	{
		[Description("NEW")]
		NEW = 1,
		[Description("IN PROGRESS")]
		INPROGRESS = 2,
		[Description("COMPLETED")]
		COMPLETED = 3

	}

	public enum DelMethodEnum
	{
		[Description("Print")]
		Print = 0,
		[Description("Email")]
		Email = 1,
		[Description("Print & Email")]
		Both = 2
	}
	/// <summary>
	/// DepartmentReqEnum, AuthorizationReqEnum and CreditNoteReasonReqEnum share one scale: 0
	/// Allow, 1 Warning, 2 ErrorOut.
	/// </summary>
	public enum DepartmentReqEnum
	{
		Allow = 0,
		Warning = 1,
		ErrorOut = 2
	}

	public enum AuthorizationReqEnum
	{
		Allow = 0,
		Warning = 1,
		ErrorOut = 2
	}

	public enum CreditNoteReasonReqEnum
	{
		Allow = 0,
		Warning = 1,
		ErrorOut = 2
	}
	public enum CustomerProspectEnums
	{
		[Description("Customer")]
		Customer = 0,
		[Description("Prospect")]
		Prospect
	}
	public enum CustTypeEnum
	{
		[Description("- None -")]
		None = 0,
		[Description("VATR - VAT Registered Person")]
		VATR,
		[Description("NVTR - Non VAT Registered Person")]
		NVTR,
		[Description("EXMP - Exempt Person")]
		EXMP
	}

	public enum EFTIntegrationEnum
	{
		[Description("Innervation")]
		Innervation = 1,
		[Description("Fortified")]
		Fortified = 2,
		[Description("Mr Green Loyalty Redemption")]
		MGA = 3
	}
	public enum EnumTermType
	{
		Standard = 0, Calender, Installment
	}
	public enum ErrorType
	{
		None = 0,
		Error,
		Warning
	}
	/// <summary>
	/// Positions 0 to 17 follow source order, from PL_LogoAPInvoices to PL_LogoContractBilling, so
	/// adding a member anywhere but the end renumbers those after it.
	/// </summary>
	public enum DisplayLogoText
	{
		PL_LogoAPInvoices = 0,
		PL_LogoAPReceiving,
		PL_LogoAPOrders,
		PL_LogoAPQuotes,
		PL_LogoAPBulkRFQs,
		PL_LogoAPPayments,
		PL_LogoAPPaymentApprovals,
		PL_LogoARInvoices,
		PL_LogoARDeliveryAdvices,
		PL_LogoAROrders,
		PL_LogoARQuotes,
		PL_LogoARFreehandQuotes,
		PL_LogoARReceipts,
		PL_LogoARCollectionLetters,
		PL_LogoARCustomerStatements,
		PL_LogoARSalesStatements,
		PL_LogoExcelOrderForm,
		PL_LogoContractBilling
	}
	public enum EFDPaymentMode
	{
		Cash = 0, Card = 1, Cheque = 2, EFT = 3
	}
	/// <summary>
	/// Purchases is 1 here but 0 in AuthorizationType, so the shared names do not share values.
	/// </summary>
	public enum AutoCompleteModuleEnum
	{
		Purchases = 1,
		Sales,
		Inventory
	}
	/// <summary>
	/// Values run from 1 to 16. Some descriptions repeat under different values ("AirtelMoney" for
	/// 6 and 10, "Masterpass" for 9 and 14), and "Mvisa" and "MVISA" differ only in case, so a
	/// description alone does not always identify one member.
	/// </summary>
	public enum FEFTTransactionEnum
	{
		[Description("Kenya Commercial Bank")]
		KCB = 1,
		[Description("Equity Bank Limited")]
		EBL = 2,
		[Description("Absa Bank")]
		ABSA = 3,
		[Description("MPESA")]
		MPESA = 4,
		[Description("EazzyPay")]
		Eazzypay = 5,
		[Description("AirtelMoney")]
		AirtelMoney = 6,
		[Description("TelkomCash")]
		TelkomCash = 7,
		[Description("Mvisa")]
		Mvisa = 8,
		[Description("Masterpass")]
		Masterpass = 9,
		[Description("AirtelMoney")]
		AirtelMoney10 = 10,
		[Description("TelkomMoney")]
		TelkomMoney = 11,
		[Description("United Bank of Africa")]
		UBA = 12,
		[Description("MVISA")]
		MVISA13 = 13,
		[Description("Masterpass")]
		Masterpass14 = 14,
		[Description("Cooperative Bank")]
		COP = 15,
		[Description("Equatorial Commercial Banks")]
		ECB = 16
	}
}
