/*
 * Loads parcel shipping data for an invoice or order document, plus the parcel type and customer
 * description lookups used alongside it. GetDocParcelData picks the invoice or order tables by
 * transaction type. It returns two lists, the parcel header rows and then the per-line dimension
 * rows, both mapped into the same entity type. Parcel types are read from one table, either as the
 * list of active names or as the default mass and dimensions of one type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Palladium.Entities;
using Palladium.Model;

namespace Palladium.BusinessService.AccountsReceivable
{
    public class SalesInvoiceItemDetailsService : BaseService
    {
        public IEnumerable<List<InvoiceDocParcelsEntity>> GetDocParcelData(int transactionType, string documentId)
        {
            try
            {
                // For a known transaction type the outer list gets exactly two entries: index 0
                // holds parcel rows and index 1 holds dimension rows. Callers read them by
                // position.
                var parcelEntityList = new List<List<InvoiceDocParcelsEntity>>();

                // Any value other than 0, 1 or 9 matches no case, and the method returns an empty
                // outer list.
                switch (transactionType)
                {
                    // Invoice
                    case 0:
                        // Header rows fill waybill, service type, parcel count and sizes, while
                        // LineNo and ParcelType stay at their defaults.
                        parcelEntityList.Add(_dBContext.Repository<tblInvoiceDocParcel>().Table().Where(i => i.strInvDocID == documentId).Select(invDocParcel => new InvoiceDocParcelsEntity
                        {
                            InvDocID = invDocParcel.strInvDocID,
                            WaybillNo = invDocParcel.strWaybillNo,
                            ServiceType = invDocParcel.strServiceType,
                            NoOfParcel = invDocParcel.decNoOfParcel,
                            Mass = invDocParcel.decMass,
                            Height = invDocParcel.decHeight,
                            Length = invDocParcel.decLength,
                            Width = invDocParcel.decWidth
                        }).ToList());
                        // Dimension rows carry a line number, parcel type and sizes but no
                        // document id or waybill. They are told apart from header rows only by
                        // their list index.
                        parcelEntityList.Add(_dBContext.Repository<tblInvoiceDocParcelsDimension>().Table().Where(i => i.strInvDocID == documentId).Select(invDocParcelDetail => new InvoiceDocParcelsEntity
                        {
                            LineNo = invDocParcelDetail.intLineNo,
                            ParcelType = invDocParcelDetail.strParcelType,
                            Mass = invDocParcelDetail.decMass,
                            Height = invDocParcelDetail.decHeight,
                            Length = invDocParcelDetail.decLength,
                            Width = invDocParcelDetail.decWidth
                        }).ToList());
                        break;
                    // Order
                    case 1:
                    // Both 1 and 9 read the order tables, matching on strOrdDocID. That value is
                    // copied into InvDocID, so consumers see the same shape as for invoices.
                    case 9:
                        parcelEntityList.Add(_dBContext.Repository<tblOrderDocParcel>().Table().Where(o => o.strOrdDocID == documentId).Select(invDocParcel => new InvoiceDocParcelsEntity
                        {
                            InvDocID = invDocParcel.strOrdDocID,
                            WaybillNo = invDocParcel.strWaybillNo,
                            ServiceType = invDocParcel.strServiceType,
                            NoOfParcel = invDocParcel.decNoOfParcel,
                            Mass = invDocParcel.decMass,
                            Height = invDocParcel.decHeight,
                            Length = invDocParcel.decLength,
                            Width = invDocParcel.decWidth
                        }).ToList());
                        parcelEntityList.Add(_dBContext.Repository<tblOrderDocParcelsDimension>().Table().Where(o => o.strOrdDocID == documentId).Select(invDocParcelDetail => new InvoiceDocParcelsEntity
                        {
                            LineNo = invDocParcelDetail.intLineNo,
                            ParcelType = invDocParcelDetail.strParcelType,
                            Mass = invDocParcelDetail.decMass,
                            Height = invDocParcelDetail.decHeight,
                            Length = invDocParcelDetail.decLength,
                            Width = invDocParcelDetail.decWidth
                        }).ToList());
                        break;
                }
                return parcelEntityList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public List<string> GetActiveParcelTypes()
        {
            try
            {
                // Returns only parcel types whose inactive flag is false, as plain names in no set
                // order.
                return _dBContext.Repository<tblParcelType>().Table().Where(p => !p.bitInactive).Select(p => p.strParcelType).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public InvoiceDocParcelsEntity GetParcelTypeData(string parcelType)
        {
            try
            {
                // Returns null for an unknown parcel type. Otherwise only the four size fields are
                // set.
                return _dBContext.Repository<tblParcelType>().Table().Where(p => p.strParcelType == parcelType).Select(parcelTypeData => new InvoiceDocParcelsEntity
                {
                    Mass = parcelTypeData.decMass,
                    Height = parcelTypeData.decHeight,
                    Length = parcelTypeData.decLength,
                    Width = parcelTypeData.decWidth
                }).FirstOrDefault();
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        public string GetCustomerDesc(string custName)
        {
            try
            {
                // Returns the description column of the first customer whose name matches, or null
                // if none does.
                return _dBContext.Repository<tblCustomer>().Table().Where(p => p.strCustName == custName)
                    .Select(p => p.strCustDesc).FirstOrDefault();
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        public SalesInvoiceItemDetailsService() : base(false)
        {

        }

    }
}
