/*
 * Publishes company option settings over HTTP: reads of option tables and usage counts, paired
 * delete and add actions for each settings table, and a few updates, all forwarded to one service
 * built in the constructor. Every action wraps its service call in a lambda given to the inherited
 * HandleException along with the result type. Entity arguments bind from the body. The POST
 * actions that take an ArrayList unpack positional elements inside the lambda, where Json.NET
 * leaves JSON objects as JObject, arrays as JArray and integers as boxed Int64, so each index and
 * cast must match what the client sends.
 */
using Newtonsoft.Json.Linq;
using Palladium.BusinessService;
using Palladium.BusinessService.ControlPanel;
using Palladium.Entities;
using Palladium.Model;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;

namespace Palladium.WebAPI.Controllers.ControlPanel.CompanySetup
{
    public class CompanyOptionsController : Common.ApiController
    {
        #region Private Declarations

        /// <summary>
        /// The only state the controller keeps, and every action goes through this one instance.
        /// </summary>
        private readonly CompanyOptionsService _CompanyOptionsService;
        #endregion Private Declarations

        #region Constructor

        public CompanyOptionsController()
        {
            // The service is created with new rather than injected, so the controller keeps a
            // parameterless constructor and builds a fresh service for each controller instance.
            _CompanyOptionsService = new CompanyOptionsService();
        }
        #endregion Constructor

        #region Gets

        public HttpResponseMessage GetCompanyOptions()
        {
            return this.HandleException<IEnumerable<CoOptEntity>>(() => _CompanyOptionsService.GetCompanyOptions());
        }

        /// <summary>
        /// The only action in this class marked to bypass authorization filters, so it can be
        /// reached without an authenticated user.
        /// </summary>
        [AllowAnonymous]
        public HttpResponseMessage GetAllCompanyOptionDetails()
        {
            return this.HandleException<IEnumerable<CoOptEntity>>(() => _CompanyOptionsService.GetAllCompanyOptionDetails());
        }


        [HttpGet]  
        public HttpResponseMessage GetCompanyMobiSales()
        {
            return this.HandleException<IEnumerable<CoOptEntity>>(() => _CompanyOptionsService.GetCompanyMobiSales());
        }

        [HttpGet]
        public HttpResponseMessage GetAllCRMNotificationFieldLists()
        {
            return this.HandleException<IEnumerable<CRMNotificationEntiry>>(() => _CompanyOptionsService.GetAllCRMNotificationFieldLists());
        }

        [HttpGet]
        public HttpResponseMessage GetCountryCodeList()
        {
            return this.HandleException<IEnumerable<string>>(() => _CompanyOptionsService.GetCountryCodeList());
        }

        /// <summary>
        /// All three arguments are simple types bound from the query string, and the service's long
        /// result passes through unchanged.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage CheckOptFieldIsInUse(string fieldName, int module, string value)
        {
            return this.HandleException<long>(() => _CompanyOptionsService.CheckOptFieldIsInUse(fieldName, module, value));
        }

        /// <summary>
        /// The count actions from here down have no verb attribute, so their Get prefix maps them
        /// to GET by Web API convention. Each returns the service's int as is.
        /// </summary>
        public HttpResponseMessage GetNegativeInventoryCount()
        {
            return this.HandleException<int>(() => _CompanyOptionsService.GetNegativeInventoryCount());
        }

        public HttpResponseMessage GetLinkedAccountCount()
        {
            return this.HandleException<int>(() => _CompanyOptionsService.GetLinkedAccountCount());
        }

        public HttpResponseMessage GetPOSActiveDrCount()
        {
            return this.HandleException<int>(() => _CompanyOptionsService.GetPOSActiveDrCount());
        }

        public HttpResponseMessage GetDepatmentsCount()
        {
            return this.HandleException<int>(() => _CompanyOptionsService.GetDepatmentsCount());
        }

        public HttpResponseMessage GetCreditNoteReasonCount()
        {
            return this.HandleException<int>(() => _CompanyOptionsService.GetCreditNoteReasonCount());
        }

        public HttpResponseMessage GetAuthorizationReasonCount()
        {
            return this.HandleException<int>(() => _CompanyOptionsService.GetAuthorizationReasonCount());
        }

        public HttpResponseMessage GetSalesPersonsCount()
        {
            return this.HandleException<int>(() => _CompanyOptionsService.GetSalesPersonsCount());
        }

        public HttpResponseMessage GetAllPriceLists()
        {
            return this.HandleException<IEnumerable<PriceDataEntity>>(() => _CompanyOptionsService.GetAllPriceLists());
        }

        public HttpResponseMessage GetAllFormNumbers()
        {
            return this.HandleException<IEnumerable<LastIDEntity>>(() => _CompanyOptionsService.GetAllFormNumbers());
        }
        public HttpResponseMessage GetAllSMSControl()
        {
            return this.HandleException<IEnumerable<SMSControlEntity>>(() => _CompanyOptionsService.GetAllSMSControl());
        }
        public HttpResponseMessage GetAllCompanyOptionsN()
        {
            return this.HandleException<IEnumerable<CoOptsNEntity>>(() => _CompanyOptionsService.GetAllCompanyOptionsN());
        }

        public HttpResponseMessage GetAllPOSOptions()
        {
            return this.HandleException<IEnumerable<POSOptEntity>>(() => _CompanyOptionsService.GetAllPOSOptions());
        }

        public HttpResponseMessage GetAllOptionFields()
        {
            return this.HandleException<IEnumerable<OptFieldsEntity>>(() => _CompanyOptionsService.GetAllOptionFields());
        }
        public HttpResponseMessage GetAllDepositSlipsD()
        {
            return this.HandleException<IEnumerable<DepositSlipsDEntity>>(() => _CompanyOptionsService.GetAllDepositSlipsD());
        }

        public HttpResponseMessage GetAllOptLineFields()
        {
            return this.HandleException<IEnumerable<OptLineFieldEntity>>(() => _CompanyOptionsService.GetAllOptLineFields());
        }

        [HttpPost]
        public HttpResponseMessage GetOptLineFieldsByModuleField(ArrayList paramList)
        {
            return this.HandleException<IEnumerable<OptLineFieldListEntity>>(() => {
                // The JSON number arrives boxed as Int64, so it is unboxed to long before
                // narrowing, because a direct int cast of the boxed value would throw. The
                // narrowing is unchecked by default, so 4294967297 would become 1.
                int moduleID = (int)(Int64)paramList[0];
                // Index 1 must be a JSON string, because a number there would be a boxed Int64 and
                // fail this cast.
                string sFieldNo = (string)paramList[1];
                return _CompanyOptionsService.GetOptLineFieldsByModuleField(moduleID, sFieldNo); });
        }
        [HttpPost]
        public HttpResponseMessage GetAllCRMNotificationFieldUpdate(ArrayList paramList)
        {
            return this.HandleException<string>(() =>
            {
                // The JSON object in the first element stays a JObject and is mapped onto the
                // entity with ToObject. Any other JSON type in that slot fails the cast.
                CRMNotificationEntiry crm = ((JObject)paramList[0]).ToObject<CRMNotificationEntiry>();
                return _CompanyOptionsService.GetAllCRMNotificationFieldUpdate(crm);
            });
        }

        /// <summary>
        /// Deleting an item description goes through POST, not DELETE, and the key comes from the
        /// ArrayList body rather than the URI.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage DeleteItemDescription(ArrayList paramList)
        {
            return this.HandleException<string>(() => {
                string strItem = (string)paramList[0];
                return _CompanyOptionsService.DeleteItemDescription(strItem); });
        }


        [HttpPost]
        public HttpResponseMessage CheckItemDescriptionIsInUser(ArrayList paramList)
        {
            return this.HandleException<int>(() => {
                // The item description code must be the first element, as a string, and the
                // service's int result is returned unchanged.
                string AsInvItemDescriptionCode = (string)paramList[0];
                return _CompanyOptionsService.CheckItemDescriptionIsInUser(AsInvItemDescriptionCode); });
        }

        [HttpPost]
        public HttpResponseMessage AddItemDescription(ArrayList paramList)
        {
            return this.HandleException<string>(
                    () => {
                            // This is the same JObject-to-entity conversion as the CRM update.
                            // Properties missing from the JSON keep the entity's default values.
                            InvItemDescriptionEntity invItemDescriptionEntity = ((JObject)paramList[0]).ToObject<InvItemDescriptionEntity>();
                            return _CompanyOptionsService.AddItemDescription(invItemDescriptionEntity);
                          }
            );
        }

        public HttpResponseMessage GetAllOptLineFieldLists()
        {
            return this.HandleException<IEnumerable<OptLineFieldListEntity>>(() => _CompanyOptionsService.GetAllOptLineFieldLists()); 
        }

        [HttpGet]
        public HttpResponseMessage UpdateAssets()
        {
            // Each GET to this route runs the service's asset update, and its string result is
            // returned.
            return this.HandleException<string>(() => _CompanyOptionsService.UpdateAssets());
        }
        #endregion

        #region Deletes
        [HttpDelete]
        public HttpResponseMessage DeletePurchaseFeilds(string id)
        {
            // The id arrives as a string and is narrowed with Convert.ToInt16, all inside the
            // lambda. Null gives 0, non-numeric text throws FormatException, and values outside
            // -32768 to 32767, such as "40000", throw OverflowException.
            return this.HandleException<bool>(() => _CompanyOptionsService.DeletePurchaseFeilds(Convert.ToInt16(id)));
        }
        /// <summary>
        /// The delete actions in this class take no key, so the service alone decides which rows
        /// are removed. Each one sits next to an Add action for the same settings table.
        /// </summary>
        [HttpDelete]
        public HttpResponseMessage DeleteCompanyOptions()
        {                
            return this.HandleException<bool>(() => _CompanyOptionsService.DeleteCompanyOptions());
        }
        #endregion

        #region Adds
        /// <summary>
        /// Add actions like this one have no verb attribute and no verb prefix, so Web API maps
        /// them to POST and binds the entity from the body.
        /// </summary>
        public HttpResponseMessage AddCompanyOptions(CoOptEntity coOptEntity)
        {
            return this.HandleException<string>(() => _CompanyOptionsService.AddCompanyOptions(coOptEntity));
        }
        #endregion

        #region Deletes
        [HttpDelete]
        public HttpResponseMessage DeleteSMSOptions()
        {
            return this.HandleException<bool>(() => _CompanyOptionsService.DeleteSMSOptions());
        }
        #endregion

        #region Adds
        public HttpResponseMessage AddSMSOptions(SMSControlEntity smsControlEntity)
        {
            return this.HandleException<string>(() => _CompanyOptionsService.AddSMSOptions(smsControlEntity));
        }
        #endregion

        #region Deletes
        [HttpDelete]
        public HttpResponseMessage DeleteLastIDs()
        {
            return this.HandleException<bool>(() => _CompanyOptionsService.DeleteLastIDs());
        }
        #endregion

        #region Adds
        public HttpResponseMessage AddLastIDs(LastIDEntity lastIDEntity)
        {
            return this.HandleException<string>(() => _CompanyOptionsService.AddLastIDs(lastIDEntity));
        }
        #endregion

        #region Deletes
        [HttpDelete]
        public HttpResponseMessage DeleteOptFields()
        {
            return this.HandleException<bool>(() => _CompanyOptionsService.DeleteOptFields());
        }
        #endregion

        #region Adds
        public HttpResponseMessage AddOptFields(OptFieldsEntity optFieldsEntity)
        {
            return this.HandleException<string>(() => _CompanyOptionsService.AddOptFields(optFieldsEntity));
        }
        #endregion

        #region Deletes
        [HttpDelete]
        public HttpResponseMessage DeletePOSOpts()
        {
            return this.HandleException<bool>(() => _CompanyOptionsService.DeletePOSOpts());
        }
        #endregion

        #region Adds
        public HttpResponseMessage AddPOSOpts(POSOptEntity posOptEntity)
        {
            return this.HandleException<string>(() => _CompanyOptionsService.AddPOSOpts(posOptEntity));
        }
        #endregion

        #region Deletes
        [HttpDelete]
        public HttpResponseMessage DeleteDepositSlipsD()
        {
            return this.HandleException<bool>(() => _CompanyOptionsService.DeleteDepositSlipsD());
        }
        #endregion

        #region Adds
        public HttpResponseMessage AddDepositSlipsD(DepositSlipsDEntity depositSlipsDEntity)
        {
            return this.HandleException<string>(() => _CompanyOptionsService.AddDepositSlipsD(depositSlipsDEntity));
        }
        #endregion

        #region Deletes
        [HttpDelete]
        public HttpResponseMessage DeleteCoOptN()
        {
            return this.HandleException<bool>(() => _CompanyOptionsService.DeleteCoOptN());
        }
        #endregion

        #region Adds
        public HttpResponseMessage AddCoOptN(CoOptsNEntity coOptsNEntity)
        {
            return this.HandleException<string>(() => _CompanyOptionsService.AddCoOptN(coOptsNEntity));
        }
        #endregion

        #region Update
        [HttpPost]
        public HttpResponseMessage UpdateUsersSets(ArrayList paramList)
        {
            return this.HandleException<string>(() => {
                // The positional contract is user code at index 0 and transaction code at index 1,
                // and both must be JSON strings or null.
                string UserCode = (string)paramList[0];
                string TransCode = (string)paramList[1];
                return _CompanyOptionsService.UpdateUsersSets(UserCode, TransCode); });
        }
        #endregion

        #region Update
        [HttpPost]
        public HttpResponseMessage UpdateTenderTypes(ArrayList paramList)
        {
            return this.HandleException<string>(() => {
                // Expects at least three elements. A shorter list throws
                // ArgumentOutOfRangeException at the first missing index, inside the lambda.
                string TransCode = (string)paramList[0];
                string TenderCode = (string)paramList[1];
                string Description = (string)paramList[2];
                return _CompanyOptionsService.UpdateTenderTypes(TransCode, TenderCode, Description); });
        }
        #endregion

        #region Deletes
        [HttpDelete]
        public HttpResponseMessage DeleteOptionLineFields()
        {
            return this.HandleException<bool>(() => _CompanyOptionsService.DeleteOptionLineFields());
        }
        #endregion

        #region Adds
        public HttpResponseMessage AddOptionLineFields(OptLineFieldEntity optLineFieldEntity)
        {
            return this.HandleException<string>(() => _CompanyOptionsService.AddOptionLineFields(optLineFieldEntity));
        }
        #endregion

        #region Adds
        public HttpResponseMessage AddOptionLineFieldList(OptLineFieldListEntity optLineFieldListEntity)
        {
            return this.HandleException<string>(() => _CompanyOptionsService.AddOptionLineFieldList(optLineFieldListEntity));
        }
        #endregion

        #region Account Naming Convension
        [HttpGet]
        public HttpResponseMessage GetAccountNamingConvensionData()
        {
            // Paired with the POST below, which accepts a list of the same entity type.
            return this.HandleException<IEnumerable<AccountNamingConCustomEntity>>(() => _CompanyOptionsService.GetAccountNamingConvensionData());
        }

        [HttpPost]
        public HttpResponseMessage AddAccountNamingConvensionData(ArrayList paramList)
        {
            return this.HandleException<string>(() =>
            {
                // The first element is a JSON array, left as a JArray, and it is converted in one
                // step to a list of entities that the service receives whole.
                List<AccountNamingConCustomEntity> Catlst = ((JArray)paramList[0]).ToObject<List<AccountNamingConCustomEntity>>();
                return _CompanyOptionsService.AddAccountNamingConvensionData(Catlst);
            });
        }
        #endregion

        #region BinBag
        /// <summary>
        /// These BinBag counts are GETs with no parameters, and each passes the service's int
        /// through unchanged.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetBinCount()
        {
            return this.HandleException<int>(() => _CompanyOptionsService.GetBinCount());
        }

        [HttpGet]
        public HttpResponseMessage GetOpenGRVCount()
        {
            return this.HandleException<int>(() => _CompanyOptionsService.GetOpenGRVCount());
        }

        [HttpGet]
        public HttpResponseMessage GetOpenDACount()
        {
            return this.HandleException<int>(() => _CompanyOptionsService.GetOpenDACount());
        }
                
        [HttpGet]
        public HttpResponseMessage GetBagSize()
        {
            return this.HandleException<IEnumerable<OptBagSizeEntity>>(() => _CompanyOptionsService.GetBagSize());
        }

        /// <summary>
        /// Bound as GET, with the id as an Int32 simple parameter from the URI. It returns the
        /// service's string, not a bool like the DELETE actions above.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage DeleteBinBag(Int32 id)
        {
            return this.HandleException<string>(() => _CompanyOptionsService.DeleteBinBag(id));
        }

        [HttpPost]
        public HttpResponseMessage BinBagSizeInsert(ArrayList paramList)
        {
            return this.HandleException<string>(() =>
            {
                // This is the same JArray conversion as the naming convention save, and the whole
                // list goes to the service's BinBagSizeInsertUpdate in one call.
                List<OptBagSizeEntity> Catlst = ((JArray)paramList[0]).ToObject<List<OptBagSizeEntity>>();
                return _CompanyOptionsService.BinBagSizeInsertUpdate(Catlst);
            });
        }
       
        #endregion

        #region Get GLAccount Segments
        [HttpGet]
        public HttpResponseMessage GetGLAccountSegment()
        {
            // The segment data comes back from the service as a single string, not as a list.
            return this.HandleException<string>(() => _CompanyOptionsService.GetGLAccountSegment());
        }
        #endregion

        #region easyRecon
        /// <summary>
        /// The name has no verb prefix and there is no attribute, so Web API treats this action as
        /// POST. The four simple string arguments still bind from the URI rather than the body.
        /// </summary>
        public HttpResponseMessage ERTestConnection(string Id1, string Id2, string Id3, string Id4)
        {
            return this.HandleException<bool>(() => _CompanyOptionsService.ERTestConnection(Id1, Id2, Id3, Id4));
        }

        public HttpResponseMessage GetCompanyDetailsADO()
        {
            return this.HandleException<tblCompany>(() => _CompanyOptionsService.GetCompanyDetailsADO());
        }

        #endregion

    }
}
