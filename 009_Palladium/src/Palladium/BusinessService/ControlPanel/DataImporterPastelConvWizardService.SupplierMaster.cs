/*
 * Converts the rows of a DataTable into a lazily produced sequence of SqlDataRecord objects that
 * share one fixed 244-column layout, the form SqlClient accepts as the value of a
 * SqlDbType.Structured parameter. The method builds the column metadata and a single record once.
 * For each row it overwrites part of that record's ordinals and yields it, so one record instance
 * is shared by every step of the enumeration. Most values pass through
 * CheckForDBNullValueForDecimal or CheckForDBNullValueForString before conversion, while
 * CreateDate, On_Hold and bitEvo are read directly.
 */
using System;
using System.Collections;
using System.Collections.Generic; 
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Transactions;
using System.Windows;
using Microsoft.SqlServer.Server;
using Palladium.Common;
using Palladium.Entities;
using Palladium.Model;



namespace Palladium.BusinessService.ControlPanel
{
    public partial class DataImporterPastelConvWizardService : BaseService
    {
        /// <summary>
        /// This is an iterator method, so none of its body runs until the caller starts
        /// enumerating. A null table, a missing column or a value that fails to convert therefore
        /// surfaces during enumeration, after earlier records have already been handed out. Each
        /// new enumeration builds its own metadata and record, and a table with no rows yields an
        /// empty sequence. Because every step returns the same SqlDataRecord refilled with the next
        /// row, buffering the results with something like ToList leaves a list of references to one
        /// record that holds only the last row's values.
        /// </summary>
        private IEnumerable<SqlDataRecord> CreateSqlDataRecordsForUtilityPervSupplierMasterDT(DataTable utilityPervSupplierMasterEntityCollection)
        {
            // Declares 244 columns at ordinals 0 to 243: the identifiers, four 13-column Money
            // groups, the postal address and terms fields, contact and delivery fields, two
            // 13-column CurrBalance groups, UserDefined, Ageing, the descriptive text run at 131
            // to 143, and finally Balance01 to Balance99 at 145 to 243. The setters below address
            // columns by ordinal, so inserting or removing an entry here shifts every later
            // ordinal and its trailing number comment. Each setter must also match the declared
            // type, for example SetInt16 for the SmallInt at 60, or the record rejects the value
            // at run time.
            SqlDataRecord lineRow = new SqlDataRecord(
                     new SqlMetaData("[Category]", SqlDbType.Int),                                         // 0
                     new SqlMetaData("[SupplCode]", SqlDbType.NVarChar, 20),                               // 1 
                     new SqlMetaData("[SupplDesc]", SqlDbType.NVarChar, 150),                              // 2    
                     new SqlMetaData("[BalanceThis01]", SqlDbType.Money),                                  // 3
                     new SqlMetaData("[BalanceThis02]", SqlDbType.Money),                                  // 4
                     new SqlMetaData("[BalanceThis03]", SqlDbType.Money),                                  // 5
                     new SqlMetaData("[BalanceThis04]", SqlDbType.Money),                                  // 6
                     new SqlMetaData("[BalanceThis05]", SqlDbType.Money),                                  // 7
                     new SqlMetaData("[BalanceThis06]", SqlDbType.Money),                                  // 8     
                     new SqlMetaData("[BalanceThis07]", SqlDbType.Money),                                  // 9
                     new SqlMetaData("[BalanceThis08]", SqlDbType.Money),                                  // 10
                     new SqlMetaData("[BalanceThis09]", SqlDbType.Money),                                  // 11
                     new SqlMetaData("[BalanceThis10]", SqlDbType.Money),                                  // 12
                     new SqlMetaData("[BalanceThis11]", SqlDbType.Money),                                  // 13
                     new SqlMetaData("[BalanceThis12]", SqlDbType.Money),                                  // 14
                     new SqlMetaData("[BalanceThis13]", SqlDbType.Money),                                  // 15
                     new SqlMetaData("[BalanceLast01]", SqlDbType.Money),                                  // 16
                     new SqlMetaData("[BalanceLast02]", SqlDbType.Money),                                  // 17
                     new SqlMetaData("[BalanceLast03]", SqlDbType.Money),                                  // 18
                     new SqlMetaData("[BalanceLast04]", SqlDbType.Money),                                  // 19
                     new SqlMetaData("[BalanceLast05]", SqlDbType.Money),                                  // 20
                     new SqlMetaData("[BalanceLast06]", SqlDbType.Money),                                  // 21
                     new SqlMetaData("[BalanceLast07]", SqlDbType.Money),                                  // 22
                     new SqlMetaData("[BalanceLast08]", SqlDbType.Money),                                  // 23
                     new SqlMetaData("[BalanceLast09]", SqlDbType.Money),                                  // 24
                     new SqlMetaData("[BalanceLast10]", SqlDbType.Money),                                  // 25
                     new SqlMetaData("[BalanceLast11]", SqlDbType.Money),                                  // 26
                     new SqlMetaData("[BalanceLast12]", SqlDbType.Money),                                  // 27
                     new SqlMetaData("[BalanceLast13]", SqlDbType.Money),                                  // 28  
                     new SqlMetaData("[SalesThis01]", SqlDbType.Money),                                    // 29
                     new SqlMetaData("[SalesThis02]", SqlDbType.Money),                                    // 30
                     new SqlMetaData("[SalesThis03]", SqlDbType.Money),                                    // 31
                     new SqlMetaData("[SalesThis04]", SqlDbType.Money),                                    // 32
                     new SqlMetaData("[SalesThis05]", SqlDbType.Money),                                    // 33
                     new SqlMetaData("[SalesThis06]", SqlDbType.Money),                                    // 34
                     new SqlMetaData("[SalesThis07]", SqlDbType.Money),                                    // 35
                     new SqlMetaData("[SalesThis08]", SqlDbType.Money),                                    // 36
                     new SqlMetaData("[SalesThis09]", SqlDbType.Money),                                    // 37
                     new SqlMetaData("[SalesThis10]", SqlDbType.Money),                                    // 38
                     new SqlMetaData("[SalesThis11]", SqlDbType.Money),                                    // 39
                     new SqlMetaData("[SalesThis12]", SqlDbType.Money),                                    // 40
                     new SqlMetaData("[SalesThis13]", SqlDbType.Money),                                    // 41
                     new SqlMetaData("[SalesLast01]", SqlDbType.Money),                                    // 42
                     new SqlMetaData("[SalesLast02]", SqlDbType.Money),                                    // 43
                     new SqlMetaData("[SalesLast03]", SqlDbType.Money),                                    // 44
                     new SqlMetaData("[SalesLast04]", SqlDbType.Money),                                    // 45
                     new SqlMetaData("[SalesLast05]", SqlDbType.Money),                                    // 46
                     new SqlMetaData("[SalesLast06]", SqlDbType.Money),                                    // 47
                     new SqlMetaData("[SalesLast07]", SqlDbType.Money),                                    // 48
                     new SqlMetaData("[SalesLast08]", SqlDbType.Money),                                    // 49
                     new SqlMetaData("[SalesLast09]", SqlDbType.Money),                                    // 50
                     new SqlMetaData("[SalesLast10]", SqlDbType.Money),                                    // 51
                     new SqlMetaData("[SalesLast11]", SqlDbType.Money),                                    // 52
                     new SqlMetaData("[SalesLast12]", SqlDbType.Money),                                    // 53
                     new SqlMetaData("[SalesLast13]", SqlDbType.Money),                                    // 54
                     new SqlMetaData("[PostAddress01]", SqlDbType.NVarChar, 40),                           // 55
                     new SqlMetaData("[PostAddress02]", SqlDbType.NVarChar, 40),                           // 56
                     new SqlMetaData("[PostAddress03]", SqlDbType.NVarChar, 40),                           // 57
                     new SqlMetaData("[PostAddress04]", SqlDbType.NVarChar, 40),                           // 58
                     new SqlMetaData("[PostAddress05]", SqlDbType.NVarChar, 40),                           // 59
                     new SqlMetaData("[TaxCode]", SqlDbType.SmallInt),                                     // 60
                     new SqlMetaData("[ExemptRef]", SqlDbType.NChar, 16),                                  // 61
                     new SqlMetaData("[SettlementTerms]", SqlDbType.SmallInt),                             // 62
                     new SqlMetaData("[PaymentTerms]", SqlDbType.Int),                                     // 63
                     new SqlMetaData("[LastCrDate]", SqlDbType.DateTime),                                  // 64
                     new SqlMetaData("[LastCrAmount]", SqlDbType.Money),                                   // 65
                     new SqlMetaData("[Blocked]", SqlDbType.TinyInt),                                      // 66
                     new SqlMetaData("[OpenItem]", SqlDbType.Bit),                                         // 67
                     new SqlMetaData("[OverRideTax]", SqlDbType.TinyInt),                                  // 68
                     new SqlMetaData("[MonthOrDay]", SqlDbType.Bit),                                       // 69
                     new SqlMetaData("[IncExc]", SqlDbType.NChar, 1),                                      // 70
                     new SqlMetaData("[CountryCode]", SqlDbType.NChar, 3),                                 // 71
                     new SqlMetaData("[CurrencyCode]", SqlDbType.Int),                                     // 72
                     new SqlMetaData("[CreditLimit]", SqlDbType.Int),                                      // 73
                     new SqlMetaData("[Contact]", SqlDbType.NChar, 16),                                    // 74
                     new SqlMetaData("[Telephone]", SqlDbType.NVarChar, 25),                               // 75
                     new SqlMetaData("[Cellphone]", SqlDbType.NVarChar, 25),                               // 76
                     new SqlMetaData("[Fax]", SqlDbType.NVarChar, 25),                                     // 77
                     new SqlMetaData("[DelAddress01]", SqlDbType.NVarChar, 30),                            // 78
                     new SqlMetaData("[DelAddress02]", SqlDbType.NVarChar, 30),                            // 79
                     new SqlMetaData("[DelAddress03]", SqlDbType.NVarChar, 30),                            // 80
                     new SqlMetaData("[DelAddress04]", SqlDbType.NVarChar, 30),                            // 81
                     new SqlMetaData("[DelAddress05]", SqlDbType.NVarChar, 30),                            // 82
                     new SqlMetaData("[CurrBalanceThis01]", SqlDbType.Money),                              // 83
                     new SqlMetaData("[CurrBalanceThis02]", SqlDbType.Money),                              // 84
                     new SqlMetaData("[CurrBalanceThis03]", SqlDbType.Money),                              // 85
                     new SqlMetaData("[CurrBalanceThis04]", SqlDbType.Money),                              // 86
                     new SqlMetaData("[CurrBalanceThis05]", SqlDbType.Money),                              // 87
                     new SqlMetaData("[CurrBalanceThis06]", SqlDbType.Money),                              // 88
                     new SqlMetaData("[CurrBalanceThis07]", SqlDbType.Money),                              // 89
                     new SqlMetaData("[CurrBalanceThis08]", SqlDbType.Money),                              // 90
                     new SqlMetaData("[CurrBalanceThis09]", SqlDbType.Money),                              // 91
                     new SqlMetaData("[CurrBalanceThis10]", SqlDbType.Money),                              // 92
                     new SqlMetaData("[CurrBalanceThis11]", SqlDbType.Money),                              // 93
                     new SqlMetaData("[CurrBalanceThis12]", SqlDbType.Money),                              // 94
                     new SqlMetaData("[CurrBalanceThis13]", SqlDbType.Money),                              // 95
                     new SqlMetaData("[CurrBalanceLast01]", SqlDbType.Money),                              // 96
                     new SqlMetaData("[CurrBalanceLast02]", SqlDbType.Money),                              // 97
                     new SqlMetaData("[CurrBalanceLast03]", SqlDbType.Money),                              // 98
                     new SqlMetaData("[CurrBalanceLast04]", SqlDbType.Money),                              // 99
                     new SqlMetaData("[CurrBalanceLast05]", SqlDbType.Money),                              // 100
                     new SqlMetaData("[CurrBalanceLast06]", SqlDbType.Money),                              // 101
                     new SqlMetaData("[CurrBalanceLast07]", SqlDbType.Money),                              // 102
                     new SqlMetaData("[CurrBalanceLast08]", SqlDbType.Money),                              // 103
                     new SqlMetaData("[CurrBalanceLast09]", SqlDbType.Money),                              // 104
                     new SqlMetaData("[CurrBalanceLast10]", SqlDbType.Money),                              // 105
                     new SqlMetaData("[CurrBalanceLast11]", SqlDbType.Money),                              // 106
                     new SqlMetaData("[CurrBalanceLast12]", SqlDbType.Money),                              // 107
                     new SqlMetaData("[CurrBalanceLast13]", SqlDbType.Money),                              // 108
                     new SqlMetaData("[UserDefined01]", SqlDbType.NChar, 16),                              // 109
                     new SqlMetaData("[UserDefined02]", SqlDbType.NChar, 16),                              // 110
                     new SqlMetaData("[UserDefined03]", SqlDbType.NChar, 16),                              // 111
                     new SqlMetaData("[UserDefined04]", SqlDbType.NChar, 16),                              // 112
                     new SqlMetaData("[UserDefined05]", SqlDbType.NChar, 16),                              // 113
                     new SqlMetaData("[Ageing01]", SqlDbType.Money),                                       // 114
                     new SqlMetaData("[Ageing02]", SqlDbType.Money),                                       // 115
                     new SqlMetaData("[Ageing03]", SqlDbType.Money),                                       // 116
                     new SqlMetaData("[Ageing04]", SqlDbType.Money),                                       // 117
                     new SqlMetaData("[Ageing05]", SqlDbType.Money),                                       // 118
                     new SqlMetaData("[Email]", SqlDbType.NVarChar, 200),                                  // 119
                     new SqlMetaData("[StatPrintorEmail]", SqlDbType.SmallInt),                            // 120
                     new SqlMetaData("[DocPrintorEmail]", SqlDbType.SmallInt),                             // 121
                     new SqlMetaData("[Freight01]", SqlDbType.NChar, 10),                                  // 122
                     new SqlMetaData("[Ship]", SqlDbType.NChar, 16),                                       // 123
                     new SqlMetaData("[Link1099]", SqlDbType.NChar, 1),                                    // 124
                     new SqlMetaData("[DefaultContraAccount]", SqlDbType.NChar, 7),                        // 125
                     new SqlMetaData("[UpdatedOn]", SqlDbType.NChar, 19),                                  // 126
                     new SqlMetaData("[Spare]", SqlDbType.NChar, 12),                                      // 127
                     new SqlMetaData("[CreateDate]", SqlDbType.DateTime),                                  // 128
                     new SqlMetaData("[On_Hold]", SqlDbType.Bit),                                          // 129
                     new SqlMetaData("[BFOpenType]", SqlDbType.Int),                                       // 130
                     new SqlMetaData("[Contact_Person]", SqlDbType.NVarChar, 30),                          // 131
                     new SqlMetaData("[PostPC]", SqlDbType.NVarChar, 15),                                  // 132
                     new SqlMetaData("[Physical1]", SqlDbType.NVarChar, 40),                               // 133
                     new SqlMetaData("[Physical2]", SqlDbType.NVarChar, 40),                               // 134
                     new SqlMetaData("[Physical3]", SqlDbType.NVarChar, 40),                               // 135
                     new SqlMetaData("[Physical4]", SqlDbType.NVarChar, 40),                               // 136
                     new SqlMetaData("[Physical5]", SqlDbType.NVarChar, 40),                               // 137
                     new SqlMetaData("[PhysicalPC]", SqlDbType.NVarChar, 15),                              // 138
                     new SqlMetaData("[Addressee]", SqlDbType.NVarChar, 30),                               // 139
                     new SqlMetaData("[Fax2]", SqlDbType.NVarChar, 25),                                    // 140
                     new SqlMetaData("[Tax_Number]", SqlDbType.NVarChar,50),                               // 141
                     new SqlMetaData("[Registration]", SqlDbType.NVarChar, 20),                            // 142
                     new SqlMetaData("[TermsCode]", SqlDbType.NVarChar, 20),                               // 143
                     new SqlMetaData("[bitEvo]", SqlDbType.Bit),                                           // 144
                     new SqlMetaData("[Balance01]", SqlDbType.Money),                                      // 145
                     new SqlMetaData("[Balance02]", SqlDbType.Money),                                      // 146
                     new SqlMetaData("[Balance03]", SqlDbType.Money),                                      // 147
                     new SqlMetaData("[Balance04]", SqlDbType.Money),                                      // 148
                     new SqlMetaData("[Balance05]", SqlDbType.Money),                                      // 149
                     new SqlMetaData("[Balance06]", SqlDbType.Money),                                      // 150
                     new SqlMetaData("[Balance07]", SqlDbType.Money),                                      // 151
                     new SqlMetaData("[Balance08]", SqlDbType.Money),                                      // 152
                     new SqlMetaData("[Balance09]", SqlDbType.Money),                                      // 153
                     new SqlMetaData("[Balance10]", SqlDbType.Money),                                      // 154
                     new SqlMetaData("[Balance11]", SqlDbType.Money),                                      // 155
                     new SqlMetaData("[Balance12]", SqlDbType.Money),                                      // 156
                     new SqlMetaData("[Balance13]", SqlDbType.Money),                                      // 157
                     new SqlMetaData("[Balance14]", SqlDbType.Money),                                      // 158
                     new SqlMetaData("[Balance15]", SqlDbType.Money),                                      // 159
                     new SqlMetaData("[Balance16]", SqlDbType.Money),                                      // 160
                     new SqlMetaData("[Balance17]", SqlDbType.Money),                                      // 161
                     new SqlMetaData("[Balance18]", SqlDbType.Money),                                      // 162
                     new SqlMetaData("[Balance19]", SqlDbType.Money),                                      // 163
                     new SqlMetaData("[Balance20]", SqlDbType.Money),                                      // 164
                     new SqlMetaData("[Balance21]", SqlDbType.Money),                                      // 165
                     new SqlMetaData("[Balance22]", SqlDbType.Money),                                      // 166
                     new SqlMetaData("[Balance23]", SqlDbType.Money),                                      // 167
                     new SqlMetaData("[Balance24]", SqlDbType.Money),                                      // 168
                     new SqlMetaData("[Balance25]", SqlDbType.Money),                                      // 169
                     new SqlMetaData("[Balance26]", SqlDbType.Money),                                      // 170
                     new SqlMetaData("[Balance27]", SqlDbType.Money),                                      // 171
                     new SqlMetaData("[Balance28]", SqlDbType.Money),                                      // 172
                     new SqlMetaData("[Balance29]", SqlDbType.Money),                                      // 173
                     new SqlMetaData("[Balance30]", SqlDbType.Money),                                      // 174
                     new SqlMetaData("[Balance31]", SqlDbType.Money),                                      // 175
                     new SqlMetaData("[Balance32]", SqlDbType.Money),                                      // 176
                     new SqlMetaData("[Balance33]", SqlDbType.Money),                                      // 177
                     new SqlMetaData("[Balance34]", SqlDbType.Money),                                      // 178
                     new SqlMetaData("[Balance35]", SqlDbType.Money),                                      // 179
                     new SqlMetaData("[Balance36]", SqlDbType.Money),                                      // 180
                     new SqlMetaData("[Balance37]", SqlDbType.Money),                                      // 181
                     new SqlMetaData("[Balance38]", SqlDbType.Money),                                      // 182
                     new SqlMetaData("[Balance39]", SqlDbType.Money),                                      // 183
                     new SqlMetaData("[Balance40]", SqlDbType.Money),                                      // 184
                     new SqlMetaData("[Balance41]", SqlDbType.Money),                                      // 185
                     new SqlMetaData("[Balance42]", SqlDbType.Money),                                      // 186
                     new SqlMetaData("[Balance43]", SqlDbType.Money),                                      // 187
                     new SqlMetaData("[Balance44]", SqlDbType.Money),                                      // 188
                     new SqlMetaData("[Balance45]", SqlDbType.Money),                                      // 189
                     new SqlMetaData("[Balance46]", SqlDbType.Money),                                      // 190
                     new SqlMetaData("[Balance47]", SqlDbType.Money),                                      // 191
                     new SqlMetaData("[Balance48]", SqlDbType.Money),                                      // 192
                     new SqlMetaData("[Balance49]", SqlDbType.Money),                                      // 193
                     new SqlMetaData("[Balance50]", SqlDbType.Money),                                      // 194
                     new SqlMetaData("[Balance51]", SqlDbType.Money),                                      // 195
                     new SqlMetaData("[Balance52]", SqlDbType.Money),                                      // 196
                     new SqlMetaData("[Balance53]", SqlDbType.Money),                                      // 197
                     new SqlMetaData("[Balance54]", SqlDbType.Money),                                      // 198
                     new SqlMetaData("[Balance55]", SqlDbType.Money),                                      // 199
                     new SqlMetaData("[Balance56]", SqlDbType.Money),                                      // 200
                     new SqlMetaData("[Balance57]", SqlDbType.Money),                                      // 201
                     new SqlMetaData("[Balance58]", SqlDbType.Money),                                      // 202
                     new SqlMetaData("[Balance59]", SqlDbType.Money),                                      // 203
                     new SqlMetaData("[Balance60]", SqlDbType.Money),                                      // 204
                     new SqlMetaData("[Balance61]", SqlDbType.Money),                                      // 205
                     new SqlMetaData("[Balance62]", SqlDbType.Money),                                      // 206
                     new SqlMetaData("[Balance63]", SqlDbType.Money),                                      // 207
                     new SqlMetaData("[Balance64]", SqlDbType.Money),                                      // 208
                     new SqlMetaData("[Balance65]", SqlDbType.Money),                                      // 209
                     new SqlMetaData("[Balance66]", SqlDbType.Money),                                      // 210
                     new SqlMetaData("[Balance67]", SqlDbType.Money),                                      // 211
                     new SqlMetaData("[Balance68]", SqlDbType.Money),                                      // 212
                     new SqlMetaData("[Balance69]", SqlDbType.Money),                                      // 213
                     new SqlMetaData("[Balance70]", SqlDbType.Money),                                      // 214
                     new SqlMetaData("[Balance71]", SqlDbType.Money),                                      // 215
                     new SqlMetaData("[Balance72]", SqlDbType.Money),                                      // 216
                     new SqlMetaData("[Balance73]", SqlDbType.Money),                                      // 217
                     new SqlMetaData("[Balance74]", SqlDbType.Money),                                      // 218
                     new SqlMetaData("[Balance75]", SqlDbType.Money),                                      // 219
                     new SqlMetaData("[Balance76]", SqlDbType.Money),                                      // 220
                     new SqlMetaData("[Balance77]", SqlDbType.Money),                                      // 221
                     new SqlMetaData("[Balance78]", SqlDbType.Money),                                      // 222
                     new SqlMetaData("[Balance79]", SqlDbType.Money),                                      // 223
                     new SqlMetaData("[Balance80]", SqlDbType.Money),                                      // 224
                     new SqlMetaData("[Balance81]", SqlDbType.Money),                                      // 225
                     new SqlMetaData("[Balance82]", SqlDbType.Money),                                      // 226
                     new SqlMetaData("[Balance83]", SqlDbType.Money),                                      // 227
                     new SqlMetaData("[Balance84]", SqlDbType.Money),                                      // 228
                     new SqlMetaData("[Balance85]", SqlDbType.Money),                                      // 229
                     new SqlMetaData("[Balance86]", SqlDbType.Money),                                      // 230
                     new SqlMetaData("[Balance87]", SqlDbType.Money),                                      // 231
                     new SqlMetaData("[Balance88]", SqlDbType.Money),                                      // 232
                     new SqlMetaData("[Balance89]", SqlDbType.Money),                                      // 233
                     new SqlMetaData("[Balance90]", SqlDbType.Money),                                      // 234
                     new SqlMetaData("[Balance91]", SqlDbType.Money),                                      // 235
                     new SqlMetaData("[Balance92]", SqlDbType.Money),                                      // 236
                     new SqlMetaData("[Balance93]", SqlDbType.Money),                                      // 237
                     new SqlMetaData("[Balance94]", SqlDbType.Money),                                      // 238
                     new SqlMetaData("[Balance95]", SqlDbType.Money),                                      // 239
                     new SqlMetaData("[Balance96]", SqlDbType.Money),                                      // 240
                     new SqlMetaData("[Balance97]", SqlDbType.Money),                                      // 241
                     new SqlMetaData("[Balance98]", SqlDbType.Money),                                      // 242
                     new SqlMetaData("[Balance99]", SqlDbType.Money)                                       // 243
                );

            // Only ordinals 0 to 2, 55 to 60, 72, 75 to 77, 119 and 128 to 144 are written in this
            // loop, and no Money column is ever written. Every yielded record therefore carries,
            // in all other columns, whatever the record held when it was created. Each ordinal
            // that is written gets a value on every pass, so no row's value can leak into the next
            // row's record.
            foreach (DataRow dataRow in utilityPervSupplierMasterEntityCollection.Rows)
            {
                // Category goes through the decimal null check and then Convert.ToInt32. For a
                // decimal value, Convert.ToInt32 rounds to the nearest integer with ties going to
                // the even one, so 2.5 becomes 2 and 3.5 becomes 4. A value beyond the Int32 range
                // throws OverflowException, which stops the enumeration partway. The DataRow
                // indexer throws ArgumentException if the table has no column with the given name,
                // and that applies to every named lookup in this loop.
                lineRow.SetInt32(0, Convert.ToInt32(CheckForDBNullValueForDecimal(dataRow["Category"])));                          //0
                // Ordinal 1 is NVarChar(20). The result of the string null check is turned into
                // text with ToString before SetString, and every text column below is filled with
                // the same pattern.
                lineRow.SetString(1, (CheckForDBNullValueForString(dataRow["SupplCode"])).ToString());                             //1
                // Ordinal 2 is declared at 150 characters, the widest text column in the layout
                // after Email at 200.
                lineRow.SetString(2, CheckForDBNullValueForString(dataRow["SupplDesc"]).ToString());                               //2

                // The five postal address lines land in consecutive ordinals 55 to 59, each
                // declared at 40 characters. The delivery address block at 78 to 82 is declared at
                // 30 characters but is not filled here.
                lineRow.SetString(55, CheckForDBNullValueForString(dataRow["PostAddress01"]).ToString());                              //55
                lineRow.SetString(56, CheckForDBNullValueForString(dataRow["PostAddress02"]).ToString());                              //56
                lineRow.SetString(57, CheckForDBNullValueForString(dataRow["PostAddress03"]).ToString());                              //57
                lineRow.SetString(58, CheckForDBNullValueForString(dataRow["PostAddress04"]).ToString());                              //58
                lineRow.SetString(59, CheckForDBNullValueForString(dataRow["PostAddress05"]).ToString());                              //59
                // TaxCode is a SmallInt column, so the value is narrowed with Convert.ToInt16 and
                // written with SetInt16. A value outside -32768 to 32767, such as 40000, throws
                // OverflowException. Ordinals 61 to 71, between this column and CurrencyCode, are
                // skipped.
                lineRow.SetInt16(60, Convert.ToInt16(CheckForDBNullValueForDecimal(dataRow["TaxCode"])));                              //60

                // CurrencyCode is an Int column written the same way as Category, with the same
                // rounding and range rules. CreditLimit at 73 and Contact at 74 are left
                // unwritten.
                lineRow.SetInt32(72, Convert.ToInt32(CheckForDBNullValueForDecimal(dataRow["CurrencyCode"])));                         //72

                // Telephone, Cellphone and Fax fill ordinals 75 to 77 in a row, each declared as
                // NVarChar(25).
                lineRow.SetString(75, CheckForDBNullValueForString(dataRow["Telephone"]).ToString());                                  //75

                lineRow.SetString(76, CheckForDBNullValueForString(dataRow["Cellphone"]).ToString());                                  //76

                // Fax at 77 is the last column written before the jump to Email. Fax2 at 140 is a
                // separate column with the same width.
                lineRow.SetString(77, CheckForDBNullValueForString(dataRow["Fax"]).ToString());                                         //77

                // Email, at ordinal 119, is the only column written between 78 and 127. The
                // CurrBalance, UserDefined and Ageing groups around it stay unassigned.
                lineRow.SetString(119, CheckForDBNullValueForString(dataRow["Email"]).ToString());                                      //119


                // Treats both DBNull and a value whose text is empty as missing, so an empty
                // string never reaches Convert.ToDateTime, which would throw FormatException on
                // it. The IsNull test runs first and short-circuits the second check. A value made
                // only of spaces still passes both tests and goes to the conversion.
                if (!dataRow.IsNull("CreateDate") && !string.IsNullOrEmpty(dataRow["CreateDate"].ToString()))
                {
                    // Convert.ToDateTime returns a DateTime value as it is and parses a string
                    // with the current culture. Text written in day/month order can therefore be
                    // read as month/day, or be rejected, depending on the machine running the
                    // import.
                    lineRow.SetDateTime(128, Convert.ToDateTime(dataRow["CreateDate"]));                                                //128
                }
                else
                {
                    // The explicit null matters because the record is reused. Without it, a row
                    // with no CreateDate would carry the previous row's date. For example, if row
                    // 1 has a date and row 2 has none, row 2 is yielded with DBNull at 128 rather
                    // than row 1's value.
                    lineRow.SetDBNull(128);
                }
                 
                // On_Hold is converted without a null check. Convert.ToBoolean gives false for
                // numeric 0 and true for any other number, and it parses the strings True and
                // False without regard to case. It throws FormatException for the string 1 and
                // InvalidCastException for DBNull, so every row needs a usable value here. The
                // bool is then wrapped as SqlBoolean for SetSqlBoolean against the Bit column.
                lineRow.SetSqlBoolean(129, (SqlBoolean)Convert.ToBoolean(dataRow["On_Hold"]));                                          //129
                // BFOpenType uses the same decimal null check and Int32 conversion as Category. It
                // is then wrapped as a non-null SqlInt32 for SetSqlInt32, which stores the same
                // number SetInt32 would.
                lineRow.SetSqlInt32(130, (SqlInt32)Convert.ToInt32(CheckForDBNullValueForDecimal(dataRow["BFOpenType"])));               //130


                // Ordinals 131 to 143 are all NVarChar and are written in an unbroken run with the
                // same string null check, starting with Contact_Person at 30 characters. This is a
                // different column from Contact at 74, which is NChar(16) and is not written.
                lineRow.SetString(131, CheckForDBNullValueForString(dataRow["Contact_Person"]).ToString());                             //131


                // PostPC, at 15 characters, sits at 132, away from the five PostAddress lines at
                // 55 to 59.
                lineRow.SetString(132, CheckForDBNullValueForString(dataRow["PostPC"]).ToString());                                     //132


                // Physical1 to Physical5 occupy ordinals 133 to 137 at 40 characters each, the
                // same width as the postal lines.
                lineRow.SetString(133, CheckForDBNullValueForString(dataRow["Physical1"]).ToString());                                  //133

                lineRow.SetString(134, CheckForDBNullValueForString(dataRow["Physical2"]).ToString());                                  //134

                lineRow.SetString(135, CheckForDBNullValueForString(dataRow["Physical3"]).ToString());                                  //135

                lineRow.SetString(136, CheckForDBNullValueForString(dataRow["Physical4"]).ToString());                                  //136

                // Physical5 at 137 closes the physical address lines, and its postal code follows
                // at 138.
                lineRow.SetString(137, CheckForDBNullValueForString(dataRow["Physical5"]).ToString());                                  //137

                // PhysicalPC has the same 15-character width as PostPC at 132.
                lineRow.SetString(138, CheckForDBNullValueForString(dataRow["PhysicalPC"]).ToString());                                 //138


                // Addressee is declared NVarChar(30), like Contact_Person at 131.
                lineRow.SetString(139, CheckForDBNullValueForString(dataRow["Addressee"]).ToString());                                 //139


                // Fax2 is filled on every row alongside Fax at 77, and both are declared at 25
                // characters.
                lineRow.SetString(140, CheckForDBNullValueForString(dataRow["Fax2"]).ToString());                                       //140


                // Tax_Number is text of up to 50 characters. It is separate from TaxCode at 60,
                // the SmallInt written earlier.
                lineRow.SetString(141, CheckForDBNullValueForString(dataRow["Tax_Number"]).ToString());                                 //141


                // Registration is declared at 20 characters, the same width as SupplCode at
                // ordinal 1.
                lineRow.SetString(142, CheckForDBNullValueForString(dataRow["Registration"]).ToString());                               //142


                // TermsCode is text of up to 20 characters. It is separate from SettlementTerms at
                // 62 (SmallInt) and PaymentTerms at 63 (Int), neither of which is written.
                lineRow.SetString(143, CheckForDBNullValueForString(dataRow["TermsCode"]).ToString());                                  //143


                // bitEvo follows the same conversion rules as On_Hold, including the exception on
                // DBNull, and it is the last column written. Balance01 to Balance99 at 145 to 243
                // are never set.
                lineRow.SetSqlBoolean(144, (SqlBoolean)Convert.ToBoolean(dataRow["bitEvo"]));                                           //144
                
                // Hands out the shared record. Execution resumes here only when the consumer asks
                // for the next item, and only then are the fields overwritten with the next row's
                // values. The consumer therefore has until that request to read or copy what it
                // needs.
                yield return lineRow;
            }
        }

    }
}
