/*
 * Plain data holders for an approval notification, with no behaviour. AuthorizeApproveRejectEntity
 * carries the notification's participants, integer type and status codes, timestamps, device
 * tokens and a raw JSON string, alongside three typed payload objects. NotificationData is a
 * separate flat record of title, item and purchase-order details. Nothing here keeps
 * NotificationJsonData in step with the typed payload properties.
 */
using Palladium.Entities.AccountsPayable;
using Palladium.Entities.AccountsReceivable;
using Palladium.Entities.GeneralLedger;
using System;

namespace Palladium.Entities.CommonEntity
{
    public class AuthorizeApproveRejectEntity
    {
        #region Constructors and Destructor
        #endregion

        #region Properties

        public int NotificationID { get; set; }
        public string SenderName { get; set; }
        public string ApproverName { get; set; }
        public int NotificationType { get; set; }
        public string NotificationJsonData { get; set; }
        public int ApprovalStatus { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public DateTime UpdatedDateTime { get; set; }
        public string UserDeviceToken { get; set; }
        public string ApproverDeviceToken { get; set; }

        /// <summary>
        /// IsAdminAction is a string, unlike the bool IsAdjusting below, so callers compare text
        /// rather than test a flag.
        /// </summary>
        public string IsAdminAction { get; set; }

        public bool IsAdjusting { get; set; }

        public PQNotificationData PQNotificationData { get; set; }

        public CNNotificationData CNNotificationData { get; set; }

        public JENotificationData JENotificationData { get; set; }

        #endregion
    }

    public class NotificationData
    {
        #region Original Properties
        /// <summary>
        /// Prices, dates and totals are all held as strings, so no parsing happens here and their
        /// format is whatever the code that fills them supplies.
        /// </summary>
        public string NotificationTitle { get; set; }
        public string Description { get; set; }
        public string ItemPartNumber { get; set; }
        public string ItemDescription { get; set; }
        public string SellingPrice { get; set; }
        public string ChangedPrice { get; set; }
        public string ReasonCode { get; set; }
        public string PODocumentID { get; set; }
        public string POCreatedBy { get; set; }
        public string POCreatedDate { get; set; }
        public string POApproverName { get; set; }
        public string POTotal { get; set; }
        #endregion
    }
}
