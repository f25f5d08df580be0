using System.Collections.ObjectModel;
using Palladium.BusinessService.AccountsReceivable;
using Palladium.Common.Helpers;
using Palladium.Common.Shared;
using Palladium.Entities;
using Xunit;

namespace Palladium.Tests
{
    public class ReceiptsTests
    {
        // A receipt that hits a duplicate number is renumbered with this text (ReceiptsService, POS).
        [Fact]
        public void ReceiptNumber_PadsToNineDigits_AfterTheOptionalPrefix()
        {
            Assert.Equal("RC-AB-000001235", CommonFunctions.GetNextDocNumberReceipt(1, 1234, "AB"));
            Assert.Equal("RC-000000042", CommonFunctions.GetNextDocNumberReceipt(0, 42, " "));
            Assert.Equal("RC-1234567890", CommonFunctions.GetNextDocNumberReceipt(0, 1234567890));
        }

        // A freehand quote's lines are checked before anything is written; the refusal comes back
        // in ExceptionData, as the SOAP caller reads it.
        [Fact]
        public void FreehandQuote_ProcessDocument_RefusesLinesWithoutPartOrQuantity()
        {
            var service = new FreehandQuotesService();

            var noLines = service.ProcessDocument(new SalesHelperEntity { CustName = "CASH",
                FreehandEntites = new ObservableCollection<FreehandQuotesEntity> { new FreehandQuotesEntity { Qty = 2 } } });
            Assert.Equal(ExceptionMessage.InvalidLineMessage, noLines.ExceptionData.Message);

            var noQuantity = service.ProcessDocument(new SalesHelperEntity { CustName = "CASH",
                FreehandEntites = new ObservableCollection<FreehandQuotesEntity>
                    { new FreehandQuotesEntity { PartNumber = "A100", Qty = 1 }, new FreehandQuotesEntity { PartNumber = "B200" } } });
            Assert.Equal(string.Format(ExceptionMessage.QtyMissingMessage, "B200"), noQuantity.ExceptionData.Message);
            Assert.Null(noQuantity.DocumentNumber);
        }
    }
}
