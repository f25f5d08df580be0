/*
 * Reads delivery setup for a picker. It returns the nine optional driver, vehicle and route field
 * values from tblOptField, and the active drivers, vehicles or routes mapped into one shared
 * DeliveryPickEntity shape. Both methods query through the inherited _dBContext repositories and
 * return deferred sequences, so the database is read when the caller enumerates the result.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Palladium.Common.Shared;
using System.Data;
using Palladium.Entities;
using Palladium.Model;
using Palladium.Entities.CommonEntity;

namespace Palladium.BusinessService
{
    public class DeliveryPickerService : BaseService
    {
		public DeliveryPickerService() : base(false) { }

		/// <summary>
		/// Projects every tblOptField row. The try block only wraps building the query, so errors
		/// raised while running it appear when the caller enumerates the result.
		/// </summary>
		public IEnumerable<OptFieldsEntity> GetDeliveryOptFields()
		{
			try
			{
				return _dBContext.Repository<tblOptField>().Table().Select(optFields => new OptFieldsEntity
				{
					DelDriver1 = optFields.strDelDriver1,				
					DelDriver2 = optFields.strDelDriver2,
					DelDriver3 = optFields.strDelDriver3,				
					DelVehicle1 = optFields.strDelVehicle1,
					DelVehicle2 = optFields.strDelVehicle2,
					DelVehicle3 = optFields.strDelVehicle3,				
					DelRoute1 = optFields.strDelRoute1,
					DelRoute2 = optFields.strDelRoute2,
					DelRoute3 = optFields.strDelRoute3,
				});
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// deliveryType picks the table: 0 for drivers, 1 for vehicles and 2 for routes. Any other
		/// value leaves result null. Every branch excludes rows whose bitInactive is set.
		/// </summary>
		public IEnumerable<DeliveryPickEntity> GetDeliveryList(int deliveryType, bool isSortByCode)
		{
			try
			{
				IEnumerable<DeliveryPickEntity> result = null;
				if (deliveryType == 0)
				{
					// The OrderBy key is chosen per row from the captured flag: isSortByCode true
					// orders by DeliveryCode and false orders by DeliveryDesc. For example, codes
					// "B","A" with descriptions "Alpha","Zed" sort as A,B by code but as B,A by
					// description.
					result = _dBContext.Repository<tblDeliveryDriver>().Table().Where(d => !d.bitInactive).Select(driver => new DeliveryPickEntity
					{
						DeliveryCode = driver.strDelDriverCode,
						DeliveryDesc = driver.strDelDriverDesc,
						Field1 = driver.strField1,
						Field2 = driver.strField2,
						Field3 = driver.strField3
					}).OrderBy(d => isSortByCode ? d.DeliveryCode : d.DeliveryDesc);
				}
				else if (deliveryType == 1)
				{
					result = _dBContext.Repository<tblDeliveryVehicle>().Table().Where(d => !d.bitInactive).Select(driver => new DeliveryPickEntity
					{
						DeliveryCode = driver.strDelVehicleCode,
						DeliveryDesc = driver.strDelVehicleDesc,
						Field1 = driver.strField1,
						Field2 = driver.strField2,
						Field3 = driver.strField3
					}).OrderBy(d => isSortByCode ? d.DeliveryCode : d.DeliveryDesc);
				}
				else if (deliveryType == 2)
				{
					result = _dBContext.Repository<tblDeliveryRoute>().Table().Where(d => !d.bitInactive).Select(driver => new DeliveryPickEntity
					{
						DeliveryCode = driver.strDelRouteCode,
						DeliveryDesc = driver.strDelRouteDesc,
						Field1 = driver.strField1,
						Field2 = driver.strField2,
						Field3 = driver.strField3
					}).OrderBy(d => isSortByCode ? d.DeliveryCode : d.DeliveryDesc);
				}

				return result;
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
    }
}
