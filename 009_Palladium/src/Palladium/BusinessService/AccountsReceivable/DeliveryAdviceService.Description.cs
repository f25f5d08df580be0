/////////////////////////////////////////////////////////////////////////////
//Description: Delivery Advice Service

/////////////////////////////////////////////////////////////////////////////

using Palladium.Entities;
using Palladium.Model;
using System.Transactions;
using System.Data.SqlClient;
using Microsoft.SqlServer.Server;

namespace Palladium.BusinessService.AccountsReceivable
{
    public partial class DeliveryAdviceService : BaseService
    {


    }


}
