/*
 * Checks the business rules of the accounts payable and receivable SOAP services on instances
 * whose constructors never run, so no database is needed. A service instance starts with every
 * field at its default, and a test that needs company options writes the private companyOptions
 * field by reflection before calling the rule. The tests cover document-number parsing, sales
 * enquiry mapping, currency formatting, vendor and inventory validation, and receiving-bin
 * quantities. Each one calls the public method directly and asserts on its result or on the
 * response envelope's counts and per-row messages.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Runtime.Serialization;
using Newtonsoft.Json.Linq;
using Palladium.BusinessService.SoapAPI;
using Palladium.Common.Enums;
using Palladium.Entities;
using Palladium.Entities.AccountsPayable;
using Palladium.Entities.SoapAPI.AP;
using Xunit;

namespace Palladium.Tests
{
    // The SOAP services read the company options from SQL Server in their constructors, so these
    // rules run on instances made without the constructor (the rules themselves touch no field).
    public class SoapApiTests
    {
        /// <summary>
        /// GetUninitializedObject allocates the object and skips every constructor and field
        /// initializer. Any field a rule reads is therefore null or zero unless the test sets it
        /// first.
        /// </summary>
        private static T Service<T>() => (T)FormatterServices.GetUninitializedObject(typeof(T));

        [Fact]
        public void DocNumber_GivesItsLastNumericSegment()
        {
            var service = Service<APSoapAPIService>();

            // The last dash-separated segment "0042" parses to 42, so leading zeros do not matter.
            Assert.Equal(42, service.ExtractLastIDFromDocNumber("PO-7-0042"));
            // A trailing dash leaves an empty last segment, and that yields 0.
            Assert.Equal(0, service.ExtractLastIDFromDocNumber("PO-"));
        }

        [Fact]
        public void SalesEnquiry_NumbersGetTheirPrefix_AndABadDocumentIsRefused()
        {
            var service = Service<ARSoapAPIService>();
            var orders = new List<JObject>
            {
                new JObject { ["DocNo"] = "123" },
                new JObject { ["DocNo"] = "so9" }
            };

            // "123" is numeric and gains the sales order prefix. "so9" is returned unchanged.
            var mapped = service.MapSalesEnquiryDocuments(orders, ARSalesType.SalesOrder);
            var invoices = service.MapSalesEnquiryDocuments(new List<JObject> { new JObject { ["DocNo"] = "77" } }, ARSalesType.Invoice);
            // A four-character currency code is added only after the first mapping, so that
            // mapping saw just the two valid orders.
            orders.Add(new JObject { ["DocNo"] = "5", ["CurrencyCode"] = "RAND" });
            // The one bad document makes the whole call throw, rather than only that row failing.
            var refused = Assert.ThrowsAny<System.Exception>(() => service.MapSalesEnquiryDocuments(orders, ARSalesType.SalesOrder));

            Assert.Equal(new[] { "SO-123", "so9" }, mapped.ConvertAll(d => d.DocumentNumber));
            // DocumentType holds the enum's numeric value narrowed to a byte.
            Assert.Equal((byte)ARSalesType.SalesOrder, mapped[0].DocumentType);
            Assert.Equal("IN-77", invoices[0].DocumentNumber);
            Assert.Equal("The max length for currency code is 3.", refused.Message);
        }

        [Fact]
        public void Amounts_AreFormattedWithTheCurrencysOwnSymbols()
        {
            var service = Service<ARSoapAPIService>();
            // Rand uses a space for thousands, a comma for decimals and two places. Euro leaves
            // both separators unset and keeps one place with the symbol after the amount.
            var rand = new CurrencyEntity { CurrencyCode = "ZAR", CurrencySymbol = "R", ThousandSymbol = " ", DecimalSymbol = ",", DecimalPlaces = 2 };
            var euro = new CurrencyEntity { CurrencyCode = "EUR", CurrencySymbol = "EUR", DecimalPlaces = 1, IsTrailing = true };
            var currencies = new List<CurrencyEntity> { rand, euro };

            // -1234567.891 rounds to 1234567.89 and is grouped as "1 234 567,89". The minus sign
            // comes before the leading "R ".
            Assert.Equal("-R 1 234 567,89", service.FormatNumberToCurrency(-1234567.891m, "ZAR", currencies));
            // 12.34 at one decimal place becomes 12.3, written with a point because no decimal
            // symbol is set.
            Assert.Equal("12.3 EUR", service.FormatNumberToCurrency(12.34m, "EUR", currencies));
        }

        [Fact]
        public void Vendors_WithoutANumberOrOffTheCodingConvention_ComeBackFailed()
        {
            var service = Service<APSoapAPIService>();
            // Coding convention 1 needs segment one to be three alphabetic characters and segment
            // two to be numeric.
            typeof(APSoapAPIService).GetField("companyOptions", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(service,
                new CoOptEntity { PayCodeConvention = 1, PayCodeConSeg1CharCount = 3, PayCodeConSeg1CharType = "A", PayCodeConSeg2CharType = "N" });

            // The first vendor has no number. The second breaks segment one, and the third breaks
            // segment two.
            var response = service.Vendors(new List<Vendor> { new Vendor(), new Vendor { Number = "AB1234" }, new Vendor { Number = "ABC12X" } });

            var errors = response.Vendors.ConvertAll(v => v.ErrorMessage);
            Assert.Equal(0, response.Success);
            // Total counts every submitted vendor, and Success counts only those that passed, here
            // none of the three.
            Assert.Equal(3, response.Total);
            Assert.Equal("Vendor Number is required.", errors[0]);
            // A convention failure message starts by describing the expected format and ends with
            // the segment that failed.
            Assert.StartsWith("Manual - Format: Alpha Character Places: 3; Format: Numeric", errors[1]);
            Assert.EndsWith("Vendor Number AB1234 segment 1 doesn't comply with the Coding Convention Specified in Company Options", errors[1]);
            Assert.EndsWith("Vendor Number ABC12X segment 2 doesn't comply with the Coding Convention Specified in Company Options", errors[2]);
        }

        [Fact]
        public void InventoryItems_TwoWithoutAPartNumberComeBackFailed()
        {
            // companyOptions is left null here, yet each item still gets the missing part number
            // message.
            var response = Service<APSoapAPIService>().InventoryItems(new List<InventoryItem> { new InventoryItem(), new InventoryItem() });

            Assert.Equal(0, response.Success);
            Assert.All(response.InventoryItems, i => Assert.Equal("FAILED", i.Status));
            Assert.All(response.InventoryItems, i => Assert.Equal("Item Part Number is required.", i.ErrorMessage));
        }

        [Fact]
        public void ReceivingBin_GetsTheLinesQuantityOnce_FirstAndOnEdit()
        {
            var service = Service<APSoapAPIService>();
            // Bin handling runs only when AllowBin is set in company options.
            typeof(APSoapAPIService).GetField("companyOptions", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(service, new CoOptEntity { AllowBin = true });
            var bins = new List<InvExtBinEntity> { new InvExtBinEntity { RowId = 1, LocName = "L1", PartNumber = "P1", BinCode = "B1", BinId = 1, ReceivingBin = true, Avail = 10 } };
            var lines = new ObservableCollection<WHReceivingEntity> { new WHReceivingEntity { RowId = 1, Location = "L1", PartNumber = "P1", ReceivedQty = 5 } };
            // The same helper is passed to both calls below. It gives the second call the state it
            // needs to replace, not add to, what the first call booked.
            var helper = new WHReceivingHelperEntity { ListInvBinExtRowid = new List<InvExtBinEntity>() };

            service.CheckQtyAvailableInBin(0, lines, helper, bins);
            Assert.Equal(15, bins[0].Avail);

            lines[0].ReceivedQty = 7;
            service.CheckQtyAvailableInBin(0, lines, helper, bins);
            // After the edit the result is 10 + 7 = 17, not 15 + 7 = 22, so the earlier 5 was
            // taken back.
            Assert.Equal(17, bins[0].Avail);
        }
    }
}
