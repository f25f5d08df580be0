using Palladium.Common.Enums;
using Palladium.Model;
using Palladium.Model.Zaltetro;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace Palladium.BusinessService.Zaltetro
{
	public class ZaltetroProductsService : BaseService
	{
		private string _connectionString;

		/// <summary>
		/// Builds a fresh context only when a connection string is supplied; otherwise the context
		/// from the base class is kept.
		/// </summary>
		public ZaltetroProductsService(string connectionString) : base(false)
		{
			_connectionString = connectionString;

			// to prevent resetting of db context when service is called with a given transaction already.
			if (!string.IsNullOrEmpty(_connectionString))
				_dBContext = new Model.DBContext.DbContext(_connectionString);
		}

		/// <summary>
		/// Gets a list of InventoryItemDto objects for use with the Zaltetro API, which are based on the data in the tblInv table.
		/// Each item represents an inventory item with specific details such as name, description, part number, purchase price and type.
		/// This is a call based on the tblInv table, which assumes the database structure and data is present in the database.
		/// </summary>
		/// <returns>A list of 'InventoryItemDto' items that contain the inventory name, description, part number and last unit purchase price for use in the Zaltetro API, based on data in the tblInv table.</returns>
		public List<InventoryItemDto> GetInventoryItemsForZaltetro(bool serviceItem = false)
		{
			try
			{
				var itemsQuery = _dBContext.Repository<tblInv>().Table();

				// Without serviceItem, only Parts are returned. With it, only BoughtInPart and
				// BuyOutPart items are returned, so no call returns both sets.
				if (!serviceItem)
				{
					itemsQuery = itemsQuery
						.Where(inventoryItem => inventoryItem.intType == (int)InventoryType.Item);
				}
				else
				{
					itemsQuery = itemsQuery
						.Where(inventoryItem => inventoryItem.intType == (int)InventoryType.BoughtInPart ||
								inventoryItem.intType == (int)InventoryType.Buyout);
				}

				var inventoryItems = itemsQuery
					.Select(inventoryItem => new InventoryItemDto
					{
						Name = inventoryItem.strDesc,
						Description = inventoryItem.strPOSDesc,
						PartNumber = inventoryItem.strPartNumber,
						LastPPUnit = inventoryItem.decLastPPUnit,
						BuyOut = inventoryItem.intType == (int)InventoryType.Buyout,
						Type = inventoryItem.intType
					}).ToList();

				return inventoryItems;
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Gets a list of 'InventoryItemLocationDTO' items that contain the location name and description. 
		/// This is a method to provide inventory location data for the Zaltetro API, based on the data in the tblInvLoc table.
		/// This is a call based on the tblInvLoc table, which assumes the database structure and data is present in the database.
		/// </summary>
		/// <returns>A list of InventoryItemLocationDTO objects contains the location name and description, for use in the Zaltetro API, based on data in the tblInvLoc table.</returns>
		public List<InventoryItemLocationDTO> GetInventoryLocationDetails()
		{
			try
			{
				var inventoryLocationsQuery = _dBContext.Repository<tblInvLoc>().Table();

				var inventoryLocationsDetails = inventoryLocationsQuery
					.Select(inventoryLocationItem => new InventoryItemLocationDTO
					{
						LocationName = inventoryLocationItem.strLocName,
						Description = inventoryLocationItem.strDesc,
					}).ToList();

				return inventoryLocationsDetails;
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		public List<InventoryItemPriceDto> GetLatestInventoryItemPricesForZaltetro(IEnumerable<string> onlyPartNumbers = null)
		{
			var pricesQ = _dBContext.Repository<tblInvPrice>().Table();

			if (onlyPartNumbers != null)
			{
				// Duplicates are removed ignoring case before the list is used as a SQL IN filter.
				// For example, "ab1" and "AB1" collapse into a single entry.
				var parts = onlyPartNumbers
					.Distinct(StringComparer.OrdinalIgnoreCase)
					.ToList();

				// An empty list is treated the same as null. No filter is applied and prices for
				// every part number are returned.
				if (parts.Count > 0)
					pricesQ = pricesQ.Where(p => parts.Contains(p.strPartNumber));
			}

			// Groups rows by part number and keeps one row per group: the most recently updated
			// one, with the higher uidPriceBasedID breaking ties when two rows share the same
			// dteRowUpdated. Every returned part number therefore appears exactly once.
			var latest = pricesQ
				.GroupBy(p => p.strPartNumber)
				.Select(g => g
					.OrderByDescending(x => x.dteRowUpdated)
					.ThenByDescending(x => x.uidPriceBasedID)
					.FirstOrDefault())
				.Select(p => new InventoryItemPriceDto
				{
					PartNumber = p.strPartNumber,
					Selling = p.decSelling,
					RowUpdated = p.dteRowUpdated
				})
				.ToList();

			return latest;
		}

		/// <summary>
		/// Adds a new sync record to the context.
		/// </summary>
		/// <param name="sync">The sync to be added.</param>
		public void AddProductSyncRecordToContext(tblZaltetroProducts sync)
		{
			var query = @"
		INSERT INTO tblZaltetroProducts (Id, PalladiumPartNumberId, ZaltetroProductId)
		VALUES (@Id, @PartNumber, @ZaltetroId)";

			var parameters = new[]
			{
				new SqlParameter("@Id", sync.Id),
				new SqlParameter("@PartNumber", sync.ObberenPartNumberId),
				new SqlParameter("@ZaltetroId", sync.ZaltetroProductId),
			};

			// Written straight to the database through the context's direct-insert path. No
			// tracked entity is added, so Save is not needed for this row.
			_dBContext.ExecuteInsertDirect(query, parameters);
		}

		public void AddProductLocationsSyncRecordToContext(tblZaltetroProductLocationsSync sync)
		{
			var query = @"
		INSERT INTO tblZaltetroProductLocationsSync (Id, ZaltetroProductLocationId, PalladiumLocationId)
		VALUES (@Id, @ZaltetroId, @PalladiumId)";

			var parameters = new[]
			{
				new SqlParameter("@Id", sync.Id),
				new SqlParameter("@ZaltetroId", sync.ZaltetroProductLocationId),
				new SqlParameter("@PalladiumId", sync.ObberenLocationId)
			};

			// Same direct-insert path as product sync rows; the row is written immediately.
			_dBContext.ExecuteInsertDirect(query, parameters);
		}

		/// <summary>
		/// Releases the connection that the direct inserts keep open. Call it once a batch of sync
		/// inserts has finished.
		/// </summary>
		public void DisposeHeldInsertConnection()
		{
			_dBContext.DisposeHeldInsertConnection();
		}

		/// <summary>
		/// Updates the product sync record in the database.
		/// </summary>
		/// <param name="sync">The sync object containing the updated data.</param>
		public void UpdateProductsSyncToDB(tblZaltetroProducts sync)
		{
			// Retrieve the existing record from the database
			var existingCustomersSyncQuery = _dBContext.Repository<tblZaltetroProducts>().Table()
				.FirstOrDefault(e => e.ObberenPartNumberId == sync.ObberenPartNumberId);

			// If no record is found, throw an exception
			if (existingCustomersSyncQuery == null)
			{
				// The lookup is by part number, so the Id in this message identifies the sync
				// object that was passed in.
				throw new InvalidOperationException($"No record found in DB for Id {sync.Id}");
			}

			// Update the record with the new values
			existingCustomersSyncQuery.ZaltetroProductId = sync.ZaltetroProductId;
			// The record is matched on PalladiumPartNumberId, so in practice only
			// ZaltetroProductId changes here.
			existingCustomersSyncQuery.ObberenPartNumberId = sync.ObberenPartNumberId;

			// Save the changes to the database
			_dBContext.Save();
		}

		/// <summary>
		/// Loads the synced inventory item records from the database.
		/// </summary>
		/// <returns>A list of tblZaltetroProducts objects representing the synced inventory item records from the database.</returns>
		public List<tblZaltetroProducts> LoadSyncedInventoryItemRecordsFromDatabase()
		{
			// Any failure is passed on to the caller, so it is not mistaken for a table with no
			// sync records.
			var syncs = _dBContext.Repository<tblZaltetroProducts>().Table().ToList();

			return syncs ?? new List<tblZaltetroProducts>();
		}
		/// <summary>
		/// Loads synced product location records from the database.
		/// </summary>
		/// <returns>A list of tblZaltetroProductLocationsSync objects representing synced product location records.</returns>
		public List<tblZaltetroProductLocationsSync> LoadSyncedProductLocationRecordsFromDatabase()
		{
			// Any failure is passed on to the caller, so it is not mistaken for a table with no
			// location sync records.
			var syncs = _dBContext.Repository<tblZaltetroProductLocationsSync>().Table().ToList();

			return syncs ?? new List<tblZaltetroProductLocationsSync>();
		}

		/// <summary>
		/// Gets a list of 'InvItemExtDTO' items that contain the inventory location (might have multiple locations for the same item), 
		/// part number and quantity on each location. 
		/// This is a method to provide available inventory quantity data for the Zaltetro API, based on the data in the tblInvExt table.
		/// This is a call based on the tblInvExt table, which assumes the database structure and data is present in the database.
		/// </summary>
		/// <returns>A list of InvItemExtDTO objects contains the Inventory location, quantity (OnHand) and part number, for use in the Zaltetro API, based on data in the tblInvExt table.</returns>
		public List<InvItemExtDTO> GetProductLocationsAndOnHandAmounts()
		{
			try
			{
				var productsLocationQuery = _dBContext.Repository<tblInvExt>().Table();

				// One row per part number and location pair. An item stocked in several locations
				// yields several entries with the same part number.
				var productsLocations = productsLocationQuery
					.Select(inventoryExtItem => new InvItemExtDTO
					{
						PartNumber = inventoryExtItem.strPartNumber,
						LocationName = inventoryExtItem.strLocName,
						OnHand = inventoryExtItem.decOnHand,
					}).ToList();

				return productsLocations;
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Gets a list of 'InventoryLocationDTO' items that contain the location name and description. 
		/// This is a method to provide inventory location data for the Zaltetro API, based on the data in the tblInvLoc table.
		/// This is a call based on the tblInvLoc table, which assumes the database structure and data is present in the database.
		/// </summary>
		/// <returns>A list of InventoryLocationDTO objects contains the location name and description, for use in the Zaltetro API, based on data in the tblInvLoc table.</returns>
		public List<InventoryLocationDTO> GetProductLocations()
		{
			try
			{
				var productLocationsQuery = _dBContext.Repository<tblInvLoc>().Table();

				var productLocations = productLocationsQuery
					.Select(inventoryLocation => new InventoryLocationDTO
					{
						LocationName = inventoryLocation.strLocName,
						Description = inventoryLocation.strDesc,
					}).ToList();

				return productLocations;
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		public List<InventoryItemPriceDto> GetTodayPriceListForItems()
		{
			// Only price lists whose start-to-finish window contains the current server time are
			// used. The promotional price is used only when the flag is set, both promotional
			// dates are present and now falls between them; otherwise the normal selling price is
			// used. A part number can appear once for each active price list that contains it.
			const string currentPricesSql = @"SELECT
					p.strPartNumber,
					ISNULL(
						CASE
							WHEN p.bitPromotionalPricing = 1
							 AND p.dtePromotionalStartDate IS NOT NULL
							 AND p.dtePromotionalEndDate IS NOT NULL
							 AND GETDATE() BETWEEN p.dtePromotionalStartDate AND p.dtePromotionalEndDate
							THEN p.decPromotionalPrice
							ELSE NULL
						END,
						p.decSelling
					) AS Selling
				FROM tblInvPrice p
				INNER JOIN tblPriceListsByDate pl ON p.strPricelist = pl.strPricelist
				WHERE
					GETDATE() BETWEEN pl.dteStartDate AND pl.dteFinishDate
					AND p.strPartNumber IS NOT NULL";

			var list = new List<InventoryItemPriceDto>();

			// Opens its own short-lived connection from the context's connection string and reads
			// through a forward-only reader. It does not use the connection held for direct
			// inserts.
			using (var conn = new SqlConnection(_dBContext.ConnectionString))
			using (var cmd = new SqlCommand(currentPricesSql, conn))
			{
				conn.Open();

				using (var rdr = cmd.ExecuteReader())
				{
					while (rdr.Read())
					{
						var part = rdr.IsDBNull(0) ? null : rdr.GetString(0);
						// A NULL price is read as 0 instead of being skipped, so such rows still
						// produce an entry.
						var price = rdr.IsDBNull(1) ? 0m : rdr.GetDecimal(1);
						// Rows with a blank or whitespace-only part number are dropped, even
						// though the SQL only excludes NULL.
						if (!string.IsNullOrWhiteSpace(part))
							list.Add(new InventoryItemPriceDto { PartNumber = part, Selling = price });
					}
				}
			}

			return list;
		}

	}

}
