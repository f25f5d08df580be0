/*
 * Tests the AR SOAP checks. Each test gets an instance from Service with only the company options
 * set, sends customers or sales persons, and reads back the counts and one message per item. An
 * empty tax code is instead refused with an exception.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;
using Palladium.BusinessService.SoapAPI;
using Palladium.Common.Helpers;
using Palladium.Entities;
using Palladium.Entities.SoapAPI.AR;
using Xunit;

namespace Palladium.Tests
{
    // The AR SOAP service reads the company options from SQL Server in its constructor, so these
    // jobs run on an instance made without it, given the options the checks read. Every request
    // here is refused before the service reaches the database.
    public class SoapApiArTests
    {
        /// <summary>
        /// GetUninitializedObject skips constructors and field initialisers, so every other field
        /// stays at its default. Only companyOptions is set, through reflection, and defaults to an
        /// empty CoOptEntity.
        /// </summary>
        private static ARSoapAPIService Service(CoOptEntity options = null)
        {
            var service = (ARSoapAPIService)FormatterServices.GetUninitializedObject(typeof(ARSoapAPIService));
            typeof(ARSoapAPIService).GetField("companyOptions", BindingFlags.Instance | BindingFlags.NonPublic)
                .SetValue(service, options ?? new CoOptEntity());
            return service;
        }

        [Fact]
        public void Customers_RejectedCustomersComeBackFailedWithTheirReason()
        {
            // One customer lacks a number and the other a name. Each gets only its first failing
            // message and status FAILED, so Success is 0 of 2.
            var response = Service().Customers(new List<Customer> { new Customer(), new Customer { Number = "C1" } });

            Assert.Equal(0, response.Success);
            Assert.Equal(2, response.Total);
            Assert.Equal(new[] { "Customer Number is required.", "Customer Name is required." },
                response.Customers.ConvertAll(c => c.ErrorMessage));
            Assert.All(response.Customers, c => Assert.Equal("FAILED", c.Status));
        }

        [Fact]
        public void Customers_NumbersAreHeldToTheCodingConvention()
        {
            // Convention 1 with two segments: the first is three alphabetic characters, the second
            // numeric.
            var options = new CoOptEntity
            {
                RecCodeConvention = 1,
                RecCodeConSeg1CharCount = 3,
                RecCodeConSeg1CharType = "A",
                RecCodeConSeg2CharType = "N"
            };
            // AB1234 has a digit in the third place of segment 1, ABC12X has a letter in segment
            // 2, and ABC123 keeps both segments.
            var response = Service(options).Customers(new List<Customer>
            {
                new Customer { Number = "AB1234" },
                new Customer { Number = "ABC12X" },
                new Customer { Number = "ABC123" }
            });

            var errors = response.Customers.ConvertAll(c => c.ErrorMessage);
            // The message first spells out the convention, then names the number and the failing
            // segment.
            Assert.StartsWith("Manual - Format: Alpha Character Places: 3; Format: Numeric", errors[0]);
            Assert.EndsWith("Customer Number AB1234 segment 1 doesn't comply with the Coding Convention Specified in Company Options", errors[0]);
            Assert.EndsWith("Customer Number ABC12X segment 2 doesn't comply with the Coding Convention Specified in Company Options", errors[1]);
            // A number that keeps the convention goes on to the next check.
            Assert.Equal("Customer Name is required.", errors[2]);
        }

        [Fact]
        public void SalesPersons_WithoutANameAreReportedNotThrown()
        {
            // One sales person has no name, and the other's 51 characters exceed the limit of 50.
            var response = Service().SalesPersons(new List<SalesPerson> { new SalesPerson(), new SalesPerson { SalesName = new string('x', 51) } });

            Assert.Equal(2, response.Total);
            Assert.Equal(new[] { "Sales Name is required.", "The max length for sales name is 50." },
                response.SalesPersons.ConvertAll(s => s.ErrorMessage));
        }

        [Fact]
        public void SalesTax_WithoutATaxCodeIsRefused()
        {
            // Unlike customers and sales persons, an empty tax code throws rather than coming back
            // as a message.
            var ex = Assert.Throws<InvalidUserOperationException>(() => Service().SalesTax(""));
            Assert.Equal("TaxCode required.", ex.Message);
        }
    }
}
