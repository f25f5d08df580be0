/*
 * Adds to the tracking-details base a lot balance record, created up front so it is not null. It
 * also adds an expiry date and a has-expiry flag, which are set independently.
 */
using System;
using MELRONIX.Domain.Models.Inventory.Reports;

namespace MELRONIX.Application.DTOs.Responses.Inventory.Reports
{
    public sealed class InventoryLotBalanceDetails : InventoryBinTrackingDetails
    {
        public InventoryLotBalanceRecord Balance { get; set; } = new InventoryLotBalanceRecord();
        public bool HasExpiryDate { get; set; }
        public DateTime? ExpiryDate { get; set; }
    }
}
