/*
 * Answers SOAP enquiries for accounts-receivable sales orders and invoices. It runs stored
 * procedures through the shared _dBContext and turns each returned header into a DocumentEnquiry
 * that carries a customer name and its lines. The by-document methods map the incoming JObject
 * criteria with MapSalesEnquiryDocuments, then rebuild the parameter set for each criterion and
 * run SoapAPIGetSalesEnquiryByDocument with intDocType 1 for orders or 0 for invoices, appending
 * every matching header. The by-date method runs SoapAPIGetSalesEnquiryByDate once for invoices in
 * a day range. For each header the customer description is looked up, and the lines are filled by
 * GetSalesOrderDocumentLines or GetSalesInvoiceDocumentLines, which copy the sales service's line
 * rows field by field, with invoice lines also getting bin and serial detail.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Palladium.Entities;
using Palladium.Entities.SoapAPI.AR;
using DocumentLineBinExtEnquiry = Palladium.Entities.SoapAPI.AP.DocumentLineBinExtEnquiry;
using DocumentLineSerialNumberEnquiry = Palladium.Entities.SoapAPI.AP.DocumentLineSerialNumberEnquiry;
using Palladium.Common;
using Palladium.Model;
using Newtonsoft.Json.Linq;
using System.Data.Common;

namespace Palladium.BusinessService.SoapAPI
{
    public partial class ARSoapAPIService : BaseService
    {
        /// <summary>
        /// Gets sales order enquiries by document.
        /// </summary>
        /// <param name="documentEnquiriesObject">The documentEnquiries object.</param>
        public List<DocumentEnquiry> SalesOrderEnquiriesByDocument(List<JObject> documentEnquiriesObject)
        {
            // Collects headers from all criteria in criterion order with no de-duplication, so a
            // document matched by two criteria appears twice and has its lines loaded twice.
            List<DocumentEnquiry> invoices = new List<DocumentEnquiry>();
            try
            {
                // Converts the raw JSON criteria into DocumentEnquiry objects tagged as sales
                // orders; each one drives one stored-procedure call below, so an empty input list
                // returns an empty result without running the procedure.
                List<DocumentEnquiry> objDocumentEnquiries = MapSalesEnquiryDocuments(documentEnquiriesObject, Common.Enums.ARSalesType.SalesOrder);
                // Set once before the loop because every criterion uses the same procedure; only
                // the parameter set changes per iteration.
                _dBContext.ProcedureName = "SoapAPIGetSalesEnquiryByDocument";
                foreach (var salesOrderEnquiry in objDocumentEnquiries)
                {
                    // Parameters are cleared and recreated for every criterion so that values
                    // built for the previous criterion are not left in _dBContext.Parameters and
                    // sent again with the new ones.
                    _dBContext.ClearParameters();
                    _dBContext.CreateParameters();
                    // Document type 1 selects sales orders in the shared by-document procedure;
                    // the invoice variant sends 0 and names its document parameter strInvDocID
                    // instead of strOrdDocID.
                    _dBContext.AddParameters("intDocType", 1);
                    // Every string criterion follows one rule: null or empty is sent as DBNull,
                    // anything else is sent as given. For example, a criterion with only
                    // DocumentNumber set sends that number and DBNull for every other string
                    // parameter.
                    if (string.IsNullOrEmpty(salesOrderEnquiry.DocumentNumber))
                    {
                        _dBContext.AddParameters("strOrdDocID", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("strOrdDocID", salesOrderEnquiry.DocumentNumber);
                    }
                    // Dates use DefaultDate rather than null to mean "not supplied": a
                    // DocumentDate equal to DefaultDate is sent as DBNull, and any other value is
                    // sent as the DateTime itself.
                    if (salesOrderEnquiry.DocumentDate == DefaultDate)
                    {
                        _dBContext.AddParameters("dteJournalDate", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("dteJournalDate", salesOrderEnquiry.DocumentDate);
                    }
                    if (salesOrderEnquiry.RequiredDate == DefaultDate)
                    {
                        _dBContext.AddParameters("dteRequired", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("dteRequired", salesOrderEnquiry.RequiredDate);
                    }
                    if (string.IsNullOrEmpty(salesOrderEnquiry.UserName))
                    {
                        _dBContext.AddParameters("strUserName", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("strUserName", salesOrderEnquiry.UserName);
                    }

                    // The customer number is sent under the strCustName parameter name; the names
                    // passed here must match the procedure's parameters, not the property names.
                    if (string.IsNullOrEmpty(salesOrderEnquiry.CustomerNumber))
                    {
                        _dBContext.AddParameters("strCustName", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("strCustName", salesOrderEnquiry.CustomerNumber);
                    }

                    if (string.IsNullOrEmpty(salesOrderEnquiry.Reference))
                    {
                        _dBContext.AddParameters("strReference", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("strReference", salesOrderEnquiry.Reference);
                    }

                    if (string.IsNullOrEmpty(salesOrderEnquiry.Notes))
                    {
                        _dBContext.AddParameters("strNotes", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("strNotes", salesOrderEnquiry.Notes);
                    }

                    if (string.IsNullOrEmpty(salesOrderEnquiry.SalesName))
                    {
                        _dBContext.AddParameters("strSalesName", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("strSalesName", salesOrderEnquiry.SalesName);
                    }


                    // AdditionalInfo travels as strAddInfo; the same null-or-empty-to-DBNull rule
                    // applies.
                    if (string.IsNullOrEmpty(salesOrderEnquiry.AdditionalInfo))
                    {
                        _dBContext.AddParameters("strAddInfo", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("strAddInfo", salesOrderEnquiry.AdditionalInfo);
                    }

                    if (string.IsNullOrEmpty(salesOrderEnquiry.CurrencyCode))
                    {
                        _dBContext.AddParameters("strCurrency", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("strCurrency", salesOrderEnquiry.CurrencyCode);
                    }
                    if (string.IsNullOrEmpty(salesOrderEnquiry.Term))
                    {
                        _dBContext.AddParameters("strTerm", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("strTerm", salesOrderEnquiry.Term);
                    }

                    // Field01 to Field12 map to strField1 to strField12 without the leading zero,
                    // so Field05 is sent as strField5.
                    if (string.IsNullOrEmpty(salesOrderEnquiry.Field01))
                    {
                        _dBContext.AddParameters("strField1", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("strField1", salesOrderEnquiry.Field01);
                    }

                    if (string.IsNullOrEmpty(salesOrderEnquiry.Field02))
                    {
                        _dBContext.AddParameters("strField2", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("strField2", salesOrderEnquiry.Field02);
                    }

                    if (string.IsNullOrEmpty(salesOrderEnquiry.Field03))
                    {
                        _dBContext.AddParameters("strField3", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("strField3", salesOrderEnquiry.Field03);
                    }

                    if (string.IsNullOrEmpty(salesOrderEnquiry.Field04))
                    {
                        _dBContext.AddParameters("strField4", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("strField4", salesOrderEnquiry.Field04);
                    }

                    if (string.IsNullOrEmpty(salesOrderEnquiry.Field05))
                    {
                        _dBContext.AddParameters("strField5", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("strField5", salesOrderEnquiry.Field05);
                    }

                    if (string.IsNullOrEmpty(salesOrderEnquiry.Field06))
                    {
                        _dBContext.AddParameters("strField6", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("strField6", salesOrderEnquiry.Field06);
                    }

                    if (string.IsNullOrEmpty(salesOrderEnquiry.Field07))
                    {
                        _dBContext.AddParameters("strField7", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("strField7", salesOrderEnquiry.Field07);
                    }

                    if (string.IsNullOrEmpty(salesOrderEnquiry.Field08))
                    {
                        _dBContext.AddParameters("strField8", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("strField8", salesOrderEnquiry.Field08);
                    }

                    if (string.IsNullOrEmpty(salesOrderEnquiry.Field09))
                    {
                        _dBContext.AddParameters("strField9", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("strField9", salesOrderEnquiry.Field09);
                    }
                    if (string.IsNullOrEmpty(salesOrderEnquiry.Field10))
                    {
                        _dBContext.AddParameters("strField10", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("strField10", salesOrderEnquiry.Field10);
                    }

                    if (string.IsNullOrEmpty(salesOrderEnquiry.Field11))
                    {
                        _dBContext.AddParameters("strField11", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("strField11", salesOrderEnquiry.Field11);
                    }

                    if (string.IsNullOrEmpty(salesOrderEnquiry.Field12))
                    {
                        _dBContext.AddParameters("strField12", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("strField12", salesOrderEnquiry.Field12);
                    }
                    // Status is sent under strStatusTypeCode.
                    if (string.IsNullOrEmpty(salesOrderEnquiry.Status))
                    {
                        _dBContext.AddParameters("strStatusTypeCode", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("strStatusTypeCode", salesOrderEnquiry.Status);
                    }

                    if (string.IsNullOrEmpty(salesOrderEnquiry.PartExtendedDesc))
                    {
                        _dBContext.AddParameters("strPartExtendedDesc", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("strPartExtendedDesc", salesOrderEnquiry.PartExtendedDesc);
                    }




                    // ToList reads the whole result set into memory before the loop below makes
                    // further service calls for customers and lines, so those calls run only after
                    // this procedure's rows are fully read.
                    var execQuery = _dBContext.ExecWithStoreProcedure<DocumentEnquiry>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                    // A criterion that matches nothing contributes no rows, and the loop moves on
                    // to the next criterion.
                    if (execQuery != null && execQuery.Count > 0)
                    {
                        foreach (var dr in execQuery)
                        {

                            // Each header gets the customer description looked up by its
                            // CustomerNumber, one lookup per returned row even when several rows
                            // share a customer.
                            var customerEntity = _objCommonService.GetCustomerDetails(dr.CustomerNumber);
                            dr.CustomerName = customerEntity.Description;
                            // Lines come from a separate query per order, so the number of
                            // database calls grows with the number of matched orders.
                            dr.Lines = GetSalesOrderDocumentLines(dr);
                            invoices.Add(dr);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The list is reset and the exception rethrown, so a failure on any criterion
                // discards the results gathered from earlier criteria and the caller receives no
                // list.
                invoices = new List<DocumentEnquiry>();
                throw ex;
            }
            // Headers are returned in criterion order, and within each criterion in the order the
            // procedure produced them.
            return invoices;
        }
        /// <summary>
        /// Gets the sales order document lines.
        /// </summary>
        /// <param name="document">The document.</param>
        public List<DocumentLineEnquiry> GetSalesOrderDocumentLines(DocumentEnquiry document)
        {
            // Order lines come from the sales service keyed by the header's document number, with
            // the company's GPCalcInvLevel and GPCalcLPP options passed through; the result is
            // copied into a new list before mapping.
            List<OrderDocDTEntity> lineItems = new List<OrderDocDTEntity>(_objSalesService.GetOrderDocDTData(document.DocumentNumber, this.companyOptions.GPCalcInvLevel, this.companyOptions.GPCalcLPP, string.Empty));
            List<DocumentLineEnquiry> lineEnquiryItems = new List<DocumentLineEnquiry>();
            // Each OrderDocDTEntity becomes exactly one DocumentLineEnquiry in the same order, and
            // an empty service result gives an empty Lines list rather than null.
            foreach (var lineItem in lineItems)
            {
                var lineEnquiryItem = new DocumentLineEnquiry();
                lineEnquiryItem.LineNumber = lineItem.LineNo;
                lineEnquiryItem.PartNumber = lineItem.PartNumber;
                lineEnquiryItem.PartDesc = lineItem.PartDesc;
                lineEnquiryItem.Location = lineItem.Location;
                lineEnquiryItem.Quantity = lineItem.Qty;
                // Remaining quantity is filled only for order lines; GetSalesInvoiceDocumentLines
                // leaves QuantityRemain and StockQuantityRemaining unset.
                lineEnquiryItem.QuantityRemain = lineItem.QtyRemaining;
                lineEnquiryItem.UnitOfMeasure = lineItem.UnitOfMeasure;
                lineEnquiryItem.UnitPriceExcl = lineItem.PriceEaExc;
                lineEnquiryItem.LineTotalExcl = lineItem.LineTotExc;
                lineEnquiryItem.LineTaxAmt = lineItem.LineTaxAmt;
                lineEnquiryItem.UnitPriceIncl = lineItem.PriceEaInc;
                lineEnquiryItem.LineTotalIncl = lineItem.LineTotInc;
                lineEnquiryItem.TaxCode = lineItem.TaxCode;
                // UnitPriceExclF is taken from PriceEaExc, the same source as UnitPriceExcl, while
                // the other F-suffixed targets read their own F-suffixed sources.
                lineEnquiryItem.UnitPriceExclF = lineItem.PriceEaExc;
                lineEnquiryItem.LineTotalExclF = lineItem.LineTotExcF;
                lineEnquiryItem.LineTaxAmtF = lineItem.LineTaxAmtF;
                lineEnquiryItem.UnitPriceInclF = lineItem.EaIncTaxF;
                lineEnquiryItem.LineTotalInclF = lineItem.TotIncTaxF;
                lineEnquiryItem.InvField01 = lineItem.InvField1;
                lineEnquiryItem.InvField02 = lineItem.InvField2;
                lineEnquiryItem.InvField03 = lineItem.InvField3;
                lineEnquiryItem.InvField04 = lineItem.InvField4;
                lineEnquiryItem.InvField05 = lineItem.InvField5;
                lineEnquiryItem.InvField06 = lineItem.InvField6;
                lineEnquiryItem.LineField01 = lineItem.LineField1;
                lineEnquiryItem.LineField02 = lineItem.LineField2;
                lineEnquiryItem.LineField03 = lineItem.LineField3;
                lineEnquiryItem.LineField04 = lineItem.LineField4;
                lineEnquiryItem.LineField05 = lineItem.LineField5;
                lineEnquiryItem.LineField06 = lineItem.LineField6;
                lineEnquiryItem.LineField07 = lineItem.LineField7;
                lineEnquiryItem.LineField08 = lineItem.LineField8;
                lineEnquiryItem.LineField09 = lineItem.LineField9;
                lineEnquiryItem.LineField10 = lineItem.LineField10;
                lineEnquiryItem.LineField11 = lineItem.LineField11;
                lineEnquiryItem.LineField12 = lineItem.LineField12;
                lineEnquiryItem.LineDiscountPerc = lineItem.LineDiscPerc;
                lineEnquiryItem.LineDiscountAmt = lineItem.LineDiscAmt;
                lineEnquiryItem.LineDiscountAmtF = lineItem.LineDiscAmtF;
                lineEnquiryItem.StockQuantity = lineItem.StockQty;
                lineEnquiryItem.StockQuantityRemaining = lineItem.StockQtyRemain;
                lineEnquiryItem.StockUnitOfMeasure = lineItem.StockUnit;
                lineEnquiryItem.StandardCost = lineItem.StandardCost;
                lineEnquiryItem.LastPPUnit = lineItem.LastPPUnit;
                // CostOfGoodsSold comes from the order line's Cost, whereas invoice lines read
                // COGS. Order lines get no bin or serial detail in this method.
                lineEnquiryItem.CostOfGoodsSold = lineItem.Cost;





                lineEnquiryItems.Add(lineEnquiryItem);
            }
            return lineEnquiryItems;
        }

        /// <summary>
        /// Gets sales invoice enquiries by date.
        /// </summary>
        /// <param name="from">From date.</param>
        /// <param name="to">The To date.</param>
        public List<DocumentEnquiry> SalesInvoiceEnquiriesByDate(DateTime from, DateTime to)
        {
            // Filled only after the single procedure call succeeds; on any failure the exception
            // propagates and no list is returned.
            List<DocumentEnquiry> invoices = new List<DocumentEnquiry>();
            try
            {

                // Unlike the by-document methods, this runs one query over a date range, so the
                // parameter set is built only once.
                _dBContext.ProcedureName = "SoapAPIGetSalesEnquiryByDate";
                _dBContext.CreateParameters();
                // Document type 0 limits the result to invoices.
                _dBContext.AddParameters("intDocType", 0);
                // The time of day in from and to is ignored. The start is sent as the text of
                // from's date at 00:00:00 and the end as to's date at 23:58:59, so from and to on
                // the same day, whatever their times, give a range covering that day up to
                // 23:58:59.
                _dBContext.AddParameters("DateStart", from.ToString("yyyy/MM/dd 00:00:00"));
                _dBContext.AddParameters("DateEnd", to.ToString("yyyy/MM/dd 23:58:59"));
                var execQuery = _dBContext.ExecWithStoreProcedure<DocumentEnquiry>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                // Save runs on the context after the rows are read and before the customer and
                // line lookups begin.
                _dBContext.Save();
                if (execQuery != null && execQuery.Count > 0)
                {
                    // Each returned invoice header gets its customer description and its lines, as
                    // in the by-document methods.
                    foreach (var dr in execQuery)
                    {

                        var customerEntity = _objCommonService.GetCustomerDetails(dr.CustomerNumber);
                        dr.CustomerName = customerEntity.Description;
                        // Lines, bins and serial numbers are loaded per invoice, so each header
                        // costs at least one further query.
                        dr.Lines = GetSalesInvoiceDocumentLines(dr);
                        invoices.Add(dr);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure resets the list and rethrows, so the caller gets the exception and
                // no partial results.
                invoices = new List<DocumentEnquiry>();
                throw ex;
            }
            return invoices;
        }
        /// <summary>
        /// Gets sales invoice enquiries by document.
        /// </summary>
        /// <param name="documentEnquiriesObject">The documentEnquiries object.</param>
        public List<DocumentEnquiry> SalesInvoiceEnquiriesByDocument(List<JObject> documentEnquiriesObject)
        {
            // Collects invoice headers from every criterion in order, without de-duplication.
            List<DocumentEnquiry> invoices = new List<DocumentEnquiry>();
            try
            {
                // Maps the JSON criteria with the Invoice sales type; the rest of the flow matches
                // SalesOrderEnquiriesByDocument except for the document type and the document
                // parameter name.
                List<DocumentEnquiry> objDocumentEnquiries = MapSalesEnquiryDocuments(documentEnquiriesObject, Common.Enums.ARSalesType.Invoice);
                _dBContext.ProcedureName = "SoapAPIGetSalesEnquiryByDocument";
                // One procedure call per criterion, and each call's rows are appended to the
                // shared result list.
                foreach (var salesInvoiceEnquiry in objDocumentEnquiries)
                {
                    // Parameters are reset for each criterion so nothing from the previous
                    // criterion is carried into this call.
                    _dBContext.ClearParameters();
                    _dBContext.CreateParameters();
                    // Document type 0 selects invoices in the same procedure that orders use with
                    // type 1.
                    _dBContext.AddParameters("intDocType", 0);
                    // The document number goes in strInvDocID here, while the order variant uses
                    // strOrdDocID, so each call sends only one of the two.
                    if (string.IsNullOrEmpty(salesInvoiceEnquiry.DocumentNumber))
                    {
                        _dBContext.AddParameters("strInvDocID", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("strInvDocID", salesInvoiceEnquiry.DocumentNumber);
                    }
                    // A DocumentDate or RequiredDate equal to DefaultDate means no date and
                    // becomes DBNull; any other value is sent as it is.
                    if (salesInvoiceEnquiry.DocumentDate == DefaultDate)
                    {
                        _dBContext.AddParameters("dteJournalDate", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("dteJournalDate", salesInvoiceEnquiry.DocumentDate);
                    }
                    if (salesInvoiceEnquiry.RequiredDate == DefaultDate)
                    {
                        _dBContext.AddParameters("dteRequired", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("dteRequired", salesInvoiceEnquiry.RequiredDate);
                    }
                    if (string.IsNullOrEmpty(salesInvoiceEnquiry.UserName))
                    {
                        _dBContext.AddParameters("strUserName", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("strUserName", salesInvoiceEnquiry.UserName);
                    }

                    // CustomerNumber travels as strCustName, because parameter names follow the
                    // procedure rather than the entity.
                    if (string.IsNullOrEmpty(salesInvoiceEnquiry.CustomerNumber))
                    {
                        _dBContext.AddParameters("strCustName", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("strCustName", salesInvoiceEnquiry.CustomerNumber);
                    }

                    if (string.IsNullOrEmpty(salesInvoiceEnquiry.Reference))
                    {
                        _dBContext.AddParameters("strReference", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("strReference", salesInvoiceEnquiry.Reference);
                    }

                    if (string.IsNullOrEmpty(salesInvoiceEnquiry.Notes))
                    {
                        _dBContext.AddParameters("strNotes", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("strNotes", salesInvoiceEnquiry.Notes);
                    }

                    if (string.IsNullOrEmpty(salesInvoiceEnquiry.SalesName))
                    {
                        _dBContext.AddParameters("strSalesName", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("strSalesName", salesInvoiceEnquiry.SalesName);
                    }


                    if (string.IsNullOrEmpty(salesInvoiceEnquiry.AdditionalInfo))
                    {
                        _dBContext.AddParameters("strAddInfo", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("strAddInfo", salesInvoiceEnquiry.AdditionalInfo);
                    }

                    if (string.IsNullOrEmpty(salesInvoiceEnquiry.CurrencyCode))
                    {
                        _dBContext.AddParameters("strCurrency", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("strCurrency", salesInvoiceEnquiry.CurrencyCode);
                    }
                    if (string.IsNullOrEmpty(salesInvoiceEnquiry.Term))
                    {
                        _dBContext.AddParameters("strTerm", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("strTerm", salesInvoiceEnquiry.Term);
                    }

                    // Custom fields map Field01 through Field12 to strField1 through strField12,
                    // and empty ones become DBNull.
                    if (string.IsNullOrEmpty(salesInvoiceEnquiry.Field01))
                    {
                        _dBContext.AddParameters("strField1", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("strField1", salesInvoiceEnquiry.Field01);
                    }

                    if (string.IsNullOrEmpty(salesInvoiceEnquiry.Field02))
                    {
                        _dBContext.AddParameters("strField2", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("strField2", salesInvoiceEnquiry.Field02);
                    }

                    if (string.IsNullOrEmpty(salesInvoiceEnquiry.Field03))
                    {
                        _dBContext.AddParameters("strField3", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("strField3", salesInvoiceEnquiry.Field03);
                    }

                    if (string.IsNullOrEmpty(salesInvoiceEnquiry.Field04))
                    {
                        _dBContext.AddParameters("strField4", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("strField4", salesInvoiceEnquiry.Field04);
                    }

                    if (string.IsNullOrEmpty(salesInvoiceEnquiry.Field05))
                    {
                        _dBContext.AddParameters("strField5", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("strField5", salesInvoiceEnquiry.Field05);
                    }

                    if (string.IsNullOrEmpty(salesInvoiceEnquiry.Field06))
                    {
                        _dBContext.AddParameters("strField6", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("strField6", salesInvoiceEnquiry.Field06);
                    }

                    if (string.IsNullOrEmpty(salesInvoiceEnquiry.Field07))
                    {
                        _dBContext.AddParameters("strField7", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("strField7", salesInvoiceEnquiry.Field07);
                    }

                    if (string.IsNullOrEmpty(salesInvoiceEnquiry.Field08))
                    {
                        _dBContext.AddParameters("strField8", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("strField8", salesInvoiceEnquiry.Field08);
                    }

                    if (string.IsNullOrEmpty(salesInvoiceEnquiry.Field09))
                    {
                        _dBContext.AddParameters("strField9", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("strField9", salesInvoiceEnquiry.Field09);
                    }
                    if (string.IsNullOrEmpty(salesInvoiceEnquiry.Field10))
                    {
                        _dBContext.AddParameters("strField10", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("strField10", salesInvoiceEnquiry.Field10);
                    }

                    if (string.IsNullOrEmpty(salesInvoiceEnquiry.Field11))
                    {
                        _dBContext.AddParameters("strField11", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("strField11", salesInvoiceEnquiry.Field11);
                    }

                    if (string.IsNullOrEmpty(salesInvoiceEnquiry.Field12))
                    {
                        _dBContext.AddParameters("strField12", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("strField12", salesInvoiceEnquiry.Field12);
                    }
                    if (string.IsNullOrEmpty(salesInvoiceEnquiry.Status))
                    {
                        _dBContext.AddParameters("strStatusTypeCode", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("strStatusTypeCode", salesInvoiceEnquiry.Status);
                    }

                    if (string.IsNullOrEmpty(salesInvoiceEnquiry.PartExtendedDesc))
                    {
                        _dBContext.AddParameters("strPartExtendedDesc", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("strPartExtendedDesc", salesInvoiceEnquiry.PartExtendedDesc);
                    }




                    // Materialized with ToList so all rows are read before the per-row customer
                    // and line lookups start.
                    var execQuery = _dBContext.ExecWithStoreProcedure<DocumentEnquiry>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                    if (execQuery != null && execQuery.Count > 0)
                    {
                        foreach (var dr in execQuery)
                        {

                            var customerEntity = _objCommonService.GetCustomerDetails(dr.CustomerNumber);
                            dr.CustomerName = customerEntity.Description;
                            // Invoice headers get lines with bin and serial detail built by
                            // GetSalesInvoiceDocumentLines.
                            dr.Lines = GetSalesInvoiceDocumentLines(dr);
                            invoices.Add(dr);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure on any criterion resets the list and rethrows, discarding results from
                // earlier criteria.
                invoices = new List<DocumentEnquiry>();
                throw ex;
            }
            return invoices;
        }
        /// <summary>
        /// Gets the sales invoice document lines.
        /// </summary>
        /// <param name="document">The document.</param>
        public List<DocumentLineEnquiry> GetSalesInvoiceDocumentLines(DocumentEnquiry document)
        {
            // Invoice lines come from GetInvoiceDocDT keyed by document number, with the company's
            // GPCalcInvLevel and GPCalcLPP options, a false flag and an empty string passed
            // through; the rows are copied into a new list.
            List<InvoiceDocDTEntity> lineItems = new List<InvoiceDocDTEntity>(_objSalesService.GetInvoiceDocDT(document.DocumentNumber, this.companyOptions.GPCalcInvLevel, this.companyOptions.GPCalcLPP, false, string.Empty));
            List<DocumentLineEnquiry> lineEnquiryItems = new List<DocumentLineEnquiry>();
            // One DocumentLineEnquiry is produced per invoice line in service order, and an empty
            // service result gives an empty list.
            foreach (var lineItem in lineItems)
            {
                var lineEnquiryItem = new DocumentLineEnquiry();
                lineEnquiryItem.LineNumber = lineItem.LineNo;
                lineEnquiryItem.PartNumber = lineItem.PartNumber;
                lineEnquiryItem.PartDesc = lineItem.PartDesc;
                lineEnquiryItem.Location = lineItem.Location;
                lineEnquiryItem.Quantity = lineItem.Qty;
                lineEnquiryItem.UnitOfMeasure = lineItem.UnitOfMeasure;
                lineEnquiryItem.UnitPriceExcl = lineItem.PriceEaExc;
                lineEnquiryItem.LineTotalExcl = lineItem.LineTotExc;
                lineEnquiryItem.LineTaxAmt = lineItem.LineTaxAmt;
                lineEnquiryItem.UnitPriceIncl = lineItem.PriceEaInc;
                lineEnquiryItem.LineTotalIncl = lineItem.LineTotInc;
                lineEnquiryItem.TaxCode = lineItem.TaxCode;
                lineEnquiryItem.UnitPriceExclF = lineItem.PriceEaExc;
                lineEnquiryItem.LineTotalExclF = lineItem.LineTotExcF;
                lineEnquiryItem.LineTaxAmtF = lineItem.LineTaxAmtF;
                lineEnquiryItem.UnitPriceInclF = lineItem.EaIncTaxF;
                lineEnquiryItem.LineTotalInclF = lineItem.TotIncTaxF;
                lineEnquiryItem.InvField01 = lineItem.InvField1;
                lineEnquiryItem.InvField02 = lineItem.InvField2;
                lineEnquiryItem.InvField03 = lineItem.InvField3;
                lineEnquiryItem.InvField04 = lineItem.InvField4;
                lineEnquiryItem.InvField05 = lineItem.InvField5;
                lineEnquiryItem.InvField06 = lineItem.InvField6;
                lineEnquiryItem.LineField01 = lineItem.LineField1;
                lineEnquiryItem.LineField02 = lineItem.LineField2;
                lineEnquiryItem.LineField03 = lineItem.LineField3;
                lineEnquiryItem.LineField04 = lineItem.LineField4;
                lineEnquiryItem.LineField05 = lineItem.LineField5;
                lineEnquiryItem.LineField06 = lineItem.LineField6;
                lineEnquiryItem.LineField07 = lineItem.LineField7;
                lineEnquiryItem.LineField08 = lineItem.LineField8;
                lineEnquiryItem.LineField09 = lineItem.LineField9;
                lineEnquiryItem.LineField10 = lineItem.LineField10;
                lineEnquiryItem.LineField11 = lineItem.LineField11;
                lineEnquiryItem.LineField12 = lineItem.LineField12;
                lineEnquiryItem.LineDiscountPerc = lineItem.LineDiscPerc;
                lineEnquiryItem.LineDiscountAmt = lineItem.LineDiscAmt;
                lineEnquiryItem.LineDiscountAmtF = lineItem.LineDiscAmtF;
                lineEnquiryItem.StockQuantity = lineItem.StockQty;
                lineEnquiryItem.StockUnitOfMeasure = lineItem.StockUnit;
                lineEnquiryItem.StandardCost = lineItem.StandardCost;
                lineEnquiryItem.LastPPUnit = lineItem.LastPPUnit;
                // CostOfGoodsSold comes from COGS here, where order lines use Cost.
                lineEnquiryItem.CostOfGoodsSold = lineItem.COGS;
                // Every invoice line gets a non-null BinIds list. It stays empty, for example,
                // when a serial-tracked line has no serial rows.
                lineEnquiryItem.BinIds = new List<DocumentLineBinExtEnquiry>();
                // Serial- or lot-tracked lines get one bin entry per run of serial rows that share
                // a BinID; other lines get a single bin entry built from the line itself.
                if (lineItem.IsInvSerialType)
                {
                    // Serial rows are fetched per line by document number and line number, so each
                    // tracked line costs one extra query.
                    List<InvoiceOrderDocDTSerialEntity> salesInvLineSerialData = new List<InvoiceOrderDocDTSerialEntity>(_objSalesService.GetInvoiceDocDTSerialData(document.DocumentNumber, lineItem.LineNo));
                    // This first object serves as the comparison point for the first row's BinID;
                    // a fresh entry replaces it as soon as a row's BinID differs.
                    DocumentLineBinExtEnquiry lineBinExtEnquiryItem = new DocumentLineBinExtEnquiry();
                    if (salesInvLineSerialData != null)
                    {
                        lineBinExtEnquiryItem.SerialNumbers = new List<DocumentLineSerialNumberEnquiry>();
                        foreach (InvoiceOrderDocDTSerialEntity item in salesInvLineSerialData)
                        {
                            // Keeps the current group's BinID so that, after the possible switch
                            // below, the code can tell whether this row started a new group.
                            string iPrevBinID = lineBinExtEnquiryItem.BinID;
                            // Grouping follows consecutive runs, not distinct bins. Rows with bins
                            // A, A, B give two entries (A with two serials, B with one), while A,
                            // B, A give three, with A listed twice.
                            if (lineBinExtEnquiryItem.BinID != item.BinID)
                            {
                                lineBinExtEnquiryItem = new DocumentLineBinExtEnquiry();
                                lineBinExtEnquiryItem.SerialNumbers = new List<DocumentLineSerialNumberEnquiry>();
                                lineBinExtEnquiryItem.BinID = item.BinID;
                                // The bin entry's Quantity is the whole line quantity, not the
                                // count or sum of its serial rows; each serial row carries its own
                                // Qty below.
                                lineBinExtEnquiryItem.Quantity = lineItem.Qty;
                                lineBinExtEnquiryItem.BinCode = item.BinCode;
                            }
                            // Each serial row becomes one DocumentLineSerialNumberEnquiry in the
                            // current bin group.
                            DocumentLineSerialNumberEnquiry itemEnquiry = new DocumentLineSerialNumberEnquiry();
                            itemEnquiry.SerialNumber = item.SerialNumber;
                            itemEnquiry.Quantity = item.Qty;
                            itemEnquiry.Unit = item.Unit;
                            itemEnquiry.ID = item.ID;
                            itemEnquiry.ExpiryDateExists = item.IsExpiryDate;
                            // ExpiryDate is converted only when the row reports that an expiry
                            // date exists; otherwise it keeps its default, and ExpiryDateExists
                            // tells consumers whether to read it.
                            if (item.IsExpiryDate)
                            {
                                itemEnquiry.ExpiryDate = Convert.ToDateTime(item.ExpiryDate);
                            }
                            itemEnquiry.SerialLotType = item.SerialLotType;
                            lineBinExtEnquiryItem.SerialNumbers.Add(itemEnquiry);
                            // A group is added to BinIds once, on the row that starts it. Because
                            // the list holds that same object, serials added on later rows of the
                            // same run still appear in it.
                            if (iPrevBinID != item.BinID)
                            {
                                lineEnquiryItem.BinIds.Add(lineBinExtEnquiryItem);
                            }
                        }

                    }

                }
                else
                {

                    // Non-serial lines get exactly one bin entry from the line's own BinID,
                    // BinCode and Qty, with SerialNumbers set to null rather than an empty list.
                    DocumentLineBinExtEnquiry lineBinExtEnquiryItem = new DocumentLineBinExtEnquiry
                    { BinID = lineItem.BinID, BinCode = lineItem.BinCode, Quantity = lineItem.Qty, SerialNumbers = null };
                    lineEnquiryItem.BinIds.Add(lineBinExtEnquiryItem);
                }
                // Each invoice line is added once, after its bin detail is complete, so the
                // service's line order is kept.
                lineEnquiryItems.Add(lineEnquiryItem);
            }
            return lineEnquiryItems;
        }
    }

}
