/*
 * Validates and maps incoming SOAP sales person, department and receipt records for the accounts
 * receivable service, then saves departments and receipts one at a time and reports a result per
 * record. Sales person and department mapping split each batch into records ready to save and
 * records rejected with a message. Departments and Receipts save the ready ones, then append each
 * rejected one as FAILED. Departments wraps each save in its own transaction and counts success
 * only when both the department and its account links return "Done". Receipts records each mapped
 * receipt, and on failure deletes the customer code that the shared customerReference map holds
 * for that document number.
 */
using Palladium.BusinessService.AccountsReceivable;
using Palladium.BusinessService.ControlPanel;
using Palladium.BusinessService.GeneralLedger.Maintenance;
using Palladium.Common.Helpers;
using Palladium.Entities;
using Palladium.Entities.SoapAPI.AR;
using Receipt = Palladium.Entities.SoapAPI.AR.Receipt;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Transactions;

namespace Palladium.BusinessService.SoapAPI
{
    public partial class ARSoapAPIService : BaseService
    {
        /// <summary>
        /// Validates each SalesPerson field against its length limit and builds a
        /// SalesPersonEntity, choosing between add and edit by looking up a stored record with the
        /// same sales name. A record that fails any check is left out of the returned list and
        /// reported in invalidSalesPersonList as name to message. salesPersonEdits maps each
        /// accepted name to true when it matched a stored record.
        /// </summary>
        private List<SalesPersonEntity> MapSalesPersons(List<SalesPerson> salesPersons, out Dictionary<string, string> invalidSalesPersonList, out Dictionary<string, bool> salesPersonEdits)
        {
            List<SalesPersonEntity> salesPersonEntities = new List<SalesPersonEntity>();
            // Collected locally and assigned to the out parameter only after the loop, whereas
            // salesPersonEdits is assigned up front and filled as records are accepted.
            Dictionary<string, string> invalidSalesPersonDictionary = new Dictionary<string, string>();
            salesPersonEdits = new Dictionary<string, bool>();

            try
            {
                // Each record is validated in its own try block, so one bad record is reported and
                // the loop moves on. A null list fails at the loop itself, and that exception is
                // rethrown to the caller.
                foreach (SalesPerson salesPerson in salesPersons)
                {
                    try
                    {
                        bool isEdit = false;
                        SalesPersonEntity salesPersonEntity = new SalesPersonEntity();

                        #region salesname

                        // The sales name is both required and the lookup key for finding a stored
                        // sales person, so a null or empty name is rejected before any lookup.
                        if (string.IsNullOrEmpty(salesPerson.SalesName))
                        {
                            throw new InvalidUserOperationException("Sales Name is required.");
                        }
                        else if (!string.IsNullOrEmpty(salesPerson.SalesName) && salesPerson.SalesName.Length > 50)
                        {
                            throw new InvalidUserOperationException("The max length for sales name is 50.");
                        }

                        // A non-null result means this name already exists, which turns the record
                        // into an edit that keeps the stored ID and Since date further down.
                        SalesPersonEntity existingSalesPerson = _salesPersonsService.GetSalesPersonDetails(salesPerson.SalesName);

                        if (existingSalesPerson != null)
                        {
                            isEdit = true;
                        }

                        salesPersonEntity.SalesName = salesPerson.SalesName;

                        #endregion salesname

                        #region full address

                        // Optional fields all follow one pattern: a null or empty value passes
                        // through unchanged, and only a non-empty value longer than its limit is
                        // rejected. For example, a 101-character Street1 fails, while a null
                        // Street1 is stored as null.
                        if (!string.IsNullOrEmpty(salesPerson.Street1) && salesPerson.Street1.Length > 100)
                        {
                            throw new InvalidUserOperationException("The max length for street 1 is 100.");
                        }

                        salesPersonEntity.Street1 = salesPerson.Street1;

                        if (!string.IsNullOrEmpty(salesPerson.Street2) && salesPerson.Street2.Length > 100)
                        {
                            throw new InvalidUserOperationException("The max length for street 2 is 100.");
                        }

                        salesPersonEntity.Street2 = salesPerson.Street2;

                        if (!string.IsNullOrEmpty(salesPerson.City) && salesPerson.City.Length > 50)
                        {
                            throw new InvalidUserOperationException("The max length for city is 50.");
                        }

                        salesPersonEntity.City = salesPerson.City;

                        if (!string.IsNullOrEmpty(salesPerson.Province) && salesPerson.Province.Length > 50)
                        {
                            throw new InvalidUserOperationException("The max length for province is 50.");
                        }

                        salesPersonEntity.Province = salesPerson.Province;

                        if (!string.IsNullOrEmpty(salesPerson.Postal) && salesPerson.Postal.Length > 20)
                        {
                            throw new InvalidUserOperationException("The max length for postal code is 20.");
                        }

                        salesPersonEntity.Postal = salesPerson.Postal;

                        if (!string.IsNullOrEmpty(salesPerson.Phone) && salesPerson.Phone.Length > 50)
                        {
                            throw new InvalidUserOperationException("The max length for phone number is 50.");
                        }

                        salesPersonEntity.Phone = salesPerson.Phone;

                        if (!string.IsNullOrEmpty(salesPerson.Cell) && salesPerson.Cell.Length > 50)
                        {
                            throw new InvalidUserOperationException("The max length for cell number is 50.");
                        }

                        salesPersonEntity.CellPhone = salesPerson.Cell;

                        if (!string.IsNullOrEmpty(salesPerson.Fax) && salesPerson.Fax.Length > 50)
                        {
                            throw new InvalidUserOperationException("The max length for fax number is 50.");
                        }

                        salesPersonEntity.Fax = salesPerson.Fax;

                        if (!string.IsNullOrEmpty(salesPerson.Email) && salesPerson.Email.Length > 50)
                        {
                            throw new InvalidUserOperationException("The max length for email is 50.");
                        }

                        salesPersonEntity.Email = salesPerson.Email;

                        if (!string.IsNullOrEmpty(salesPerson.Notes) && salesPerson.Notes.Length > 4000)
                        {
                            throw new InvalidUserOperationException("The max length for notes is 4000.");
                        }

                        salesPersonEntity.Notes = salesPerson.Notes;

                        //country

                        if (!string.IsNullOrEmpty(salesPerson.CountryCode) && salesPerson.CountryCode.Length > 10)
                        {
                            throw new InvalidUserOperationException("The max length for country code is 10.");
                        }

                        salesPersonEntity.CountryCode = salesPerson.CountryCode;

                        // A new CountryService is created for each sales person in the loop.
                        CountryService countryService = new CountryService();
                        if (!string.IsNullOrEmpty(salesPerson.CountryCode))
                        {
                            // The stored country name comes from the code lookup. If GetCountry
                            // returns null, the null-conditional operator stores a null name,
                            // while an empty code stores an empty string instead.
                            salesPersonEntity.Country = countryService.GetCountry(salesPerson.CountryCode)?.CountryName;
                        }
                        else
                        {
                            salesPersonEntity.Country = string.Empty;
                        }

                        //fb

                        if (!string.IsNullOrEmpty(salesPerson.Facebook) && salesPerson.Facebook.Length > 100)
                        {
                            throw new InvalidUserOperationException("The max length for facebook is 100.");
                        }

                        salesPersonEntity.Facebook = salesPerson.Facebook;

                        //linkedin

                        if (!string.IsNullOrEmpty(salesPerson.LinkedIn) && salesPerson.LinkedIn.Length > 100)
                        {
                            throw new InvalidUserOperationException("The max length for linkedin is 100.");
                        }

                        salesPersonEntity.LinkedIn = salesPerson.LinkedIn;

                        if (!string.IsNullOrEmpty(salesPerson.Skype) && salesPerson.Skype.Length > 100)
                        {
                            throw new InvalidUserOperationException("The max length for skype is 100.");
                        }

                        salesPersonEntity.Skype = salesPerson.Skype;

                        #endregion full address

                        // An edit carries over the stored Since date, so sending an existing sales
                        // person again does not reset it. A new sales person starts today.
                        if (isEdit)
                        {
                            salesPersonEntity.Since = existingSalesPerson.Since;
                        }
                        else
                        {
                            salesPersonEntity.Since = DateTime.Today;
                        }

                        // An edit keeps the stored ID so the entity refers to the existing record.
                        // A new sales person gets a fresh Guid.
                        if (!isEdit)
                        {
                            salesPersonEntity.ID = Guid.NewGuid();
                        }
                        else
                        {
                            salesPersonEntity.ID = existingSalesPerson.ID;
                        }

                        // This is reached only after every check has passed, so rejected records
                        // never appear here. A second record with the same sales name throws on
                        // this Add and is reported as invalid instead of being added twice.
                        salesPersonEdits.Add(salesPersonEntity.SalesName, isEdit);


                        salesPersonEntities.Add(salesPersonEntity);
                    }
                    catch (Exception ex)
                    {
                        // The exception message becomes the reported reason. A record with a null
                        // name is keyed under an empty string.
                        invalidSalesPersonDictionary.Add(salesPerson.SalesName ?? string.Empty, ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            invalidSalesPersonList = invalidSalesPersonDictionary;

            return salesPersonEntities;
        }

        /// <summary>
        /// Departments
        /// </summary>
        /// <returns></returns>
        public SoapDepartmentResponse Departments(List<Department> departments)
        {
            SoapDepartmentResponse response = new SoapDepartmentResponse();
            // The result list is created before any work, so a request with no departments still
            // returns an empty list.
            response.Departments = new List<SoapDepartmentResult>();
            try
            {
                // Mapping returns the current and retained earnings GL numbers plus the
                // departments that passed validation. Rejected departments come back keyed by
                // department number with their message.
                var accountsList = MapDepartments(departments, out Dictionary<int, string> invalidDepartmentList);

                var currentEarningsAccountNumber = accountsList.Item1;
                var retainedEarningsAccountNumber = accountsList.Item2;
                var departmentList = accountsList.Item3;

                // Counts only departments whose department call and account link call both
                // returned Done.
                int nSuccess = 0;
                foreach (Department department in departmentList)
                {
                    SoapDepartmentResult soapDepartmentResult = null;

                    // Each department gets its own scope with read-uncommitted isolation and a
                    // 900-second timeout. Complete is called only on full success; otherwise work
                    // enlisted in the scope is rolled back when it is disposed. Because each
                    // department has its own scope, one department's failure does not undo
                    // another's.
                    using (TransactionScope transaction = new TransactionScope(TransactionScopeOption.Required, new TransactionOptions { IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted, Timeout = TimeSpan.FromSeconds(900) }))
                    {
                        try
                        {
                            var addDepartmentResult = string.Empty;
                            var addAccountsDeptResult = string.Empty;
                            // IsEdit was set during mapping when the department number already
                            // existed, which selects the edit calls over the add calls. Both
                            // branches pass the earnings account numbers and the department's
                            // account copies wrapped in an ObservableCollection.
                            if (department.IsEdit)
                            {
                                addDepartmentResult = _objDepartmentService.EditDepartment(department.Number, department.Description, department.Active, department.Number);
                                addAccountsDeptResult = _objDepartmentService.EditAccountsDept(currentEarningsAccountNumber, department.Number, retainedEarningsAccountNumber, new ObservableCollection<AccountEntity>(department.AccountEntities));

                            }
                            else
                            {
                                addDepartmentResult = _objDepartmentService.AddDepartment(department.Number, department.Description, department.Active);
                                addAccountsDeptResult = _objDepartmentService.AddAccountsDept(currentEarningsAccountNumber, department.Number, retainedEarningsAccountNumber, new ObservableCollection<AccountEntity>(department.AccountEntities));
                            }

                            // Success is judged by the literal string Done from both service
                            // calls; any other value, including null, counts as failure.
                            if (addDepartmentResult != null && addDepartmentResult == "Done"
                                && addAccountsDeptResult != null && addAccountsDeptResult == "Done")
                            {
                                nSuccess++;
                                soapDepartmentResult = new SoapDepartmentResult()
                                {
                                    Number = department.Number,
                                    Status = "SUCCESS"
                                };

                                transaction.Complete();
                            }
                            else
                            {
                                soapDepartmentResult = new SoapDepartmentResult()
                                {
                                    Number = department.Number,
                                    Status = "FAILED",
                                    ErrorMessage = addDepartmentResult != "Done" ? addDepartmentResult : addAccountsDeptResult
                                };
                            }
                        }
                        catch (Exception ex)
                        {
                            // An exception from either service call is reported the same way, and
                            // the scope is disposed without Complete.
                            soapDepartmentResult = new SoapDepartmentResult()
                            {
                                Number = department.Number,
                                Status = "FAILED",
                                ErrorMessage = ex.Message
                            };
                        }
                    }

                    response.Departments.Add(soapDepartmentResult);
                }

                // Rejected departments are appended after the processed ones, so results follow
                // processing order rather than request order.
                foreach (var item in invalidDepartmentList)
                {
                    var departmentResult = new SoapDepartmentResult()
                    {
                        Number = item.Key,
                        Status = "FAILED",
                        ErrorMessage = item.Value
                    };

                    response.Departments.Add(departmentResult);
                }

                response.Success = nSuccess;
                // Total counts both processed and rejected departments. For example, 5 sent with 2
                // rejected and 2 of the remaining 3 saved gives Success 2 and Total 5.
                response.Total = departmentList.Count + invalidDepartmentList.Count;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return response;
        }

        /// <summary>
        /// mapping of departments
        /// </summary>
        /// <param name="departments"></param>
        /// <param name="invalidDepartmentList"></param>
        private (string currentEarningsAccountNumber, string retainedEarningsAccountNumber, List<Department> departments) MapDepartments(List<Department> departments, out Dictionary<int, string> invalidDepartmentList)
        {
            // These stay empty when no departments are supplied; in that case the GL is not
            // queried and both returned collections are empty.
            string currentEarningsAccountNumber = string.Empty;
            string retainedEarningsAccountNumber = string.Empty;
            List<Department> departmentEntityList = new List<Department>();
            Dictionary<int, string> invalidDepartmentDictionary = new Dictionary<int, string>();

            if (departments != null && departments.Count > 0)
            {
                try
                {
                    // Current and retained earnings accounts are checked once per batch, and only
                    // the first account found of each kind is used. If either kind is missing, the
                    // exception escapes the per-department handling and fails the whole call
                    // rather than a single department.
                    List<AccountEntity> currentEarningsAccount = new List<AccountEntity>(_objDepartmentService.GetCurrentEarningsAccounts());

                    if (!currentEarningsAccount.Any())
                    {
                        throw new InvalidUserOperationException("Current Earnings account is not setup. Please setup your GL to continue.");
                    }

                    currentEarningsAccountNumber = currentEarningsAccount.FirstOrDefault().GLNumber;

                    List<AccountEntity> retainedEarningsAccount = new List<AccountEntity>(_objDepartmentService.GetRetainedEarningsAccounts());

                    if (!retainedEarningsAccount.Any())
                    {
                        throw new InvalidUserOperationException("Retained Earnings account is not setup. Please setup your GL to continue.");
                    }

                    retainedEarningsAccountNumber = retainedEarningsAccount.FirstOrDefault()?.GLNumber;

                    foreach (var department in departments)
                    {
                        Department departmentEntity = new Department();
                        departmentEntity.Accounts = new List<AccountDept>();

                        try
                        {
                            #region number

                            // Zero is treated as a missing number. Otherwise the number's decimal
                            // text must be exactly four characters long, so 1000 to 9999 pass
                            // while 999 and 12345 are rejected.
                            if (department.Number == 0)
                            {
                                throw new InvalidUserOperationException("Department Number is required.");
                            }
                            else if (department.Number.ToString().Length != 4)
                            {
                                throw new InvalidUserOperationException("The Department Number has to be 4 numbers");
                            }

                            // Any existing department with this number turns the request into an
                            // edit.
                            var existingDepartment = _objDepartmentService.GetDepartmentsByDeptNumber(department.Number);
                            if (existingDepartment != null && existingDepartment.Any())
                            {
                                departmentEntity.IsEdit = true;
                            }

                            departmentEntity.Number = department.Number;

                            #endregion number

                            #region description

                            // Description is required and limited to 50 characters.
                            if (string.IsNullOrEmpty(department.Description))
                            {
                                throw new InvalidUserOperationException("Department Description is required.");
                            }

                            if (!string.IsNullOrEmpty(department.Description) && department.Description.Length > 50)
                            {
                                throw new InvalidUserOperationException("The max length for department description is 50");
                            }

                            departmentEntity.Description = department.Description;

                            #endregion description

                            #region is active

                            departmentEntity.Active = !department.Active;

                            #endregion is active

                            #region Accounts

                            List<AccountEntity> accountEntities = new List<AccountEntity>();
                            // Each ledger account is copied with number, description and Inactive.
                            // The department's chosen accounts are marked on these copies through
                            // IsSelected, and the copies are then handed to the add or edit call.
                            var existingAccounts = _objDepartmentService.GetAccounts();

                            if (existingAccounts.Count() == 0 || existingAccounts == null)
                            {
                                throw new InvalidUserOperationException("No accounts found to add department(s) to. Please add accounts and try again.");
                            }

                            foreach (AccountEntity account in existingAccounts)
                            {
                                AccountEntity accountEntity = new AccountEntity();

                                accountEntity.GLNumber = account.GLNumber;
                                accountEntity.Description = account.Description;
                                accountEntity.Inactive = account.Inactive;

                                accountEntities.Add(accountEntity);
                            }

                            // Each requested account number must match a copied GL account, and
                            // that account must be active. A blank number, an unknown number or an
                            // inactive account rejects the whole department.
                            if (department.Accounts != null && department.Accounts.Count > 0)
                            {
                                foreach (AccountDept accountDept in department.Accounts)
                                {
                                    if (!string.IsNullOrEmpty(accountDept.AccountNumber))
                                    {
                                        AccountEntity existingAccount = accountEntities.FirstOrDefault(x => x.GLNumber == accountDept.AccountNumber);
                                        if (existingAccount == null)
                                        {
                                            throw new InvalidUserOperationException("The account number " + accountDept.AccountNumber + " does not exist.");
                                        }
                                        else if (existingAccount.Inactive)
                                        {
                                            throw new InvalidUserOperationException("The account number " + existingAccount.GLNumber + " is not active.");
                                        }

                                        foreach (AccountEntity account in accountEntities)
                                        {
                                            // Selection accumulates across the requested accounts:
                                            // matching copies are set true and all others keep
                                            // their current flag. Requesting 1000 and then 2000
                                            // leaves both selected, and repeating a number changes
                                            // nothing.
                                            account.IsSelected = account.GLNumber == accountDept.AccountNumber ? true : account.IsSelected;
                                        }
                                    }
                                    else
                                    {
                                        throw new InvalidUserOperationException($"Account Number for department {department.Number} is required.");
                                    }
                                }
                            }

                            // The full list of copies is stored, selected or not, and later passed
                            // whole to AddAccountsDept or EditAccountsDept.
                            departmentEntity.AccountEntities = accountEntities;

                            #endregion Accounts

                            departmentEntityList.Add(departmentEntity);
                        }
                        catch (Exception ex)
                        {
                            // The message is recorded against the department number, and the loop
                            // continues with the next department.
                            invalidDepartmentDictionary.Add(department.Number, ex.Message);
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }

            invalidDepartmentList = invalidDepartmentDictionary;

            return (currentEarningsAccountNumber, retainedEarningsAccountNumber, departmentEntityList);
        }

        /// <summary>
        /// Receipts
        /// </summary>
        /// <returns></returns>
        public SoapReceiptResponse Receipts(List<Receipt> receipts)
        {
            SoapReceiptResponse response = new SoapReceiptResponse();
            response.Receipts = new List<SoapReceiptResult>();

            try
            {
                // Passed to MapReceipts and then read by source document number. Wherever it holds
                // a customer code for a receipt that fails, that customer is deleted.
                Dictionary<string, string> customerReference = new Dictionary<string, string>();
                List<ReceiptsHelper> mappedReceiptsList = null;
                // The returned list holds receipts ready to record. mappedReceiptsList receives
                // the ones reported as failed below, each read for its ExceptionData message.
                var receiptEntities = MapReceipts(receipts, out mappedReceiptsList, customerReference);

                int nSuccess = 0;
                foreach (ReceiptsHelper helper in receiptEntities)
                {
                    SoapReceiptResult soapReceiptResult = null;
                    try
                    {
                        var currReceiptEntity = _objReceiptsService.ReceiptRecord(helper, false);

                        if (currReceiptEntity != null)
                        {
                            // A returned entity carrying ExceptionData is rethrown, so it takes
                            // the same failure path as an exception from the call itself,
                            // including the customer cleanup.
                            if (currReceiptEntity.ExceptionData != null)
                            {
                                throw currReceiptEntity.ExceptionData;
                            }
                            else
                            {
                                nSuccess++;

                                soapReceiptResult = new SoapReceiptResult()
                                {
                                    DocNo = currReceiptEntity.SourceDoc,
                                    Status = "SUCCESS"
                                };
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        string strCustomerCode = string.Empty;
                        // On failure, the customer code recorded for this document, if any, is
                        // deleted before the FAILED result is built.
                        if (customerReference.TryGetValue(helper.SourceDoc, out strCustomerCode))
                        {
                            _objCustomerService.DeleteCustomer(strCustomerCode);
                        }

                        soapReceiptResult = new SoapReceiptResult()
                        {
                            DocNo = helper.SourceDoc,
                            Status = "FAILED",
                            ErrorMessage = ex.Message
                        };
                    }

                    response.Receipts.Add(soapReceiptResult);
                }

                // Receipts rejected during mapping are reported after the recorded ones, and their
                // referenced customers are deleted as well.
                foreach (ReceiptsHelper helper in mappedReceiptsList)
                {
                    string strCustomerCode = string.Empty;
                    if (customerReference.TryGetValue(helper.SourceDoc, out strCustomerCode))
                    {
                        _objCustomerService.DeleteCustomer(strCustomerCode);
                    }

                    var receiptResult = new SoapReceiptResult()
                    {
                        DocNo = helper.SourceDoc,
                        Status = "FAILED",
                        ErrorMessage = helper.ExceptionData.Message
                    };

                    response.Receipts.Add(receiptResult);
                }

                response.Success = nSuccess;
                // Total adds recorded and rejected receipts, so 4 recorded plus 1 rejected gives
                // Total 5 no matter how many of the 4 succeeded.
                response.Total = receiptEntities.Count + mappedReceiptsList.Count;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return response;
        }
    }
}
