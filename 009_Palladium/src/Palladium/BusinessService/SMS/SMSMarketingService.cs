/*
 * Supplies the SMS marketing screen with the customers to message. Filters come from price lists
 * and six optional customer fields. GetRecOptionFields gives the six field labels, GetFieldData
 * gives the distinct values of the field at the same index, and GetMarketingCustomers turns the
 * chosen filter into customers who have a cell phone. The two date-range choices skip the query
 * filters and call a stored procedure instead.
 */
using Palladium.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;

namespace Palladium.BusinessService.SMS
{
    public class SMSMarketingService : BaseService
    {
        public SMSMarketingService()
            : base(false)
        {
        }

        /// <summary>
        /// Returns every price list name from the price data, sorted by name; duplicate names are
        /// not removed.
        /// </summary>
        public IEnumerable<string> GetPriceLists()
        {
            try
            {
                return _dBContext.Repository<Model.tblPriceData>().Table().OrderBy(p => p.strPricelist)
                                     .Select(data => data.strPricelist);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns six labels in field order in both branches, so list index 0–5 is the
        /// selectedField value that GetFieldData and GetMarketingCustomers expect.
        /// </summary>
        public IEnumerable<string> GetRecOptionFields()
        {
            try
            {
                // Only the first options row is read; if there is none, each label falls back to
                // its default.
                Model.tblOptField OField = _dBContext.Repository<Model.tblOptField>().Table().FirstOrDefault();
                List<string> fields = new List<string>();

                if (OField != null)
                {
                    // A blank label falls back to its default, so an empty strRec1 yields "Field
                    // 1".
                    fields.Add(OField.strRec1.Length > 0 ? OField.strRec1 : "Field 1");
                    fields.Add(OField.strRec2.Length > 0 ? OField.strRec2 : "Field 2");
                    fields.Add(OField.strRec3.Length > 0 ? OField.strRec3 : "Field 3");
                    fields.Add(OField.strRec4.Length > 0 ? OField.strRec4 : "Field 4");
                    fields.Add(OField.strRec5.Length > 0 ? OField.strRec5 : "Field 5");
                    fields.Add(OField.strRec6.Length > 0 ? OField.strRec6 : "Field 6");
                }
                else
                {
                    fields.Add("Field 1");
                    fields.Add("Field 2");
                    fields.Add("Field 3");
                    fields.Add("Field 4");
                    fields.Add("Field 5");
                    fields.Add("Field 6");
                }

                return fields;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Cases 0–5 map to strField1–strField6. Each returns the sorted, distinct, non-empty
        /// values held by customers who have a cell phone, which are the values
        /// GetMarketingCustomers can match.
        /// </summary>
        public IEnumerable<string> GetFieldData(int selectedField)
        {
            try
            {
                switch (selectedField)
                {
                    case 0:
                        return _dBContext.Repository<Model.tblCustomer>().Table().Where(c => c.strCellPhone.Length > 0 && c.strField1.Length > 0)
                                            .OrderBy(p => p.strField1).Select(data => data.strField1).Distinct<string>();
                    case 1:
                        return _dBContext.Repository<Model.tblCustomer>().Table().Where(c => c.strCellPhone.Length > 0 && c.strField2.Length > 0)
                                            .OrderBy(p => p.strField2).Select(data => data.strField2).Distinct<string>();
                    case 2:
                        return _dBContext.Repository<Model.tblCustomer>().Table().Where(c => c.strCellPhone.Length > 0 && c.strField3.Length > 0)
                                            .OrderBy(p => p.strField3).Select(data => data.strField3).Distinct<string>();
                    case 3:
                        return _dBContext.Repository<Model.tblCustomer>().Table().Where(c => c.strCellPhone.Length > 0 && c.strField4.Length > 0)
                                            .OrderBy(p => p.strField4).Select(data => data.strField4).Distinct<string>();
                    case 4:
                        return _dBContext.Repository<Model.tblCustomer>().Table().Where(c => c.strCellPhone.Length > 0 && c.strField5.Length > 0)
                                            .OrderBy(p => p.strField5).Select(data => data.strField5).Distinct<string>();
                    case 5:
                        return _dBContext.Repository<Model.tblCustomer>().Table().Where(c => c.strCellPhone.Length > 0 && c.strField6.Length > 0)
                                            .OrderBy(p => p.strField6).Select(data => data.strField6).Distinct<string>();
                    default:
                        // Any other index, including a negative one, returns price list names
                        // instead, with the same query as GetPriceLists.
                        return _dBContext.Repository<Model.tblPriceData>().Table().OrderBy(p => p.strPricelist).Select(data => data.strPricelist);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Flags are checked in order: either date-range flag sends the request to the stored
        /// procedure, otherwise isAll wins over isPriceList, which wins over isOptionalField.
        /// pricelist is read only on the price-list path, selectedField and selectdFieldData only
        /// on the optional-field path, and startDate and endDate only on the date-range path.
        /// </summary>
        public IEnumerable<CustomerMarketingEntity> GetMarketingCustomers(bool isAll, bool isPriceList, bool isBetween,
                                                                            bool isBetweenWithout, bool isOptionalField, string homeCurrency,
                                                                            string pricelist, DateTime startDate, DateTime endDate,
                                                                            int selectedField, string selectdFieldData)
        {
            try
            {
                if (!isBetween && !isBetweenWithout)
                {
                    // Default filter: every customer with a non-empty cell phone. It stays in
                    // place when no flag is set or when selectedField is outside 0–5.
                    IEnumerable<Model.tblCustomer> data = _dBContext.Repository<Model.tblCustomer>().Table().Where(c => c.strCellPhone.Length > 0);
                    if (isAll)
                    {
                        data = _dBContext.Repository<Model.tblCustomer>().Table().Where(c => c.strCellPhone.Length > 0);
                    }
                    else if (isPriceList)
                    {
                        data = _dBContext.Repository<Model.tblCustomer>().Table().Where(c => c.strCellPhone.Length > 0 && c.strPricelist == pricelist);
                    }
                    else if (isOptionalField)
                    {

                        // selectedField uses the same 0–5 indexing as GetRecOptionFields and
                        // GetFieldData, and the chosen value must match the field exactly.
                        switch (selectedField)
                        {
                            case 0:
                                data = _dBContext.Repository<Model.tblCustomer>().Table().Where(c => c.strCellPhone.Length > 0 && c.strField1 == selectdFieldData);
                                break;
                            case 1:
                                data = _dBContext.Repository<Model.tblCustomer>().Table().Where(c => c.strCellPhone.Length > 0 && c.strField2 == selectdFieldData);
                                break;
                            case 2:
                                data = _dBContext.Repository<Model.tblCustomer>().Table().Where(c => c.strCellPhone.Length > 0 && c.strField3 == selectdFieldData);
                                break;
                            case 3:
                                data = _dBContext.Repository<Model.tblCustomer>().Table().Where(c => c.strCellPhone.Length > 0 && c.strField4 == selectdFieldData);
                                break;
                            case 4:
                                data = _dBContext.Repository<Model.tblCustomer>().Table().Where(c => c.strCellPhone.Length > 0 && c.strField5 == selectdFieldData);
                                break;
                            case 5:
                                data = _dBContext.Repository<Model.tblCustomer>().Table().Where(c => c.strCellPhone.Length > 0 && c.strField6 == selectdFieldData);
                                break;
                        }
                    }

                    // A customer whose currency compares equal to homeCurrency shows decYTDPurch,
                    // and any other customer shows decYTDPurchF. Every row starts unselected, and
                    // rows are sorted by customer name before projection.
                    return data.OrderBy(c => c.strCustName).Select(customer => new CustomerMarketingEntity
                    {
                        Name = customer.strCustName + " " + customer.strCustDesc,
                        City = customer.strCity,
                        CellNumber = customer.strCellPhone,
                        Currency = customer.strCurrency,
                        YTDPurchase = customer.strCurrency.CompareTo(homeCurrency) == 0 ? customer.decYTDPurch : customer.decYTDPurchF,
                        IsSelected = false
                    });
                }
                else
                {
                    // Both date-range cases share one procedure and differ only in the IsBetween
                    // flag, so isBetweenWithout on its own reaches the procedure as IsBetween
                    // false.
                    using (TransactionScope scope = new TransactionScope())
                    {
                        _dBContext.ProcedureName = "SMSMarketingCustBetween";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("Start", startDate);
                        _dBContext.AddParameters("End", endDate);
                        _dBContext.AddParameters("IsBetween", isBetween);
                        _dBContext.AddParameters("HomeCurrency", homeCurrency);
                        var datas = _dBContext.ExecWithStoreProcedure<CustomerMarketingEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                        scope.Complete();
                        return datas;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
