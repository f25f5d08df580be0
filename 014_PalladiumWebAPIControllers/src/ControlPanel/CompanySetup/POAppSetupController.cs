/*
 * Backs purchase order approval setup through one POAppSetupService. It reads approvers, users,
 * groups, vendors, employees and default notifications, and it saves or deletes approval limits
 * and notification settings. Each action forwards its bound parameters unchanged to one service
 * method inside the base class's HandleException wrapper. The controller adds no validation and
 * holds no state beyond the service reference. Posted entities come in as typed parameters rather
 * than a positional ArrayList, so the request body must match the entity's shape directly.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;
using Palladium.WebAPI.Controllers.Common;
using Palladium.BusinessService.ControlPanel;
using Palladium.Entities;
using Palladium.WebAPI;

namespace Palladium.WebAPI.Controllers.ControlPanel.CompanySetup
{
    public class POAppSetupController : Palladium.WebAPI.Controllers.Common.ApiController
    {
        /// <summary>
        /// Readonly and set once in the constructor, so all actions on an instance share this
        /// service object.
        /// </summary>
        private readonly POAppSetupService _pOAppSetupService;
        public POAppSetupController()
        {
            _pOAppSetupService = new POAppSetupService();
        }

        public HttpResponseMessage GetDefNotification()
        {
            return base.HandleException(() =>
            {
                return _pOAppSetupService.GetDefNotification();
            });
        }
        public HttpResponseMessage GetAllApproversforGridBind()
        {
            return base.HandleException(() =>
            {
                return _pOAppSetupService.GetAllApproversforGridBind();
            });

        }
        /// <summary>
        /// InActive and SQApproverType go through as received. Which users they select, and which
        /// SQApproverType values are meaningful, are rules kept by the service.
        /// </summary>
        public HttpResponseMessage GetUsersData(bool InActive, int SQApproverType)
        {
            return base.HandleException(() =>
            {
                return _pOAppSetupService.GetUsersData(InActive, SQApproverType);
            });

        }
        /// <summary>
        /// Takes the same two filters as the user lookup, which the service applies to groups
        /// instead.
        /// </summary>
        public HttpResponseMessage GetGroupsData(bool InActive, int SQApproverType)
        {
            return base.HandleException(() =>
            {
                return _pOAppSetupService.GetGroupsData(InActive, SQApproverType);
            });

        }
        public HttpResponseMessage GetAllApproversUsers(int approverType)
        {
            return base.HandleException(() =>
            {
                return _pOAppSetupService.GetAllApproversUsers(approverType);
            });

        }
        public HttpResponseMessage GetAllVendorsView()
        {
            return base.HandleException(() =>
            {
                return _pOAppSetupService.GetAllVendorsView();
            });

        }
        public HttpResponseMessage GetAllVendors()
        {
            return base.HandleException(() =>
            {
                return _pOAppSetupService.GetAllVendors();
            });

        }
        public HttpResponseMessage GetAllEmployeesView()
        {
            return base.HandleException(() =>
            {
                return _pOAppSetupService.GetAllEmployeesView();
            });

        } 
        public HttpResponseMessage GetAllEmployees()
        {
            return base.HandleException(() =>
            {
                return _pOAppSetupService.GetAllEmployees();
            });

        }
        [HttpPost]
        public HttpResponseMessage InsertUpdateApprovalsDocLimit(POApprovalsDocLimitEntity pOApprovalsDocLimitEntity)
        {
            return base.HandleException(() =>
            {
                return _pOAppSetupService.InsertUpdateApprovalsDocLimit(pOApprovalsDocLimitEntity);
            });


        } 
        [HttpPost]
        public HttpResponseMessage InsertUpdateApproversVendEmpLimits(vw_PO_Vendor_MonthlyEntity vw_PO_Vendor_MonthlyEntity)
        {
            return base.HandleException(() =>
            {
                return _pOAppSetupService.InsertUpdateApproversVendEmpLimits(vw_PO_Vendor_MonthlyEntity);
            });


        }
        /// <summary>
        /// Deletion is keyed by three values together. None of them is checked here, so a null
        /// userName or a zero groupId reaches the service unchanged.
        /// </summary>
        public HttpResponseMessage DeleteApprovalsDocLimit(string userName, int approverType, int groupId)
        {
            return base.HandleException(() =>
            {
                return _pOAppSetupService.DeleteApprovalsDocLimit(userName,  approverType, groupId);
            });


        }
        public HttpResponseMessage DeleteApproversVendEmpLimits(string VendorEmpName, int approverType)
        {
            return base.HandleException(() =>
            {
                return _pOAppSetupService.DeleteApproversVendEmpLimits(VendorEmpName, approverType);
            });


        }

        public HttpResponseMessage GetCurrencySymbolVend(string vendorName)
        {
            return base.HandleException(() =>
            {
                return _pOAppSetupService.GetCurrencySymbolVend(vendorName);
            });


        }

        [HttpPost]
        public HttpResponseMessage UpdateDefNotifications(List<ApprovalsNotificationsEntity> approvalsNotificationsEntity)
        {
            return base.HandleException(() =>
            {
                return _pOAppSetupService.UpdateDefNotifications(approvalsNotificationsEntity);
            });
        }
    }
}
