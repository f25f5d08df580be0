/*
 * Returns a new customer output service on each call; no connection string is taken, so no
 * provider or repository is built here.
 */
using MELRONIX.Application.IServices.AccountsReceivable.BatchSending;
using MELRONIX.Infrastructure.Service.AccountsReceivable.BatchSending;

namespace MELRONIX.Infrastructure.Factory.AccountsReceivable.BatchSending;

public static class CustomerOutputServiceFactory
{
    public static ICustomerOutputService Create()
        => new CustomerOutputService();
}
