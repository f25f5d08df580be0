/*
 * Looks up price-check data for a part or a customer: security counts, customer price lists, price
 * and stock rows, descriptions, barcode matches, related company inventory and image counts. The
 * stored procedure calls all follow one sequence on the inherited _dBContext: set ProcedureName,
 * call CreateParameters, add named parameters, then execute with GetExecuteSqlCommand and
 * Parameters. The other methods query tables directly through repositories.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Palladium.Common.Shared;
using System.Data;
using Palladium.Entities;
using Palladium.Model;
using Palladium.Model.DBContext;

namespace Palladium.BusinessService
{
	public class PriceCheckService : BaseService
	{
		public PriceCheckService() : base(false) { }

		/// <summary>
		/// Returns the procedure's first value, so an empty result gives 0.
		/// </summary>
		public int GetInvCatSecCount(string partNumber, string userName)
		{
			try
			{
				_dBContext.ProcedureName = "GetInvCatSecCount";
				_dBContext.CreateParameters();
				_dBContext.AddParameters("PartNumber", partNumber);
				_dBContext.AddParameters("UserName", userName);
				return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Returns null when no customer has exactly that name. Only the description and price list
		/// are filled in.
		/// </summary>
		public CustomerEntity GetCustomerData(string customerName)
		{
			try
			{
				return _dBContext.Repository<tblCustomer>().Table().Where(c => c.strCustName == customerName).Select(customer => new CustomerEntity
				{
					Description = customer.strCustDesc,
					Pricelist = customer.strPricelist
				}).FirstOrDefault();
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		public string GetCustomerPricelist(string customerName)
		{
			try
			{
				// The null-conditional yields null both when the customer is missing and when its
				// price list is null.
				return _dBContext.Repository<tblCustomer>().Table().Where(c => c.strCustName == customerName).FirstOrDefault()?.strPricelist;
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		public IEnumerable<InvPriceEntity> GetInventoryPriceData(string partNumber, string priceList, bool isCustomerPricelist, DateTime sessionDate)
		{
			try
			{
				_dBContext.ProcedureName = "GetInvPriceData";
				_dBContext.CreateParameters();
				_dBContext.AddParameters("PartNumber", partNumber);
				// A null price list is sent as DBNull.Value so the procedure receives SQL NULL
				// instead of a missing value.
				_dBContext.AddParameters("Pricelist", (priceList == null) ? DBNull.Value : (object)priceList);
				_dBContext.AddParameters("IsCustomerPricelist", isCustomerPricelist);
				_dBContext.AddParameters("SessionDate", sessionDate);
				return _dBContext.ExecWithStoreProcedure<InvPriceEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		public IEnumerable<InvExtEntity> GetInventoryStockData(string partNumber, string userName)
		{
			try
			{
				_dBContext.ProcedureName = "GetInvStockData";
				_dBContext.CreateParameters();
				_dBContext.AddParameters("PartNumber", partNumber);
				_dBContext.AddParameters("UserName", userName);
				// A row is kept when LocSecCount is 0, or when LocSecCount is positive and a
				// UserName came back. For example, LocSecCount 2 with an empty UserName is
				// dropped, and rows with negative counts are dropped as well.
				return _dBContext.ExecWithStoreProcedure<InvExtEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).Where(i => i.LocSecCount == 0 || (i.LocSecCount > 0 && !String.IsNullOrEmpty(i.UserName))); ;
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		public string GetInventoryDescription(string partNumber)
		{
			try
			{
				var inventory = _dBContext.Repository<tblInv>().Table().Where(c => c.strPartNumber == partNumber).FirstOrDefault();
				// Returns null when no inventory row has that part number.
				return inventory != null ? inventory.strDesc : null;
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		public InvEntity GetInventoryFromBarcode(string barcode)
		{
			try
			{
				// A part matches if either barcode column equals the input. When several parts
				// match, only the first one returned is used, and no match gives null.
				return _dBContext.Repository<tblInv>().Table().Where(i => i.strBarCode == barcode || i.strBarCode2 == barcode).Select(inventory => new InvEntity
				{
					PartNumber = inventory.strPartNumber,
					Desc = inventory.strDesc					
				}).FirstOrDefault();
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		public IEnumerable<InvVendorEntity> GetRelatedCompanyInv(string partNumber)
		{
			try
			{
				_dBContext.ProcedureName = "GetRelatedCompanyInvData";
				_dBContext.CreateParameters();
				_dBContext.AddParameters("PartNumber", partNumber);
                return _dBContext.ExecWithStoreProcedure<InvVendorEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		public int GetImageCount(String part)
		{
			try
			{
				_dBContext.ProcedureName = "InventoryImageCount";
				_dBContext.CreateParameters();
				_dBContext.AddParameters("PartNumber", part);
				// As with the category security count, an empty result set gives 0.
				return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
	}
}
