/*
 * Reads the tblCoOpt settings rows and maps their email and SMTP columns onto CoOptEntity objects
 * for callers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Palladium.Entities;
using Palladium.Model;

namespace Palladium.BusinessService.AccountsReceivable
{
    public class OrderItemImportService: BaseService
    {
        public OrderItemImportService() : base(false)
        {
        }

        #region Get Co-Opts
        public IEnumerable<CoOptEntity> GetCoOpts()
        {
            try
            {
                // Select is deferred, so the query runs only when the caller enumerates the
                // result, after this method has returned. Errors raised then are not caught by the
                // catch below, and each enumeration reads the table again.
                return _dBContext.Repository<tblCoOpt>().Table().Select(
                    coOpts => new CoOptEntity
                    {
                      ReadReceipt =   coOpts.bitReadReceipt, 
                      HighPriority =   coOpts.bitHighPriority, 
                      SendDirect =   coOpts.bitSendDirect, 
                      SendOutlook =   coOpts.bitSendOutlook,
                      EmailFrom = coOpts.strEmailFrom,
                      SMTP = coOpts.strSMTP,
                      SMTPAuth = coOpts.bitSMTPAuth,
                      SMTPUser = coOpts.strSMTPUser,
                      SMTPPwd = coOpts.strSMTPPwd,
                      SMTPRequireSSL = coOpts.bitSMTPRequireSSL,
                      SMTPPort = coOpts.intSMTPPort,
                      AddSignature = coOpts.bitAddSignature
                    });
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
