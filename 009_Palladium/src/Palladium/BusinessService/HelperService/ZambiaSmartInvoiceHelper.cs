/*
 * Builds JSON requests for the ZRA smart invoice VSDC endpoints from sales, purchase, stock and
 * item data, posts them through APIHelper, and records the outcomes in the database and a daily
 * log file. Most entry points first resolve a base URL, TPIN and branch code through
 * GetZRAVSDCSetting. They then build each payload with a Get...Helper method and call the
 * endpoints in a fixed order: sale or purchase first, then /stock/saveStockItems, then
 * /stockMaster/saveStockMaster. When a step fails, that request and the later dependent ones are
 * stored through SaveZambiaFailedAPICalls, and RetrySaveZambiaFailedAPICalls can replay them later
 * against the stored URL. Instance methods share the _dBContext inherited from BaseService: each
 * stored procedure call sets the procedure name, rebuilds the parameter list and executes in
 * sequence.
 */
using System;
using System.Configuration;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Collections.ObjectModel;
using System.Data.SqlClient;
using Palladium.Entities;
using Palladium.Common.Helpers;
using Palladium.BusinessService;
using Newtonsoft.Json;
using Palladium.Entities.CommonEntity;
using Palladium.Entities.CommonEntity.ZambiaEntity;
using System.IO;
using System.Web.Script.Serialization;
using Palladium.Common.Services;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.Security.Principal;
using System.ServiceModel;
using Palladium.Common;
using Palladium.Common.Enums;
using NorreLio.Obberen.Common.Tax;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using Palladium.Common.Shared;
using NorreLio.Obberen.Common;
using System.Windows;
using CommonResponse = Palladium.Common.Services.APIHelper.CommonResponse;

namespace Palladium.BusinessService.HelperService
{
  /// <summary>
  /// Static members read settings and call endpoints that need no database context. Instance
  /// members also run stored procedures through the inherited _dBContext, so one instance handles
  /// one call sequence at a time.
  /// </summary>
  public class ZambiaSmartInvoiceHelper : BaseService
  {
    #region bl_Csmartvsdc
    #region public bl_Csmartvsdc_Cls

    /// <summary>
    /// Passes false to the BaseService constructor. The instance methods below depend on the
    /// _dBContext that the base class provides.
    /// </summary>
    public ZambiaSmartInvoiceHelper() : base(false)
    {
    }

    /// <summary>
    /// Resolves the VSDC settings for a user. It follows the user's default company location to a
    /// branch code and then to the settings for that branch. If the location or the branch code is
    /// missing, it uses the default register config instead, or an empty entity when that is null.
    /// URL, TPIN and BranchCode must then all be non-empty, otherwise an MRAIntegrationException
    /// names the first one missing. Only an SException from the service calls becomes a null
    /// result, and callers then keep an empty URL.
    /// </summary>
    public static ZambiaVSDCRegisterConfigEntity GetZRAVSDCSetting(string userName)
    {
      try
      {
        ZambiaVSDCRegisterConfigService zambiaVSDCRegisterConfigService = new ZambiaVSDCRegisterConfigService();
        ZambiaVSDCRegisterConfigEntity _settings = new ZambiaVSDCRegisterConfigEntity();
        ZambiaVSDCRegisterConfigEntity _zambiaLocationMapping = new ZambiaVSDCRegisterConfigEntity();
        ZambiaVSDCRegisterConfigEntity _zambiaBranchCode = new ZambiaVSDCRegisterConfigEntity();

        // Get default location
        _zambiaLocationMapping = zambiaVSDCRegisterConfigService.GetZRASettingsDefaultLocation(userName);

        // A null mapping or an empty DefaultCompanyLocation skips the branch lookup and goes
        // straight to the default register config.
        if (_zambiaLocationMapping != null && !string.IsNullOrEmpty(_zambiaLocationMapping.DefaultCompanyLocation))
        {
          // Get branch code
          _zambiaBranchCode = zambiaVSDCRegisterConfigService.GetBranchCode(_zambiaLocationMapping.DefaultCompanyLocation);

          // The branch-specific settings are used only when a non-empty branch code was found for
          // the location.
          if (_zambiaBranchCode != null && !string.IsNullOrEmpty(_zambiaBranchCode.BranchCode))
          {
            // Get ZRA settings
            _settings = zambiaVSDCRegisterConfigService.GetZRASettings(_zambiaBranchCode.BranchCode);
          }
          else
          {
            // Get default ZRA settings if branch code is null or empty
            _settings = zambiaVSDCRegisterConfigService.GetDeafultVSDCRegisterConfig();

            // An empty entity in place of null makes the checks below report "Please Configure the
            // URL" instead of failing on a null reference.
            if (_settings == null)
            {
              _settings = new ZambiaVSDCRegisterConfigEntity();
            }
          }
        }
        else
        {
          // Get default ZRA settings if default location is null or empty
          _settings = zambiaVSDCRegisterConfigService.GetDeafultVSDCRegisterConfig();

          if (_settings == null)
          {
            _settings = new ZambiaVSDCRegisterConfigEntity();
          }
        }

        // The checks run in the order URL, TPIN, BranchCode, so only the first missing value is
        // reported, even when several are empty.
        if (string.IsNullOrEmpty(_settings.URL))
        {
          throw new MRAIntegrationException("Please Configure the URL for ZRA.");
        }
        if (string.IsNullOrEmpty(_settings.TPIN))
        {
          throw new MRAIntegrationException("Please Configure the TPIN for ZRA.");
        }
        if (string.IsNullOrEmpty(_settings.BranchCode))
        {
          throw new MRAIntegrationException("Please Configure the BranchCode for ZRA.");
        }

        return _settings;
      }
      catch (SException)
      {
        // Only SException is caught here. The MRAIntegrationException thrown by the checks above
        // passes through to the caller.
        return null;
      }
    }
    /// <summary>
    /// Wraps a device SException in a new Exception. The message starts with text chosen by STE2,
    /// followed by the original message and the STE1 and STE2 values, and the original exception
    /// becomes InnerException. For example, STE2 59 gives "Invalid client PIN, please verify the
    /// PIN and try again.", then the device message on a new line, then " STE1: 3 STE2:59" when
    /// STE1 is 3. Unlisted STE2 values get the generic "Error while opening the transaction."
    /// prefix.
    /// </summary>
    public Exception ExceptionHandler(SException ex1)
    {
      try
      {
        string exceptionString = "";

        switch (ex1.STE2)
        {
          case 0:
            exceptionString = "Device connection error or invalid invoice number" + Environment.NewLine + ex1.Message + Environment.NewLine + " STE1: " + ex1.STE1.ToString() + " STE2:" + ex1.STE2.ToString();
            break;
          case 58:
            exceptionString = "Invalid RIN, please verify if the RIN is correct and try again." + Environment.NewLine + ex1.Message + Environment.NewLine + " STE1: " + ex1.STE1.ToString() + " STE2:" + ex1.STE2.ToString();
            break;
          case 59:
            exceptionString = "Invalid client PIN, please verify the PIN and try again." + Environment.NewLine + ex1.Message + Environment.NewLine + " STE1: " + ex1.STE1.ToString() + " STE2:" + ex1.STE2.ToString();
            break;
          case 60:
            exceptionString = "Missing defined item." + Environment.NewLine + ex1.Message + Environment.NewLine + " STE1: " + ex1.STE1.ToString() + " STE2:" + ex1.STE2.ToString();
            break;
          case 61:
            exceptionString = "Item quantity mismatch as per original RIN." + Environment.NewLine + ex1.Message + Environment.NewLine + " STE1: " + ex1.STE1.ToString() + " STE2:" + ex1.STE2.ToString();
            break;
          case 62:
            exceptionString = "Item amount too large." + Environment.NewLine + ex1.Message + Environment.NewLine + " STE1: " + ex1.STE1.ToString() + " STE2:" + ex1.STE2.ToString();
            break;
          default:
            exceptionString = "Error while opening the transaction." + Environment.NewLine + ex1.Message + Environment.NewLine + " STE1: " + ex1.STE1.ToString() + " STE2:" + ex1.STE2.ToString();
            break;
        }

        // Every switch branch above sets a non-blank message, so for any STE2 value this condition
        // holds and the wrapped exception is returned.
        if (!string.IsNullOrWhiteSpace(exceptionString))
        {
          return new Exception(exceptionString, ex1);
        }
        else
        {
          return ex1;
        }
      }
      catch (Exception ex)
      {
        // If building the message throws, the original SException is returned unchanged instead of
        // a wrapper.
        return ex1;
      }
    }

    /// <summary>
    /// Recalculates tax on a sales entity for insurance-levy customers, who are detected by
    /// ZambiaInsuranceLevyCustomer. For those customers it sets the entity's tax code, builds a
    /// clTaxLine over the line amount with that code, stores the line as TaxObject, and copies the
    /// line's total tax into Tax when the line is valid. For any other customer, or a null entity,
    /// nothing changes. The method contains no await, so its body runs to completion before the
    /// call returns, and the caller cannot await it.
    /// </summary>
    public static async void HandleInsuranceLevyTaxForZambia(SalesEntity currentSalesEntity, string CustomerTaxCode, clTaxCodes oTaxCodes, clTaxExemptions CustomerExemptions)
    {
      try
      {
        if (currentSalesEntity != null && ZambiaInsuranceLevyCustomer(CustomerTaxCode))
        {
          clTaxExemptions tempExpList = new clTaxExemptions();
          CommonService commonService = new CommonService("", false);
          // GetTaxInvName is queried with the sales line's Number. Each returned name goes into a
          // fresh exemption list, so the tax line gets only these names as its line-level
          // exemptions.
          List<string> TaxExpList = new List<string>(commonService.GetTaxInvName(currentSalesEntity.Number));
          if (TaxExpList != null && TaxExpList.Count > 0)
          {
            foreach (string taxExpName in TaxExpList)
            {
              tempExpList.Add(taxExpName);
            }
          }

          currentSalesEntity.TaxCode = CustomerTaxCode;
          // clTaxLine takes the tax code table, the customer exemptions and the line exemptions by
          // ref. InputTaxCode and InputLineAmount are set right after, before its validity and
          // total are read.
          clTaxLine TaxLine = new clTaxLine(ref oTaxCodes, ref CustomerExemptions, ref tempExpList);
          TaxLine.InputTaxCode = CustomerTaxCode;
          TaxLine.InputLineAmount = currentSalesEntity.Amount;
          currentSalesEntity.TaxObject = TaxLine;
          // Tax is overwritten only when the tax line reports itself valid. Otherwise the old Tax
          // value stays, while TaxCode and TaxObject have already been replaced.
          if (!TaxLine.LineNotValid)
          {
            currentSalesEntity.Tax = TaxLine.ReturnTotalTax();
          }
        }
      }
      catch (Exception ex)
      {
        throw;
      }
    }

    /// <summary>
    /// Returns true only when ESD is enabled, the ESD country equals the Zambia enum name, and the
    /// customer tax code is "i" in either case. A null or empty code returns false without any
    /// lowercase comparison.
    /// </summary>
    private static bool ZambiaInsuranceLevyCustomer(string customerTaxCode)
    {
      try
      {
        CommonService commonService = new CommonService("", false);
        CoOptEntity coOpt = commonService.GetDefaultNotes();
        if (coOpt.IsESDEnabled)
        {
          if (coOpt.ESDCountry == CountryTeleCodesEnum.Zambia.ToString() && !string.IsNullOrEmpty(customerTaxCode))
          {
            // ToLower makes "I" and "i" both count as insurance-levy codes.
            return customerTaxCode.ToLower() == "i";
          }
        }
        return false;

      }
      catch (Exception ex)
      {
        throw ex;
      }
    }

    /// <summary>
    /// Posts a device initialization request to /initializer/selectInitInfo under the given base
    /// URL and returns true when the HTTP call succeeds and the body parses. The parsed body goes
    /// into response. On every other path response stays null and an MRAIntegrationException or the
    /// parsing error propagates to the caller.
    /// </summary>
    public static bool ZambiaDeviceInitialization(ZambiaDeviceInitializationRequestEntity deviceInitialization, string url, out ZambiaDeviceInitializationResponseEntity response)
    {

      string apiUrl = Combine(url, "/initializer/selectInitInfo");
      CommonResponse _APIresponse = new CommonResponse();
      APIHelper apiHelper = new APIHelper();
      // response is set to null first so that the out parameter is assigned on every path that
      // throws.
      response = null;
      try
      {

        Dictionary<string, string> headers = new Dictionary<string, string>();

        // This call passes null where the other calls pass an empty header dictionary.
        _APIresponse = apiHelper.CallWebService<string>(apiUrl, RequestMethod.POST, Convert.ToString(JsonConvert.SerializeObject(deviceInitialization)), null);

        if (_APIresponse?.IsSucces == true)
        {
          try
          {

            // A body that does not deserialize falls into the catch, which parses the body again
            // to raise its resultMsg as an MRAIntegrationException.
            response = JsonConvert.DeserializeObject<ZambiaDeviceInitializationResponseEntity>(_APIresponse.Data);
          }
          catch (Exception ex)
          {
            ZambiaDeviceInitializationResponseEntity responseEntity = new ZambiaDeviceInitializationResponseEntity();

            throw new MRAIntegrationException(JsonConvert.DeserializeObject<ZambiaDeviceInitializationResponseEntity>(_APIresponse.Data).resultMsg);// Device Initialization should be occured by ZRA Portal Admin
          }
          return true;
        }
        else
        {
          // The inner catch also catches the MRAIntegrationException thrown inside its own try. As
          // a result, an unsuccessful call always ends with the raw response body as the message,
          // not resultMsg.
          if (_APIresponse != null)
          {
            try
            {
              ZambiaDeviceInitializationResponseEntity responseEntity = new ZambiaDeviceInitializationResponseEntity();

              throw new MRAIntegrationException(JsonConvert.DeserializeObject<ZambiaDeviceInitializationResponseEntity>(_APIresponse.Data).resultMsg);
            }
            catch (Exception)
            {
              throw new MRAIntegrationException(_APIresponse.Data);
            }
          }
          else
          {
            // A null response object means APIHelper returned nothing at all, so only a generic
            // message is available.
            throw new MRAIntegrationException("Somthing went wrong");
          }
        }

      }
      catch (Exception ex)
      {
        throw ex;
      }
    }

    /// <summary>
    /// Posts a standard-code request to /code/selectCodes and returns the data part of the parsed
    /// response, or null when data is absent. The caller supplies the base URL and the request, so
    /// no settings lookup happens here.
    /// </summary>
    public static StandardCodeData ZambiaGetStandardCodes(ZambiaCommonRequestEntity zambiaGetStandardCode, string url)
    {
      // The path is appended by plain concatenation rather than Combine, so a trailing '/' on url
      // is kept in front of "/code/selectCodes".
      string apiUrl = url + "/code/selectCodes";
      CommonResponse _APIresponse = new CommonResponse();
      APIHelper apiHelper = new APIHelper();

      try
      {

        Dictionary<string, string> headers = new Dictionary<string, string>();

        _APIresponse = apiHelper.CallWebService<string>(apiUrl, RequestMethod.POST, Convert.ToString(JsonConvert.SerializeObject(zambiaGetStandardCode)), headers);

        if (_APIresponse?.IsSucces == true)
        {
          try
          {
            ZambiaGetStandardCodeResponseEntity standardCodeResponse = JsonConvert.DeserializeObject<ZambiaGetStandardCodeResponseEntity>(_APIresponse.Data);
            // The null-conditional returns null when the body deserializes to null or has no data
            // member.
            return standardCodeResponse?.data;
          }
          catch (Exception ex)
          {
            throw new MRAIntegrationException(JsonConvert.DeserializeObject<ZambiaGetStandardCodeResponseEntity>(_APIresponse.Data).resultMsg);
          }
        }
        else
        {
          // A non-null response that reports failure does not throw. It falls through to the null
          // return, and only a null response object raises an error.
          if (_APIresponse == null)
          {
            throw new MRAIntegrationException("Somthing went wrong");
          }
        }
        return null;
      }
      catch (Exception ex)
      {
        throw;
      }
    }

    /// <summary>
    /// Fetches the item classification list from /itemClass/selectItemsClass with the user's VSDC
    /// settings and returns the whole parsed response when the call succeeds. Failures raise a
    /// plain Exception instead of MRAIntegrationException. Because each inner catch also catches
    /// the exception built from resultMsg in its own try, the final message on every failure path
    /// is the raw response body.
    /// </summary>
    public static ZambiaClassificationCodeResponseEntity ZambiaGetClassificationCodes(string userName)
    {
      string url = "";

      ZambiaVSDCRegisterConfigEntity setting = GetZRAVSDCSetting(userName);

      if (setting != null)
      {
        url = setting.URL;
      }

      // Combine ensures exactly one '/' between the configured URL and the path, whatever slashes
      // the URL ends with.
      string apiUrl = Combine(url, "/itemClass/selectItemsClass");

      // lastReqDt is a fixed yyyyMMddHHmmss literal, not the time of the previous request, so
      // every call sends the same value.
      ZambiaCommonRequestEntity request = new ZambiaCommonRequestEntity
      {
        tpin = setting.TPIN,
        bhfId = setting.BranchCode,
        lastReqDt = "20231215000000"
      };


      CommonResponse _APIresponse = new CommonResponse();
      APIHelper apiHelper = new APIHelper();

      try
      {
        Dictionary<string, string> headers = new Dictionary<string, string>();

        _APIresponse = apiHelper.CallWebService<string>(apiUrl, RequestMethod.POST, Convert.ToString(JsonConvert.SerializeObject(request)), headers);

        // The response object is checked for null before IsSucces is read. A null object produces
        // the generic "Somthing went wrong" exception.
        if (_APIresponse != null)
        {
          if (_APIresponse.IsSucces)
          {
            try
            {
              ZambiaClassificationCodeResponseEntity classificationResponse = JsonConvert.DeserializeObject<ZambiaClassificationCodeResponseEntity>(_APIresponse.Data);
              return classificationResponse;

            }
            catch (Exception ex)
            {
              try
              {
                throw new Exception(JsonConvert.DeserializeObject<ZambiaClassificationCodeResponseEntity>(_APIresponse.Data).resultMsg);
              }
              catch (Exception)
              {
                throw new Exception(_APIresponse.Data);
              }
            }
          }
          else
          {
            try
            {
              throw new Exception(JsonConvert.DeserializeObject<ZambiaClassificationCodeResponseEntity>(_APIresponse.Data).resultMsg);
            }
            catch (Exception ex)
            {
              throw new Exception(_APIresponse.Data);
            }
          }
        }
        else
        {
          throw new Exception("Somthing went wrong");
        }

      }
      catch (Exception ex)
      {
        throw;
      }
    }

    /// <summary>
    /// Submits a sales invoice or credit note and its stock movements in three steps:
    /// /trnsSales/saveSales, then /stock/saveStockItems, then /stockMaster/saveStockMaster. All
    /// three payloads are built before any call, so the later ones can be stored for retry when an
    /// earlier step fails. A step runs only after the previous one returns resultCd "000". A true
    /// result does not mean every call succeeded, because queued failures also return true.
    /// </summary>
    public bool ZambiaSaveSalesRequest(ZambiaCountryTransactionHelperEntity zambiaCountryTransactionHelperEntity)
    {
      try
      {
        string url = string.Empty;

        ZambiaVSDCRegisterConfigEntity setting = GetZRAVSDCSetting(zambiaCountryTransactionHelperEntity.UserName);


        if (setting != null)
        {
          url = setting.URL;
        }

        // TransType must be Sales before GetStockModelHelper runs, because that builder chooses
        // sarTyCd and the customer fields from it.
        zambiaCountryTransactionHelperEntity.TransType = ZambiaCountryTransactionHelperEntity.InvTrackingModuleTypesEnum.Sales;
        
        
        // GetSalesHelperData validates the lines and throws on bad tax codes, rates or
        // classifications, so no call is made for an invalid invoice.
        ZambiaSalesRequestEntity zambiaSalesRequestEntity = GetSalesHelperData(zambiaCountryTransactionHelperEntity, setting.TPIN, setting.BranchCode);

        ZambiaSaveStockItemRequestEntity zambiaSaveStockItemRequestEntity = GetStockModelHelper(zambiaCountryTransactionHelperEntity, setting.TPIN, setting.BranchCode);
        // The stock master payload is derived from the stock item payload. Its remaining
        // quantities are read from the database now, at build time, not when the master call is
        // made.
        ZambiaSaveStockMasterRequestEntity zambiaSaveStockMasterRequestEntity = GetSaveStockMasterkModelHelper(zambiaSaveStockItemRequestEntity, setting.TPIN, setting.BranchCode);



        APIHelper apiHelper = new APIHelper();



        string apiUrl = string.Empty;
        apiUrl = Combine(url, "/trnsSales/saveSales");

        Dictionary<string, string> headers = new Dictionary<string, string>();

        CommonResponse _APIresponse = new CommonResponse();
        _APIresponse = apiHelper.CallWebService<string>(apiUrl, RequestMethod.POST, Convert.ToString(JsonConvert.SerializeObject(zambiaSalesRequestEntity)), headers);

        // The body is parsed before IsSucces is checked, so the classification below can use
        // resultMsg and resultCd from failed calls too.
        ZambiaSalesResponseEntity responseEntity = JsonConvert.DeserializeObject<ZambiaSalesResponseEntity>(_APIresponse.Data);

        // is503Error is true when resultMsg contains "502" or "503" anywhere, or when resultCd is
        // "896". For example, a resultMsg of "Error 503 from gateway" qualifies. Such failures are
        // queued for retry instead of thrown; every other non-"000" result throws.
        bool is503Error = responseEntity != null &&
              ((!string.IsNullOrEmpty(responseEntity.resultMsg) &&
              (responseEntity.resultMsg.Contains("502") || responseEntity.resultMsg.Contains("503"))) ||
              responseEntity.resultCd == "896");

        if (_APIresponse?.IsSucces == true)
        {
          // Only resultCd "000" counts as success. Any other code, even with a successful HTTP
          // status, goes to the error branch.
          if (responseEntity.resultCd == "000")
          {
            // The receipt number and SDC id are copied onto EFDInvoiceData only when
            // IsInvoiceChecked is set. The request JSON, response JSON and the Zambia flag are
            // stored on the entity in every success case, for the caller to persist.
            if (zambiaCountryTransactionHelperEntity.IsInvoiceChecked)
            {
              zambiaCountryTransactionHelperEntity.EFDInvoiceData.orgInvcNo = responseEntity.rcptNo;
              zambiaCountryTransactionHelperEntity.EFDInvoiceData.orgSdcId = responseEntity.sdcId;
            }
            zambiaCountryTransactionHelperEntity.EFDInvoiceData.RequestData = JsonConvert.SerializeObject(zambiaSalesRequestEntity);
            zambiaCountryTransactionHelperEntity.EFDInvoiceData.ResponseData = JsonConvert.SerializeObject(responseEntity);
            zambiaCountryTransactionHelperEntity.EFDInvoiceData.IsZambiaTransaction = true;


          }
          else
          {
            LogSync("API: /trnsSales/saveSales " + Environment.NewLine + "API Request: " + JsonConvert.SerializeObject(zambiaSalesRequestEntity) + " API Response: " + JsonConvert.SerializeObject(responseEntity));



            if (is503Error)
            {
              // The sale is queued with receipt number 0, together with its error message. The two
              // stock payloads are queued with an empty response and the rcptNo taken from the
              // failed sale response.
              SaveZambiaFailedAPICalls(JsonConvert.SerializeObject(zambiaSalesRequestEntity), _APIresponse.Data, zambiaCountryTransactionHelperEntity.DocNumber, 0, ZambiaAPIType.SaveSales, url, responseEntity.resultMsg);

              SaveZambiaFailedAPICalls(JsonConvert.SerializeObject(zambiaSaveStockItemRequestEntity), "", zambiaCountryTransactionHelperEntity.DocNumber, responseEntity.rcptNo, ZambiaAPIType.SaveStockItems, url);

              SaveZambiaFailedAPICalls(JsonConvert.SerializeObject(zambiaSaveStockMasterRequestEntity), "", zambiaCountryTransactionHelperEntity.DocNumber, responseEntity.rcptNo, ZambiaAPIType.SaveStockMaster, url);

              // Returning true lets the local document complete while the ZRA submission waits in
              // the failed-call table for RetrySaveZambiaFailedAPICalls.
              return true;
            }
            else
            {
              throw new MRAIntegrationException(responseEntity.resultMsg);
            }
          }
        }
        else
        {
          LogSync("API: /trnsSales/saveSales " + Environment.NewLine + "API Request: " + JsonConvert.SerializeObject(zambiaSalesRequestEntity) + " API Response: " + JsonConvert.SerializeObject(responseEntity));

          // Transport-level failures use the same rule: a gateway-style result is queued and
          // returns true, and anything else throws resultMsg.
          if (is503Error)
          {
            SaveZambiaFailedAPICalls(JsonConvert.SerializeObject(zambiaSalesRequestEntity), _APIresponse.Data, zambiaCountryTransactionHelperEntity.DocNumber, 0, ZambiaAPIType.SaveSales, url, responseEntity.resultMsg);

            SaveZambiaFailedAPICalls(JsonConvert.SerializeObject(zambiaSaveStockItemRequestEntity), "", zambiaCountryTransactionHelperEntity.DocNumber, responseEntity.rcptNo, ZambiaAPIType.SaveStockItems, url);

            SaveZambiaFailedAPICalls(JsonConvert.SerializeObject(zambiaSaveStockMasterRequestEntity), "", zambiaCountryTransactionHelperEntity.DocNumber, responseEntity.rcptNo, ZambiaAPIType.SaveStockMaster, url);

            return true;
          }
          else
          {
            throw new MRAIntegrationException(responseEntity.resultMsg);
          }
        }

      
        // Reached only after saveSales returned "000". The stock items call reuses the same helper
        // and headers.
        apiUrl = Combine(url, "/stock/saveStockItems");
        CommonResponse _APIresponse1 = new CommonResponse();
        _APIresponse1 = apiHelper.CallWebService<string>(apiUrl, RequestMethod.POST, Convert.ToString(JsonConvert.SerializeObject(zambiaSaveStockItemRequestEntity)), headers);

        ZambiaCommonResponseEntity responseEntity1 = new ZambiaCommonResponseEntity();
        responseEntity1 = JsonConvert.DeserializeObject<ZambiaCommonResponseEntity>(_APIresponse1.Data);

        if (_APIresponse1?.IsSucces == true)
        {
          if (responseEntity1.resultCd == "000")
          {
            // Type 2 records a stock item request and response in the invoice log. The adjustment
            // path in GetStockModelHelper later asks for type 2 rows by document number.
            SaveZambiaVSDCReposeDetails(zambiaCountryTransactionHelperEntity.DocNumber, 2, JsonConvert.SerializeObject(zambiaSaveStockItemRequestEntity), _APIresponse1.Data);
          }
          else
          {
            LogSync("API: /trnsSales/saveSales + /stock/saveStockItems " + Environment.NewLine + "API Request: " + JsonConvert.SerializeObject(zambiaSaveStockItemRequestEntity) + " API Response: " + JsonConvert.SerializeObject(responseEntity1));

            // A failed stock items call queues both stock payloads, tagged with the sale's rcptNo.
            // The master payload is stored with an empty response because it was never sent.
            SaveZambiaFailedAPICalls(JsonConvert.SerializeObject(zambiaSaveStockItemRequestEntity), _APIresponse1.Data, zambiaCountryTransactionHelperEntity.DocNumber, responseEntity.rcptNo, ZambiaAPIType.SaveStockItems, url, responseEntity1.resultMsg);

            SaveZambiaFailedAPICalls(JsonConvert.SerializeObject(zambiaSaveStockMasterRequestEntity), "", zambiaCountryTransactionHelperEntity.DocNumber, responseEntity.rcptNo, ZambiaAPIType.SaveStockMaster, url);

            // A stock failure after a successful sale still returns true, because the sale itself
            // is already registered.
            return true;
          }
        }
        else
        {
          LogSync("API: /trnsSales/saveSales +  /stock/saveStockItems " + Environment.NewLine + "API Request: " + JsonConvert.SerializeObject(zambiaSaveStockItemRequestEntity) + " API Response: " + JsonConvert.SerializeObject(responseEntity1));

          SaveZambiaFailedAPICalls(JsonConvert.SerializeObject(zambiaSaveStockItemRequestEntity), _APIresponse1.Data, zambiaCountryTransactionHelperEntity.DocNumber, responseEntity.rcptNo, ZambiaAPIType.SaveStockItems, url, responseEntity1.resultMsg);

          SaveZambiaFailedAPICalls(JsonConvert.SerializeObject(zambiaSaveStockMasterRequestEntity), "", zambiaCountryTransactionHelperEntity.DocNumber, responseEntity.rcptNo, ZambiaAPIType.SaveStockMaster, url);

          return true;
        }
        // The stock master call runs only when saveStockItems returned "000".
        apiUrl = Combine(url, "/stockMaster/saveStockMaster");

        CommonResponse _APIresponse2 = new CommonResponse();
        _APIresponse2 = apiHelper.CallWebService<string>(apiUrl, RequestMethod.POST, Convert.ToString(JsonConvert.SerializeObject(zambiaSaveStockMasterRequestEntity)), headers);

        ZambiaCommonResponseEntity responseEntity2 = new ZambiaCommonResponseEntity();
        responseEntity2 = JsonConvert.DeserializeObject<ZambiaCommonResponseEntity>(_APIresponse2.Data);

        if (_APIresponse2?.IsSucces == true)
        {
          // A failed stock master call is logged and queued alone, and the method still reaches
          // the final return true.
          if (responseEntity2.resultCd != "000")
          {
            LogSync("API: /trnsSales/saveSales + /stock/saveStockItems + /stockMaster/saveStockMaster " + Environment.NewLine + "API Request: " + JsonConvert.SerializeObject(zambiaSaveStockMasterRequestEntity) + " API Response: " + JsonConvert.SerializeObject(responseEntity2));

            SaveZambiaFailedAPICalls(JsonConvert.SerializeObject(zambiaSaveStockMasterRequestEntity), _APIresponse2.Data, zambiaCountryTransactionHelperEntity.DocNumber, responseEntity.rcptNo, ZambiaAPIType.SaveStockMaster, url, responseEntity2.resultMsg);
          }
        }
        else
        {
          LogSync("API: /trnsSales/saveSales + /stock/saveStockItems + /stockMaster/saveStockMaster " + Environment.NewLine + "API Request: " + JsonConvert.SerializeObject(zambiaSaveStockMasterRequestEntity) + " API Response: " + JsonConvert.SerializeObject(responseEntity2));
          SaveZambiaFailedAPICalls(JsonConvert.SerializeObject(zambiaSaveStockMasterRequestEntity), _APIresponse2.Data, zambiaCountryTransactionHelperEntity.DocNumber, responseEntity.rcptNo, ZambiaAPIType.SaveStockMaster, url, responseEntity2.resultMsg);
          return true;
        }
        return true;
      }
      catch (Exception ex)
      {
        throw ex;
      }
    }

    /// <summary>
    /// Maps the transaction into a saveSales request. It fills header fields, payment type and
    /// currency, then builds one SalesItemList per taxable line with VAT extracted from
    /// tax-inclusive amounts, then per-category totals, and for credit notes the refund reason and
    /// original receipt. It throws MRAIntegrationException for a document discount, a missing item
    /// classification, a tax code outside A, B, C1, C2, C3, D, E and RVAT, or a configured rate
    /// that differs from the expected one. It queries the database for each line and may change
    /// TaxCode, IsUseMTV and MinTaxAmount on the caller's sales lines.
    /// </summary>
    public ZambiaSalesRequestEntity GetSalesHelperData(ZambiaCountryTransactionHelperEntity zambiaCountryTransactionHelperEntity, string TPIN, string BranchCode)
    {
      try
      {
        // A zero conversion factor is treated as 1 and written back to the entity, so the stock
        // builders called later see 1 as well.
        if (zambiaCountryTransactionHelperEntity.ZMWConversionFactor == 0)
          zambiaCountryTransactionHelperEntity.ZMWConversionFactor = 1;

        // Only line discounts are sent. Any non-zero document discount percentage stops the
        // transaction before anything is built.
        if (zambiaCountryTransactionHelperEntity.DiscountPerc != 0)
        {
          throw new MRAIntegrationException(SystemVariables.DocumentDiscNotAllowedforZRA);
        }

        ZambiaSalesRequestEntity requestEntity = new ZambiaSalesRequestEntity();

        // These rate holders start at zero. The holders for A, B, RVAT, TL, EXEEG, IPL, F and V
        // are set inside the line loop; C1, C2, C3, D, E, IPL2 and TOT are never assigned, so
        // their reported rates stay 0.
        decimal valA = 0;
        decimal valB = 0;
        decimal valRvat = 0;
        decimal valTL = 0;
        decimal valEXEEG = 0;
        decimal valIPL = 0;
        decimal valF = 0;
        decimal valV = 0;
        decimal valC1 = 0;
        decimal valC2 = 0;
        decimal valC3 = 0;
        decimal valD = 0;
        decimal valE = 0;
        decimal valIPL2 = 0;
        decimal valTOT = 0;

        requestEntity.tpin = TPIN;
        requestEntity.bhfId = BranchCode;
        // cisInvcNo is the first three characters of DocNumber followed by a 17-digit millisecond
        // timestamp. For example, "SIN00042" gives "SIN" plus the yyyyMMddHHmmssfff digits. A
        // DocNumber shorter than three characters makes Substring throw.
        requestEntity.cisInvcNo = zambiaCountryTransactionHelperEntity.DocNumber.Substring(0, 3) + DateTime.Now.ToString("yyyyMMddHHmmssfff");
        requestEntity.salesTyCd = "N";
        requestEntity.custTpin = zambiaCountryTransactionHelperEntity.RetrieveCustomerSetting.CustTPIN;

        requestEntity.custNm = zambiaCountryTransactionHelperEntity.Customer;
        // Sales invoices get receipt type "S" and every other document, such as a credit note,
        // gets "R".
        if (zambiaCountryTransactionHelperEntity.IsSalesInvoice)
        {
          requestEntity.rcptTyCd = "S";
        }
        else
        {
          requestEntity.rcptTyCd = "R";
        }
        requestEntity.cfmDt = DateTime.Now.ToString("yyyyMMddHHmmss");

        requestEntity.salesDt = DateTime.Now.ToString("yyyyMMdd");

        // The payment label maps as follows: CASH to 01, CREDIT to 02, CHEQUE and BANK CHEQUE to
        // 04, CREDIT CARD and DEBIT&CREDIT CARD to 05, MOBILE MONEY to 06. Any other label, a
        // different letter case, or null falls to 07.
        switch (zambiaCountryTransactionHelperEntity.salesTransactions)
        {
          case "CASH":
            requestEntity.pmtTyCd = "01";
            break;
          case "CREDIT":
            requestEntity.pmtTyCd = "02";
            break;
          case "CHEQUE":
          case "BANK CHEQUE":
            requestEntity.pmtTyCd = "04";
            break;
          case "CREDIT CARD":
          case "DEBIT&CREDIT CARD":
            requestEntity.pmtTyCd = "05";
            break;
          case "MOBILE MONEY":
            requestEntity.pmtTyCd = "06";
            break;
          default:
            requestEntity.pmtTyCd = "07";
            break;
        }


        requestEntity.prchrAcptcYn = "N";
        requestEntity.regrId = zambiaCountryTransactionHelperEntity.UserName;
        requestEntity.regrNm = zambiaCountryTransactionHelperEntity.UserName;
        requestEntity.modrId = zambiaCountryTransactionHelperEntity.UserName;
        requestEntity.modrNm = zambiaCountryTransactionHelperEntity.UserName;
        requestEntity.destnCountryCd = "";

        // lpoNumber is sent only when the order number is required; otherwise it keeps the
        // entity's default.
        if (zambiaCountryTransactionHelperEntity.IsOrderNumberRequired)
        {
          requestEntity.lpoNumber = zambiaCountryTransactionHelperEntity.LPO;
        }
        requestEntity.saleCtyCd = "1";
        requestEntity.currencyTyCd = zambiaCountryTransactionHelperEntity.CurrencyType;
        // Foreign customers keep their currency and send ConversionRate rounded to two places as
        // text, so 1.23456 becomes "1.23". All other customers are forced to ZMW with rate "1".
        if (zambiaCountryTransactionHelperEntity.IsForeignCustomer)
        {
          requestEntity.exchangeRt = Math.Round(zambiaCountryTransactionHelperEntity.ConversionRate, 2).ToString();
        }
        else
        {
          requestEntity.currencyTyCd = "ZMW";
          requestEntity.exchangeRt = "1";
        }

        requestEntity.itemList = new List<SalesItemList>();
        List<SalesItemList> LstSalesItemList = new List<SalesItemList>();

        // Header defaults: status "02", cancel and refund dates set to now, an empty refund
        // reason, and zero for the levy and excise totals that the line loop can add to.
        requestEntity.taxblAmtRvat = 0;
        requestEntity.salesSttsCd = "02";
        requestEntity.cnclDt = DateTime.Now.ToString("yyyyMMddHHmmss");
        requestEntity.cnclReqDt = DateTime.Now.ToString("yyyyMMddHHmmss");
        requestEntity.rfdDt = DateTime.Now.ToString("yyyyMMddHHmmss");
        requestEntity.rfdRsnCd = "";
        requestEntity.taxAmtIpl1 = 0;
        requestEntity.taxAmtIpl2 = 0;
        requestEntity.taxAmtTl = 0;
        requestEntity.taxAmtEcm = 0;
        requestEntity.taxAmtExeeg = 0;
        requestEntity.taxAmtTot = 0;

        // The tax code mapping rows come from the Mauritius register config service. A row whose
        // MappedTaxCode equals a line's trimmed TaxCode supplies the MauritiusTaxCode that
        // replaces it.
        ObservableCollection<MauritiusCountryTransactionHelperEntity.EFDRegisterConfigSettingMauritiusEntity.ESDTaxCodeMappingEntity> taxCodeMappingList = new ObservableCollection<MauritiusCountryTransactionHelperEntity.EFDRegisterConfigSettingMauritiusEntity.ESDTaxCodeMappingEntity>(new MauritiusEFDRegisterConfigService().GetAllESDTaxcodeMappingList());
        int lineCount = 0;
        
        foreach (var item in zambiaCountryTransactionHelperEntity.SalesEntities)
        {
          // Discount-tax lines and apply-discount rows are skipped entirely. They add no item, no
          // tax and no count to totItemCnt.
          if (!item.IsDiscountTAX && !item.IsApplyDiscountRow)
          {
            bool ESDTaxCodeMapped = false;
            string MatchedtaxCode = "";
            SalesItemList Item = new SalesItemList();
            // lineCount numbers only the lines actually sent, starting at 1, so itemSeq stays
            // consecutive even when discount rows are skipped.
            lineCount = lineCount + 1;
            Item.itemSeq = lineCount;
            Item.itemNm = item.Number;
            InvEntity ZambiaItemDetails = new InvEntity();
            List<SqlParameter> sqlParameterList = new List<SqlParameter>();
            sqlParameterList.Add(new SqlParameter { ParameterName = "partNumber", Value = Item.itemNm });
            // Looks up the ZRA item code, classification, stock unit, tax code and minimum-tax
            // settings by part number, and keeps the first row returned.
            ZambiaItemDetails = ADONetOperations.ConvertToList<InvEntity>(ADONetOperations.GetDataInDataTable(_dBContext.ConnectionString, "GetZambiaItemDetailsBasedOnPartNumber", sqlParameterList)).FirstOrDefault();

            // A part with no local record, or one without a ZRA classification code, stops the
            // whole invoice.
            if (ZambiaItemDetails == null || string.IsNullOrEmpty(ZambiaItemDetails.strZmbClsCode))
            {
              throw new MRAIntegrationException("Item Classification is Mandatory for selected Item!");

            }
            if (taxCodeMappingList != null)
            {
              // When a mapping exists, the local code is kept in MatchedtaxCode for the rate
              // lookup, and item.TaxCode on the caller's sales line is overwritten with the mapped
              // code.
              if (taxCodeMappingList.Where(x => x.MappedTaxCode == item.TaxCode.Trim()).Select(y => y.MauritiusTaxCode).FirstOrDefault() != null)
              {
                ESDTaxCodeMapped = true;
                MatchedtaxCode = item.TaxCode;
                item.TaxCode = taxCodeMappingList.Where(x => x.MappedTaxCode == item.TaxCode.Trim()).Select(y => y.MauritiusTaxCode).FirstOrDefault();
              }
            }

            // The check runs after mapping, so a local code is accepted when it maps to one of the
            // eight codes listed here.
            if (item.TaxCode != "A" && item.TaxCode != "B" &&
              item.TaxCode != "C1" && item.TaxCode != "C2" && item.TaxCode != "C3" && item.TaxCode != "D" &&
              item.TaxCode != "E" && item.TaxCode != "RVAT")
            {
              throw new MRAIntegrationException("Item Tax Codes should be (A, B, C1, C2, D, E, RVAT) before you can Proceed Transaction.");
            }

            // TaxCode has passed the check above, so it is never empty here and vatCatCd is always
            // the line's own mapped code.
            Item.vatCatCd = string.IsNullOrEmpty(item.TaxCode) ? ZambiaItemDetails.TaxCode : item.TaxCode;

            // Items that use a minimum taxable value copy that flag and amount onto the sales
            // line. The tax code B branch further down depends on them.
            if (ZambiaItemDetails.IsUsedMTV)
            {
              item.IsUseMTV = true;
              item.MinTaxAmount = ZambiaItemDetails.MinTaxValue;
            }

            // The expected rates are 16 for A, B and RVAT, 10 for F, 1.5 for TL, 3 for EXEEG, and
            // 5 for IPL and V. They are assigned per line, so an invoice with no sent lines
            // reports all rates as 0.
            if (item.TaxCode != null)
            {
              valA = Convert.ToDecimal(16);
              valA = Math.Round(valA, 2);
              valB = Convert.ToDecimal(16);
              valB = Math.Round(valB, 2);
              valRvat = Convert.ToDecimal(16);
              valRvat = Math.Round(valRvat, 2);
              valTL = Convert.ToDecimal(1.5);
              valTL = Math.Round(valTL, 2);
              valEXEEG = Convert.ToDecimal(3);
              valEXEEG = Math.Round(valEXEEG, 2);
              valIPL = Convert.ToDecimal(5);
              valIPL = Math.Round(valIPL, 2);
              valF = Convert.ToDecimal(10);
              valF = Math.Round(valF, 2);
              valV = Convert.ToDecimal(5);
              valV = Math.Round(valV, 2);

              // GetZRATaxRate is queried with the local code when a mapping applied, so the rate
              // checked is the one configured for the code the user picked.
              _dBContext.ProcedureName = "GetZRATaxRate";
              _dBContext.CreateParameters();
              _dBContext.AddParameters("TaxCode", ESDTaxCodeMapped ? MatchedtaxCode : Item.vatCatCd);
              TaxCodeExtEntity taxCodeExtEntity = new TaxCodeExtEntity();
              taxCodeExtEntity = _dBContext.ExecWithStoreProcedure<TaxCodeExtEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
              // The configured rate must equal the expected rate for the mapped category. For
              // example, category A with a configured rate of 15 throws. Categories C1, C2, C3, D
              // and E must be configured at 0.
              switch (Item.vatCatCd)
              {
                case "RVAT":
                case "A":
                case "B":
                  if (taxCodeExtEntity.Rate != valA && taxCodeExtEntity.Rate != valB && taxCodeExtEntity.Rate != valRvat)
                  {
                    throw new MRAIntegrationException("ZRA - Smart Invoice Configuration accepts TaxRate 16 included in price for defined TaxCode " + Item.vatCatCd);
                  }
                  break;
                case "F":
                  if (taxCodeExtEntity.Rate != valF)
                  {
                    throw new MRAIntegrationException("ZRA - Smart Invoice Configuration accepts TaxRate 10 included in price for defined TaxCode " + Item.vatCatCd);
                  }
                  break;
                case "TL":
                  if (taxCodeExtEntity.Rate != valTL)
                  {
                    throw new MRAIntegrationException("ZRA - Smart Invoice Configuration accepts TaxRate 1.5 included in price for defined TaxCode " + Item.vatCatCd);
                  }
                  break;
                case "EXEEG":
                  if (taxCodeExtEntity.Rate != valEXEEG)
                  {
                    throw new MRAIntegrationException("ZRA - Smart Invoice Configuration accepts TaxRate 3 included in price for defined TaxCode " + Item.vatCatCd);
                  }
                  break;
                case "C1":
                case "C2":
                case "C3":
                case "TOT":
                case "D":
                case "E":
                  if (taxCodeExtEntity.Rate != 0)
                  {
                    throw new MRAIntegrationException("ZRA - Smart Invoice Configuration accepts TaxRate 0 for defined TaxCode " + Item.vatCatCd);
                  }
                  break;
                case "ECM":
                case "IPL":
                  if (taxCodeExtEntity.Rate != valIPL && taxCodeExtEntity.Rate != valV)
                  {
                    throw new MRAIntegrationException("ZRA - Smart Invoice Configuration accepts TaxRate 5 included in price for defined TaxCode " + Item.vatCatCd);
                  }
                  break;
                default:
                  throw new MRAIntegrationException("ZRA - Smart Invoice Configuration does not define such TaxCode " + Item.vatCatCd);
              }
            }
            // Every line is sent with packaging unit "NT" and a package count of 1.
            Item.pkgUnitCd = "NT";

            Item.pkg = 1.00;

            // Quantity is InvoicedQty for workshop documents and Qty otherwise, rounded to three
            // places. Non-invoice documents multiply it by -1, so a return of 2.0004 units is sent
            // as -2.000.
            if (zambiaCountryTransactionHelperEntity.IsSalesInvoice)
              Item.qty = Convert.ToDecimal(Math.Round((zambiaCountryTransactionHelperEntity.IsWorkShop ? item.InvoicedQty : item.Qty), 3));
            else
              Item.qty = Convert.ToDecimal(Math.Round((zambiaCountryTransactionHelperEntity.IsWorkShop ? item.InvoicedQty : item.Qty), 3) * -1);

            Item.qtyUnitCd = ZambiaItemDetails.StockUnit;

            // The unit price is taken as an absolute value, converted with ZMWConversionFactor and
            // rounded to four places. For example, price -12.5 with factor 20 gives 250.0000.
            Item.prc = Math.Round(Math.Abs(item.Price) * zambiaCountryTransactionHelperEntity.ZMWConversionFactor, 4);

            // splyAmt is qty × prc rounded to two places, so it carries the quantity's sign. With
            // qty 3 and prc 250 it is 750.00, and with qty -3 it is -750.00.
            Item.splyAmt = Math.Round(Item.qty * Item.prc, 2);

            Item.itemCd = ZambiaItemDetails.strZmbItemCode;

            Item.itemClsCd = ZambiaItemDetails.strZmbClsCode;
            Item.dcRt = Math.Abs(item.DiscountPercentage);
            // The discount amount is made positive and converted. For example, a discount of -5
            // with factor 20 gives 100.00.
            Item.dcAmt = Math.Round(((item.Discount) < 0 ? item.Discount * -1 : item.Discount) * zambiaCountryTransactionHelperEntity.ZMWConversionFactor, 2);
            Item.exciseTxCatCd = "";
            // totAmt is the absolute line amount converted at four places. It is computed
            // separately from splyAmt and dcAmt.
            Item.totAmt = Math.Round(Convert.ToDecimal(Math.Abs(item.Amount)) * zambiaCountryTransactionHelperEntity.ZMWConversionFactor, 4);
            decimal taxAmount = 0;
            // result is the supply amount less the discount. Tax is extracted from it as if the
            // amount already includes tax.
            decimal result = Item.splyAmt - Math.Abs(Item.dcAmt);

            // Tax is backed out of the inclusive amount as result × rate / (100 + rate). For
            // category A with result 116 and rate 16 this gives 16.0000. Codes without a branch
            // here, such as C1, C2, C3, D and E, carry zero tax.
            switch (Item.vatCatCd)
            {
              case "RVAT":
              case "A":
              case "B":
                taxAmount = Math.Round((result * valA) / (100 + valA), 4);
                break;
              case "F":
                taxAmount = Math.Round((result * valF) / (100 + valF), 4);
                break;
              case "IPL":
              case "ECM":
                taxAmount = Math.Round((result * valIPL) / (100 + valIPL), 4);
                break;
              case "EXEEG":
                taxAmount = Math.Round((result * valEXEEG) / (100 + valEXEEG), 4);
                break;
              case "TL":
                taxAmount = Math.Round((result * valTL) / (100 + valTL), 4);
                break;
              default:
                taxAmount = 0;
                break;
            }
            Item.vatAmt = taxAmount;
            Item.exciseTaxblAmt = 0.0M;
            Item.tlTaxblAmt = 0;
            Item.iplTaxblAmt = 0;
            Item.iplAmt = 0;
            Item.tlAmt = 0;
            Item.exciseTxAmt = 0;
            // The taxable amount is the line total less the extracted tax. For example, 116 − 16 =
            // 100.
            Item.vatTaxblAmt = Item.totAmt - Item.vatAmt;

            // A code B line must use a minimum taxable value. rrp is MinTaxAmount / rate × (100 +
            // rate) × factor: with MinTaxAmount 16, rate 16 and factor 1 it is 116.00. A negative
            // rrp is made positive, a zero rrp throws, and a line without the flag throws the same
            // message.
            if (item.TaxCode == "B")
            {
              if (item.IsUseMTV)
              {
                // The rate is TotalRate from the first detail line of the clTaxLine stored in
                // TaxObject, so TaxObject must hold a clTaxLine before this runs.
                var rate = ((clTaxLine)item.TaxObject).get_DetailLine(0).TotalRate;
                Item.rrp = Math.Round((item.MinTaxAmount / rate) * (100 + rate) * zambiaCountryTransactionHelperEntity.ZMWConversionFactor, 2);

                if (Item.rrp < 0)
                {
                  Item.rrp = Item.rrp * -1;
                }

                if (Item.rrp == 0)
                {
                  throw new MRAIntegrationException("Tax Code \'B\' cannot be applied to the current transaction.The associated item:" + Item.itemNm + " must meet the minimum required taxable value.");
                }
                // The unconverted item.Price is compared with the converted rrp. When the price is
                // lower, the supply and taxable amounts are recomputed at rrp, while vatAmt keeps
                // the value extracted earlier.
                if (item.Price < Item.rrp)
                {
                  Item.splyAmt = Math.Round((Item.qty * Item.rrp), 2);
                  Item.vatTaxblAmt = Item.splyAmt - Item.vatAmt;
                }
              }
              else
              {
                throw new MRAIntegrationException("Tax Code \'B\' cannot be applied to the current transaction.The associated item:" + Item.itemNm + " must meet the minimum required taxable value.");
              }
            }

            // A C1 line sets destnCountryCd from the customer's country code, looked up by
            // customer name. With several C1 lines the same lookup repeats and the last result
            // stays.
            if (item.TaxCode == "C1")
            {
              _dBContext.ProcedureName = "GetCustomerCountryCode";
              _dBContext.CreateParameters();
              _dBContext.AddParameters("CustName", zambiaCountryTransactionHelperEntity.Customer);
              var countryCode = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
              requestEntity.destnCountryCd = countryCode;
            }

            // totTaxAmt adds each line's signed tax. totTaxblAmt adds the absolute taxable amount,
            // while the per-category sums below add the signed amount.
            requestEntity.totTaxAmt = requestEntity.totTaxAmt + (Item.vatAmt);
            requestEntity.totTaxblAmt = requestEntity.totTaxblAmt + (Item.vatTaxblAmt < 0 ? Item.vatTaxblAmt * -1 : Item.vatTaxblAmt);
            requestEntity.itemList.Add(Item);

            clTaxLine zraTax = (clTaxLine)item.TaxObject;
            // Each line's taxable amount and tax are added to the category totals named by its
            // code. A code without a branch here adds to no category total.
            if (item.TaxCode == "A")
            {
              requestEntity.taxblAmtA = requestEntity.taxblAmtA + Item.vatTaxblAmt;
              requestEntity.taxAmtA = requestEntity.taxAmtA + Item.vatAmt;
            }
            else if (item.TaxCode == "B")
            {
              requestEntity.taxblAmtB = requestEntity.taxblAmtB + Item.vatTaxblAmt;
              requestEntity.taxAmtB = requestEntity.taxAmtB + Item.vatAmt;
            }
            else if (item.TaxCode == "C1")
            {
              requestEntity.taxblAmtC1 = requestEntity.taxblAmtC1 + Item.vatTaxblAmt;
              requestEntity.taxAmtC1 = requestEntity.taxAmtC1 + Item.vatAmt;
            }
            else if (item.TaxCode == "C2")
            {
              requestEntity.taxblAmtC2 = requestEntity.taxblAmtC2 + Item.vatTaxblAmt;
              requestEntity.taxAmtC2 = requestEntity.taxAmtC2 + Item.vatAmt;
            }
            else if (item.TaxCode == "C3")
            {
              requestEntity.taxblAmtC3 = requestEntity.taxblAmtC3 + Item.vatTaxblAmt;
              requestEntity.taxAmtC3 = requestEntity.taxAmtC3 + Item.vatAmt;
            }
            else if (item.TaxCode == "D")
            {
              requestEntity.taxblAmtD = requestEntity.taxblAmtD + Item.vatTaxblAmt;
              requestEntity.taxAmtD = requestEntity.taxAmtD + Item.vatAmt;
            }
            else if (item.TaxCode == "E")
            {
              requestEntity.taxblAmtE = requestEntity.taxblAmtE + Item.vatTaxblAmt;
              requestEntity.taxAmtE = requestEntity.taxAmtE + Item.vatAmt;
            }
            else if (item.TaxCode == "F")
            {
              requestEntity.taxblAmtF = requestEntity.taxblAmtF + Item.vatTaxblAmt;
              requestEntity.taxAmtF = requestEntity.taxAmtF + Item.vatAmt;
            }
            else if (item.TaxCode == "RVAT")
            {
              requestEntity.taxblAmtRvat = requestEntity.taxblAmtRvat + Item.vatTaxblAmt;
              requestEntity.taxAmtRvat = requestEntity.taxAmtRvat + Item.vatAmt;
            }
            else if (item.TaxCode == "IPL")
            {
              requestEntity.taxblAmtIpl1 = requestEntity.taxblAmtIpl1 + Item.vatTaxblAmt;
              requestEntity.taxAmtIpl1 = requestEntity.taxAmtIpl1 + Item.vatAmt;
            }
            else if (item.TaxCode == "IPL2")
            {
              requestEntity.taxblAmtIpl2 = requestEntity.taxblAmtIpl2 + Item.vatTaxblAmt;
              requestEntity.taxAmtIpl2 = requestEntity.taxAmtIpl2 + Item.vatAmt;
            }
            else if (item.TaxCode == "TL")
            {
              requestEntity.taxblAmtTl = requestEntity.taxblAmtTl + Item.vatTaxblAmt;
              requestEntity.taxAmtTl = requestEntity.taxAmtTl + Item.vatAmt;
            }
            else if (item.TaxCode == "ECM")
            {
              requestEntity.taxblAmtEcm = requestEntity.taxblAmtEcm + Item.vatTaxblAmt;
              requestEntity.taxAmtEcm = requestEntity.taxAmtEcm + Item.vatAmt;
            }
            else if (item.TaxCode == "EXEEG")
            {
              requestEntity.taxblAmtExeeg = requestEntity.taxblAmtExeeg + Item.vatTaxblAmt;
              requestEntity.taxAmtExeeg = requestEntity.taxAmtExeeg + Item.vatAmt;
            }
            else if (item.TaxCode == "TOT")
            {
              requestEntity.taxblAmtTot = requestEntity.taxblAmtTot + Item.vatTaxblAmt;
              requestEntity.taxAmtTot = requestEntity.taxAmtTot + Item.vatAmt;
            }
          }
        }



        // The category totals are normalised to two decimals by formatting with "0.00" and parsing
        // back, which rounds half away from zero. For example, 12.345 becomes 12.35.
        requestEntity.taxblAmtA = Convert.ToDecimal(requestEntity.taxblAmtA.ToString("0.00"));
        requestEntity.taxblAmtB = Convert.ToDecimal(requestEntity.taxblAmtB.ToString("0.00"));
        requestEntity.taxblAmtC1 = Convert.ToDecimal(requestEntity.taxblAmtC1.ToString("0.00"));
        requestEntity.taxblAmtC2 = Convert.ToDecimal(requestEntity.taxblAmtC2.ToString("0.00"));
        requestEntity.taxblAmtC3 = Convert.ToDecimal(requestEntity.taxblAmtC3.ToString("0.00"));
        requestEntity.taxblAmtD = Convert.ToDecimal(requestEntity.taxblAmtD.ToString("0.00"));
        requestEntity.taxblAmtE = Convert.ToDecimal(requestEntity.taxblAmtE.ToString("0.00"));
        requestEntity.taxblAmtF = Convert.ToDecimal(requestEntity.taxblAmtF.ToString("0.00"));
        requestEntity.taxblAmtRvat = Convert.ToDecimal(requestEntity.taxblAmtRvat.ToString("0.00"));
        requestEntity.taxblAmtIpl1 = Convert.ToDecimal(requestEntity.taxblAmtIpl1.ToString("0.00"));
        requestEntity.taxblAmtIpl2 = Convert.ToDecimal(requestEntity.taxblAmtIpl2.ToString("0.00"));
        requestEntity.taxblAmtTl = Convert.ToDecimal(requestEntity.taxblAmtTl.ToString("0.00"));
        requestEntity.taxblAmtEcm = Convert.ToDecimal(requestEntity.taxblAmtEcm.ToString("0.00"));
        requestEntity.taxblAmtExeeg = Convert.ToDecimal(requestEntity.taxblAmtExeeg.ToString("0.00"));
        requestEntity.taxblAmtTot = Convert.ToDecimal(requestEntity.taxblAmtTot.ToString("0.00"));

        // Rates come from the holders set in the loop. taxRtIpl1 takes valV (5) and taxRtEcm takes
        // valIPL (5), while C1 to E, IPL2 and TOT stay 0.
        requestEntity.taxRtA = Convert.ToDecimal(valA.ToString("0.00"));
        requestEntity.taxRtB = Convert.ToDecimal(valB.ToString("0.00"));
        requestEntity.taxRtC1 = Convert.ToDecimal(valC1.ToString("0.00"));
        requestEntity.taxRtC2 = Convert.ToDecimal(valC2.ToString("0.00"));
        requestEntity.taxRtC3 = Convert.ToDecimal(valC3.ToString("0.00"));
        requestEntity.taxRtD = Convert.ToDecimal(valD.ToString("0.00"));
        requestEntity.taxRtE = Convert.ToDecimal(valE.ToString("0.00"));
        requestEntity.taxRtF = Convert.ToDecimal(valF.ToString("0.00"));
        requestEntity.taxRtRvat = Convert.ToDecimal(valRvat.ToString("0.00"));
        requestEntity.taxRtIpl1 = Convert.ToDecimal(valV.ToString("0.00"));
        requestEntity.taxRtIpl2 = Convert.ToDecimal(valIPL2.ToString("0.00"));
        requestEntity.taxRtTl = Convert.ToDecimal(valTL.ToString("0.00"));
        requestEntity.taxRtEcm = Convert.ToDecimal(valIPL.ToString("0.00"));
        requestEntity.taxRtExeeg = Convert.ToDecimal(valEXEEG.ToString("0.00"));
        requestEntity.taxRtTot = Convert.ToDecimal(valTOT.ToString("0.00"));

        requestEntity.taxAmtA = Convert.ToDecimal(requestEntity.taxAmtA.ToString("0.00"));
        requestEntity.taxAmtB = Convert.ToDecimal(requestEntity.taxAmtB.ToString("0.00"));
        requestEntity.taxAmtC1 = Convert.ToDecimal(requestEntity.taxAmtC1.ToString("0.00"));
        requestEntity.taxAmtC2 = Convert.ToDecimal(requestEntity.taxAmtC2.ToString("0.00"));
        requestEntity.taxAmtC3 = Convert.ToDecimal(requestEntity.taxAmtC3.ToString("0.00"));
        requestEntity.taxAmtD = Convert.ToDecimal(requestEntity.taxAmtD.ToString("0.00"));
        requestEntity.taxAmtE = Convert.ToDecimal(requestEntity.taxAmtE.ToString("0.00"));
        requestEntity.taxAmtF = Convert.ToDecimal(requestEntity.taxAmtE.ToString("0.00"));
        requestEntity.taxAmtRvat = Convert.ToDecimal(requestEntity.taxAmtRvat.ToString("0.00"));
        requestEntity.taxAmtIpl1 = Convert.ToDecimal(requestEntity.taxAmtIpl1.ToString("0.00"));
        requestEntity.taxAmtIpl2 = Convert.ToDecimal(requestEntity.taxAmtIpl2.ToString("0.00"));
        requestEntity.taxAmtTl = Convert.ToDecimal(requestEntity.taxAmtTl.ToString("0.00"));
        requestEntity.taxAmtEcm = Convert.ToDecimal(requestEntity.taxAmtEcm.ToString("0.00"));
        requestEntity.taxAmtExeeg = Convert.ToDecimal(requestEntity.taxAmtExeeg.ToString("0.00"));
        requestEntity.taxAmtTot = Convert.ToDecimal(requestEntity.taxAmtTot.ToString("0.00"));

        

        // totAmt is the absolute grand total converted to ZMW at four places. It is not built from
        // the line totals above.
        requestEntity.totAmt = Math.Round(Convert.ToDecimal(Math.Abs(zambiaCountryTransactionHelperEntity.GrandTotal) * zambiaCountryTransactionHelperEntity.ZMWConversionFactor), 4);
        // This second pass applies the same two-decimal rounding to values already rounded above,
        // so it leaves them unchanged.
        requestEntity.taxAmtA = Convert.ToDecimal(requestEntity.taxAmtA.ToString("0.00"));
        requestEntity.taxAmtB = Convert.ToDecimal(requestEntity.taxAmtB.ToString("0.00"));
        requestEntity.taxAmtC1 = Convert.ToDecimal(requestEntity.taxAmtC1.ToString("0.00"));
        requestEntity.taxAmtC2 = Convert.ToDecimal(requestEntity.taxAmtC2.ToString("0.00"));
        requestEntity.taxAmtC3 = Convert.ToDecimal(requestEntity.taxAmtC3.ToString("0.00"));
        requestEntity.taxAmtD = Convert.ToDecimal(requestEntity.taxAmtD.ToString("0.00"));
        requestEntity.taxAmtE = Convert.ToDecimal(requestEntity.taxAmtE.ToString("0.00"));
        requestEntity.taxAmtF = Convert.ToDecimal(requestEntity.taxAmtE.ToString("0.00"));
        requestEntity.taxAmtRvat = Convert.ToDecimal(requestEntity.taxAmtRvat.ToString("0.00"));
        requestEntity.taxAmtIpl1 = Convert.ToDecimal(requestEntity.taxAmtIpl1.ToString("0.00"));
        requestEntity.taxAmtIpl2 = Convert.ToDecimal(requestEntity.taxAmtIpl2.ToString("0.00"));
        requestEntity.taxAmtTl = Convert.ToDecimal(requestEntity.taxAmtTl.ToString("0.00"));
        requestEntity.taxAmtEcm = Convert.ToDecimal(requestEntity.taxAmtEcm.ToString("0.00"));
        requestEntity.taxAmtExeeg = Convert.ToDecimal(requestEntity.taxAmtExeeg.ToString("0.00"));
        requestEntity.taxAmtTot = Convert.ToDecimal(requestEntity.taxAmtTot.ToString("0.00"));
        requestEntity.taxblAmtA = Convert.ToDecimal(requestEntity.taxblAmtA.ToString("0.00"));
        requestEntity.taxblAmtB = Convert.ToDecimal(requestEntity.taxblAmtB.ToString("0.00"));
        requestEntity.taxblAmtC1 = Convert.ToDecimal(requestEntity.taxblAmtC1.ToString("0.00"));
        requestEntity.taxblAmtC2 = Convert.ToDecimal(requestEntity.taxblAmtC2.ToString("0.00"));
        requestEntity.taxblAmtC3 = Convert.ToDecimal(requestEntity.taxblAmtC3.ToString("0.00"));
        requestEntity.taxblAmtD = Convert.ToDecimal(requestEntity.taxblAmtD.ToString("0.00"));
        requestEntity.taxblAmtE = Convert.ToDecimal(requestEntity.taxblAmtE.ToString("0.00"));
        requestEntity.taxblAmtF = Convert.ToDecimal(requestEntity.taxblAmtF.ToString("0.00"));
        requestEntity.taxblAmtRvat = Convert.ToDecimal(requestEntity.taxblAmtRvat.ToString("0.00"));
        requestEntity.taxblAmtIpl1 = Convert.ToDecimal(requestEntity.taxblAmtIpl1.ToString("0.00"));
        requestEntity.taxblAmtIpl2 = Convert.ToDecimal(requestEntity.taxblAmtIpl2.ToString("0.00"));
        requestEntity.taxblAmtTl = Convert.ToDecimal(requestEntity.taxblAmtTl.ToString("0.00"));
        requestEntity.taxblAmtEcm = Convert.ToDecimal(requestEntity.taxblAmtEcm.ToString("0.00"));
        requestEntity.taxblAmtExeeg = Convert.ToDecimal(requestEntity.taxblAmtExeeg.ToString("0.00"));
        requestEntity.taxblAmtTot = Convert.ToDecimal(requestEntity.taxblAmtTot.ToString("0.00"));

        // The overall taxable and tax totals are rounded with Math.Round, which rounds a midpoint
        // to even, unlike the "0.00" formatting above.
        requestEntity.totTaxblAmt = Math.Round(requestEntity.totTaxblAmt, 2);
        requestEntity.totTaxAmt = Math.Round(requestEntity.totTaxAmt, 2);

        // Credit notes first load the original invoice's stored response by ReturnsInvoiceNo, then
        // require a reason and map it to a refund code.
        if (!zambiaCountryTransactionHelperEntity.IsSalesInvoice)
        {
          _dBContext.ProcedureName = "GetCreditNoteInvoiceDocDetails";
          _dBContext.CreateParameters();
          _dBContext.AddParameters("InvoiceDocID", zambiaCountryTransactionHelperEntity.ReturnsInvoiceNo);
          var vsdcResponseEntity = new ZambiaSalesResponseEntity();
          vsdcResponseEntity = _dBContext.ExecWithStoreProcedure<ZambiaSalesResponseEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();

          if (string.IsNullOrEmpty(zambiaCountryTransactionHelperEntity.CNReason))
          {
            throw new MRAIntegrationException("For ZRA Transaction, Credit Note Reason is Mandatory!");
          }
          // Reason matching ignores case and accepts either the two-digit code or a contained
          // phrase. For example, "Damaged goods returned" maps to "03", and an unmatched reason
          // becomes "07".
          string cReason = zambiaCountryTransactionHelperEntity.CNReason?.ToUpperInvariant() ?? string.Empty;

          if (cReason == "01" || cReason.Contains("WRONG PRODUCT"))
          {
            requestEntity.rfdRsnCd = "01";
          }
          else if (cReason == "02" || cReason.Contains("WRONG PRICE"))
          {
            requestEntity.rfdRsnCd = "02";
          }
          else if (cReason == "03" || cReason.Contains("DAMAGED GOODS"))
          {
            requestEntity.rfdRsnCd = "03";
          }
          else if (cReason == "04" || cReason.Contains("WRONG CUSTOMER INVOICED"))
          {
            requestEntity.rfdRsnCd = "04";
          }
          else if (cReason == "05" || cReason.Contains("DUPLICATED INVOICE"))
          {
            requestEntity.rfdRsnCd = "05";
          }
          else if (cReason == "06" || cReason.Contains("EXCESS SUPPLIES"))
          {
            requestEntity.rfdRsnCd = "06";
          }
          else
          {
            requestEntity.rfdRsnCd = "07";
          }
          // The original receipt number and SDC id are attached only when GrandTotal is zero or
          // negative. ReturnsInvoiceNo must then be non-empty, otherwise the
          // required-invoice-number message is thrown.
          if (!zambiaCountryTransactionHelperEntity.IsSalesInvoice && zambiaCountryTransactionHelperEntity.GrandTotal <= 0)
          {
            if (string.IsNullOrEmpty(zambiaCountryTransactionHelperEntity.ReturnsInvoiceNo))
            {
              throw new MRAIntegrationException(SystemVariables.ESDCreditNoteRequiredInvoiceNumber);
            }
            requestEntity.orgInvcNo = vsdcResponseEntity.rcptNo;
            requestEntity.orgSdcId = vsdcResponseEntity.sdcId;
          }
        }
        // totItemCnt is the number of lines sent, so it equals itemList.Count.
        requestEntity.totItemCnt = lineCount;
        return requestEntity;
      }
      catch (Exception ex)
      {
        throw ex;
      }
    }

    /// <summary>
    /// Submits a purchase and its stock movements. For a purchase invoice the order is
    /// /trnsPurchase/savePurchase, then /stock/saveStockItems, then /stockMaster/saveStockMaster;
    /// other purchase documents make only the two stock calls. Failure handling follows the sales
    /// flow, except that every queued call gets receipt number 0 because no receipt comes back from
    /// savePurchase. A successful purchase is logged as type 1 and successful stock items as type
    /// 2.
    /// </summary>
    public bool ZambiaSavePurchaseRequest(ZambiaCountryTransactionHelperEntity zambiaCountryTransactionHelperEntity)
    {
      try
      {
        string url = string.Empty;

        ZambiaVSDCRegisterConfigEntity setting = GetZRAVSDCSetting(zambiaCountryTransactionHelperEntity.UserName);

        if (setting != null)
        {
          url = setting.URL;
        }
        // TransType Purchases makes GetStockModelHelper send sarTyCd "02" with the vendor's TPIN
        // and name, unless the entity also carries sales lines.
        zambiaCountryTransactionHelperEntity.TransType = ZambiaCountryTransactionHelperEntity.InvTrackingModuleTypesEnum.Purchases;
        // All three payloads are built even when IsPurchaseInvoice is false, so the purchase
        // validation errors also stop stock-only documents.
        ZambiaSavePurchaseRequestEntity savePurchaseEntity = GetPurchasesHelperData(zambiaCountryTransactionHelperEntity, setting.TPIN, setting.BranchCode);
        ZambiaSaveStockItemRequestEntity zambiaSaveStockItemRequestEntity = GetStockModelHelper(zambiaCountryTransactionHelperEntity, setting.TPIN, setting.BranchCode);
        ZambiaSaveStockMasterRequestEntity zambiaSaveStockMasterRequestEntity = GetSaveStockMasterkModelHelper(zambiaSaveStockItemRequestEntity, setting.TPIN, setting.BranchCode);

        APIHelper apiHelper = new APIHelper();

        string apiUrl = string.Empty;
        Dictionary<string, string> headers = new Dictionary<string, string>();

        if (zambiaCountryTransactionHelperEntity.IsPurchaseInvoice)
        {
          apiUrl = Combine(url, "/trnsPurchase/savePurchase");
          CommonResponse _APIresponse = new CommonResponse();
          _APIresponse = apiHelper.CallWebService<string>(apiUrl, RequestMethod.POST, Convert.ToString(JsonConvert.SerializeObject(savePurchaseEntity)), headers);

          ZambiaCommonResponseEntity responseEntity = JsonConvert.DeserializeObject<ZambiaCommonResponseEntity>(_APIresponse.Data);

          // The same gateway-style test as in the sales flow applies: "502" or "503" anywhere in
          // resultMsg, or resultCd "896".
          bool is503Error = responseEntity != null &&
              ((!string.IsNullOrEmpty(responseEntity.resultMsg) &&
              (responseEntity.resultMsg.Contains("502") || responseEntity.resultMsg.Contains("503"))) ||
              responseEntity.resultCd == "896");

          if (_APIresponse?.IsSucces == true)
          {
            if (responseEntity.resultCd == "000")
            {
              // Type 1 records the purchase request and response. GetPurchasesHelperData reads
              // type 1 rows back by document number for adjustments.
              SaveZambiaVSDCReposeDetails(zambiaCountryTransactionHelperEntity.DocNumber, 1, JsonConvert.SerializeObject(savePurchaseEntity), _APIresponse.Data);
            }
            else
            {
              LogSync("API: /trnsPurchase/savePurchase " + Environment.NewLine + "API Request: " + JsonConvert.SerializeObject(savePurchaseEntity) + " API Response: " + JsonConvert.SerializeObject(responseEntity));

              if (is503Error)
              {
                // The purchase and both stock payloads are queued together, so a retry can replay
                // them in the same order.
                SaveZambiaFailedAPICalls(JsonConvert.SerializeObject(savePurchaseEntity), _APIresponse.Data, zambiaCountryTransactionHelperEntity.DocNumber, 0, ZambiaAPIType.SavePurchase, url, responseEntity.resultMsg);

                SaveZambiaFailedAPICalls(JsonConvert.SerializeObject(zambiaSaveStockItemRequestEntity), "", zambiaCountryTransactionHelperEntity.DocNumber, 0, ZambiaAPIType.SaveStockItems, url);

                SaveZambiaFailedAPICalls(JsonConvert.SerializeObject(zambiaSaveStockMasterRequestEntity), "", zambiaCountryTransactionHelperEntity.DocNumber, 0, ZambiaAPIType.SaveStockMaster, url);

                return true;
              }
              else
              {
                throw new MRAIntegrationException(responseEntity.resultMsg);
              }
            }
          }
          else
          {
            LogSync("API: /trnsPurchase/savePurchase " + Environment.NewLine + "API Request: " + JsonConvert.SerializeObject(savePurchaseEntity) + " API Response: " + JsonConvert.SerializeObject(responseEntity));

            if (is503Error)
            {
              SaveZambiaFailedAPICalls(JsonConvert.SerializeObject(savePurchaseEntity), _APIresponse.Data, zambiaCountryTransactionHelperEntity.DocNumber, 0, ZambiaAPIType.SavePurchase, url, responseEntity.resultMsg);

              SaveZambiaFailedAPICalls(JsonConvert.SerializeObject(zambiaSaveStockItemRequestEntity), "", zambiaCountryTransactionHelperEntity.DocNumber, 0, ZambiaAPIType.SaveStockItems, url);

              SaveZambiaFailedAPICalls(JsonConvert.SerializeObject(zambiaSaveStockMasterRequestEntity), "", zambiaCountryTransactionHelperEntity.DocNumber, 0, ZambiaAPIType.SaveStockMaster, url);

              return true;
            }
            else
            {
              throw new MRAIntegrationException(responseEntity.resultMsg);
            }
          }



          // Reached only after savePurchase returned "000".
          apiUrl = Combine(url, "/stock/saveStockItems");
          CommonResponse _APIresponse1 = new CommonResponse();
          _APIresponse1 = apiHelper.CallWebService<string>(apiUrl, RequestMethod.POST, Convert.ToString(JsonConvert.SerializeObject(zambiaSaveStockItemRequestEntity)), headers);

          ZambiaCommonResponseEntity responseEntity1 = new ZambiaCommonResponseEntity();
          responseEntity1 = JsonConvert.DeserializeObject<ZambiaCommonResponseEntity>(_APIresponse1.Data);

          if (_APIresponse1?.IsSucces == true)
          {
            if (responseEntity1.resultCd == "000")
            {
              SaveZambiaVSDCReposeDetails(zambiaCountryTransactionHelperEntity.DocNumber, 2, JsonConvert.SerializeObject(zambiaSaveStockItemRequestEntity), _APIresponse1.Data);
            }
            else
            {
              LogSync("API: /trnsPurchase/savePurchase + /stock/saveStockItems " + Environment.NewLine + "API Request: " + JsonConvert.SerializeObject(zambiaSaveStockItemRequestEntity) + " API Response: " + JsonConvert.SerializeObject(responseEntity1));

              SaveZambiaFailedAPICalls(JsonConvert.SerializeObject(zambiaSaveStockItemRequestEntity), _APIresponse1.Data, zambiaCountryTransactionHelperEntity.DocNumber, 0, ZambiaAPIType.SaveStockItems, url, responseEntity1.resultMsg);

              SaveZambiaFailedAPICalls(JsonConvert.SerializeObject(zambiaSaveStockMasterRequestEntity), "", zambiaCountryTransactionHelperEntity.DocNumber, 0, ZambiaAPIType.SaveStockMaster, url);

              return true;
            }
          }
          else
          {
            LogSync("API: /trnsPurchase/savePurchase + /stock/saveStockItems " + Environment.NewLine + "API Request: " + JsonConvert.SerializeObject(zambiaSaveStockItemRequestEntity) + " API Response: " + JsonConvert.SerializeObject(responseEntity1));

            SaveZambiaFailedAPICalls(JsonConvert.SerializeObject(zambiaSaveStockItemRequestEntity), _APIresponse1.Data, zambiaCountryTransactionHelperEntity.DocNumber, 0, ZambiaAPIType.SaveStockItems, url, responseEntity1.resultMsg);

            SaveZambiaFailedAPICalls(JsonConvert.SerializeObject(zambiaSaveStockMasterRequestEntity), "", zambiaCountryTransactionHelperEntity.DocNumber, 0, ZambiaAPIType.SaveStockMaster, url);

            return true;
          }
          // The stock master call runs only after the stock items call returned "000".
          apiUrl = Combine(url, "/stockMaster/saveStockMaster");

          CommonResponse _APIresponse2 = new CommonResponse();
          _APIresponse2 = apiHelper.CallWebService<string>(apiUrl, RequestMethod.POST, Convert.ToString(JsonConvert.SerializeObject(zambiaSaveStockMasterRequestEntity)), headers);


          ZambiaCommonResponseEntity responseEntity2 = new ZambiaCommonResponseEntity();
          responseEntity2 = JsonConvert.DeserializeObject<ZambiaCommonResponseEntity>(_APIresponse2.Data);

          if (_APIresponse2?.IsSucces == true)
          {
            if (responseEntity2.resultCd != "000")
            {
              LogSync("API: /trnsPurchase/savePurchase + /stock/saveStockItems + /stockMaster/saveStockMaster " + Environment.NewLine + "API Request: " + JsonConvert.SerializeObject(zambiaSaveStockMasterRequestEntity) + " API Response: " + JsonConvert.SerializeObject(responseEntity2));

              SaveZambiaFailedAPICalls(JsonConvert.SerializeObject(zambiaSaveStockMasterRequestEntity), _APIresponse2.Data, zambiaCountryTransactionHelperEntity.DocNumber, 0, ZambiaAPIType.SaveStockMaster, url, responseEntity2.resultMsg);

              return true;
            }
          }
          else
          {
            LogSync("API: /trnsPurchase/savePurchase + /stock/saveStockItems + /stockMaster/saveStockMaster " + Environment.NewLine + "API Request: " + JsonConvert.SerializeObject(zambiaSaveStockMasterRequestEntity) + " API Response: " + JsonConvert.SerializeObject(responseEntity2));
            SaveZambiaFailedAPICalls(JsonConvert.SerializeObject(zambiaSaveStockMasterRequestEntity), _APIresponse2.Data, zambiaCountryTransactionHelperEntity.DocNumber, 0, ZambiaAPIType.SaveStockMaster, url, responseEntity2.resultMsg);
            return true;
          }
        }
        else
        {
          // Non-invoice purchase documents go straight to the stock items call, with the same
          // queue-and-return-true handling on failure.
          apiUrl = Combine(url, "/stock/saveStockItems");
          CommonResponse _APIresponse1 = new CommonResponse();
          _APIresponse1 = apiHelper.CallWebService<string>(apiUrl, RequestMethod.POST, Convert.ToString(JsonConvert.SerializeObject(zambiaSaveStockItemRequestEntity)), headers);

          ZambiaCommonResponseEntity responseEntity1 = new ZambiaCommonResponseEntity();
          responseEntity1 = JsonConvert.DeserializeObject<ZambiaCommonResponseEntity>(_APIresponse1.Data);

          if (_APIresponse1?.IsSucces == true)
          {
            if (responseEntity1.resultCd == "000")
            {
              SaveZambiaVSDCReposeDetails(zambiaCountryTransactionHelperEntity.DocNumber, 2, JsonConvert.SerializeObject(zambiaSaveStockItemRequestEntity), _APIresponse1.Data);
            }
            else
            {
              LogSync("API: /stock/saveStockItems " + Environment.NewLine + "API Request: " + JsonConvert.SerializeObject(zambiaSaveStockItemRequestEntity) + " API Response: " + JsonConvert.SerializeObject(responseEntity1));

              SaveZambiaFailedAPICalls(JsonConvert.SerializeObject(zambiaSaveStockItemRequestEntity), _APIresponse1.Data, zambiaCountryTransactionHelperEntity.DocNumber, 0, ZambiaAPIType.SaveStockItems, url, responseEntity1.resultMsg);

              SaveZambiaFailedAPICalls(JsonConvert.SerializeObject(zambiaSaveStockMasterRequestEntity), "", zambiaCountryTransactionHelperEntity.DocNumber, 0, ZambiaAPIType.SaveStockMaster, url);

              return true;
            }
          }
          else
          {
            LogSync("API: /stock/saveStockItems " + Environment.NewLine + "API Request: " + JsonConvert.SerializeObject(zambiaSaveStockItemRequestEntity) + " API Response: " + JsonConvert.SerializeObject(responseEntity1));

            SaveZambiaFailedAPICalls(JsonConvert.SerializeObject(zambiaSaveStockItemRequestEntity), _APIresponse1.Data, zambiaCountryTransactionHelperEntity.DocNumber, 0, ZambiaAPIType.SaveStockItems, url, responseEntity1.resultMsg);

            SaveZambiaFailedAPICalls(JsonConvert.SerializeObject(zambiaSaveStockMasterRequestEntity), "", zambiaCountryTransactionHelperEntity.DocNumber, 0, ZambiaAPIType.SaveStockMaster, url);

            return true;
          }

          // The stock master call runs only when saveStockItems returned "000".
          apiUrl = Combine(url, "/stockMaster/saveStockMaster");

          CommonResponse _APIresponse2 = new CommonResponse();
          _APIresponse2 = apiHelper.CallWebService<string>(apiUrl, RequestMethod.POST, Convert.ToString(JsonConvert.SerializeObject(zambiaSaveStockMasterRequestEntity)), headers);


          ZambiaCommonResponseEntity responseEntity2 = new ZambiaCommonResponseEntity();
          responseEntity2 = JsonConvert.DeserializeObject<ZambiaCommonResponseEntity>(_APIresponse2.Data);

          if (_APIresponse2?.IsSucces == true)
          {
            if (responseEntity2.resultCd != "000")
            {
              LogSync("API: /stock/saveStockItems + /stockMaster/saveStockMaster " + Environment.NewLine + "API Request: " + JsonConvert.SerializeObject(zambiaSaveStockMasterRequestEntity) + " API Response: " + JsonConvert.SerializeObject(responseEntity2));

              // In this path the failed master call is stored with an empty response body instead
              // of the service's reply.
              SaveZambiaFailedAPICalls(JsonConvert.SerializeObject(zambiaSaveStockMasterRequestEntity), "", zambiaCountryTransactionHelperEntity.DocNumber, 0, ZambiaAPIType.SaveStockMaster, url, responseEntity2.resultMsg);

              return true;
            }
          }
          else
          {
            LogSync("API: /stock/saveStockItems + /stockMaster/saveStockMaster " + Environment.NewLine + "API Request: " + JsonConvert.SerializeObject(zambiaSaveStockMasterRequestEntity) + " API Response: " + JsonConvert.SerializeObject(responseEntity2));
            SaveZambiaFailedAPICalls(JsonConvert.SerializeObject(zambiaSaveStockMasterRequestEntity), "", zambiaCountryTransactionHelperEntity.DocNumber, 0, ZambiaAPIType.SaveStockMaster, url, responseEntity2.resultMsg);
            return true;
          }
        }
        return true;
      }
      catch (Exception ex)
      {
        throw ex;
      }
    }

    /// <summary>
    /// Maps purchase lines into a savePurchase request with registration type "M". The invoice
    /// number is reused from the stored request for adjustments; otherwise it comes from the vendor
    /// invoice number or a millisecond timestamp. Each line needs an item classification and a tax
    /// code that, after mapping, is one of the eight accepted codes. Line tax comes from each
    /// line's Tax instead of being recomputed, and the header totals use the converted absolute
    /// grand total.
    /// </summary>
    public ZambiaSavePurchaseRequestEntity GetPurchasesHelperData(ZambiaCountryTransactionHelperEntity zambiaCountryTransactionHelperEntity, string TPIN, string BranchCode)
    {
      try
      {
        // Any non-zero document discount stops the purchase, as in the sales builder.
        if (zambiaCountryTransactionHelperEntity.DiscountPerc != 0)
        {
          throw new MRAIntegrationException(SystemVariables.DocumentDiscNotAllowedforZRA);
        }

        // A zero conversion factor becomes 1 and is written back to the entity for the stock
        // builders.
        if (zambiaCountryTransactionHelperEntity.ZMWConversionFactor == 0)
          zambiaCountryTransactionHelperEntity.ZMWConversionFactor = 1;

        ZambiaSavePurchaseRequestEntity requestEntity = new ZambiaSavePurchaseRequestEntity();

        requestEntity.tpin = TPIN;
        requestEntity.bhfId = BranchCode;
        requestEntity.regTyCd = "M";
        requestEntity.orgInvcNo = 0;

        // For adjustments, the earlier type 1 request stored for this DocNumber is parsed, and its
        // invcNo is reused so the resubmission carries the same invoice number.
        if (zambiaCountryTransactionHelperEntity.IsAdjust)
        {
          _dBContext.ProcedureName = "GetEFDPurchaseInvoiceDetails";
          _dBContext.CreateParameters();
          _dBContext.AddParameters("DocId", zambiaCountryTransactionHelperEntity.DocNumber);
          _dBContext.AddParameters("Type", 1);

          EFDInvoiceEntity eFDInvoiceEntity = new EFDInvoiceEntity();

          eFDInvoiceEntity = _dBContext.ExecWithStoreProcedure<EFDInvoiceEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();

          ZambiaSavePurchaseRequestEntity requestObject = JsonConvert.DeserializeObject<ZambiaSavePurchaseRequestEntity>(eFDInvoiceEntity.RequestData);

          requestEntity.invcNo = requestObject.invcNo;
        }
        else
        {
          if (zambiaCountryTransactionHelperEntity.IsUsedVendInvForDocNumberChecked)
          {
            // VendInvNo must convert to Int64. A value with letters or separators throws
            // FormatException.
            requestEntity.invcNo = Convert.ToInt64(zambiaCountryTransactionHelperEntity.VendInvNo.ToString());
          }
          else
          {
            // The 17-digit yyyyMMddHHmmssfff timestamp fits in a long, so it serves as a numeric
            // invoice number.
            requestEntity.invcNo = Convert.ToInt64(DateTime.Now.ToString("yyyyMMddHHmmssfff"));
          }
        }

        requestEntity.cisInvcNo = zambiaCountryTransactionHelperEntity.DocNumber;
        requestEntity.spplrBhfId = null;
        requestEntity.spplrInvcNo = null;
        requestEntity.spplrNm = zambiaCountryTransactionHelperEntity.Vendor;
        requestEntity.spplrTpin = zambiaCountryTransactionHelperEntity.RetrieveVendorSettings.VendTPIN;
        requestEntity.pchsTyCd = "N";
        // The receipt type is "P" when DocNumber starts with "PI" (case-sensitive) and "R" for any
        // other prefix.
        if (zambiaCountryTransactionHelperEntity.DocNumber.StartsWith("PI"))
        {
          requestEntity.rcptTyCd = "P";
        }
        else
          requestEntity.rcptTyCd = "R";

        // The payment mapping matches the sales builder: labels map to 01, 02, 04, 05 or 06, and
        // any other label goes to 07.
        switch (zambiaCountryTransactionHelperEntity.salesTransactions)
        {
          case "CASH":
            requestEntity.pmtTyCd = "01";
            break;
          case "CREDIT":
            requestEntity.pmtTyCd = "02";
            break;
          case "CHEQUE":
          case "BANK CHEQUE":
            requestEntity.pmtTyCd = "04";
            break;
          case "CREDIT CARD":
          case "DEBIT&CREDIT CARD":
            requestEntity.pmtTyCd = "05";
            break;
          case "MOBILE MONEY":
            requestEntity.pmtTyCd = "06";
            break;
          default:
            requestEntity.pmtTyCd = "07";
            break;
        }

        requestEntity.pchsSttsCd = "02";
        requestEntity.cnclReqDt = null;
        requestEntity.cnclDt = null;
        requestEntity.cfmDt = DateTime.Now.ToString("yyyyMMddHHmmss");
        requestEntity.pchsDt = DateTime.Now.ToString("yyyyMMdd");
        requestEntity.remark = null;
        requestEntity.regrNm = zambiaCountryTransactionHelperEntity.UserName;
        requestEntity.regrId = zambiaCountryTransactionHelperEntity.UserName;
        requestEntity.modrNm = zambiaCountryTransactionHelperEntity.UserName;
        requestEntity.modrId = zambiaCountryTransactionHelperEntity.UserName;
        requestEntity.itemList = new List<PurchaseItemList>();
        List<PurchaseItemList> LstPurchaseItemList = new List<PurchaseItemList>();

        int lineCount = 0;
        decimal totalTaxAmt = 0;

        MauritiusEFDRegisterConfigService eFDRegisterConfigService = new MauritiusEFDRegisterConfigService();
        ObservableCollection<MauritiusCountryTransactionHelperEntity.EFDRegisterConfigSettingMauritiusEntity.ESDTaxCodeMappingEntity> taxCodeMappingList = new ObservableCollection<MauritiusCountryTransactionHelperEntity.EFDRegisterConfigSettingMauritiusEntity.ESDTaxCodeMappingEntity>(eFDRegisterConfigService.GetAllESDTaxcodeMappingList());

        foreach (var item in zambiaCountryTransactionHelperEntity.PurchasesEntities)
        {
          PurchaseItemList Item = new PurchaseItemList();
          lineCount = lineCount + 1;
          // Purchase lines are all numbered consecutively. Unlike the sales builder, no discount
          // rows are skipped here.
          Item.itemSeq = lineCount;
          Item.itemNm = item.PartNumber;
          InvEntity ZambiaItemDetails = new InvEntity();
          List<SqlParameter> sqlParameterList = new List<SqlParameter>();
          sqlParameterList.Add(new SqlParameter { ParameterName = "partNumber", Value = Item.itemNm });
          ZambiaItemDetails = ADONetOperations.ConvertToList<InvEntity>(ADONetOperations.GetDataInDataTable(_dBContext.ConnectionString, "GetZambiaItemDetailsBasedOnPartNumber", sqlParameterList)).FirstOrDefault();

          // A part with no ZRA classification code stops the purchase with the same
          // mandatory-classification message used for sales.
          if (string.IsNullOrEmpty(ZambiaItemDetails.strZmbClsCode))
          {
            throw new MRAIntegrationException("Item Classification is Mandatory for selected Item!");

          }
          Item.pkgUnitCd = "NT";
          Item.pkg = 1;
          // Quantity is rounded to a whole number with Math.Round's default rounding to even, so
          // 2.5 becomes 2 and 3.5 becomes 4. Its sign is kept.
          Item.qty = Convert.ToDecimal(Math.Round(item.Qty));
          Item.qtyUnitCd = ZambiaItemDetails.StockUnit;
          // The price and discount are made absolute and converted with ZMWConversionFactor. The
          // price is rounded to four places and the discount to two.
          Item.prc = Math.Round((Math.Abs(item.Price) * zambiaCountryTransactionHelperEntity.ZMWConversionFactor), 4);
          Item.splyAmt = Math.Round(Item.qty * Item.prc, 2);
          Item.itemCd = ZambiaItemDetails.strZmbItemCode;
          Item.itemClsCd = ZambiaItemDetails.strZmbClsCode;
          Item.dcRt = Math.Abs(item.DiscountPercentage);
          Item.dcAmt = Math.Round(Math.Abs(item.Discount) * zambiaCountryTransactionHelperEntity.ZMWConversionFactor, 2);


          Item.iplCatCd = null;
          Item.tlCatCd = null;
          Item.exciseCatCd = null;


          // A matching mapping row replaces item.TaxCode on the caller's purchase line. The nested
          // check repeats the same lookup before the replacement.
          if (taxCodeMappingList != null)
          {
            if (taxCodeMappingList.Where(x => x.MappedTaxCode == item.TaxCode.Trim()).Select(y => y.MauritiusTaxCode).FirstOrDefault() != null)
            {
              if (taxCodeMappingList.Where(x => x.MappedTaxCode == item.TaxCode.Trim()).Select(y => y.MauritiusTaxCode).FirstOrDefault() != null)
              {
                var MatchedtaxCode = item.TaxCode;
                item.TaxCode = taxCodeMappingList.Where(x => x.MappedTaxCode == item.TaxCode.Trim()).Select(y => y.MauritiusTaxCode).FirstOrDefault();
              }

            }
          }

          // After mapping, the code must be one of A, B, C1, C2, C3, D, E or RVAT.
          if (item.TaxCode != "A" && item.TaxCode != "B" &&
           item.TaxCode != "C1" && item.TaxCode != "C2" && item.TaxCode != "C3" && item.TaxCode != "D" &&
           item.TaxCode != "E" && item.TaxCode != "RVAT")
          {
            throw new MRAIntegrationException("Item Tax Codes should be (A, B, C1, C2, D, E, RVAT) before you can Proceed Transaction.");

          }

          Item.vatCatCd = string.IsNullOrEmpty(item.TaxCode) ? ZambiaItemDetails.TaxCode : item.TaxCode;
          // taxblAmt is totAmt − taxAmt, both taken as absolute converted values. For example,
          // amount 116 and tax 16 at factor 1 give 100.
          Item.totAmt = Math.Round(Convert.ToDecimal(Math.Abs(item.Amount)) * zambiaCountryTransactionHelperEntity.ZMWConversionFactor, 4);
          Item.taxAmt = Math.Round((Math.Abs(item.Tax)) * zambiaCountryTransactionHelperEntity.ZMWConversionFactor, 4);
          Item.taxblAmt = Item.totAmt - Item.taxAmt;
          Item.exciseTaxblAmt = 0.0M;
          Item.tlTaxblAmt = 0;
          Item.iplTaxblAmt = 0;
          Item.iplAmt = 0;
          Item.tlAmt = 0;
          Item.exciseTxAmt = 0;
          totalTaxAmt = totalTaxAmt + Item.taxAmt;
          requestEntity.itemList.Add(Item);
        }

        requestEntity.totItemCnt = lineCount;
        // totTaxblAmt is the converted absolute grand total minus the summed line taxes, for
        // example 232 − 32 = 200. It is not rounded here.
        requestEntity.totTaxblAmt = Math.Abs(zambiaCountryTransactionHelperEntity.GrandTotal) * zambiaCountryTransactionHelperEntity.ZMWConversionFactor - totalTaxAmt;
        requestEntity.totTaxAmt = totalTaxAmt;
        requestEntity.totAmt = Convert.ToDecimal(Math.Abs(zambiaCountryTransactionHelperEntity.GrandTotal) * zambiaCountryTransactionHelperEntity.ZMWConversionFactor);
        return requestEntity;
      }
      catch (Exception ex)
      {
        throw ex;
      }
    }

    /// <summary>
    /// Sends only the stock calls for a transaction: /stock/saveStockItems, and then
    /// /stockMaster/saveStockMaster when the first returns "000". Each failure is logged and queued
    /// for retry with receipt number 0, and the method returns true on every path that does not
    /// throw.
    /// </summary>
    public bool ZambiaSaveStockItemRequest(ZambiaCountryTransactionHelperEntity ZambiaTransHelperEntity)
    {
      try
      {
        string url = "";
        string apiUrl = "";
        APIHelper apiHelper = new APIHelper();



        // Settings are resolved by the entity's UserName, which ZambiaUpdateImportedItemsSavedonSI
        // sets before calling here.
        ZambiaVSDCRegisterConfigEntity setting = GetZRAVSDCSetting(ZambiaTransHelperEntity.UserName);

        if (setting != null)
        {
          url = setting.URL;
        }

        ZambiaSaveStockItemRequestEntity zambiaSaveStockItemRequestEntity = GetStockModelHelper(ZambiaTransHelperEntity, setting.TPIN, setting.BranchCode);
        ZambiaSaveStockMasterRequestEntity zambiaSaveStockMasterRequestEntity = GetSaveStockMasterkModelHelper(zambiaSaveStockItemRequestEntity, setting.TPIN, setting.BranchCode);

        Dictionary<string, string> headers = new Dictionary<string, string>();

        apiUrl = Combine(url, "/stock/saveStockItems");
        CommonResponse _APIresponse1 = new CommonResponse();
        _APIresponse1 = apiHelper.CallWebService<string>(apiUrl, RequestMethod.POST, Convert.ToString(JsonConvert.SerializeObject(zambiaSaveStockItemRequestEntity)), headers);

        ZambiaCommonResponseEntity responseEntity1 = new ZambiaCommonResponseEntity();
        responseEntity1 = JsonConvert.DeserializeObject<ZambiaCommonResponseEntity>(_APIresponse1.Data);

        if (_APIresponse1?.IsSucces == true)
        {
          if (responseEntity1.resultCd == "000")
          {
            // For import items the success record is stored under DocNumber "ImportItem", and the
            // entity's DocNumber is overwritten with that value.
            if (ZambiaTransHelperEntity.TransType == ZambiaCountryTransactionHelperEntity.InvTrackingModuleTypesEnum.ImportItems)
            {
              ZambiaTransHelperEntity.DocNumber = "ImportItem";
            }
            SaveZambiaVSDCReposeDetails(ZambiaTransHelperEntity.DocNumber, 2, JsonConvert.SerializeObject(zambiaSaveStockItemRequestEntity), _APIresponse1.Data);
          }
          else
          {
            LogSync("API: /stock/saveStockItems " + Environment.NewLine + "API Request: " + JsonConvert.SerializeObject(zambiaSaveStockItemRequestEntity) + " API Response: " + JsonConvert.SerializeObject(responseEntity1));

            SaveZambiaFailedAPICalls(JsonConvert.SerializeObject(zambiaSaveStockItemRequestEntity), _APIresponse1.Data, ZambiaTransHelperEntity.DocNumber, 0, ZambiaAPIType.SaveStockItems, url, responseEntity1.resultMsg);

            SaveZambiaFailedAPICalls(JsonConvert.SerializeObject(zambiaSaveStockMasterRequestEntity), "", ZambiaTransHelperEntity.DocNumber, 0, ZambiaAPIType.SaveStockMaster, url);

            return true;
          }
        }
        else
        {
          LogSync("API: /stock/saveStockItems " + Environment.NewLine + "API Request: " + JsonConvert.SerializeObject(zambiaSaveStockItemRequestEntity) + " API Response: " + JsonConvert.SerializeObject(responseEntity1));

          SaveZambiaFailedAPICalls(JsonConvert.SerializeObject(zambiaSaveStockItemRequestEntity), _APIresponse1.Data, ZambiaTransHelperEntity.DocNumber, 0, ZambiaAPIType.SaveStockItems, url, responseEntity1.resultMsg);

          SaveZambiaFailedAPICalls(JsonConvert.SerializeObject(zambiaSaveStockMasterRequestEntity), "", ZambiaTransHelperEntity.DocNumber, 0, ZambiaAPIType.SaveStockMaster, url);

          return true;
        }

        // The stock master call runs only after the stock items call returned "000".
        apiUrl = Combine(url, "/stockMaster/saveStockMaster");

        CommonResponse _APIresponse2 = new CommonResponse();
        _APIresponse2 = apiHelper.CallWebService<string>(apiUrl, RequestMethod.POST, Convert.ToString(JsonConvert.SerializeObject(zambiaSaveStockMasterRequestEntity)), headers);


        ZambiaCommonResponseEntity responseEntity2 = new ZambiaCommonResponseEntity();
        responseEntity2 = JsonConvert.DeserializeObject<ZambiaCommonResponseEntity>(_APIresponse2.Data);

        if (_APIresponse2?.IsSucces == true)
        {
          if (responseEntity2.resultCd != "000")
          {
            LogSync("API: /stock/saveStockItems + /stockMaster/saveStockMaster " + Environment.NewLine + "API Request: " + JsonConvert.SerializeObject(zambiaSaveStockMasterRequestEntity) + " API Response: " + JsonConvert.SerializeObject(responseEntity2));

            // The failed master call is stored with an empty response body and the service's
            // resultMsg.
            SaveZambiaFailedAPICalls(JsonConvert.SerializeObject(zambiaSaveStockMasterRequestEntity), "", ZambiaTransHelperEntity.DocNumber, 0, ZambiaAPIType.SaveStockMaster, url, responseEntity2.resultMsg);

            return true;
          }
        }
        else
        {
          LogSync("API: /stock/saveStockItems + /stockMaster/saveStockMaster " + Environment.NewLine + "API Request: " + JsonConvert.SerializeObject(zambiaSaveStockMasterRequestEntity) + " API Response: " + JsonConvert.SerializeObject(responseEntity2));
          SaveZambiaFailedAPICalls(JsonConvert.SerializeObject(zambiaSaveStockMasterRequestEntity), "", ZambiaTransHelperEntity.DocNumber, 0, ZambiaAPIType.SaveStockMaster, url, responseEntity2.resultMsg);
          return true;
        }
        return true;
      }
      catch (Exception ex)
      {
        throw ex;
      }
    }

    /// <summary>
    /// Builds a stock item list from a DataTable in which column 0 holds the part number and column
    /// 2 the quantity, skipping rows whose part number is empty. It then sends only the stock
    /// master update. The result is that of ZambiaSaveStockMasterRequest, which returns true on
    /// every path that does not throw.
    /// </summary>
    public bool UpdateMasterStockEntityForOpeningBalance(DataTable dt, string currentUserName)
    {
      ZambiaSaveStockItemRequestEntity stockItemRequestEntity = new ZambiaSaveStockItemRequestEntity();
      // The user name is also placed in modrId, which ZambiaSaveStockMasterRequest uses to resolve
      // the VSDC settings.
      stockItemRequestEntity.regrId = currentUserName;
      stockItemRequestEntity.regrNm = currentUserName;
      stockItemRequestEntity.modrNm = currentUserName;
      stockItemRequestEntity.modrId = currentUserName;
      stockItemRequestEntity.itemList = new List<SaveStockItemList>();

      int lineCount = 0;
      SaveStockItemList itemList = new SaveStockItemList();

      foreach (DataRow item in dt.Rows)
      {
        // Rows with an empty first cell are skipped and do not advance lineCount.
        if (!string.IsNullOrEmpty(item[0].ToString()))
        {
          itemList = new SaveStockItemList();
          lineCount = lineCount + 1;
          itemList.itemSeq = lineCount;
          InvEntity ZambiaItemDetails = new InvEntity();
          List<SqlParameter> sqlParameterList = new List<SqlParameter>();
          sqlParameterList.Add(new SqlParameter { ParameterName = "partNumber", Value = item[0].ToString() });
          ZambiaItemDetails = ADONetOperations.ConvertToList<InvEntity>(ADONetOperations.GetDataInDataTable(_dBContext.ConnectionString, "GetZambiaItemDetailsBasedOnPartNumber", sqlParameterList)).FirstOrDefault();

          // Each part must have a ZRA classification code; a missing one stops the whole upload.
          if (string.IsNullOrEmpty(ZambiaItemDetails.strZmbClsCode))
          {
            throw new MRAIntegrationException("Item Classification is Mandatory for selected Item!");

          }
          // The quantity cell is parsed with the current culture and rounded to two places. A
          // non-numeric cell throws FormatException.
          itemList.qty = Math.Round(Convert.ToDecimal(item[2].ToString()), 2);
          itemList.itemCd = ZambiaItemDetails.strZmbItemCode;
          itemList.itemClsCd = ZambiaItemDetails.strZmbClsCode;
          itemList.itemNm = item[0].ToString();
          stockItemRequestEntity.itemList.Add(itemList);
        }
      }

      if (ZambiaSaveStockMasterRequest(stockItemRequestEntity))
      {
        return true;
      }
      return false;
    }

    /// <summary>
    /// Resolves settings by the request's modrId, builds the master payload with the remaining
    /// quantities read now, and posts /stockMaster/saveStockMaster. A failure is logged and queued
    /// with an empty document id and receipt number 0. Every path that does not throw returns true.
    /// </summary>
    public bool ZambiaSaveStockMasterRequest(ZambiaSaveStockItemRequestEntity saveStockRequestEntity)
    {
      try
      {

        string url = "";

        ZambiaVSDCRegisterConfigEntity setting = GetZRAVSDCSetting(saveStockRequestEntity.modrId);

        if (setting != null)
        {
          url = setting.URL;
        }

        string apiUrl = Combine(url, "/stockMaster/saveStockMaster");

        CommonResponse _APIresponse2 = new CommonResponse();
        APIHelper apiHelper = new APIHelper();
        // Only the item codes and part numbers of the incoming list are used. The quantities sent
        // come from the database through GetSaveStockMasterkModelHelper.
        ZambiaSaveStockMasterRequestEntity zambiaSaveStockMasterRequestEntity = GetSaveStockMasterkModelHelper(saveStockRequestEntity, setting.TPIN, setting.BranchCode);
        Dictionary<string, string> headers = new Dictionary<string, string>();
        _APIresponse2 = apiHelper.CallWebService<string>(apiUrl, RequestMethod.POST, Convert.ToString(JsonConvert.SerializeObject(zambiaSaveStockMasterRequestEntity)), headers);


        ZambiaCommonResponseEntity responseEntity2 = new ZambiaCommonResponseEntity();
        responseEntity2 = JsonConvert.DeserializeObject<ZambiaCommonResponseEntity>(_APIresponse2.Data);

        if (_APIresponse2?.IsSucces == true)
        {
          if (responseEntity2.resultCd != "000")
          {
            LogSync("API:  /stockMaster/saveStockMaster " + Environment.NewLine + "API Request: " + JsonConvert.SerializeObject(zambiaSaveStockMasterRequestEntity) + " API Response: " + JsonConvert.SerializeObject(responseEntity2));

            SaveZambiaFailedAPICalls(JsonConvert.SerializeObject(zambiaSaveStockMasterRequestEntity), "", "", 0, ZambiaAPIType.SaveStockMaster, url, responseEntity2.resultMsg);

            return true;
          }
        }
        else
        {
          LogSync("API: /stockMaster/saveStockMaster " + Environment.NewLine + "API Request: " + JsonConvert.SerializeObject(zambiaSaveStockMasterRequestEntity) + " API Response: " + JsonConvert.SerializeObject(responseEntity2));
          SaveZambiaFailedAPICalls(JsonConvert.SerializeObject(zambiaSaveStockMasterRequestEntity), "", "", 0, ZambiaAPIType.SaveStockMaster, url, responseEntity2.resultMsg);
          return true;
        }
        return true;
      }
      catch (Exception ex)
      {
        throw ex;
      }
    }
    /// <summary>
    /// Builds the stock master payload from a stock item request. It copies the TPIN, branch and
    /// user fields, then asks GetRemainingQtyforMasterStockUpdateZRA for each part's remaining
    /// quantity and sends it as rsdQty under the item's ZRA code. A part with no row gets 0 from
    /// FirstOrDefault.
    /// </summary>
    public ZambiaSaveStockMasterRequestEntity GetSaveStockMasterkModelHelper(ZambiaSaveStockItemRequestEntity saveStockRequestEntity, string TPIN, string BranchCode)
    {
      try
      {
        ZambiaSaveStockMasterRequestEntity requestEntity = new ZambiaSaveStockMasterRequestEntity();

        requestEntity.tpin = TPIN;
        requestEntity.bhfId = BranchCode;
        requestEntity.regrId = saveStockRequestEntity.regrId;
        requestEntity.regrNm = saveStockRequestEntity.regrNm;
        requestEntity.modrNm = saveStockRequestEntity.modrNm;
        requestEntity.modrId = saveStockRequestEntity.modrId;
        requestEntity.stockItemList = new List<StockItemList>();
        // One stored procedure call is made per item, each resetting the shared context's
        // procedure name and parameters.
        foreach (var item in saveStockRequestEntity.itemList)
        {
          _dBContext.ProcedureName = "GetRemainingQtyforMasterStockUpdateZRA";
          _dBContext.CreateParameters();
          _dBContext.AddParameters("PartNumber", item.itemNm);
          decimal Qty = _dBContext.ExecWithStoreProcedure<decimal>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
          var itemQtyList = new StockItemList();
          itemQtyList.itemCd = item.itemCd;
          itemQtyList.rsdQty = Qty;
          requestEntity.stockItemList.Add(itemQtyList);
        }
        return requestEntity;
      }
      catch (Exception ex)
      {
        throw ex;
      }
    }
    /// <summary>
    /// Builds a /stock/saveStockItems request whose sarTyCd depends on TransType. Sales send "11",
    /// or "03" for non-invoice documents; purchases "02"; adjustments "16" when negative or "06"
    /// otherwise; imports "01"; anything else "04". Lines come from SalesEntities when the type is
    /// Sales or sales lines exist, else from InvEntities for imports, else from PurchasesEntities.
    /// Quantities are made positive and prices converted. Import requests send zero totals and an
    /// item count of 1.
    /// </summary>
    public ZambiaSaveStockItemRequestEntity GetStockModelHelper(ZambiaCountryTransactionHelperEntity ZambiaTransHelperEntity, string TPIN, string BranchCode)
    {
      try
      {
        ZambiaSaveStockItemRequestEntity requestEntity = new ZambiaSaveStockItemRequestEntity();

        decimal totalTaxAmt = 0;
        int lineCount = 0;

        requestEntity.tpin = TPIN;
        requestEntity.bhfId = BranchCode;
        // sarNo is a 17-digit millisecond timestamp, so two builds in the same millisecond get the
        // same number.
        requestEntity.sarNo = Convert.ToInt64(DateTime.Now.ToString("yyyyMMddHHmmssfff"));

        // Adjustments reuse the sarNo of the type 2 stock request stored for this DocNumber as
        // both sarNo and orgSarNo.
        if (ZambiaTransHelperEntity.IsAdjust)
        {
          _dBContext.ProcedureName = "GetEFDPurchaseInvoiceDetails";
          _dBContext.CreateParameters();
          _dBContext.AddParameters("DocId", ZambiaTransHelperEntity.DocNumber);
          _dBContext.AddParameters("Type", 2);
          EFDInvoiceEntity eFDInvoiceEntity = new EFDInvoiceEntity();

          eFDInvoiceEntity = _dBContext.ExecWithStoreProcedure<EFDInvoiceEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();

          var requestObject = JsonConvert.DeserializeObject<ZambiaSaveStockItemRequestEntity>(eFDInvoiceEntity.RequestData);

          requestEntity.orgSarNo = requestObject.sarNo;
          requestEntity.sarNo = requestObject.sarNo;
        }
        else
          requestEntity.orgSarNo = 0;

        // A zero conversion factor becomes 1 and is written back to the entity.
        if (ZambiaTransHelperEntity.ZMWConversionFactor == 0)
          ZambiaTransHelperEntity.ZMWConversionFactor = 1;


        requestEntity.regTyCd = "M";
        requestEntity.custBhfId = null;
        // Sales documents send the customer's TPIN and name, and purchases the vendor's. The other
        // types leave these fields unset.
        if (ZambiaTransHelperEntity.TransType == ZambiaCountryTransactionHelperEntity.InvTrackingModuleTypesEnum.Sales)
        {
          requestEntity.custTpin = ZambiaTransHelperEntity.RetrieveCustomerSetting.CustTPIN;
          requestEntity.custNm = ZambiaTransHelperEntity.Customer;
          if (ZambiaTransHelperEntity.IsSalesInvoice)
          {
            requestEntity.sarTyCd = "11";
          }
          else
          {
            requestEntity.sarTyCd = "03";
          }
        }
        else if (ZambiaTransHelperEntity.TransType == ZambiaCountryTransactionHelperEntity.InvTrackingModuleTypesEnum.Purchases)
        {
          requestEntity.sarTyCd = "02";
          requestEntity.custTpin = ZambiaTransHelperEntity.RetrieveVendorSettings.VendTPIN;
          requestEntity.custNm = ZambiaTransHelperEntity.Vendor;
        }
        else if (ZambiaTransHelperEntity.TransType == ZambiaCountryTransactionHelperEntity.InvTrackingModuleTypesEnum.AdjustmentsAndStockCount)
        {
          requestEntity.sarTyCd = ZambiaTransHelperEntity.IsNegAdjust ? "16" : "06";
        }
        else if (ZambiaTransHelperEntity.TransType == ZambiaCountryTransactionHelperEntity.InvTrackingModuleTypesEnum.ImportItems)
        {
          requestEntity.sarTyCd = "01";
        }
        else
          requestEntity.sarTyCd = "04";

        requestEntity.ocrnDt = DateTime.Now.ToString("yyyyMMdd");
        requestEntity.remark = null;
        requestEntity.regrId = ZambiaTransHelperEntity.UserName;
        requestEntity.regrNm = ZambiaTransHelperEntity.UserName;
        requestEntity.modrNm = ZambiaTransHelperEntity.UserName;
        requestEntity.modrId = ZambiaTransHelperEntity.UserName;
        requestEntity.itemList = new List<SaveStockItemList>();
        // Sales lines are used whenever any exist, even for purchase or adjustment types, so an
        // entity carrying both lists always takes this branch.
        if (ZambiaTransHelperEntity.TransType == ZambiaCountryTransactionHelperEntity.InvTrackingModuleTypesEnum.Sales ||
          (ZambiaTransHelperEntity.SalesEntities != null && ZambiaTransHelperEntity.SalesEntities.Count > 0))
        {

          foreach (var item in ZambiaTransHelperEntity.SalesEntities)
          {
            // Only discount-tax lines are skipped here. Apply-discount rows, which the sales
            // request skips, are still sent as stock items.
            if (!item.IsDiscountTAX)
            {

              lineCount = lineCount + 1;
              SaveStockItemList saveStockItem = new SaveStockItemList();
              // itemSeq takes the line's own LineNumber, not a consecutive counter, so gaps from
              // skipped lines remain.
              saveStockItem.itemSeq = item.LineNumber;
              saveStockItem.itemNm = item.Number;
              InvEntity ZambiaItemDetails = new InvEntity();
              List<SqlParameter> sqlParameterList = new List<SqlParameter>();
              sqlParameterList.Add(new SqlParameter { ParameterName = "partNumber", Value = saveStockItem.itemNm });
              ZambiaItemDetails = ADONetOperations.ConvertToList<InvEntity>(ADONetOperations.GetDataInDataTable(_dBContext.ConnectionString, "GetZambiaItemDetailsBasedOnPartNumber", sqlParameterList)).FirstOrDefault();

              if (string.IsNullOrEmpty(ZambiaItemDetails.strZmbClsCode))
              {
                throw new MRAIntegrationException("Item Classification is Mandatory for selected Item!");

              }
              saveStockItem.pkgUnitCd = "NT";
              // The sign is dropped by checking the text for '-', so -3.456 is sent as 3.46.
              // Decimal.Round rounds to even, so 2.345 becomes 2.34.
              if (ZambiaTransHelperEntity.IsWorkShop)
              {
                saveStockItem.qty = item.InvoicedQty.ToString().Contains('-') ? Decimal.Round(item.InvoicedQty, 2) * -1 : Decimal.Round(item.InvoicedQty, 2);
              }
              else
              {
                saveStockItem.qty = item.Qty.ToString().Contains('-') ? Decimal.Round(item.Qty, 2) * -1 : Decimal.Round(item.Qty, 2);
              }

              // The price is converted, made absolute and rounded to two places, while the sales
              // request keeps four places.
              saveStockItem.prc = Decimal.Round(Math.Abs(item.Price * ZambiaTransHelperEntity.ZMWConversionFactor), 2);
              saveStockItem.splyAmt = Decimal.Round(saveStockItem.qty * saveStockItem.prc, 2);
              saveStockItem.itemCd = ZambiaItemDetails.strZmbItemCode;
              saveStockItem.itemClsCd = ZambiaItemDetails.strZmbClsCode;
              saveStockItem.qtyUnitCd = ZambiaItemDetails.StockUnit;
              saveStockItem.vatCatCd = string.IsNullOrEmpty(item.TaxCode) ? ZambiaItemDetails.TaxCode : item.TaxCode;
              saveStockItem.pkg = 1;
              saveStockItem.taxAmt = Math.Round(Math.Abs(item.Tax * ZambiaTransHelperEntity.ZMWConversionFactor), 4);
              saveStockItem.totDcAmt = 0;
              // totAmt is price × quantity, so line discounts do not reduce it. taxblAmt is that
              // total less the converted absolute tax.
              saveStockItem.totAmt = Math.Round(Convert.ToDecimal(Math.Abs(item.Price) * ZambiaTransHelperEntity.ZMWConversionFactor) * saveStockItem.qty, 4);
              totalTaxAmt = totalTaxAmt + saveStockItem.taxAmt;
              saveStockItem.taxblAmt = Math.Round(saveStockItem.totAmt - saveStockItem.taxAmt, 4);
              requestEntity.itemList.Add(saveStockItem);
            }
          }
        }

        else if (ZambiaTransHelperEntity.TransType == ZambiaCountryTransactionHelperEntity.InvTrackingModuleTypesEnum.ImportItems)
        {
          // lineCount is reset to 0 before each increment, so every import item gets itemSeq 1.
          foreach (var item in ZambiaTransHelperEntity.InvEntities)
          {
            lineCount = 0;
            lineCount = lineCount + 1;
            SaveStockItemList saveStockItem = new SaveStockItemList();
            saveStockItem.itemSeq = lineCount;
            saveStockItem.itemNm = item.PartNumber;
            saveStockItem.pkgUnitCd = "NT";
            saveStockItem.qty = item.Qty.ToString().Contains('-') ? Decimal.Round(item.Qty, 2) * -1 : Decimal.Round(item.Qty, 2);
            // Import prices are used as given, without the conversion factor, and the tax is fixed
            // at 0.
            saveStockItem.prc = Convert.ToDecimal(item.Price);
            saveStockItem.splyAmt = Decimal.Round(saveStockItem.qty * saveStockItem.prc, 2);
            saveStockItem.itemCd = item.strZmbItemCode;
            saveStockItem.itemClsCd = item.strZmbClsCode;
            saveStockItem.qtyUnitCd = item.StockUnit;
            saveStockItem.vatCatCd = item.TaxCode;
            saveStockItem.pkg = 1;
            saveStockItem.totDcAmt = 0;
            saveStockItem.taxAmt = 0;
            saveStockItem.totAmt = Math.Round(Convert.ToDecimal(item.Price) * saveStockItem.qty, 4);
            totalTaxAmt = totalTaxAmt + saveStockItem.taxAmt;
            saveStockItem.taxblAmt = Math.Round(saveStockItem.totAmt - saveStockItem.taxAmt, 4);
            requestEntity.itemList.Add(saveStockItem);

          }
        }
        else
        {
          // Purchase lines are the fallback for every type not handled above, including
          // adjustments that carry no sales lines.
          foreach (var item in ZambiaTransHelperEntity.PurchasesEntities)
          {
            if (!item.IsDiscountTAX)
            {

              lineCount = lineCount + 1;
              SaveStockItemList saveStockItem = new SaveStockItemList();
              saveStockItem.itemSeq = item.LineNumber;
              saveStockItem.itemNm = item.PartNumber;
              InvEntity ZambiaItemDetails = new InvEntity();
              List<SqlParameter> sqlParameterList = new List<SqlParameter>();
              sqlParameterList.Add(new SqlParameter { ParameterName = "partNumber", Value = saveStockItem.itemNm });
              ZambiaItemDetails = ADONetOperations.ConvertToList<InvEntity>(ADONetOperations.GetDataInDataTable(_dBContext.ConnectionString, "GetZambiaItemDetailsBasedOnPartNumber", sqlParameterList)).FirstOrDefault();

              if (string.IsNullOrEmpty(ZambiaItemDetails.strZmbClsCode))
              {
                throw new MRAIntegrationException("Item Classification is Mandatory for selected Item!");

              }
              saveStockItem.pkgUnitCd = "NT";
              saveStockItem.qty = item.Qty.ToString().Contains('-') ? Decimal.Round(item.Qty, 2) * -1 : Decimal.Round(item.Qty, 2);
              saveStockItem.prc = Decimal.Round(Math.Abs(item.Price * ZambiaTransHelperEntity.ZMWConversionFactor), 2);
              saveStockItem.splyAmt = Decimal.Round(saveStockItem.qty * saveStockItem.prc, 2);
              saveStockItem.itemCd = ZambiaItemDetails.strZmbItemCode;
              saveStockItem.itemClsCd = ZambiaItemDetails.strZmbClsCode;
              saveStockItem.qtyUnitCd = ZambiaItemDetails.StockUnit;
              saveStockItem.vatCatCd = string.IsNullOrEmpty(item.TaxCode) ? ZambiaItemDetails.TaxCode : item.TaxCode;
              saveStockItem.pkg = 1;
              saveStockItem.taxAmt = Math.Round((Math.Abs(item.Tax) * ZambiaTransHelperEntity.ZMWConversionFactor), 4);
              saveStockItem.totDcAmt = 0;
              saveStockItem.totAmt = Math.Round(Convert.ToDecimal(Math.Abs(item.Price) * ZambiaTransHelperEntity.ZMWConversionFactor) * saveStockItem.qty, 4);
              totalTaxAmt = totalTaxAmt + saveStockItem.taxAmt;
              saveStockItem.taxblAmt = Math.Round(saveStockItem.totAmt - saveStockItem.taxAmt, 4);
              requestEntity.itemList.Add(saveStockItem);
            }
          }
        }


        // Import requests report zero totals and an item count of 1 regardless of how many items
        // they carry.
        if (ZambiaTransHelperEntity.TransType == ZambiaCountryTransactionHelperEntity.InvTrackingModuleTypesEnum.ImportItems)
        {
          requestEntity.totTaxblAmt = 0;
          requestEntity.totTaxAmt = 0;
          requestEntity.totAmt = 0;
          requestEntity.totItemCnt = 1;
        }
        else
        {
          // The other types send the converted absolute grand total at four places, and the
          // taxable total is that grand total less the summed line taxes.
          requestEntity.totTaxblAmt = Math.Round(Convert.ToDecimal(Math.Abs(ZambiaTransHelperEntity.GrandTotal) * ZambiaTransHelperEntity.ZMWConversionFactor) - totalTaxAmt, 4);
          requestEntity.totTaxAmt = Math.Round(totalTaxAmt, 4);
          requestEntity.totAmt = Math.Round(Convert.ToDecimal(Math.Abs(ZambiaTransHelperEntity.GrandTotal) * ZambiaTransHelperEntity.ZMWConversionFactor), 4);
          requestEntity.totItemCnt = lineCount;
        }

        return requestEntity;
      }
      catch (Exception ex)
      {
        throw ex;
      }
    }

    /// <summary>
    /// Joins a base URL and a path with exactly one '/' between them. For example, "base/" and
    /// "/code/selectCodes" give "base/code/selectCodes". All trailing slashes of the first part and
    /// all leading slashes of the second are trimmed. A null first argument throws, and an empty
    /// one gives a result starting with '/'.
    /// </summary>
    public static string Combine(string uri1, string uri2)
    {
      uri1 = uri1.TrimEnd('/');
      uri2 = uri2.TrimStart('/');
      return string.Format("{0}/{1}", uri1, uri2);
    }

    /// <summary>
    /// Fetches branch records from /branches/selectBranches for the user's TPIN and branch. They
    /// are returned only when the call succeeds and ResultCd is "000"; otherwise ResultMsg is
    /// thrown. The body is parsed before the success check, so a failed call with an unparsable
    /// body raises the JSON error instead.
    /// </summary>
    public static ZambiaGetBranchesResponseEntity ZambiaGetBranchDetails(string CurrentUserName)
    {
      string url = "";

      ZambiaVSDCRegisterConfigEntity setting = GetZRAVSDCSetting(CurrentUserName);

      if (setting != null)
      {
        url = setting.URL;
      }

      string apiUrl = Combine(url, "/branches/selectBranches");

      ZambiaCommonRequestEntity request = new ZambiaCommonRequestEntity
      {
        tpin = setting.TPIN,
        bhfId = setting.BranchCode,
        lastReqDt = "20160523000000"
      };


      CommonResponse _APIresponse = new CommonResponse();
      APIHelper apiHelper = new APIHelper();

      try
      {
        Dictionary<string, string> headers = new Dictionary<string, string>();

        _APIresponse = apiHelper.CallWebService<string>(apiUrl, RequestMethod.POST, Convert.ToString(JsonConvert.SerializeObject(request)), headers);

        ZambiaGetBranchesResponseEntity responseEntity = new ZambiaGetBranchesResponseEntity();
        responseEntity = JsonConvert.DeserializeObject<ZambiaGetBranchesResponseEntity>(_APIresponse.Data);
        if (_APIresponse?.IsSucces == true)
        {
          if (responseEntity.ResultCd != "000")
          {
            throw new MRAIntegrationException(responseEntity.ResultMsg);
          }
          // The body is deserialized a second time, giving a new object with the same content as
          // responseEntity.
          return JsonConvert.DeserializeObject<ZambiaGetBranchesResponseEntity>(_APIresponse.Data);
        }
        else
        {
          throw new MRAIntegrationException(responseEntity.ResultMsg);
        }
      }
      catch (Exception ex)
      {
        throw ex;
      }
    }
    /// <summary>
    /// Fetches the code tables from /code/selectCodes with the user's settings and a fixed
    /// lastReqDt. It returns the whole response when the call succeeds with resultCd "000" and
    /// throws resultMsg otherwise.
    /// </summary>
    public static ZambiaGetStandardCodeResponseEntity ZambiaGetTaxCodeDetails(string CurrentUserName)
    {
      string url = "";

      ZambiaVSDCRegisterConfigEntity setting = GetZRAVSDCSetting(CurrentUserName);

      if (setting != null)
      {
        url = setting.URL;
      }

      string apiUrl = Combine(url, "/code/selectCodes");

      ZambiaCommonRequestEntity request = new ZambiaCommonRequestEntity
      {
        tpin = setting.TPIN,
        bhfId = setting.BranchCode,
        lastReqDt = "20231215000000"
      };


      CommonResponse _APIresponse = new CommonResponse();
      APIHelper apiHelper = new APIHelper();

      try
      {
        Dictionary<string, string> headers = new Dictionary<string, string>();

        _APIresponse = apiHelper.CallWebService<string>(apiUrl, RequestMethod.POST, Convert.ToString(JsonConvert.SerializeObject(request)), headers);

        ZambiaGetStandardCodeResponseEntity responseEntity = new ZambiaGetStandardCodeResponseEntity();
        responseEntity = JsonConvert.DeserializeObject<ZambiaGetStandardCodeResponseEntity>(_APIresponse.Data);
        if (_APIresponse?.IsSucces == true)
        {
          if (responseEntity.resultCd != "000")
          {
            throw new MRAIntegrationException(responseEntity.resultMsg);
          }
          return JsonConvert.DeserializeObject<ZambiaGetStandardCodeResponseEntity>(_APIresponse.Data);
        }
        else
        {
          throw new MRAIntegrationException(responseEntity.resultMsg);
        }
      }
      catch (Exception ex)
      {
        throw ex;
      }
    }

    /// <summary>
    /// Downloads the items registered with the VSDC and turns those registered to this branch into
    /// InvEntity rows. Classification names come from the local classification list. Part numbers
    /// have every space removed, and only the first item for each resulting part number is kept.
    /// </summary>
    public ObservableCollection<InvEntity> ZambiaGetItemsDetails(string CurrentUserName)
    {

      string url = "";

      ZambiaVSDCRegisterConfigEntity setting = GetZRAVSDCSetting(CurrentUserName);

      if (setting != null)
      {
        url = setting.URL;
      }

      string apiUrl = Combine(url, "/items/selectItems");

      ZambiaCommonRequestEntity request = new ZambiaCommonRequestEntity
      {
        tpin = setting.TPIN,
        bhfId = setting.BranchCode,
        lastReqDt = "20160523000000"
      };

      // The classification list is loaded before the HTTP call, outside the try block.
      _dBContext.ProcedureName = "GetZambiaClassificationList";
      _dBContext.CreateParameters();
      List<ZMBClassificationEntity> zambiaClassificationEntities = new List<ZMBClassificationEntity>();
      zambiaClassificationEntities = _dBContext.ExecWithStoreProcedure<ZMBClassificationEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

      CommonResponse _APIresponse = new CommonResponse();
      APIHelper apiHelper = new APIHelper();

      try
      {
        Dictionary<string, string> headers = new Dictionary<string, string>();

        _APIresponse = apiHelper.CallWebService<string>(apiUrl, RequestMethod.POST, Convert.ToString(JsonConvert.SerializeObject(request)), headers);

        if (_APIresponse?.IsSucces == true)
        {
          try
          {
            ZambiaItemsResponseEntity responseEntity = JsonConvert.DeserializeObject<ZambiaItemsResponseEntity>(_APIresponse.Data);
            ObservableCollection<InvEntity> invEntities = new ObservableCollection<InvEntity>();
            if (responseEntity.ResultCd == "000" && responseEntity.Data != null)
            {
              foreach (var item in responseEntity.Data.itemList)
              {
                // A blank itemTyCd counts as type 2. Types 1, 2 and 3 are labelled Raw Material,
                // Finished Product and Service, and any other number is labelled Finished Product.
                // A non-numeric code makes Convert.ToInt32 throw, which the catch turns into
                // resultMsg.
                int intForZambiaItemType = string.IsNullOrWhiteSpace(item.itemTyCd) ? 2 : Convert.ToInt32(item.itemTyCd);
                string strForZambiaItemType;

                if (intForZambiaItemType == 1)
                {
                  strForZambiaItemType = "Raw Material";
                }
                else if (intForZambiaItemType == 2)
                {
                  strForZambiaItemType = "Finished Product";

                }
                else if (intForZambiaItemType == 3)
                {
                  strForZambiaItemType = "Service";

                }
                else
                {
                  strForZambiaItemType = "Finished Product";
                }

                // Items registered to another branch are skipped.
                if (setting.BranchCode == item.regBhfId)
                {
                  // ZambiaItemClass takes the matching classification name, or the first list
                  // entry's name when none matches, or null when the list is empty.
                  InvEntity invItem = new InvEntity
                  {
                    strZmbItemCode = item.itemCd,
                    strZmbClsCode = item.itemClsCd,
                    ZambiaItemClass = zambiaClassificationEntities.Any(x => x.ItemClsCd == item.itemClsCd) ? zambiaClassificationEntities.FirstOrDefault(x => x.ItemClsCd == item.itemClsCd)?.ItemClsNm : zambiaClassificationEntities.FirstOrDefault()?.ItemClsNm,
                    PartNumber = item.itemNm.Replace(" ", ""),
                    StockUnit = item.qtyUnitCd,
                    TaxCode = item.vatCatCd,
                    Price = item.dftPrc,
                    Desc = item.itemStdNm,
                    intZambiaItemType = intForZambiaItemType,
                    ZambiaItemType = strForZambiaItemType,
                    ZambiaCountryCode = item.orgnNatCd
                  };
                  // Duplicates are judged after spaces are removed, so "AB 1" and "AB1" count as
                  // one item and the first one is kept.
                  if (!invEntities.Any(x => x.PartNumber == invItem.PartNumber))
                  {
                    invEntities.Add(invItem);
                  }
                }
              }
            }
            // An empty collection is returned when resultCd is not "000" or data is null. Only an
            // exception while reading the body raises an error.
            return invEntities;
          }
          catch (Exception)
          {
            ZambiaItemsResponseEntity responseEntity = new ZambiaItemsResponseEntity();

            throw new MRAIntegrationException(JsonConvert.DeserializeObject<ZambiaItemsResponseEntity>(_APIresponse.Data).ResultMsg);
          }

        }
        else
        {
          throw new MRAIntegrationException("Somthing went wrong");
        }

      }
      catch (Exception ex)
      {
        throw;
      }
    }

    /// <summary>
    /// Queries /items/selectItems for a single item code, with no lastReqDt, and returns the
    /// response's data member as Newtonsoft.Json deserialized it into an object.
    /// </summary>
    public object ZambiaGetItemDetailsBasedOnItemCode(string CurrentUserName, string ItemCode)
    {

      string url = "";

      ZambiaVSDCRegisterConfigEntity setting = GetZRAVSDCSetting(CurrentUserName);

      if (setting != null)
      {
        url = setting.URL;
      }

      string apiUrl = Combine(url, "/items/selectItems");

      ZambiaCommonRequestEntity request = new ZambiaCommonRequestEntity
      {
        tpin = setting.TPIN,
        bhfId = setting.BranchCode,
        itemCd = ItemCode
      };


      CommonResponse _APIresponse = new CommonResponse();
      APIHelper apiHelper = new APIHelper();

      try
      {
        Dictionary<string, string> headers = new Dictionary<string, string>();

        _APIresponse = apiHelper.CallWebService<string>(apiUrl, RequestMethod.POST, Convert.ToString(JsonConvert.SerializeObject(request)), headers);

        if (_APIresponse?.IsSucces == true)
        {
          try
          {
            ZambiaCommonResponseEntity responseEntity = JsonConvert.DeserializeObject<ZambiaCommonResponseEntity>(_APIresponse.Data);

            return responseEntity.data;

          }
          catch (Exception ex)
          {
            ZambiaCommonResponseEntity responseEntity = new ZambiaCommonResponseEntity();

            throw new MRAIntegrationException(JsonConvert.DeserializeObject<ZambiaCommonResponseEntity>(_APIresponse.Data).resultMsg);
          }

        }
        else
        {
          throw new MRAIntegrationException("Somthing went wrong");
        }

      }
      catch (Exception ex)
      {
        throw;
      }
    }

    /// <summary>
    /// Downloads import declaration items from /imports/selectImportItems and converts each into an
    /// InvEntity flagged isImportedItem, with no branch filter or de-duplication. Every item is
    /// labelled Finished Product with type 2.
    /// </summary>
    public ObservableCollection<InvEntity> ZambiaGetImportItemsDetails(string CurrentUserName)
    {

      string url = "";

      ZambiaVSDCRegisterConfigEntity setting = GetZRAVSDCSetting(CurrentUserName);

      if (setting != null)
      {
        url = setting.URL;
      }

      string apiUrl = Combine(url, "/imports/selectImportItems");

      ZambiaCommonRequestEntity request = new ZambiaCommonRequestEntity
      {
        tpin = setting.TPIN,
        bhfId = setting.BranchCode,
        lastReqDt = "20231215000000"
      };


      CommonResponse _APIresponse = new CommonResponse();
      APIHelper apiHelper = new APIHelper();

      try
      {
        Dictionary<string, string> headers = new Dictionary<string, string>();

        _APIresponse = apiHelper.CallWebService<string>(apiUrl, RequestMethod.POST, Convert.ToString(JsonConvert.SerializeObject(request)), headers);

        if (_APIresponse?.IsSucces == true)
        {
          try
          {
            ZambiaImportItemResponseEntity responseEntity = JsonConvert.DeserializeObject<ZambiaImportItemResponseEntity>(_APIresponse.Data);
            ObservableCollection<InvEntity> invEntities = new ObservableCollection<InvEntity>();
            if (responseEntity.resultCd == "000" && responseEntity.data != null)
            {
              foreach (var item in responseEntity.data.itemList)
              {
                // The unit price is the foreign-currency invoice amount divided by quantity; for
                // example, 1500 over 3 gives 500. A quantity of 0 throws DivideByZeroException,
                // which the catch turns into an MRAIntegrationException from resultMsg.
                InvEntity invItem = new InvEntity
                {
                  PartNumber = item.itemNm,
                  Description = item.itemNm,
                  hsCd = item.hsCd,
                  taskCd = item.taskCd,
                  dclDe = item.dclDe,
                  StockUnit = item.qtyUnitCd,
                  isImportedItem = true,
                  Qty = (decimal)item.qty,
                  Price = item.invcFcurAmt / (decimal)item.qty,
                  itemSeq = item.itemSeq,
                  orgnNatCd = item.orgnNatCd,
                  exptNatCd = item.exptNatCd,
                  pkg = item.pkg,
                  pkgUnitCd = item.pkgUnitCd,
                  totWt = item.totWt,
                  netWt = item.netWt,
                  agntNm = item.agntNm,
                  invcFcurAmt = item.invcFcurAmt,
                  invcFcurCd = item.invcFcurCd,
                  invcFcurExcrt = item.invcFcurExcrt,
                  ZambiaCountryCode = item.orgnNatCd,
                  ZambiaItemType = "Finished Product",
                  intZambiaItemType = 2
                };
                invEntities.Add(invItem);
              }
            }
            return invEntities;
          }
          catch (Exception)
          {
            ZambiaImportItemResponseEntity responseEntity = new ZambiaImportItemResponseEntity();

            throw new MRAIntegrationException(JsonConvert.DeserializeObject<ZambiaImportItemResponseEntity>(_APIresponse.Data).resultMsg);
          }

        }
        else
        {
          throw new MRAIntegrationException("Somthing went wrong");
        }

      }
      catch (Exception ex)
      {
        throw;
      }
    }

    /// <summary>
    /// Reports the approve or reject decision for one imported item to /imports/updateImportItems.
    /// After a "000" or "001" result, an approved item is also pushed into stock through
    /// ZambiaSaveStockItemRequest and the service message is returned. A rejected item returns an
    /// empty string.
    /// </summary>
    public string ZambiaUpdateImportedItemsSavedonSI(string CurrentUserName, InvEntity invEntity)
    {
      string url = "";
      ZambiaVSDCRegisterConfigEntity setting = GetZRAVSDCSetting(CurrentUserName);
      if (setting != null)
      {
        url = setting.URL;
      }

      string apiUrl = Combine(url, "/imports/updateImportItems");

      ZambiaImportItemRequestEntity requestEntity = new ZambiaImportItemRequestEntity();
      requestEntity.tpin = setting.TPIN;
      requestEntity.bhfId = setting.BranchCode;

      requestEntity.taskCd = invEntity.taskCd;
      requestEntity.dclDe = invEntity.dclDe;

      List<ZambiaImportItemRequestEntity.ImportItemList> importItemLists = new List<ZambiaImportItemRequestEntity.ImportItemList>();

      CommonResponse _APIresponse = new CommonResponse();
      APIHelper apiHelper = new APIHelper();

      // An entity not flagged isImportedItem still sends a request, but with an empty item list.
      if (invEntity.isImportedItem)
      {
        ZambiaImportItemRequestEntity.ImportItemList itemList = new ZambiaImportItemRequestEntity.ImportItemList();
        itemList.itemSeq = invEntity.itemSeq;
        itemList.hsCd = invEntity.hsCd;

        InvEntity ZambiaItemDetails = new InvEntity();
        List<SqlParameter> sqlParameterList = new List<SqlParameter>();
        sqlParameterList.Add(new SqlParameter { ParameterName = "partNumber", Value = invEntity.PartNumber });
        // The ZRA item and classification codes come from the local item record. They are written
        // back onto invEntity because the import branch of GetStockModelHelper reads them from the
        // entity.
        ZambiaItemDetails = ADONetOperations.ConvertToList<InvEntity>(ADONetOperations.GetDataInDataTable(_dBContext.ConnectionString, "GetZambiaItemDetailsBasedOnPartNumber", sqlParameterList)).FirstOrDefault();

        string strForItemCode;
        string strForItemClassCode;
        itemList.itemCd = strForItemCode = ZambiaItemDetails.strZmbItemCode;
        itemList.itemClsCd = strForItemClassCode = ZambiaItemDetails.strZmbClsCode;

        invEntity.strZmbClsCode = strForItemClassCode;
        invEntity.strZmbItemCode = strForItemCode;

        // Status "3" is sent for an approval and "4" otherwise.
        if (invEntity.IsApproveInv)
        {
          itemList.imptItemSttsCd = "3";
        }
        else
        {
          itemList.imptItemSttsCd = "4";
        }
        // The placeholder remark "- None -" is sent as an empty string.
        if (invEntity.ZambiaRemark == "- None -")
        {
          itemList.remark = string.Empty;
        }
        else
          itemList.remark = invEntity.ZambiaRemark;

        itemList.modrNm = CurrentUserName;
        itemList.modrId = CurrentUserName;
        importItemLists.Add(itemList);
      }

      requestEntity.importItemList = importItemLists;

      try
      {
        Dictionary<string, string> headers = new Dictionary<string, string>();

        _APIresponse = apiHelper.CallWebService<string>(apiUrl, RequestMethod.POST, Convert.ToString(JsonConvert.SerializeObject(requestEntity)), headers);

        if (_APIresponse?.IsSucces == true)
        {
          try
          {
            ZambiaCommonResponseEntity responseEntity = JsonConvert.DeserializeObject<ZambiaCommonResponseEntity>(_APIresponse.Data);

            string msg;
            // Both "000" and "001" count as accepted here; any other code throws resultMsg.
            if (responseEntity.resultCd == "000" || responseEntity.resultCd == "001")
            {

              if (invEntity.IsApproveInv)
              {
                ZambiaCountryTransactionHelperEntity zambiaCountryTransactionHelperEntity = new ZambiaCountryTransactionHelperEntity();
                zambiaCountryTransactionHelperEntity.TransType = ZambiaCountryTransactionHelperEntity.InvTrackingModuleTypesEnum.ImportItems;
                ObservableCollection<InvEntity> invEntities = new ObservableCollection<InvEntity>();
                invEntities.Add(invEntity);
                zambiaCountryTransactionHelperEntity.InvEntities = invEntities;
                zambiaCountryTransactionHelperEntity.UserName = CurrentUserName;
                // The stock call runs with TransType ImportItems, so it sends sarTyCd "01", zero
                // totals and this single item.
                ZambiaSaveStockItemRequest(zambiaCountryTransactionHelperEntity);
                msg = responseEntity.resultMsg;
              }
              else
              {
                msg = "";
              }
            }
            else
            {
              throw new MRAIntegrationException(responseEntity.resultMsg);
            }

            return msg;


          }
          catch (Exception)
          {
            // Every failure in the inner block is replaced by an MRAIntegrationException carrying
            // the body's resultMsg, including the one for other result codes and any exception
            // from the stock call.
            ZambiaCommonResponseEntity responseEntity = new ZambiaCommonResponseEntity();

            throw new MRAIntegrationException(JsonConvert.DeserializeObject<ZambiaCommonResponseEntity>(_APIresponse.Data).resultMsg);
          }

        }
        else
        {
          throw new MRAIntegrationException("Somthing went wrong");
        }

      }
      catch (Exception ex)
      {
        throw;
      }
    }

    /// <summary>
    /// Fetches purchase transactions from /trnsPurchase/selectTrnsPurchaseSales with LastReqDate as
    /// lastReqDt. Result "000" returns the data part, "001" throws NoDataFoundException, and other
    /// codes or failed calls throw resultMsg.
    /// </summary>
    public GetPurchaseData ZambiaGetPurchaseRequest(string UserName, string LastReqDate = "20231215000000")
    {

      string url = "";

      ZambiaVSDCRegisterConfigEntity setting = GetZRAVSDCSetting(UserName);

      if (setting != null)
      {
        url = setting.URL;
      }

      string apiUrl = Combine(url, "/trnsPurchase/selectTrnsPurchaseSales");

      ZambiaCommonRequestEntity request = new ZambiaCommonRequestEntity
      {
        tpin = setting.TPIN,
        bhfId = setting.BranchCode,
        lastReqDt = LastReqDate
      };


      CommonResponse _APIresponse = new CommonResponse();
      APIHelper apiHelper = new APIHelper();

      try
      {
        Dictionary<string, string> headers = new Dictionary<string, string>();

        _APIresponse = apiHelper.CallWebService<string>(apiUrl, RequestMethod.POST, Convert.ToString(JsonConvert.SerializeObject(request)), headers);

        if (_APIresponse?.IsSucces == true)
        {
          ZambiaCommonResponseEntity responseEntity = JsonConvert.DeserializeObject<ZambiaCommonResponseEntity>(_APIresponse.Data);

          // The body is first read as a common response to check resultCd, then read again as the
          // purchase response type to get data.
          if (responseEntity.resultCd.Equals("000"))
          {
            return JsonConvert.DeserializeObject<ZambiaGetPurchaseResponseEntity>(_APIresponse.Data).data;
          }
          else if (responseEntity.resultCd.Equals("001"))
          {
            throw new NoDataFoundException(ExceptionMessage.DataNotFoundForReport);
          }
          else
          {
            throw new MRAIntegrationException(responseEntity.resultMsg);
          }
        }
        else
        {
          if (_APIresponse != null)
          {
            throw new MRAIntegrationException(JsonConvert.DeserializeObject<ZambiaCommonResponseEntity>(_APIresponse.Data).resultMsg);
          }
          else
          {
            throw new MRAIntegrationException("Somthing went wrong");
          }
        }
      }
      catch (Exception ex)
      {
        throw;
      }
    }
    /// <summary>
    /// Lists the stock items for this branch from /stock/selectStockItems. Classification names
    /// come from the local list. The country code and item type are cut out of the item code
    /// itself: "XY3..." gives country "XY" and type 3.
    /// </summary>
    public ObservableCollection<InvEntity> ZambiaGetStockDetails(string CurrentUserName)
    {
      string url = "";

      ZambiaVSDCRegisterConfigEntity setting = GetZRAVSDCSetting(CurrentUserName);

      if (setting != null)
      {
        url = setting.URL;
      }

      string apiUrl = Combine(url, "/stock/selectStockItems");

      ZambiaCommonRequestEntity request = new ZambiaCommonRequestEntity
      {
        tpin = setting.TPIN,
        bhfId = setting.BranchCode,
        lastReqDt = "20231215000000"
      };

      _dBContext.ProcedureName = "GetZambiaClassificationList";
      _dBContext.CreateParameters();
      List<ZMBClassificationEntity> zambiaClassificationEntities = new List<ZMBClassificationEntity>();
      zambiaClassificationEntities = _dBContext.ExecWithStoreProcedure<ZMBClassificationEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();


      CommonResponse _APIresponse = new CommonResponse();
      APIHelper apiHelper = new APIHelper();

      try
      {
        Dictionary<string, string> headers = new Dictionary<string, string>();

        _APIresponse = apiHelper.CallWebService<string>(apiUrl, RequestMethod.POST, Convert.ToString(JsonConvert.SerializeObject(request)), headers);

        if (_APIresponse?.IsSucces == true)
        {
          try
          {
            ZambiaItemsResponseEntity responseEntity = JsonConvert.DeserializeObject<ZambiaItemsResponseEntity>(_APIresponse.Data);
            ObservableCollection<InvEntity> invEntities = new ObservableCollection<InvEntity>();
            // A non-"000" result or a null data member gives an empty collection instead of an
            // error.
            if (responseEntity.ResultCd == "000" && responseEntity.Data != null)
            {
              foreach (var item in responseEntity.Data.itemList)
              {

                if (setting.BranchCode == item.regBhfId)
                {
                  // An item code shorter than three characters, or one with a non-digit third
                  // character, throws here, and the catch reports resultMsg instead.
                  InvEntity invItem = new InvEntity
                  {
                    strZmbItemCode = item.itemCd,
                    strZmbClsCode = item.itemClsCd,
                    ZambiaItemClass = zambiaClassificationEntities.Any(x => x.ItemClsCd == item.itemClsCd) ? zambiaClassificationEntities.FirstOrDefault(x => x.ItemClsCd == item.itemClsCd)?.ItemClsNm : zambiaClassificationEntities.FirstOrDefault()?.ItemClsNm,
                    PartNumber = item.itemNm.Replace(" ", ""),
                    TaxCode = item.vatCatCd,
                    Price = item.dftPrc,
                    Description = item.itemStdNm,
                    ZambiaCountryCode = item.itemCd.Substring(0, 2),
                    intZambiaItemType = Convert.ToInt32(item.itemCd.Substring(2, 1)),
                  };
                  if (!invEntities.Any(x => x.PartNumber == invItem.PartNumber))
                  {
                    invEntities.Add(invItem);
                  }
                }
              }
            }
            return invEntities;
          }
          catch (Exception)
          {
            ZambiaItemsResponseEntity responseEntity = new ZambiaItemsResponseEntity();

            throw new MRAIntegrationException(JsonConvert.DeserializeObject<ZambiaItemsResponseEntity>(_APIresponse.Data).ResultMsg);
          }

        }
        else
        {
          throw new MRAIntegrationException("Somthing went wrong");
        }

      }
      catch (Exception ex)
      {
        throw;
      }
    }

    /// <summary>
    /// Registers a local item with the VSDC through /items/saveItem. It returns resultMsg on "000"
    /// or on a queued gateway-style failure, and throws resultMsg on any other failure. The default
    /// price is sent as 0, with useYn "Y" and isrcAplcbYn "N".
    /// </summary>
    public string ZambiaSaveItemDetails(InvEntity invdata)
    {

      string url = "";

      ZambiaVSDCRegisterConfigEntity setting = GetZRAVSDCSetting(invdata.UserName);

      if (setting != null)
      {
        url = setting.URL;
      }

      string apiUrl = Combine(url, "/items/saveItem");


      ZambiaSaveItemRequestEntity request = new ZambiaSaveItemRequestEntity
      {
        tpin = setting.TPIN,
        bhfId = setting.BranchCode
      };

      // When the entity has no ZRA item code, each of classification, item code and tax code falls
      // back to the local item record where the entity's own value is null.
      if (string.IsNullOrEmpty(invdata.strZmbItemCode))
      {
        InvEntity ZambiaItemDetails = new InvEntity();
        List<SqlParameter> sqlParameterList = new List<SqlParameter>();
        sqlParameterList.Add(new SqlParameter { ParameterName = "partNumber", Value = invdata.PartNumber });
        ZambiaItemDetails = ADONetOperations.ConvertToList<InvEntity>(ADONetOperations.GetDataInDataTable(_dBContext.ConnectionString, "GetZambiaItemDetailsBasedOnPartNumber", sqlParameterList)).FirstOrDefault();


        // ?? replaces only null, so an empty string on the entity is sent instead of the stored
        // value.
        request.itemClsCd = invdata.strZmbClsCode ?? ZambiaItemDetails?.strZmbClsCode;
        request.itemCd = invdata.strZmbItemCode ?? ZambiaItemDetails?.strZmbItemCode;
        request.vatCatCd = invdata.TaxCode ?? ZambiaItemDetails?.TaxCode;
      }
      else
      {
        request.itemClsCd = invdata.strZmbClsCode;
        request.itemCd = invdata.strZmbItemCode;
        request.vatCatCd = invdata.TaxCode;
      }

      // itemTyCd is the numeric item type as text, for example "2".
      request.itemTyCd = invdata.intZambiaItemType.ToString();
      request.itemNm = invdata.PartNumber;
      request.itemStdNm = invdata.Desc;
      request.orgnNatCd = invdata.ZambiaCountryCode;
      request.pkgUnitCd = "NT";
      request.qtyUnitCd = invdata.StockUnit;
      request.dftPrc = 0;
      request.iplCatCd = null;
      request.tlCatCd = null;
      request.exciseTxCatCd = null;
      request.useYn = "Y";
      request.isrcAplcbYn = "N";
      request.regrNm = invdata.UserName;
      request.regrId = invdata.UserName;
      request.modrNm = invdata.UserName;
      request.modrId = invdata.UserName;

      CommonResponse _APIresponse = new CommonResponse();
      APIHelper apiHelper = new APIHelper();

      try
      {
        Dictionary<string, string> headers = new Dictionary<string, string>();

        _APIresponse = apiHelper.CallWebService<string>(apiUrl, RequestMethod.POST, Convert.ToString(JsonConvert.SerializeObject(request)), headers);

        ZambiaCommonResponseEntity responseEntity = JsonConvert.DeserializeObject<ZambiaCommonResponseEntity>(_APIresponse.Data);

        // Same gateway-style test as the transaction flows: "502" or "503" in resultMsg, or
        // resultCd "896".
        bool is503Error = responseEntity != null &&
              ((!string.IsNullOrEmpty(responseEntity.resultMsg) &&
              (responseEntity.resultMsg.Contains("502") || responseEntity.resultMsg.Contains("503"))) ||
              responseEntity.resultCd == "896");

        if (_APIresponse?.IsSucces == true)
        {
          if (responseEntity?.resultCd == "000")
          {
            return responseEntity.resultMsg;
          }
          else
          {
            LogSync("API: /items/saveItem " + Environment.NewLine + "API Request: " + JsonConvert.SerializeObject(request) + " API Response: " + JsonConvert.SerializeObject(responseEntity));


            if (is503Error)
            {
              // The call is queued under the part number as document id with receipt number 0. A
              // retry finds the row by that id and type saveItem.
              SaveZambiaFailedAPICalls(JsonConvert.SerializeObject(request), _APIresponse.Data, invdata.PartNumber, 0, ZambiaAPIType.saveItem, url, responseEntity.resultMsg);
              return responseEntity.resultMsg;
            }
            throw new MRAIntegrationException(responseEntity?.resultMsg);
          }

        }
        else
        {
          LogSync("API: /items/saveItem " + Environment.NewLine + "API Request: " + JsonConvert.SerializeObject(request) + " API Response: " + JsonConvert.SerializeObject(responseEntity));

          if (is503Error)
          {
            SaveZambiaFailedAPICalls(JsonConvert.SerializeObject(request), _APIresponse.Data, invdata.PartNumber, 0, ZambiaAPIType.saveItem, url, responseEntity.resultMsg);
            return responseEntity.resultMsg;
          }
          throw new MRAIntegrationException(responseEntity?.resultMsg);
        }
      }
      catch (Exception ex)
      {
        throw ex;
      }
    }

    /// <summary>
    /// Sends changed item details to /items/updateItem. Missing codes are filled from the local
    /// item record, and the tax code must resolve to one of the eight accepted codes before
    /// anything is sent. Results are handled as in ZambiaSaveItemDetails, with failures queued as
    /// type updateItem.
    /// </summary>
    public string ZambiaUpdateItemDetails(string UserName, InvEntity invdata)
    {

      string url = "";

      ZambiaVSDCRegisterConfigEntity setting = GetZRAVSDCSetting(UserName);

      if (setting != null)
      {
        url = setting.URL;
      }

      string apiUrl = Combine(url, "/items/updateItem");


      ZambiaSaveItemRequestEntity request = new ZambiaSaveItemRequestEntity
      {
        tpin = setting.TPIN,
        bhfId = setting.BranchCode
      };

      // The local record is consulted when either the item code or the classification code is
      // empty. Only null entity values are replaced by the stored ones.
      if ((string.IsNullOrEmpty(invdata.strZmbItemCode) || string.IsNullOrEmpty(invdata.strZmbClsCode)))
      {
        InvEntity ZambiaItemDetails = new InvEntity();
        List<SqlParameter> sqlParameterList = new List<SqlParameter>();
        sqlParameterList.Add(new SqlParameter { ParameterName = "partNumber", Value = invdata.PartNumber });
        ZambiaItemDetails = ADONetOperations.ConvertToList<InvEntity>(ADONetOperations.GetDataInDataTable(_dBContext.ConnectionString, "GetZambiaItemDetailsBasedOnPartNumber", sqlParameterList)).FirstOrDefault();

        request.itemClsCd = invdata.strZmbClsCode ?? ZambiaItemDetails.strZmbClsCode;
        request.itemCd = invdata.strZmbItemCode ?? ZambiaItemDetails.strZmbItemCode;
        request.vatCatCd = invdata.TaxCode ?? ZambiaItemDetails.TaxCode;

        // When the lookup reports "Part Number Not Found", the stored values are discarded and the
        // missing entity values become empty strings.
        if (ZambiaItemDetails.ErrorMsg != null && ZambiaItemDetails.ErrorMsg.Contains("Part Number Not Found"))
        {
          request.itemCd = invdata.strZmbItemCode ?? "";
          request.itemClsCd = invdata.strZmbClsCode ?? "";
          request.vatCatCd = invdata.TaxCode ?? "";
        }
      }
      else
      {
        request.itemClsCd = invdata.strZmbClsCode;
        request.itemCd = invdata.strZmbItemCode;
        request.vatCatCd = invdata.TaxCode;
      }

      // The tax code may arrive as "A - description". The part before the first '-' is trimmed and
      // checked, while request.vatCatCd keeps the full original text.
      string tempVatCatCdPrfix = string.Empty;
      var vatCatCdOrginal = request.vatCatCd;
      if (request.vatCatCd != null)
      {
        tempVatCatCdPrfix = request.vatCatCd;
        var index = tempVatCatCdPrfix.IndexOf('-');
        vatCatCdOrginal = index >= 0 ? tempVatCatCdPrfix.Substring(0, index).Trim() : tempVatCatCdPrfix;
      }

      // A null or unrecognised tax code stops the update before any HTTP call.
      if (vatCatCdOrginal != "A" && vatCatCdOrginal != "B" &&
        vatCatCdOrginal != "C1" && vatCatCdOrginal != "C2" && vatCatCdOrginal != "C3" && vatCatCdOrginal != "D" &&
        vatCatCdOrginal != "E" && vatCatCdOrginal != "RVAT")
      {
        throw new MRAIntegrationException("Item Tax Codes should be (A, B, C1, C2, D, E, RVAT) before you can Proceed Transaction.");

      }

      request.itemTyCd = invdata.intZambiaItemType.ToString();
      request.itemNm = invdata.PartNumber;
      request.itemStdNm = invdata.Desc;
      request.orgnNatCd = invdata.ZambiaCountryCode;
      request.pkgUnitCd = "NT";
      request.qtyUnitCd = invdata.StockUnit;
      request.dftPrc = 0;
      request.iplCatCd = null;
      request.tlCatCd = null;
      request.exciseTxCatCd = null;
      request.isrcAplcbYn = "N";
      request.useYn = "Y";
      request.regrNm = UserName;
      request.regrId = UserName;
      request.modrNm = UserName;
      request.modrId = UserName;

      CommonResponse _APIresponse = new CommonResponse();
      APIHelper apiHelper = new APIHelper();

      try
      {
        Dictionary<string, string> headers = new Dictionary<string, string>();

        _APIresponse = apiHelper.CallWebService<string>(apiUrl, RequestMethod.POST, Convert.ToString(JsonConvert.SerializeObject(request)), headers);

        ZambiaCommonResponseEntity responseEntity = JsonConvert.DeserializeObject<ZambiaCommonResponseEntity>(_APIresponse.Data);

        bool is503Error = responseEntity != null &&
              ((!string.IsNullOrEmpty(responseEntity.resultMsg) &&
              (responseEntity.resultMsg.Contains("502") || responseEntity.resultMsg.Contains("503"))) ||
              responseEntity.resultCd == "896");

        if (_APIresponse?.IsSucces == true)
        {
          if (responseEntity?.resultCd == "000")
          {
            return responseEntity.resultMsg;
          }
          else
          {
            LogSync("API: /items/updateItem " + Environment.NewLine + "API Request: " + JsonConvert.SerializeObject(request) + " API Response: " + JsonConvert.SerializeObject(responseEntity));

            if (is503Error)
            {
              SaveZambiaFailedAPICalls(JsonConvert.SerializeObject(request), _APIresponse.Data, invdata.PartNumber, 0, ZambiaAPIType.updateItem, url, responseEntity.resultMsg);
              return responseEntity.resultMsg;
            }
            throw new MRAIntegrationException(responseEntity?.resultMsg);
          }

        }
        else
        {
          LogSync("API: /items/updateItem " + Environment.NewLine + "API Request: " + JsonConvert.SerializeObject(request) + " API Response: " + JsonConvert.SerializeObject(responseEntity));

          if (is503Error)
          {
            SaveZambiaFailedAPICalls(JsonConvert.SerializeObject(request), _APIresponse.Data, invdata.PartNumber, 0, ZambiaAPIType.updateItem, url, responseEntity.resultMsg);
            return responseEntity.resultMsg;
          }
          throw new MRAIntegrationException(responseEntity?.resultMsg);
        }



      }
      catch (Exception ex)
      {
        throw ex;
      }
    }
    /// <summary>
    /// Inserts a request and response pair through AddEFDInvoiceDetails for a document. This class
    /// uses type 1 for purchase and purchase-reject requests and type 2 for stock item requests.
    /// The adjustment paths query GetEFDPurchaseInvoiceDetails with the same document id and type
    /// numbers to reuse the stored invcNo or sarNo.
    /// </summary>
    public void SaveZambiaVSDCReposeDetails(string DocNumber, int type, string requestEntity, string responseEntity, string rcptNo = null, string sdcId = null)
    {
      try
      {
        _dBContext.ProcedureName = "AddEFDInvoiceDetails";
        _dBContext.CreateParameters();
        _dBContext.AddParameters("InvoiceDoc", DocNumber);
        _dBContext.AddParameters("TransactionType", type);
        _dBContext.AddParameters("RequestData", requestEntity);
        _dBContext.AddParameters("ResponseData", responseEntity);
        // A null receipt number or SDC id is stored as DBNull. No caller in this class passes
        // either value.
        _dBContext.AddParameters("RcptNo", rcptNo ?? (object)DBNull.Value);
        _dBContext.AddParameters("StrsdcId", sdcId ?? (object)DBNull.Value);
        _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

        // Save is called after the procedure runs, through the same context the other steps use.
        _dBContext.Save();
      }
      catch (Exception ex)
      {
        throw ex;
      }
    }

    /// <summary>
    /// Merges three downloads in priority order: registered items, then import items, then stock
    /// items, keeping the first entity for each part number. Import part numbers are not stripped
    /// of spaces, unlike the other two sources, and matching is exact. If any of the three calls
    /// throws, the whole merge fails.
    /// </summary>
    public ObservableCollection<InvEntity> GetAllItemsDetailsForZambia(string UserName)
    {
      try
      {
        ObservableCollection<InvEntity> invEntities = new ObservableCollection<InvEntity>();
        ObservableCollection<InvEntity> ZambiaInvEntities = ZambiaGetItemsDetails(UserName);
        ObservableCollection<InvEntity> ZambiaImportItemEntities = ZambiaGetImportItemsDetails(UserName);
        ObservableCollection<InvEntity> ZambiaStockEntities = ZambiaGetStockDetails(UserName);


        foreach (var item in ZambiaInvEntities)
        {
          if (!invEntities.Any(x => x.PartNumber == item.PartNumber))
          {
            invEntities.Add(item);
          }
        }

        foreach (var importItem in ZambiaImportItemEntities)
        {
          if (!invEntities.Any(x => x.PartNumber == importItem.PartNumber))
          {
            invEntities.Add(importItem);
          }
        }

        foreach (var stockItem in ZambiaStockEntities)
        {
          if (!invEntities.Any(x => x.PartNumber == stockItem.PartNumber))
          {
            invEntities.Add(stockItem);
          }
        }
        return invEntities;
      }
      catch (Exception ex)
      {
        throw;
      }
    }

    /// <summary>
    /// Posts a caller-built purchase request to /trnsPurchase/savePurchase after stamping it with
    /// the user's TPIN and branch, resolving settings by modrNm. On "000" the request is logged as
    /// type 1 under "Reject-Purchase" followed by cisInvcNo. Any other result, or an error while
    /// logging, is rethrown as an MRAIntegrationException with the caught message.
    /// </summary>
    public bool ZambiaRejectPurchase(ZambiaSavePurchaseRequestEntity purchRequestEntity)
    {
      string url = string.Empty;

      CommonResponse _APIresponse = new CommonResponse();
      APIHelper apiHelper = new APIHelper();

      ZambiaVSDCRegisterConfigEntity setting = GetZRAVSDCSetting(purchRequestEntity.modrNm);

      if (setting != null)
      {
        url = setting.URL;
      }

      string apiUrl = Combine(url, "/trnsPurchase/savePurchase");

      try
      {

        // TPIN and branch are overwritten on the caller's object, so it carries the resolved
        // values after the call.
        purchRequestEntity.tpin = setting.TPIN;
        purchRequestEntity.bhfId = setting.BranchCode;

        Dictionary<string, string> headers = new Dictionary<string, string>();

        _APIresponse = apiHelper.CallWebService<string>(apiUrl, RequestMethod.POST, Convert.ToString(JsonConvert.SerializeObject(purchRequestEntity)), headers);

        if (_APIresponse?.IsSucces == true)
        {
          try
          {

            ZambiaCommonResponseEntity responseEntity = new ZambiaCommonResponseEntity();
            responseEntity = JsonConvert.DeserializeObject<ZambiaCommonResponseEntity>(_APIresponse.Data);
            if (responseEntity.resultCd == "000")
            {
              SaveZambiaVSDCReposeDetails("Reject-Purchase" + purchRequestEntity.cisInvcNo, 1, JsonConvert.SerializeObject(purchRequestEntity), _APIresponse.Data);
            }
            else
            {
              throw new MRAIntegrationException(responseEntity.resultMsg);
            }
          }
          catch (Exception ex)
          {
            if (ex != null)
            {
              throw new MRAIntegrationException(ex.Message);
            }
            else
              throw new MRAIntegrationException(JObject.Parse(_APIresponse.Data)["resultMsg"].ToString());
          }

        }
        else
        {
          ZambiaCommonResponseEntity responseEntity = new ZambiaCommonResponseEntity();
          // A failed HTTP call throws the body's resultMsg. A body that cannot be parsed raises
          // the JSON error instead.
          throw new MRAIntegrationException(JsonConvert.DeserializeObject<ZambiaCommonResponseEntity>(_APIresponse.Data).resultMsg);
        }
        return true;
      }
      catch (Exception ex)
      {
        throw ex;
      }
    }

    /// <summary>
    /// Appends one timestamped line to the ApplicationData folder under Palladium\ZRALog, in a file
    /// named by the current day in ddMMMyyyy form, creating the folder on first use. Any I/O error
    /// is swallowed so that logging never interrupts an API flow.
    /// </summary>
    private void LogSync(string Message)
    {
      string filePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Palladium";
      try
      {
        filePath = filePath + @"\ZRALog";
        if (!Directory.Exists(filePath))
          Directory.CreateDirectory(filePath);
        // One file per day. The month abbreviation follows the current culture's date format.
        filePath = filePath + @"\" + DateTime.Now.ToString("ddMMMyyyy") + ".log";
        File.AppendAllText(filePath, FormatLog(Message));
      }
      catch (Exception ex)
      {

      }
    }
    /// <summary>
    /// Prefixes the message with the current time in the default culture format and ends it with a
    /// newline, giving one line per entry.
    /// </summary>
    private string FormatLog(string LogMessage)
    {
      return DateTime.Now.ToString() + " " + LogMessage + Environment.NewLine;
    }
    /// <summary>
    /// Stores one pending call through InsertZambiaFailedAPIData. The row holds the serialized
    /// request, any response body, the document id, the receipt number, the API type as its integer
    /// value, the VSDC base URL for replay, and the error text. A null URL or message is stored as
    /// DBNull.
    /// </summary>
    private void SaveZambiaFailedAPICalls(string requestData, string responseData, string docId, int rcptNumber, ZambiaAPIType zambiaAPIType, string vsdcUrl, string errorMessage = "")
    {
      try
      {
        _dBContext.ProcedureName = "InsertZambiaFailedAPIData";
        _dBContext.CreateParameters();

        // The enum is stored as an int, so its numeric values must stay stable for stored rows to
        // replay under the right type.
        _dBContext.AddParameters("APIType", (int)zambiaAPIType);
        _dBContext.AddParameters("DocID", docId);
        _dBContext.AddParameters("RcptNumber", rcptNumber);
        _dBContext.AddParameters("RequestData", requestData);
        _dBContext.AddParameters("ResponseData", responseData);
        _dBContext.AddParameters("VSDCUrl", vsdcUrl ?? (object)DBNull.Value);
        _dBContext.AddParameters("ErrorMsg", errorMessage ?? (object)DBNull.Value);


        _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

        _dBContext.Save();
      }
      catch (Exception ex)
      {
        throw ex;
      }
    }
    /// <summary>
    /// Replays one stored call. It deserializes requestData into the request type for
    /// zambiaAPIType, reposts it to the matching path under originalUrl, and marks the failed-call
    /// row for documentNumber and that type as succeeded or failed with the error. A successful
    /// stock items retry is also logged as type 2. An API type without a branch here does nothing.
    /// </summary>
    public void RetrySaveZambiaFailedAPICalls(string requestData, ZambiaAPIType zambiaAPIType, string documentNumber, string originalUrl)
    {
      try
      {
        APIHelper apiHelper = new APIHelper();

        string apiUrl = string.Empty;

        Dictionary<string, string> headers = new Dictionary<string, string>();
        if (zambiaAPIType == ZambiaAPIType.SaveStockItems)
        {
          // Each branch declares its own response object so that its catch can report whatever the
          // call returned.
          APIHelper.CommonResponse _APIresponse = new APIHelper.CommonResponse();
          try
          {
            ZambiaSaveStockItemRequestEntity zambiaSaveStockItemRequestEntity = JsonConvert.DeserializeObject<ZambiaSaveStockItemRequestEntity>(requestData);

            apiUrl = Combine(originalUrl, "/stock/saveStockItems");
            _APIresponse = apiHelper.CallWebService<string>(apiUrl, RequestMethod.POST, Convert.ToString(JsonConvert.SerializeObject(zambiaSaveStockItemRequestEntity)), headers);


            ZambiaCommonResponseEntity responseEntity1 = new ZambiaCommonResponseEntity();
            responseEntity1 = JsonConvert.DeserializeObject<ZambiaCommonResponseEntity>(_APIresponse.Data);

            if (_APIresponse?.IsSucces == true)
            {
              if (responseEntity1.resultCd == "000")
              {
                SaveZambiaVSDCReposeDetails(documentNumber, 2, JsonConvert.SerializeObject(zambiaSaveStockItemRequestEntity), _APIresponse.Data);
                // A "000" result marks the row as successful with a null error message.
                UpdateZambiaFailedAPICallDetails(documentNumber, ZambiaAPIType.SaveStockItems, true, _APIresponse.Data, null);
              }
              else
              {
                UpdateZambiaFailedAPICallDetails(documentNumber, ZambiaAPIType.SaveStockItems, false, _APIresponse.Data, responseEntity1.resultMsg);
              }
            }
            else
            {
              UpdateZambiaFailedAPICallDetails(documentNumber, ZambiaAPIType.SaveStockItems, false, _APIresponse.Data, responseEntity1.resultMsg);
            }
          }
          catch (Exception ex)
          {
            throw new MRAIntegrationException(_APIresponse.Data);
          }
        }
        else if (zambiaAPIType == ZambiaAPIType.SaveStockMaster)
        {
          APIHelper.CommonResponse _APIresponse = new APIHelper.CommonResponse();
          try
          {
            ZambiaSaveStockMasterRequestEntity zambiaSaveStockMasterRequestEntity = JsonConvert.DeserializeObject<ZambiaSaveStockMasterRequestEntity>(requestData);

            apiUrl = Combine(originalUrl, "/stockMaster/saveStockMaster");

            // Quantities are read again now, so the resent master update reflects current stock
            // rather than stock when the call first failed.
            var requestEntity2 = GetUpdatedRequestData(zambiaSaveStockMasterRequestEntity);

            _APIresponse = apiHelper.CallWebService<string>(apiUrl, RequestMethod.POST, Convert.ToString(JsonConvert.SerializeObject(requestEntity2)), headers);


            ZambiaCommonResponseEntity responseEntity2 = new ZambiaCommonResponseEntity();
            responseEntity2 = JsonConvert.DeserializeObject<ZambiaCommonResponseEntity>(_APIresponse.Data);

            if (_APIresponse?.IsSucces == true)
            {
              if (responseEntity2.resultCd == "000")
              {
                UpdateZambiaFailedAPICallDetails(documentNumber, ZambiaAPIType.SaveStockMaster, true, _APIresponse.Data, null);
              }
              else
              {
                UpdateZambiaFailedAPICallDetails(documentNumber, ZambiaAPIType.SaveStockMaster, false, _APIresponse.Data, responseEntity2.resultMsg);
              }
            }
            else
            {
              UpdateZambiaFailedAPICallDetails(documentNumber, ZambiaAPIType.SaveStockMaster, false, _APIresponse.Data, responseEntity2.resultMsg);
            }

          }
          catch (Exception ex)
          {
            throw new MRAIntegrationException(_APIresponse.Data);
          }
        }
        else if (zambiaAPIType == ZambiaAPIType.saveItem)
        {
          APIHelper.CommonResponse _APIresponse = new APIHelper.CommonResponse();
          try
          {
            ZambiaSaveItemRequestEntity zambiaSaveItemRequestEntity = JsonConvert.DeserializeObject<ZambiaSaveItemRequestEntity>(requestData);

            apiUrl = Combine(originalUrl, "/items/saveItem");
            _APIresponse = apiHelper.CallWebService<string>(apiUrl, RequestMethod.POST, Convert.ToString(JsonConvert.SerializeObject(zambiaSaveItemRequestEntity)), headers);

            ZambiaCommonResponseEntity responseEntity2 = new ZambiaCommonResponseEntity();
            responseEntity2 = JsonConvert.DeserializeObject<ZambiaCommonResponseEntity>(_APIresponse.Data);

            if (_APIresponse?.IsSucces == true)
            {
              if (responseEntity2.resultCd == "000")
              {
                UpdateZambiaFailedAPICallDetails(documentNumber, ZambiaAPIType.saveItem, true, _APIresponse.Data, null);
              }
              else
              {
                UpdateZambiaFailedAPICallDetails(documentNumber, ZambiaAPIType.saveItem, false, _APIresponse.Data, responseEntity2.resultMsg);
              }
            }
            else
            {
              UpdateZambiaFailedAPICallDetails(documentNumber, ZambiaAPIType.saveItem, false, _APIresponse.Data, responseEntity2.resultMsg);
            }
          }
          catch (Exception ex)
          {
            throw new MRAIntegrationException(_APIresponse.Data);
          }
        }
        else if (zambiaAPIType == ZambiaAPIType.updateItem)
        {
          APIHelper.CommonResponse _APIresponse = new APIHelper.CommonResponse();
          try
          {
            ZambiaSaveItemRequestEntity zambiaUpdateItemRequestEntity = JsonConvert.DeserializeObject<ZambiaSaveItemRequestEntity>(requestData);

            apiUrl = Combine(originalUrl, "/items/updateItem");
            _APIresponse = apiHelper.CallWebService<string>(apiUrl, RequestMethod.POST, Convert.ToString(JsonConvert.SerializeObject(zambiaUpdateItemRequestEntity)), headers);

            ZambiaCommonResponseEntity responseEntity2 = new ZambiaCommonResponseEntity();
            responseEntity2 = JsonConvert.DeserializeObject<ZambiaCommonResponseEntity>(_APIresponse.Data);

            if (_APIresponse?.IsSucces == true)
            {
              if (responseEntity2.resultCd == "000")
              {
                UpdateZambiaFailedAPICallDetails(documentNumber, ZambiaAPIType.updateItem, true, _APIresponse.Data, null);
              }
              else
              {
                UpdateZambiaFailedAPICallDetails(documentNumber, ZambiaAPIType.updateItem, false, _APIresponse.Data, responseEntity2.resultMsg);
              }
            }
            else
            {
              UpdateZambiaFailedAPICallDetails(documentNumber, ZambiaAPIType.updateItem, false, _APIresponse.Data, responseEntity2.resultMsg);
            }
          }
          catch (Exception ex)
          {
            throw new MRAIntegrationException(_APIresponse.Data);
          }
        }
        else if (zambiaAPIType == ZambiaAPIType.SaveSales)
        {
          APIHelper.CommonResponse _APIresponse = new APIHelper.CommonResponse();
          try
          {
            ZambiaSalesRequestEntity zambiaSalesRequestEntity = JsonConvert.DeserializeObject<ZambiaSalesRequestEntity>(requestData);

            apiUrl = Combine(originalUrl, "/trnsSales/saveSales");
            _APIresponse = apiHelper.CallWebService<string>(apiUrl, RequestMethod.POST, Convert.ToString(JsonConvert.SerializeObject(zambiaSalesRequestEntity)), headers);

            ZambiaSalesResponseEntity responseEntity2 = new ZambiaSalesResponseEntity();
            responseEntity2 = JsonConvert.DeserializeObject<ZambiaSalesResponseEntity>(_APIresponse.Data);

            if (_APIresponse?.IsSucces == true)
            {
              if (responseEntity2.resultCd == "000")
              {
                UpdateZambiaFailedAPICallDetails(documentNumber, ZambiaAPIType.SaveSales, true, _APIresponse.Data, null);
              }
              else
              {
                UpdateZambiaFailedAPICallDetails(documentNumber, ZambiaAPIType.SaveSales, false, _APIresponse.Data, responseEntity2.resultMsg);
              }
            }
            else
            {
              UpdateZambiaFailedAPICallDetails(documentNumber, ZambiaAPIType.SaveSales, false, _APIresponse.Data, responseEntity2.resultMsg);
            }

          }
          catch (Exception ex)
          {
            throw new MRAIntegrationException(_APIresponse.Data);
          }
        }
        else if (zambiaAPIType == ZambiaAPIType.SavePurchase)
        {
          APIHelper.CommonResponse _APIresponse = new APIHelper.CommonResponse();
          try
          {
            ZambiaSavePurchaseRequestEntity zambiaSavePurchaseRequestEntity = JsonConvert.DeserializeObject<ZambiaSavePurchaseRequestEntity>(requestData);

            apiUrl = Combine(originalUrl, "/trnsPurchase/savePurchase");
            _APIresponse = apiHelper.CallWebService<string>(apiUrl, RequestMethod.POST, Convert.ToString(JsonConvert.SerializeObject(zambiaSavePurchaseRequestEntity)), headers);

            ZambiaCommonResponseEntity responseEntity2 = new ZambiaCommonResponseEntity();
            responseEntity2 = JsonConvert.DeserializeObject<ZambiaCommonResponseEntity>(_APIresponse.Data);

            if (_APIresponse?.IsSucces == true)
            {
              if (responseEntity2.resultCd == "000")
              {
                UpdateZambiaFailedAPICallDetails(documentNumber, ZambiaAPIType.SavePurchase, true, _APIresponse.Data, null);
              }
              else
              {
                UpdateZambiaFailedAPICallDetails(documentNumber, ZambiaAPIType.SavePurchase, false, _APIresponse.Data, responseEntity2.resultMsg);
              }
            }
            else
            {
              UpdateZambiaFailedAPICallDetails(documentNumber, ZambiaAPIType.SavePurchase, false, _APIresponse.Data, responseEntity2.resultMsg);
            }


          }
          catch (Exception ex)
          {
            throw new MRAIntegrationException(_APIresponse.Data);
          }
        }
      }
      catch (Exception ex)
      {
        throw ex;
      }
    }

    /// <summary>
    /// Updates the given request in place, replacing each rsdQty with the on-hand quantity
    /// GetCurrentOnHandQtyByZambiaItemCode returns for its itemCd (0 when no row comes back), and
    /// returns the same instance.
    /// </summary>
    private ZambiaSaveStockMasterRequestEntity GetUpdatedRequestData(ZambiaSaveStockMasterRequestEntity RequestEntity)
    {
      foreach (var item in RequestEntity.stockItemList)
      {
        _dBContext.ProcedureName = "GetCurrentOnHandQtyByZambiaItemCode";
        _dBContext.CreateParameters();
        _dBContext.AddParameters("ItemCode", item.itemCd);
        decimal Qty = _dBContext.ExecWithStoreProcedure<decimal>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
        item.rsdQty = Qty;
      }
      return RequestEntity;
    }

    /// <summary>
    /// Updates the stored failed call identified by document id and API type through
    /// UpdateZambiaFailedAPIData_ByDoc. It records the latest response, the error text (DBNull when
    /// null) and whether the retry succeeded.
    /// </summary>
    private void UpdateZambiaFailedAPICallDetails(string docId, ZambiaAPIType zambiaAPIType, bool isSuccess, string responseData, string errorMessage = "")
    {
      try
      {
        _dBContext.ProcedureName = "UpdateZambiaFailedAPIData_ByDoc";
        _dBContext.CreateParameters();

        _dBContext.AddParameters("DocID", docId);
        _dBContext.AddParameters("APIType", (int)zambiaAPIType);
        _dBContext.AddParameters("ResponseData", responseData);
        _dBContext.AddParameters("ErrorMsg", errorMessage ?? (object)DBNull.Value);
        _dBContext.AddParameters("IsSuccess", isSuccess);


        _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

        _dBContext.Save();
      }
      catch (Exception ex)
      {
        throw ex;
      }
    }
    #endregion
    #endregion
  }
}
