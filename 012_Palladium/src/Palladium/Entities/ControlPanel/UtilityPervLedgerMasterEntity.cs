namespace Palladium.Entities.ControlPanel
{
	/// <summary>
	/// Flat ledger account row whose many numbered columns are kept as separate properties, not
	/// arrays.
	/// </summary>
	public class UtilityPervLedgerMasterEntity : BaseEntity
	{
		/// <summary>
		/// Gets Sets the int FinancialCategory
		/// </summary>
		public int FinancialCategory { get; set; }

		/// <summary>
		/// Gets Sets the string AccNumber
		/// </summary>
		public string AccNumber { get; set; }

		/// <summary>
		/// Gets Sets the string AccDesc
		/// </summary>
		public string AccDesc { get; set; }

		/// <summary>
		/// Gets Sets the short ReportWriterCategory
		/// </summary>
		public short ReportWriterCategory { get; set; }

		/// <summary>
		/// Gets Sets the string LinkCode
		/// </summary>
		public string LinkCode { get; set; }

		/// <summary>
		/// Gets Sets the string GAAPFinCat
		/// </summary>
		public string GAAPFinCat { get; set; }

		/// <summary>
		/// Gets Sets the short NumberSubAccs
		/// </summary>
		public short NumberSubAccs { get; set; }

		/// <summary>
		/// Gets Sets the decimal BalanceThis01
		/// </summary>
		public decimal BalanceThis01 { get; set; }

		/// <summary>
		/// Gets Sets the decimal BalanceThis02
		/// </summary>
		public decimal BalanceThis02 { get; set; }

		/// <summary>
		/// Gets Sets the decimal BalanceThis03
		/// </summary>
		public decimal BalanceThis03 { get; set; }

		/// <summary>
		/// Gets Sets the decimal BalanceThis04
		/// </summary>
		public decimal BalanceThis04 { get; set; }

		/// <summary>
		/// Gets Sets the decimal BalanceThis05
		/// </summary>
		public decimal BalanceThis05 { get; set; }

		/// <summary>
		/// Gets Sets the decimal BalanceThis06
		/// </summary>
		public decimal BalanceThis06 { get; set; }

		/// <summary>
		/// Gets Sets the decimal BalanceThis07
		/// </summary>
		public decimal BalanceThis07 { get; set; }

		/// <summary>
		/// Gets Sets the decimal BalanceThis08
		/// </summary>
		public decimal BalanceThis08 { get; set; }

		/// <summary>
		/// Gets Sets the decimal BalanceThis09
		/// </summary>
		public decimal BalanceThis09 { get; set; }

		/// <summary>
		/// Gets Sets the decimal BalanceThis10
		/// </summary>
		public decimal BalanceThis10 { get; set; }

		/// <summary>
		/// Gets Sets the decimal BalanceThis11
		/// </summary>
		public decimal BalanceThis11 { get; set; }

		/// <summary>
		/// Gets Sets the decimal BalanceThis12
		/// </summary>
		public decimal BalanceThis12 { get; set; }

		/// <summary>
		/// Gets Sets the decimal BalanceThis13
		/// </summary>
		public decimal BalanceThis13 { get; set; }

		/// <summary>
		/// Gets Sets the decimal BalanceLast01
		/// </summary>
		public decimal BalanceLast01 { get; set; }

		/// <summary>
		/// Gets Sets the decimal BalanceLast02
		/// </summary>
		public decimal BalanceLast02 { get; set; }

		/// <summary>
		/// Gets Sets the decimal BalanceLast03
		/// </summary>
		public decimal BalanceLast03 { get; set; }

		/// <summary>
		/// Gets Sets the decimal BalanceLast04
		/// </summary>
		public decimal BalanceLast04 { get; set; }

		/// <summary>
		/// Gets Sets the decimal BalanceLast05
		/// </summary>
		public decimal BalanceLast05 { get; set; }

		/// <summary>
		/// Gets Sets the decimal BalanceLast06
		/// </summary>
		public decimal BalanceLast06 { get; set; }

		/// <summary>
		/// Gets Sets the decimal BalanceLast07
		/// </summary>
		public decimal BalanceLast07 { get; set; }

		/// <summary>
		/// Gets Sets the decimal BalanceLast08
		/// </summary>
		public decimal BalanceLast08 { get; set; }

		/// <summary>
		/// Gets Sets the decimal BalanceLast09
		/// </summary>
		public decimal BalanceLast09 { get; set; }

		/// <summary>
		/// Gets Sets the decimal BalanceLast10
		/// </summary>
		public decimal BalanceLast10 { get; set; }

		/// <summary>
		/// Gets Sets the decimal BalanceLast11
		/// </summary>
		public decimal BalanceLast11 { get; set; }

		/// <summary>
		/// Gets Sets the decimal BalanceLast12
		/// </summary>
		public decimal BalanceLast12 { get; set; }

		/// <summary>
		/// Gets Sets the decimal BalanceLast13
		/// </summary>
		public decimal BalanceLast13 { get; set; }

		/// <summary>
		/// Gets Sets the decimal BudgetThis01
		/// </summary>
		public decimal BudgetThis01 { get; set; }

		/// <summary>
		/// Gets Sets the decimal BudgetThis02
		/// </summary>
		public decimal BudgetThis02 { get; set; }

		/// <summary>
		/// Gets Sets the decimal BudgetThis03
		/// </summary>
		public decimal BudgetThis03 { get; set; }

		/// <summary>
		/// Gets Sets the decimal BudgetThis04
		/// </summary>
		public decimal BudgetThis04 { get; set; }

		/// <summary>
		/// Gets Sets the decimal BudgetThis05
		/// </summary>
		public decimal BudgetThis05 { get; set; }

		/// <summary>
		/// Gets Sets the decimal BudgetThis06
		/// </summary>
		public decimal BudgetThis06 { get; set; }

		/// <summary>
		/// Gets Sets the decimal BudgetThis07
		/// </summary>
		public decimal BudgetThis07 { get; set; }

		/// <summary>
		/// Gets Sets the decimal BudgetThis08
		/// </summary>
		public decimal BudgetThis08 { get; set; }

		/// <summary>
		/// Gets Sets the decimal BudgetThis09
		/// </summary>
		public decimal BudgetThis09 { get; set; }

		/// <summary>
		/// Gets Sets the decimal BudgetThis10
		/// </summary>
		public decimal BudgetThis10 { get; set; }

		/// <summary>
		/// Gets Sets the decimal BudgetThis11
		/// </summary>
		public decimal BudgetThis11 { get; set; }

		/// <summary>
		/// Gets Sets the decimal BudgetThis12
		/// </summary>
		public decimal BudgetThis12 { get; set; }

		/// <summary>
		/// Gets Sets the decimal BudgetThis13
		/// </summary>
		public decimal BudgetThis13 { get; set; }

		/// <summary>
		/// Gets Sets the decimal BudgetNext01
		/// </summary>
		public decimal BudgetNext01 { get; set; }

		/// <summary>
		/// Gets Sets the decimal BudgetNext02
		/// </summary>
		public decimal BudgetNext02 { get; set; }

		/// <summary>
		/// Gets Sets the decimal BudgetNext03
		/// </summary>
		public decimal BudgetNext03 { get; set; }

		/// <summary>
		/// Gets Sets the decimal BudgetNext04
		/// </summary>
		public decimal BudgetNext04 { get; set; }

		/// <summary>
		/// Gets Sets the decimal BudgetNext05
		/// </summary>
		public decimal BudgetNext05 { get; set; }

		/// <summary>
		/// Gets Sets the decimal BudgetNext06
		/// </summary>
		public decimal BudgetNext06 { get; set; }

		/// <summary>
		/// Gets Sets the decimal BudgetNext07
		/// </summary>
		public decimal BudgetNext07 { get; set; }

		/// <summary>
		/// Gets Sets the decimal BudgetNext08
		/// </summary>
		public decimal BudgetNext08 { get; set; }

		/// <summary>
		/// Gets Sets the decimal BudgetNext09
		/// </summary>
		public decimal BudgetNext09 { get; set; }

		/// <summary>
		/// Gets Sets the decimal BudgetNext10
		/// </summary>
		public decimal BudgetNext10 { get; set; }

		/// <summary>
		/// Gets Sets the decimal BudgetNext11
		/// </summary>
		public decimal BudgetNext11 { get; set; }

		/// <summary>
		/// Gets Sets the decimal BudgetNext12
		/// </summary>
		public decimal BudgetNext12 { get; set; }

		/// <summary>
		/// Gets Sets the decimal BudgetNext13
		/// </summary>
		public decimal BudgetNext13 { get; set; }

		/// <summary>
		/// Gets Sets the decimal BudgetLast01
		/// </summary>
		public decimal BudgetLast01 { get; set; }

		/// <summary>
		/// Gets Sets the decimal BudgetLast02
		/// </summary>
		public decimal BudgetLast02 { get; set; }

		/// <summary>
		/// Gets Sets the decimal BudgetLast03
		/// </summary>
		public decimal BudgetLast03 { get; set; }

		/// <summary>
		/// Gets Sets the decimal BudgetLast04
		/// </summary>
		public decimal BudgetLast04 { get; set; }

		/// <summary>
		/// Gets Sets the decimal BudgetLast05
		/// </summary>
		public decimal BudgetLast05 { get; set; }

		/// <summary>
		/// Gets Sets the decimal BudgetLast06
		/// </summary>
		public decimal BudgetLast06 { get; set; }

		/// <summary>
		/// Gets Sets the decimal BudgetLast07
		/// </summary>
		public decimal BudgetLast07 { get; set; }

		/// <summary>
		/// Gets Sets the decimal BudgetLast08
		/// </summary>
		public decimal BudgetLast08 { get; set; }

		/// <summary>
		/// Gets Sets the decimal BudgetLast09
		/// </summary>
		public decimal BudgetLast09 { get; set; }

		/// <summary>
		/// Gets Sets the decimal BudgetLast10
		/// </summary>
		public decimal BudgetLast10 { get; set; }

		/// <summary>
		/// Gets Sets the decimal BudgetLast11
		/// </summary>
		public decimal BudgetLast11 { get; set; }

		/// <summary>
		/// Gets Sets the decimal BudgetLast12
		/// </summary>
		public decimal BudgetLast12 { get; set; }

		/// <summary>
		/// Gets Sets the decimal BudgetLast13
		/// </summary>
		public decimal BudgetLast13 { get; set; }

		/// <summary>
		/// Gets Sets the string Blocked
		/// </summary>
		public string Blocked { get; set; }

		/// <summary>
		/// Gets Sets the short TaxType
		/// </summary>
		public short TaxType { get; set; }

		/// <summary>
		/// Gets Sets the string DefaultTax
		/// </summary>
		public string DefaultTax { get; set; }

		/// <summary>
		/// Gets Sets the bool ActiveAccount
		/// </summary>
		public bool ActiveAccount { get; set; }

		/// <summary>
		/// Gets Sets the bool bIsBalanceSheet
		/// </summary>
		public bool bIsBalanceSheet { get; set; }

		/// <summary>
		/// Gets Sets the bool bIsDebit
		/// </summary>
		public bool bIsDebit { get; set; }

		/// <summary>
		/// Gets Sets the bool bitEvo
		/// </summary>
		public bool bitEvo { get; set; }

		/// <summary>
		/// Gets Sets the int UtilityPervLedgerMasterID
		/// </summary>
		public int UtilityPervLedgerMasterID { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance01
		/// </summary>
		public decimal Balance01 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance02
		/// </summary>
		public decimal Balance02 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance03
		/// </summary>
		public decimal Balance03 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance04
		/// </summary>
		public decimal Balance04 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance05
		/// </summary>
		public decimal Balance05 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance06
		/// </summary>
		public decimal Balance06 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance07
		/// </summary>
		public decimal Balance07 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance08
		/// </summary>
		public decimal Balance08 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance09
		/// </summary>
		public decimal Balance09 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance10
		/// </summary>
		public decimal Balance10 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance11
		/// </summary>
		public decimal Balance11 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance12
		/// </summary>
		public decimal Balance12 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance13
		/// </summary>
		public decimal Balance13 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance14
		/// </summary>
		public decimal Balance14 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance15
		/// </summary>
		public decimal Balance15 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance16
		/// </summary>
		public decimal Balance16 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance17
		/// </summary>
		public decimal Balance17 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance18
		/// </summary>
		public decimal Balance18 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance19
		/// </summary>
		public decimal Balance19 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance20
		/// </summary>
		public decimal Balance20 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance21
		/// </summary>
		public decimal Balance21 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance22
		/// </summary>
		public decimal Balance22 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance23
		/// </summary>
		public decimal Balance23 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance24
		/// </summary>
		public decimal Balance24 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance25
		/// </summary>
		public decimal Balance25 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance26
		/// </summary>
		public decimal Balance26 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance27
		/// </summary>
		public decimal Balance27 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance28
		/// </summary>
		public decimal Balance28 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance29
		/// </summary>
		public decimal Balance29 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance30
		/// </summary>
		public decimal Balance30 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance31
		/// </summary>
		public decimal Balance31 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance32
		/// </summary>
		public decimal Balance32 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance33
		/// </summary>
		public decimal Balance33 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance34
		/// </summary>
		public decimal Balance34 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance35
		/// </summary>
		public decimal Balance35 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance36
		/// </summary>
		public decimal Balance36 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance37
		/// </summary>
		public decimal Balance37 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance38
		/// </summary>
		public decimal Balance38 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance39
		/// </summary>
		public decimal Balance39 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance40
		/// </summary>
		public decimal Balance40 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance41
		/// </summary>
		public decimal Balance41 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance42
		/// </summary>
		public decimal Balance42 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance43
		/// </summary>
		public decimal Balance43 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance44
		/// </summary>
		public decimal Balance44 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance45
		/// </summary>
		public decimal Balance45 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance46
		/// </summary>
		public decimal Balance46 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance47
		/// </summary>
		public decimal Balance47 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance48
		/// </summary>
		public decimal Balance48 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance49
		/// </summary>
		public decimal Balance49 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance50
		/// </summary>
		public decimal Balance50 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance51
		/// </summary>
		public decimal Balance51 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance52
		/// </summary>
		public decimal Balance52 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance53
		/// </summary>
		public decimal Balance53 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance54
		/// </summary>
		public decimal Balance54 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance55
		/// </summary>
		public decimal Balance55 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance56
		/// </summary>
		public decimal Balance56 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance57
		/// </summary>
		public decimal Balance57 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance58
		/// </summary>
		public decimal Balance58 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance59
		/// </summary>
		public decimal Balance59 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance60
		/// </summary>
		public decimal Balance60 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance61
		/// </summary>
		public decimal Balance61 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance62
		/// </summary>
		public decimal Balance62 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance63
		/// </summary>
		public decimal Balance63 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance64
		/// </summary>
		public decimal Balance64 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance65
		/// </summary>
		public decimal Balance65 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance66
		/// </summary>
		public decimal Balance66 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance67
		/// </summary>
		public decimal Balance67 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance68
		/// </summary>
		public decimal Balance68 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance69
		/// </summary>
		public decimal Balance69 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance70
		/// </summary>
		public decimal Balance70 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance71
		/// </summary>
		public decimal Balance71 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance72
		/// </summary>
		public decimal Balance72 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance73
		/// </summary>
		public decimal Balance73 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance74
		/// </summary>
		public decimal Balance74 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance75
		/// </summary>
		public decimal Balance75 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance76
		/// </summary>
		public decimal Balance76 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance77
		/// </summary>
		public decimal Balance77 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance78
		/// </summary>
		public decimal Balance78 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance79
		/// </summary>
		public decimal Balance79 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance80
		/// </summary>
		public decimal Balance80 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance81
		/// </summary>
		public decimal Balance81 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance82
		/// </summary>
		public decimal Balance82 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance83
		/// </summary>
		public decimal Balance83 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance84
		/// </summary>
		public decimal Balance84 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance85
		/// </summary>
		public decimal Balance85 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance86
		/// </summary>
		public decimal Balance86 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance87
		/// </summary>
		public decimal Balance87 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance88
		/// </summary>
		public decimal Balance88 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance89
		/// </summary>
		public decimal Balance89 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance90
		/// </summary>
		public decimal Balance90 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance91
		/// </summary>
		public decimal Balance91 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance92
		/// </summary>
		public decimal Balance92 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance93
		/// </summary>
		public decimal Balance93 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance94
		/// </summary>
		public decimal Balance94 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance95
		/// </summary>
		public decimal Balance95 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance96
		/// </summary>
		public decimal Balance96 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance97
		/// </summary>
		public decimal Balance97 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance98
		/// </summary>
		public decimal Balance98 { get; set; }

		/// <summary>
		/// Gets Sets the decimal Balance99
		/// </summary>
		public decimal Balance99 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance01
		/// </summary>
		public decimal ForBalance01 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance02
		/// </summary>
		public decimal ForBalance02 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance03
		/// </summary>
		public decimal ForBalance03 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance04
		/// </summary>
		public decimal ForBalance04 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance05
		/// </summary>
		public decimal ForBalance05 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance06
		/// </summary>
		public decimal ForBalance06 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance07
		/// </summary>
		public decimal ForBalance07 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance08
		/// </summary>
		public decimal ForBalance08 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance09
		/// </summary>
		public decimal ForBalance09 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance10
		/// </summary>
		public decimal ForBalance10 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance11
		/// </summary>
		public decimal ForBalance11 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance12
		/// </summary>
		public decimal ForBalance12 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance13
		/// </summary>
		public decimal ForBalance13 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance14
		/// </summary>
		public decimal ForBalance14 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance15
		/// </summary>
		public decimal ForBalance15 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance16
		/// </summary>
		public decimal ForBalance16 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance17
		/// </summary>
		public decimal ForBalance17 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance18
		/// </summary>
		public decimal ForBalance18 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance19
		/// </summary>
		public decimal ForBalance19 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance20
		/// </summary>
		public decimal ForBalance20 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance21
		/// </summary>
		public decimal ForBalance21 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance22
		/// </summary>
		public decimal ForBalance22 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance23
		/// </summary>
		public decimal ForBalance23 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance24
		/// </summary>
		public decimal ForBalance24 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance25
		/// </summary>
		public decimal ForBalance25 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance26
		/// </summary>
		public decimal ForBalance26 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance27
		/// </summary>
		public decimal ForBalance27 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance28
		/// </summary>
		public decimal ForBalance28 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance29
		/// </summary>
		public decimal ForBalance29 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance30
		/// </summary>
		public decimal ForBalance30 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance31
		/// </summary>
		public decimal ForBalance31 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance32
		/// </summary>
		public decimal ForBalance32 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance33
		/// </summary>
		public decimal ForBalance33 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance34
		/// </summary>
		public decimal ForBalance34 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance35
		/// </summary>
		public decimal ForBalance35 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance36
		/// </summary>
		public decimal ForBalance36 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance37
		/// </summary>
		public decimal ForBalance37 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance38
		/// </summary>
		public decimal ForBalance38 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance39
		/// </summary>
		public decimal ForBalance39 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance40
		/// </summary>
		public decimal ForBalance40 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance41
		/// </summary>
		public decimal ForBalance41 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance42
		/// </summary>
		public decimal ForBalance42 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance43
		/// </summary>
		public decimal ForBalance43 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance44
		/// </summary>
		public decimal ForBalance44 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance45
		/// </summary>
		public decimal ForBalance45 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance46
		/// </summary>
		public decimal ForBalance46 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance47
		/// </summary>
		public decimal ForBalance47 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance48
		/// </summary>
		public decimal ForBalance48 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance49
		/// </summary>
		public decimal ForBalance49 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance50
		/// </summary>
		public decimal ForBalance50 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance51
		/// </summary>
		public decimal ForBalance51 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance52
		/// </summary>
		public decimal ForBalance52 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance53
		/// </summary>
		public decimal ForBalance53 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance54
		/// </summary>
		public decimal ForBalance54 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance55
		/// </summary>
		public decimal ForBalance55 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance56
		/// </summary>
		public decimal ForBalance56 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance57
		/// </summary>
		public decimal ForBalance57 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance58
		/// </summary>
		public decimal ForBalance58 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance59
		/// </summary>
		public decimal ForBalance59 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance60
		/// </summary>
		public decimal ForBalance60 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance61
		/// </summary>
		public decimal ForBalance61 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance62
		/// </summary>
		public decimal ForBalance62 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance63
		/// </summary>
		public decimal ForBalance63 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance64
		/// </summary>
		public decimal ForBalance64 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance65
		/// </summary>
		public decimal ForBalance65 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance66
		/// </summary>
		public decimal ForBalance66 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance67
		/// </summary>
		public decimal ForBalance67 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance68
		/// </summary>
		public decimal ForBalance68 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance69
		/// </summary>
		public decimal ForBalance69 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance70
		/// </summary>
		public decimal ForBalance70 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance71
		/// </summary>
		public decimal ForBalance71 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance72
		/// </summary>
		public decimal ForBalance72 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance73
		/// </summary>
		public decimal ForBalance73 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance74
		/// </summary>
		public decimal ForBalance74 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance75
		/// </summary>
		public decimal ForBalance75 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance76
		/// </summary>
		public decimal ForBalance76 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance77
		/// </summary>
		public decimal ForBalance77 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance78
		/// </summary>
		public decimal ForBalance78 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance79
		/// </summary>
		public decimal ForBalance79 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance80
		/// </summary>
		public decimal ForBalance80 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance81
		/// </summary>
		public decimal ForBalance81 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance82
		/// </summary>
		public decimal ForBalance82 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance83
		/// </summary>
		public decimal ForBalance83 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance84
		/// </summary>
		public decimal ForBalance84 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance85
		/// </summary>
		public decimal ForBalance85 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance86
		/// </summary>
		public decimal ForBalance86 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance87
		/// </summary>
		public decimal ForBalance87 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance88
		/// </summary>
		public decimal ForBalance88 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance89
		/// </summary>
		public decimal ForBalance89 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance90
		/// </summary>
		public decimal ForBalance90 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance91
		/// </summary>
		public decimal ForBalance91 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance92
		/// </summary>
		public decimal ForBalance92 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance93
		/// </summary>
		public decimal ForBalance93 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance94
		/// </summary>
		public decimal ForBalance94 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance95
		/// </summary>
		public decimal ForBalance95 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance96
		/// </summary>
		public decimal ForBalance96 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance97
		/// </summary>
		public decimal ForBalance97 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance98
		/// </summary>
		public decimal ForBalance98 { get; set; }

		/// <summary>
		/// Gets Sets the decimal ForBalance99
		/// </summary>
		public decimal ForBalance99 { get; set; }
	}
}
