/*
 * Reads customer delivery locations from tblCustomerLoc and writes them back through the
 * ImportCustomerLocation stored procedure. The read maps each row to a CustomerLocEntity and sorts
 * by customer name, then location name. The bulk import calls the procedure once per entity inside
 * one TransactionScope and counts the rows the procedure tags as already existing against the
 * rest. If any call fails, it returns early with the procedure's error text and the failing
 * entity's 1-based position. On that path Complete is never called, so the scope is disposed
 * without committing. The single-item overload sends the same parameters without a scope. Both
 * imports reset the shared _dBContext parameter list with CreateParameters before adding values.
 */
using Palladium.Entities;
using Palladium.Model;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Transactions;
using System.Data.SqlClient;
using System.Data;

namespace Palladium.BusinessService.ControlPanel
{
    public class CustomersDelLocImportExportService : BaseService
    {
        public CustomersDelLocImportExportService():base(false)
        { }

        public IEnumerable<CustomerLocEntity> GetCustomerDelLocData()
        {
            try
            {
                // A null Number becomes an empty string, and the coordinate parts are turned into
                // text with ToString, which follows the current culture's number format.
                var custServ = _dBContext.Repository<Model.tblCustomerLoc>().Table().Select(custDelLoc => 
                new CustomerLocEntity()
                            {
                                CustomerName = custDelLoc.strCustName,
                                LocationName = custDelLoc.strLocName,
                                Street1 = custDelLoc.strStreet1,
                                Street2 = custDelLoc.strStreet2,
                                City = custDelLoc.strCity,
                                Province = custDelLoc.strProvince,
                                Postal = custDelLoc.strPostal,
                                Country = custDelLoc.strCountry,
                                DelRouteCode = custDelLoc.strDelRouteCode,
                                CountryCode = custDelLoc.strCountryCode,
                                SalesName = custDelLoc.strSalesName,
                                DelMethodCode = custDelLoc.strDelMethodCode,
                                Distance = custDelLoc.decDistance,
                                Number = custDelLoc.strNumber == null ? string.Empty : custDelLoc.strNumber,
                                Latitude = custDelLoc.geoCoord.Latitude.ToString(),
                                Longitude = custDelLoc.geoCoord.Longitude.ToString()
                            }).OrderBy(c => c.CustomerName).ThenBy(c => c.LocationName);
                return custServ;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string ImportCustomerDelLoc(ObservableCollection<CustomerLocEntity> customersLocList)
        {
            try
            {
                using (var scope = new TransactionScope())
                {
                    // count is the 1-based position of the entity being processed, so an error on
                    // the third entity returns the error text followed by "3".
                    int count = 0;
                    int exist = 0;
                    int success = 0;

                    foreach (var item in customersLocList)
                    {
                        count += 1;

                        // The procedure name and parameter list are set again on every pass, so
                        // values from the previous entity are not carried over.
                        _dBContext.ProcedureName = "ImportCustomerLocation";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("CustName", item.CustomerName);
                        _dBContext.AddParameters("LocName", item.LocationName);
                        _dBContext.AddParameters("Street1", item.Street1);
                        _dBContext.AddParameters("Street2", item.Street2);
                        _dBContext.AddParameters("City", item.City);
                        _dBContext.AddParameters("Province", item.Province);
                        _dBContext.AddParameters("Postal", item.Postal);
                        _dBContext.AddParameters("Country", item.Country);
                        // Null or empty optional codes are sent as DBNull, so the procedure
                        // receives SQL NULL rather than an empty string. The name and address
                        // fields above are passed exactly as they are.
                        _dBContext.AddParameters("CountryCode", !string.IsNullOrEmpty(item.CountryCode) ? (object)item.CountryCode : DBNull.Value);
                        _dBContext.AddParameters("DelRouteCode", !string.IsNullOrEmpty(item.DelRouteCode) ? (object)item.DelRouteCode : DBNull.Value);
                        _dBContext.AddParameters("SalesName", !string.IsNullOrEmpty(item.SalesName) ? (object)item.SalesName : DBNull.Value);
                        _dBContext.AddParameters("DelMethodCode", !string.IsNullOrEmpty(item.DelMethodCode) ? (object)item.DelMethodCode : DBNull.Value);
                        // A missing distance is sent as 0 rather than NULL.
                        if (!item.Distance.HasValue)
                        {
                            _dBContext.AddParameters("DistanceToClient", 0);
                        }
                        else
                        {
                            // If adding the distance value throws, 0 is sent in its place and the
                            // import carries on.
                            try
                            {
                                _dBContext.AddParameters("DistanceToClient", item.Distance);
                            }
                            catch (Exception)
                            {
                                _dBContext.AddParameters("DistanceToClient", 0);
                            }
                        }
                        _dBContext.AddParameters("Number", !string.IsNullOrEmpty(item.Number) ? (object)item.Number : DBNull.Value);

                        // Only the first string the procedure returns is read. It is either an
                        // error message or a status ending in a tag.
                        var result = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();

                        // Any result containing "Error" stops the loop immediately, and the
                        // entities already sent stay uncommitted because Complete is skipped.
                        if (result.Contains("Error"))
                        {
                            return result + count.ToString();
                        }
                        else
                        {
                            // The tag is the text starting two characters after the first colon.
                            // For "Exist: 1", IndexOf gives 5, Substring(7) yields "1", and the
                            // row is counted as existing. Any other tag counts as a success.
                            string tag = result.Substring(result.IndexOf(":") + 2);

                            if (tag == "1")
                            {
                                exist += 1;
                            }
                            else
                            {
                                success += 1;
                            }
                        }

                        // Save runs after every successful procedure call, still inside the
                        // transaction scope.
                        _dBContext.Save();
                    }

                    // Complete is reached only after every entity in the list has been processed
                    // without an error result.
                    scope.Complete();

                    // The message gives new rows, then existing rows. For example, 3 new and 2
                    // existing gives "Success: 3, 2". An empty list gives "Success: 0, 0".
                    return "Success: " + success.ToString() + ", " + exist.ToString() + ""; 
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Imports one entity with the same parameter rules as the bulk overload but opens no
        /// TransactionScope. It calls Save only when the result has no "Error" and returns the
        /// procedure's text unchanged, without parsing the tag or appending a position.
        /// </summary>
        public string ImportCustomerDelLoc(CustomerLocEntity item)
        {
            try
            {
                _dBContext.ProcedureName = "ImportCustomerLocation";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustName", item.CustomerName);
                _dBContext.AddParameters("LocName", item.LocationName);
                _dBContext.AddParameters("Street1", item.Street1);
                _dBContext.AddParameters("Street2", item.Street2);
                _dBContext.AddParameters("City", item.City);
                _dBContext.AddParameters("Province", item.Province);
                _dBContext.AddParameters("Postal", item.Postal);
                _dBContext.AddParameters("Country", item.Country);
                _dBContext.AddParameters("CountryCode", !string.IsNullOrEmpty(item.CountryCode) ? (object)item.CountryCode : DBNull.Value);
                _dBContext.AddParameters("DelRouteCode", !string.IsNullOrEmpty(item.DelRouteCode) ? (object)item.DelRouteCode : DBNull.Value);
                _dBContext.AddParameters("SalesName", !string.IsNullOrEmpty(item.SalesName) ? (object)item.SalesName : DBNull.Value);
                _dBContext.AddParameters("DelMethodCode", !string.IsNullOrEmpty(item.DelMethodCode) ? (object)item.DelMethodCode : DBNull.Value);
                if (!item.Distance.HasValue)
                {
                    _dBContext.AddParameters("DistanceToClient", 0);
                }
                else
                {
                    try
                    {
                        _dBContext.AddParameters("DistanceToClient", item.Distance);
                    }
                    catch (Exception)
                    {
                        _dBContext.AddParameters("DistanceToClient", 0);
                    }
                }
                _dBContext.AddParameters("Number", !string.IsNullOrEmpty(item.Number) ? (object)item.Number : DBNull.Value);

                var result = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();

                if (result.Contains("Error"))
                {
                    return result;
                }
                else
                {
                    _dBContext.Save();
                    return result;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
