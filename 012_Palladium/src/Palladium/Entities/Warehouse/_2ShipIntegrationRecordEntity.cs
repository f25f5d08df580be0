/*
 * Defines the data shapes for a shipping web service. At the center is a large shipment record,
 * and every supporting type is nested inside it: addresses, packages and skids, billing, customs,
 * contents, rating, alerts and label options. Alongside it are small shapes for login, import,
 * tracking, order status and details, deletion and country lookup. The outer record's constructor
 * creates the package, skid, ship-option and contents collections up front, and ContentsClass
 * creates its document and commodity lists, so callers can append to all of these at once. No type
 * has behavior beyond constructors, so validation, conversion and serialization all happen in the
 * code that fills or reads these properties.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections.ObjectModel;

namespace Palladium.Entities.Warehouse
{
    /// <summary>
    /// Shipment record that derives from BaseEntity. Every other class in the file is nested inside
    /// it, so code outside must name them through it, for example
    /// _2ShipIntegrationRecordEntity.Package. Value-typed members default to 0, false or
    /// DateTime.MinValue, and reference members default to null, unless a caller or the constructor
    /// sets them.
    /// </summary>
    public class _2ShipIntegrationRecordEntity : BaseEntity
    {
        /// <summary>
        /// Only four members are pre-created. CustomerMarkups, EmailsList, Webhooks and every
        /// nested object except Contents start null, so callers must assign them before adding to
        /// them or reading their members.
        /// </summary>
        public _2ShipIntegrationRecordEntity()
        {
            // Starts empty rather than null, so Packages.Add works on a new record without a null
            // check. A record that never gets a package still carries an empty list.
            this.Packages = new List<Package>();
            // Pre-created for the same reason as Packages. Whether packages or skids describe the
            // shipment is signalled by PackagesAreSkids, which nothing in this class sets.
            this.Skids = new List<Skid>(); 
             // ShipOption instances added here still have a null SubOptions list, because
             // ShipOption has no constructor that creates one.
             ShipOptions = new List<ShipOption>();
            // Creating ContentsClass here also runs its constructor, so Contents.Documents and
            // Contents.Commodities are both empty lists on a fresh record.
            this.Contents = new ContentsClass(); 
        }


        /// <summary>
        /// The same key string appears on the tracking, order status, order details, delete and
        /// country request types, so one value can be copied onto each request built for a call.
        /// </summary>
        public string WS_Key { get; set; }
        public string HoldShipmentId { get; set; }
        /// <summary>
        /// Held as an int here but as a string on WS2ShipTrackingRequestEntity. Moving a value
        /// between the two needs an explicit conversion, for example 12 becomes "12".
        /// </summary>
        public int CarrierId { get; set; }
        /// <summary>
        /// Sender, AlternateSender, Recipient and CrossDockAddress all use ItemListHOLDAPI, whose
        /// IsResidential is nullable. This lets "not specified" stay distinct from false, which the
        /// older ItemList type cannot express.
        /// </summary>
        public ItemListHOLDAPI Sender { get; set; }
        /// <summary>
        /// The flag and AlternateSender are independent. Setting the flag leaves AlternateSender
        /// null unless it is assigned separately.
        /// </summary>
        public bool UseAlternateSenderOnLabel { get; set; }
        public ItemListHOLDAPI AlternateSender { get; set; }
        public ItemListHOLDAPI Recipient { get; set; }
        public ItemListHOLDAPI CrossDockAddress { get; set; }
        /// <summary>
        /// ShipmentLevelInfo is never created by the constructor. Code that sets this flag must
        /// also build ShipmentLevelInfoClass and its PackagesInfo or SkidsInfo child, or readers
        /// will meet nulls.
        /// </summary>
        public bool UseShipmentLevelInfo { get; set; }
        public ShipmentLevelInfoClass ShipmentLevelInfo { get; set; }
 
        public List<Package> Packages { get; set; }
        public List<Skid> Skids { get; set; }
        /// <summary>
        /// Only a bool. Both Packages and Skids lists exist on every new record, and no member
        /// removes the unused one.
        /// </summary>
        public bool PackagesAreSkids { get; set; }
        /// <summary>
        /// A double paired with a free-text currency string. Nothing here checks that the currency
        /// is set when the amount is nonzero.
        /// </summary>
        public double ShipmentProtection { get; set; } 
        public string ShipmentProtectionCurrency { get; set; } 
        public string ShipmentReference { get; set; } 
        public string ShipmentReference2 { get; set; } 
        public string ShipmentInstructions { get; set; } 
        public string CarrierRoute { get; set; } 
        public string CarrierSequence { get; set; } 
        public string InternalRoutingCode { get; set; } 
        public string ShipmentPONumber { get; set; } 
        /// <summary>
        /// Non-nullable, so an unset pickup date reads as DateTime.MinValue rather than null.
        /// Callers that need "not given" must compare against that value.
        /// </summary>
        public DateTime PickupDate { get; set; } 
        /// <summary>
        /// Null until assigned. BillingClass carries its own ItemListHOLDAPI address, which is
        /// separate from Sender and Recipient.
        /// </summary>
        public BillingClass Billing { get; set; } 
        public string ServiceCode { get; set; } 
        /// <summary>
        /// Null by default. When it is built, each of its child objects (customs billing, invoice,
        /// declaration) must also be assigned, because InternationalOptionsClass has no
        /// constructor.
        /// </summary>
        public InternationalOptionsClass InternationalOptions { get; set; }   
        public ContentsClass Contents { get; set; }   
        public List<ShipOption> ShipOptions { get; set; }   
        public int LocationId { get; set; }   
        public string LocationName { get; set; }   
        public bool LocationAddressMatchWholeSenderAddress { get; set; }   
        public string OrderNumber { get; set; }   
        public bool MultipleOrdersGenerated { get; set; }   
        public string CallbackURL { get; set; }   
        public int ServiceGroup { get; set; }   
        public string ServiceGroupName { get; set; }   
        /// <summary>
        /// Also null by default. Its price and discount fields are plain doubles, so a partly
        /// filled object sends zeros for anything not set.
        /// </summary>
        public MycarrierDetailsClass MycarrierDetails { get; set; }   
        public OrderInfoClass OrderInfo { get; set; }   
        public string DepartmentDescription { get; set; }   
        public string DepartmentCode { get; set; }   
        /// <summary>
        /// Unlike Packages, this list is not created by the constructor. Calling
        /// CustomerMarkups.Add on a fresh record throws NullReferenceException until a list is
        /// assigned.
        /// </summary>
        public List<CustomerMarkup> CustomerMarkups { get; set; }   
        public ConsolidationUnitClass ConsolidationUnit { get; set; }   
        public string RateCurrencySelect { get; set; }   
        /// <summary>
        /// ApplyRate, ApplyDutiesAndTaxes, ApplyRateOptions and ApplyRateType are stored
        /// independently. The int type code has no enum here, so its allowed values come from
        /// whoever fills it.
        /// </summary>
        public bool ApplyRate { get; set; }   
        public bool ApplyDutiesAndTaxes { get; set; }   
        public ApplyRateOptionsClass ApplyRateOptions { get; set; }   
        public int ApplyRateType { get; set; }   
        /// <summary>
        /// A plain int with no range check. Zero and negative numbers are accepted as they are.
        /// </summary>
        public int DaysToSearchInHistory { get; set; }   
        public string BOLNumber { get; set; }   
        public string SpecialInstructions { get; set; }   
        public string ProjectId { get; set; }   
        public string CartonDescription { get; set; }   
        public bool IsReturn { get; set; }   
        public ReturnShipmentClass ReturnShipment { get; set; }   
        public bool RequestPickup { get; set; }   
        public bool EmailLabels { get; set; }   
        /// <summary>
        /// Null on a new record even when EmailLabels is true. Callers must supply the list
        /// themselves.
        /// </summary>
        public List<string> EmailsList { get; set; }   
        public bool IsInboundShipment { get; set; }   
        public int InboundShipmentLocationId { get; set; }   
        public string InboundShipmentLocationName { get; set; }   
        public string GLCategory { get; set; }   
        public string GLSubCategory { get; set; }   
        /// <summary>
        /// Lower-case property name. It serializes under that exact casing unless a serializer
        /// setting renames it.
        /// </summary>
        public EAlerts eAlerts { get; set; }   
        public bool FilterByDeliveryDate { get; set; }   
        /// <summary>
        /// Non-nullable like PickupDate and ShipByDate. With FilterByDeliveryDate false, this still
        /// carries DateTime.MinValue.
        /// </summary>
        public DateTime MaxDeliveryDate { get; set; }   
        public bool RunAggregationAfterHold { get; set; }   
        public bool RunAggregationRateAfterHold { get; set; }   
        public bool ExcludeOrderFromAggregation { get; set; }   
        public bool PackagesCanMergeInASinglePackageOnAggregation { get; set; }   
        public string ShipperLoadAndCount { get; set; }   
        public string BookingConfirmationNumber { get; set; }   
        public LabelPrintPreferencesClass LabelPrintPreferences { get; set; }   
        public DateTime ShipByDate { get; set; }   
        /// <summary>
        /// Turns on packing by contents. The matching options object below is null until assigned,
        /// and its limits are all nullable so each can be left unset.
        /// </summary>
        public bool CalculatePackagesByContents { get; set; }   
        public CalculatePackagesByContentsOptionsClass  CalculatePackagesByContentsOptions { get; set; }   
        public InternalHandlingClass InternalHandling { get; set; }   
        public string SourceOfOrder { get; set; }   
        /// <summary>
        /// Null until assigned. Each Webhook carries its own Uri, Username, Password and int Type.
        /// </summary>
        public List<Webhook> Webhooks { get; set; }   
        public bool OrderProcessingSync { get; set; }   
        public string CustomCharacterOverlayOnLabel { get; set; }   
        public string ExternalOrderIdentifier { get; set; }   
        public string PreAssignTrackingNumber { get; set; }   
        public bool ShipFromLockerOrLocation { get; set; }   
        public ShipFromLocationLockerInfoClass ShipFromLocationLockerInfo { get; set; }   
        public bool ShipToLockerOrLocation { get; set; }   
        public ShipToLocationLockerInfoClass ShipToLocationLockerInfo { get; set; }   
        /// <summary>
        /// Free int status code. No enum or range is defined for it here.
        /// </summary>
        public int OnHoldStatus { get; set; }   
        public bool ShipWithoutAPrinter { get; set; }   
        public bool NeedApproval { get; set; }   
        /// <summary>
        /// Five plain strings here. ShipOrderDetailsEntity declares the same five names as object,
        /// so copying between them needs a cast or ToString.
        /// </summary>
        public string CustomField1 { get; set; }   
        public string CustomField2 { get; set; }   
        public string CustomField3 { get; set; }   
        public string CustomField4 { get; set; }   
        public string CustomField5 { get; set; }   
        public bool DeliveryToPOBox { get; set; }   
        public bool CheckInventory { get; set; }





        /// <summary>
        /// Wrapper whose constructor pre-creates a BillingList, so CustomsBillingOptions is never
        /// null on a new instance. The newer InternationalOptionsClass holds a
        /// CustomsBillingOptions type instead and creates nothing.
        /// </summary>
        public class InternationalOptionsList
        {
            public InternationalOptionsList()
            {
                this.CustomsBillingOptions = new BillingList();
            }
            public BillingList CustomsBillingOptions { get; set; }
        }

        /// <summary>
        /// Older billing shape using the plain ItemList address. BillingClass and
        /// CustomsBillingOptions use ItemListHOLDAPI and carry more fields.
        /// </summary>
        public class BillingList
        {

            public int BillingType { get; set; }
            public ItemList BillingAddress { get; set; }
            public string BillingAccount { get; set; }
        }

        /// <summary>
        /// Totals held as decimal, unlike the double amounts used elsewhere. A value moved from a
        /// double field needs an explicit cast, which may round the last digits.
        /// </summary>
        public class PriceList
        {
            public decimal TotalClientFuelCost { get; set; }
            public decimal TotalClientFreight { get; set; }
            public decimal TotalClientSurcharges { get; set; }
            public decimal TotalClientTaxes { get; set; }
        }

        /// <summary>
        /// Address shape whose IsResidential is a plain bool, so an unset value is
        /// indistinguishable from false. ItemListHOLDAPI repeats these fields with a nullable flag
        /// and adds account, recipient type and coordinates.
        /// </summary>
        public class ItemList
        {
            public string Id { get; set; }
            public string PersonName { get; set; }
            public string CompanyName { get; set; }
            public string Country { get; set; }
            public string State { get; set; }
            public string City { get; set; }
            public string PostalCode { get; set; }
            public string Address1 { get; set; }
            public string Address2 { get; set; }
            public string Address3 { get; set; }
            public string Telephone { get; set; }
            public string TelephoneExtension { get; set; }
            public string Email { get; set; }
            public bool IsResidential{ get; set; }
            public string TaxID{ get; set; }
        }

        


        /// <summary>
        /// Package shape with every measurement as decimal. Its only constructor takes all fifteen
        /// values in order, so there is no parameterless way to create one.
        /// </summary>
        public class PackagesList
        {
            /// <summary>
            /// Parameters share their names with the properties. Each positional argument must line
            /// up with its parameter, because swapping, say, Width and Length compiles without
            /// error.
            /// </summary>
            public PackagesList(decimal Weight, decimal Width, decimal Length, decimal Height, decimal FreightClassId, string NMFCItem, string NMFCSub, decimal WeightType, decimal DimensionType, decimal InsuranceAmount, string InsuranceCurrency, string Reference1, string Reference2, string PONumber, string TrackingNumber)
            {
                // The "this." prefix is required: without it, Weight = Weight would assign the
                // parameter to itself and leave the property at 0.
                this.Weight = Weight;
                this.Width = Width;
                this.Length = Length;
                this.Height = Height;
                this.FreightClassId = FreightClassId;
                this.NMFCItem = NMFCItem;
                this.NMFCSub = NMFCSub;
                // WeightType and DimensionType are decimals here but ints on Package, so values
                // moved between the two shapes must be converted.
                this.WeightType = WeightType;
                this.DimensionType = DimensionType;
                this.InsuranceAmount = InsuranceAmount;
                this.InsuranceCurrency = InsuranceCurrency;
                this.Reference1 = Reference1;
                this.Reference2 = Reference2;
                this.PONumber = PONumber;
                this.TrackingNumber = TrackingNumber;

            }

            public decimal Weight { get; set; }
            public decimal Width { get; set; }
            public decimal Length { get; set; }
            public decimal Height { get; set; }
            public decimal FreightClassId { get; set; }
            public string NMFCItem { get; set; }
            public string NMFCSub { get; set; }
            public decimal WeightType { get; set; }
            public decimal DimensionType { get; set; }
            public decimal InsuranceAmount { get; set; }
            public string InsuranceCurrency { get; set; }
            public string Reference1 { get; set; }
            public string Reference2 { get; set; }
            public string PONumber { get; set; }
            public string TrackingNumber { get; set; }

        }

        /// <summary>
        /// Credentials shape holding user name, password and an int client id as plain properties,
        /// with no constructor or checks.
        /// </summary>
        public class WS2ShipLoginRequestEntity
    {
        public string UserName { get; set; }
        public string Password { get; set; }
        public int ClientId { get; set; }
    }

    /// <summary>
    /// Result of an import call. TwoShipURL is carried alongside Message and ExceptionMessage, and
    /// no member ties it to success or failure.
    /// </summary>
    public class WS2ShipImportResponseEntity
    {
        /// <summary>
        /// The status of the request. Blank in case of success. Else, the message will indicate the failure reason.
        /// </summary>
        public string Message { get; set; }
        /// <summary>
        /// In case of an exception
        /// </summary>
        public string ExceptionMessage { get; set; }


        public string TwoShipURL { get; set; }
    }

    /// <summary>
    /// Log-style record. Request and Response are raw strings, stored with a timestamp, the order
    /// number, the tracking number and a URL for one exchange.
    /// </summary>
    public class WS2ShipRequestResponseStatusEntity
    {
        public string OrderNumber { get; set; }
        public DateTime ResponseDateTime { get; set; }
        public string Request { get; set; }
        public string Response { get; set; }
        public string TrackingNumber { get; set; }
        public string TwoShipURL { get; set; }
    }

    /// <summary>
    /// FindBy is an int selector whose allowed values are not defined here. CarrierId is a string
    /// on this type, unlike the int on the shipment record.
    /// </summary>
    public class WS2ShipTrackingRequestEntity
    {
        public string WS_Key { get; set; }
        public int FindBy { get; set; }
        public string TrackingNumber { get; set; }
        public string CarrierId { get; set; }
    }

    /// <summary>
    /// Lookup for many orders in one request. The constructor creates OrderNumbers so numbers can
    /// be added at once.
    /// </summary>
    public class WS2ShipGetOrderStatusEntity
    {
        public WS2ShipGetOrderStatusEntity()
        {
            // With no numbers added, the request carries an empty list rather than null.
            OrderNumbers = new List<string>();
        }

        public string WS_Key { get; set; }
        public List<string> OrderNumbers { get; set; }
    }

    /// <summary>
    /// Single-order lookup. It has the same key and FindBy pattern as the tracking request, but the
    /// target is an order number.
    /// </summary>
    public class WS2ShipRequetsGetOrderDetailsEntity
    {
        /// <summary>
        /// 	
        ///  The API Key that was provided by 2-Ship
        /// </summary>
        public string WS_Key { get; set; }
        /// <summary>
        /// The field that will be used to find the order
        /// </summary>
        public int FindBy { get; set; }
        /// <summary>
        /// The Order Number (in case the parameter FindBy was set to 1)
        /// </summary>
        public string OrderNumber { get; set; }
    }

    /// <summary>
    /// One order's status. StatusTimestamp is a string, not a DateTime, so any date arithmetic
    /// needs parsing first.
    /// </summary>
    public class WS2ShipGetOrderStatusResponseEntity
    {
        public int ShipId { get; set; }
        public string OrderNumber { get; set; }
        public string TrackingNumber { get; set; }
        public string Status { get; set; }
        public string StatusTimestamp { get; set; }
    }

    /// <summary>
    /// One scan entry in a tracking history. Status is an int code with a separate description
    /// string, and ScanLocationInfo is null unless supplied.
    /// </summary>
    public class Event
    {
        public DateTime ScanDate { get; set; }
        public int Status { get; set; }
        public string StatusDescription { get; set; }
        public string Description { get; set; }
        public ScanLocationInfo ScanLocationInfo { get; set; }
    }

    /// <summary>
    /// Tracking result. EstimatedDeliveryDate and DeliveryDate are non-nullable, so an undelivered
    /// shipment shows DateTime.MinValue for DeliveryDate unless it is set.
    /// </summary>
    public class WS2ShipTrackingResponseEntity
    {
        public WS2ShipTrackingResponseEntity()
        {
            // An ObservableCollection raises CollectionChanged on every add or remove, so a bound
            // view updates as events are appended. A new response starts with zero events, not
            // null.
            this.Events = new ObservableCollection<Event>();
        }

        public string TrackingStatusCode { get; set; }
        public string TrackingStatusDescription { get; set; }
        public DateTime EstimatedDeliveryDate { get; set; }
        public DateTime DeliveryDate { get; set; }
        public string TrackingStatus { get; set; }
        /// <summary>
        /// The signature image is kept as a Base64 string. Callers decode it with
        /// Convert.FromBase64String before using it as bytes.
        /// </summary>
        public string SignatureBase64String { get; set; }
        public string SignedBy { get; set; }
        public ObservableCollection<Event> Events { get; set; }
        public string ShipmentId { get; set; }
        public string OrderNo { get; set; }
        public string TrackingNumber { get; set; }
        public string ShipmentReference { get; set; }
        public string ShipmentPONumber { get; set; }
        public string WebhookType { get; set; }
    }

    /// <summary>
    /// Location of a scan, named Province here where the address types use State.
    /// </summary>
    public class ScanLocationInfo
    {
        public string Country { get; set; }
        public string Province { get; set; }
        public string City { get; set; }
        public string PostalCode { get; set; }
    }

        /// <summary>
        /// Main address shape for the shipment record and its nested types. IsResidential, Latitude
        /// and Longitude are nullable, so absent values stay null instead of becoming false or 0.
        /// </summary>
        public class ItemListHOLDAPI
        {
            public string Id { get; set; }
            public string PersonName { get; set; }
            public string CompanyName { get; set; }
            public string Country { get; set; }
            public string State { get; set; }
            public string City { get; set; }
            public string PostalCode { get; set; }
            public string Address1 { get; set; }
            public string Address2 { get; set; }
            public string Address3 { get; set; }
            public string Telephone { get; set; }
            public string TelephoneExtension { get; set; }
            public string Email { get; set; }
            public bool? IsResidential { get; set; }
            public string TaxID { get; set; }
            /// <summary>
            /// In this field, you can specify account # on a shippper entity so that specific account information can be stored
            /// </summary>
            public string RecipientType { get; set; }
            /// <summary>
            /// Plain string with no format rule. RecipientType and AccountNo are independent of
            /// each other.
            /// </summary>
            public string AccountNo { get; set; }
            public double? Latitude { get; set; }
            public double? Longitude { get; set; }
        }

        /// <summary>
        /// Return-label settings. Nothing here ties DifferentReturnAddress to ReturnAddress, which
        /// stays null unless assigned.
        /// </summary>
        public class ReturnShipmentClass
        {
            /// <summary>
            /// Generate a return label
            /// </summary>
            public bool EnableReturnShipment { get; set; }
            public bool PrintReturnLabelWithOutboundLabel { get; set; }
            public bool DuplicateTheReturn { get; set; }
            public bool DifferentReturnAddress { get; set; }
            public ItemListHOLDAPI ReturnAddress { get; set; }
            /// <summary>
            /// An int selector with no enum. LocationId and LocationName are stored separately and
            /// are not checked against each other.
            /// </summary>
            public int ReturnServiceSelection { get; set; }
            public int LocationId { get; set; }
            public string LocationName { get; set; }
        }

        /// <summary>
        /// Same twelve-field layout as ShipToLocationLockerInfoClass. The two types are not related
        /// by inheritance, so values must be copied field by field.
        /// </summary>
        public class ShipFromLocationLockerInfoClass
        {
            /// <summary>
            /// Id for shipfrom retail or locker service
            /// </summary>
            public string Id { get; set; }
            public string Postal { get; set; }
            public string City { get; set; }
            public string State { get; set; }
            public string Country { get; set; }
            public string Address1 { get; set; }
            public string Address2 { get; set; }
            public string Address3 { get; set; }
            public string Name { get; set; }
            public int LocationType { get; set; }
            public string LocationTypeDescription { get; set; }
        }

        /// <summary>
        /// Holds shipment-wide summaries. Both children start null, and a caller may fill either or
        /// both.
        /// </summary>
        public class ShipmentLevelInfoClass
        {
            public PackagesInfo PackagesInfo { get; set; }
            public SkidsInfo SkidsInfo { get; set; }
        }

        /// <summary>
        /// Per-package entry for the Packages list. It has the same fields as Skid except that
        /// FreightClassId is nullable here.
        /// </summary>
        public class Package
        {
            public double Weight { get; set; }
            public double Width { get; set; }
            public double Length { get; set; }
            public double Height { get; set; }
            /// <summary>
            /// Nullable so a package with no freight class stays null rather than 0. Skid uses a
            /// plain double instead.
            /// </summary>
            public double? FreightClassId { get; set; }
            public string NMFCItem { get; set; }
            public string NMFCSub { get; set; }
            public int WeightType { get; set; }
            public int DimensionType { get; set; }
            public string DimensionCode { get; set; }
            public int Packaging { get; set; }
            public double InsuranceAmount { get; set; }
            public string InsuranceCurrency { get; set; }
            public string Reference1 { get; set; }
            public string Reference2 { get; set; }
            public string PONumber { get; set; }
            /// <summary>
            /// NumberOfPiecesInSkid, SkidDescription and SkidIndex live on Package too, so a
            /// package can carry skid details when packages are treated as skids.
            /// </summary>
            public int NumberOfPiecesInSkid { get; set; }
            public string SkidDescription { get; set; }
            public string ShipmentId { get; set; }
            public string InvoiceNo { get; set; }
            public bool IsStackable { get; set; }
            public string LicencePlate { get; set; }
            public string PreAssignTrackingNumber { get; set; }
            public bool ApplyWeightAndDimsFromTheAssignedCommodity { get; set; }
            public int SkidIndex { get; set; }
        }

        /// <summary>
        /// One candidate box for packing by contents: its inner dimensions, a weight ceiling and a
        /// freight flag.
        /// </summary>
        public class PackageDimension
        {
            public bool UseForFreight { get; set; }
            public double MaxWeight { get; set; }
            public double Width { get; set; }
            public double Length { get; set; }
            public double Height { get; set; }
        }

        /// <summary>
        /// Summary form of many identical packages: a count and total weight plus one shared size.
        /// For example, 4 packages with TotalWeight 20 describe the lot without four Package
        /// entries.
        /// </summary>
        public class PackagesInfo
        {
            public int NumberOfPackages { get; set; }
            public double TotalWeight { get; set; }
            public double Length { get; set; }
            public double Width { get; set; }
            public double Height { get; set; }
            public double FreightClassId { get; set; }
            public string NMFCItem { get; set; }
            public string NMFCSub { get; set; }
            public int WeightType { get; set; }
            public int DimensionType { get; set; }
            public string DimensionCode { get; set; }
            public int Packaging { get; set; }
            public double InsuranceAmount { get; set; }
            public string InsuranceCurrency { get; set; }
            public int NumberOfPiecesInSkid { get; set; }
            public string SkidDescription { get; set; }
            public bool IsStackable { get; set; }
        }
        public class PurolatorServerCustomsDeclaration
        {
            public string PurolatorServerBrokerCode { get; set; }
        }

        /// <summary>
        /// Links part of a commodity's quantity to a package by index. For example, PackageIndex 0
        /// with Quantity 2 means two units go in the first package.
        /// </summary>
        public class QuantityAssignment
        {
            public int PackageIndex { get; set; }
            public double Quantity { get; set; }
        }

        /// <summary>
        /// The properties are lower-case "value" and "code", unlike SubOption's Code and Value.
        /// Serializer casing settings affect them differently.
        /// </summary>
        public class ShipOption
        {
            public string value { get; set; }
            public int code { get; set; }
            /// <summary>
            /// You can specify a sub option for these to get one of the Sub Options (used only for Service ID's 50001, 3343, 3344,3363) described below
            /// If Sub option is required by the selected Service Id and empty, Default Code Number will be selected
            /// </summary>
            public List<SubOption> SubOptions { get; set; }
        }

        /// <summary>
        /// Same layout as ShipFromLocationLockerInfoClass, used for the destination side.
        /// </summary>
        public class ShipToLocationLockerInfoClass
        {
            public string Id { get; set; }
            public string Postal { get; set; }
            public string City { get; set; }
            public string State { get; set; }
            public string Country { get; set; }
            public string Address1 { get; set; }
            public string Address2 { get; set; }
            public string Address3 { get; set; }
            public string Name { get; set; }
            public int LocationType { get; set; }
            public string LocationTypeDescription { get; set; }
        }

        /// <summary>
        /// Here Code is a string, while ShipOption.code is an int.
        /// </summary>
        public class SubOption
        {
            public string Code { get; set; }
            public string Value { get; set; }
        }

        /// <summary>
        /// Callback target with its own credentials and an int Type. The Type value set is not
        /// defined here.
        /// </summary>
        public class Webhook
        {
            public string Uri { get; set; }
            public string Username { get; set; }
            public string Password { get; set; }
            public int Type { get; set; }
        }
        /// <summary>
        /// Skid entry with the same members as Package. FreightClassId is non-nullable, so an unset
        /// class reads as 0.
        /// </summary>
        public class Skid
        {

            public double Weight { get; set; }
            public double Width { get; set; }
            public double Length { get; set; }
            public double Height { get; set; }
            public double FreightClassId { get; set; }
            public string NMFCItem { get; set; }
            public string NMFCSub { get; set; }
            public int WeightType { get; set; }
            public int DimensionType { get; set; }
            public string DimensionCode { get; set; }
            public int Packaging { get; set; }
            public double InsuranceAmount { get; set; }
            public string InsuranceCurrency { get; set; }
            public string Reference1 { get; set; }
            public string Reference2 { get; set; }
            public string PONumber { get; set; }
            public int NumberOfPiecesInSkid { get; set; }
            public string SkidDescription { get; set; }
            public string ShipmentId { get; set; }
            public string InvoiceNo { get; set; }
            public bool IsStackable { get; set; }
            public string LicencePlate { get; set; }
            public string PreAssignTrackingNumber { get; set; }
            public bool ApplyWeightAndDimsFromTheAssignedCommodity { get; set; }
            public int SkidIndex { get; set; }
        }

        /// <summary>
        /// Skid counterpart of PackagesInfo, with NumberOfSkids in place of NumberOfPackages and
        /// the same other fields.
        /// </summary>
        public class  SkidsInfo
        {
          
            public int NumberOfSkids { get; set; }
            public double TotalWeight { get; set; }
            public double Length { get; set; }
            public double Width { get; set; }
            public double Height { get; set; }
            public double FreightClassId { get; set; }
            public string NMFCItem { get; set; }
            public string NMFCSub { get; set; }
            public int WeightType { get; set; }
            public int DimensionType { get; set; }
            public string DimensionCode { get; set; }
            public int Packaging { get; set; }
            public double InsuranceAmount { get; set; }
            public string InsuranceCurrency { get; set; }
            public int NumberOfPiecesInSkid { get; set; }
            public string SkidDescription { get; set; }
            public bool IsStackable { get; set; }

        }


        /// <summary>
        /// Has no properties, so an instance carries no data.
        /// </summary>
        public class HOLDAPIRecord
        {
            public HOLDAPIRecord()
            {
            }
           
        }

        /// <summary>
        /// Eight bool switches for alert triggers, used by EAlerts. EmailClass repeats five of them
        /// as nullable bools per address.
        /// </summary>
        public class Events
        {
            public bool Ship { get; set; }
            public bool Exception { get; set; }
            public bool Delivery { get; set; }
            public bool OnEstimatedDelivery { get; set; }
            public bool OnPickup { get; set; }
            public bool OnTender { get; set; }
            public bool OnOutForDelivery { get; set; }
            public bool OnReturnToSender { get; set; }
        }
        /// <summary>
        /// Customs fields grouped under CustomsDeclaration. The filing options and statement types
        /// are ints with no enum defined here.
        /// </summary>
        public class FedExCustomsDeclaration
        {
            public int B13AFilingOption { get; set; }
            /// <summary>
            /// The value or valid ACE/ITN (AES Citation Number) or AES Filing Exemption                    
            /// (not applicable if B13A filing option is set to NOT_REQUIRED)
            /// </summary>
            public string ExportStatementData { get; set; }
            /// <summary>
            /// (M494, 193 or DSP5, X, 191, )
            /// </summary>
            public string ExportPermitNumber { get; set; }
            public int FedExCustomDeclarationType { get; set; }
            public string FTR { get; set; }
            public int EEISEDFillingOption { get; set; }
            public int AESCitationType { get; set; }
            public string ExportStatementDataUS { get; set; }
            public int DestinationControlStatementType { get; set; }
            public string DestinationControlStatementRecipient { get; set; }
            /// <summary>
            /// List of country strings, null until assigned, because this class has no constructor.
            /// </summary>
            public List<string> DestinationControlStatementCountry { get; set; }
        }

        public class InternalHandlingClass
        {
            /// <summary>
            /// Wheather or not you wanted to add InternalHandlingText. Default value is false.
            /// </summary>
            public bool IsInternalHandling { get; set; }
            /// <summary>
            /// Internal code that you wish to appear on the waybill record. Available for select carriers.
            /// </summary>
            public string InternalHandlingText { get; set; }
        }
        /// <summary>
        /// International block. All four address roles use ItemListHOLDAPI, and the nullable "is
        /// different" flags can be left null rather than forced to false.
        /// </summary>
        public class InternationalOptionsClass
        {
            public CustomsBillingOptions CustomsBillingOptions { get; set; }
            public Invoice Invoice { get; set; }
            public ItemListHOLDAPI ImporterOfRecord { get; set; }
            public ItemListHOLDAPI Broker { get; set; }
            public ItemListHOLDAPI  ExporterOfRecord{ get; set; }
            public CustomsDeclaration CustomsDeclaration { get; set; }
            public bool? DoNotPrintCI { get; set; }
            public bool? ImporterIsDifferentThanRecipient { get; set; }
            public bool? ExporterIsDifferentThanSender { get; set; }
            public bool? UseSoldToOnCI { get; set; }
            public bool? SoldToIsDifferentThenImporterOfRecords { get; set; }
            public ItemListHOLDAPI SoldTo { get; set; }
            public NAFTADeclarationDetails NAFTADeclarationDetails { get; set; }
        }

        /// <summary>
        /// Commercial invoice totals as doubles. TermsOfSale and Purpose are int codes whose
        /// allowed values come from the caller.
        /// </summary>
        public class Invoice
        {
            public double Amount { get; set; }
            public string InvoiceNumber { get; set; }
            public string Comment { get; set; }
            public string Curency { get; set; }
            public string Currency { get; set; }
            public int TermsOfSale { get; set; }
            public double FreightChargeAmount { get; set; }
            public double AdditionalChargesAmount { get; set; }
            public string AdditionalChargesDescription { get; set; }
            public string CertificateNumber { get; set; }
            /// <summary>
            /// Indicate the purpose of the shipment
            /// The default value is SALE
            /// </summary>
            public int Purpose { get; set; }
            public bool UploadCustomsDocumentsElectronically { get; set; }
            public bool UseCustomProformaCI { get; set; }
            public bool ExcludeFromFedExIGC { get; set; }
        }

        /// <summary>
        /// Label output settings. OutputFormat and PackingSlipType are ints with no range check
        /// here.
        /// </summary>
        public class LabelPrintPreferencesClass
        {
            /// <summary>
            /// Encoding for Label - Defafult is 0
            /// 0 = ZPL, 1= PDF, 2=ZPLInverted, 3=GraphicFile
            /// </summary>
            public int Encoding { get; set; }
            public int  OutputFormat { get; set; }
            /// https://developers.onship360.com/ws2ship_primary_operations_a_z.html 
            public int PackingSlipType { get; set; }
        }
        /// <summary>
        /// Manual carrier details. Prices, discount and fuel are stored as given, and no member
        /// derives one from another.
        /// </summary>
        public class MycarrierDetailsClass
        {

            public string CarrierName { get; set; }
            public string ServiceName { get; set; }
            public string ProNo_TrackingNo { get; set; }
            public int MyCarrierType { get; set; }
            public double ListPrice { get; set; }
            public double DiscountValue { get; set; }
            public double AccountFreight { get; set; }
            public double ClientFreight { get; set; }
            public int DiscountType { get; set; }
            public double FeulValue { get; set; }
            public int FuelType { get; set; }
            public DateTime DeliveryDate { get; set; }
        }

        /// <summary>
        /// Per-commodity NAFTA data. Commodity's constructor creates one, so it is never null on a
        /// new Commodity; its dates default to DateTime.MinValue.
        /// </summary>
        public class NAFTACommodityDetails
        {
            public int PreferenceCriterion { get; set; }
            public int ProducerDetermination { get; set; }
            public int NaftaNetCost { get; set; }
            public DateTime NetCostBeginDate { get; set; }
            public DateTime NetCostEndDate { get; set; }
        }

        /// <summary>
        /// NAFTA blanket period and specification codes. Both dates are non-nullable, so unset ones
        /// read as DateTime.MinValue.
        /// </summary>
        public class NAFTADeclarationDetails
        {
            public DateTime NAFTABlankedPeriodStart { get; set; }
            public DateTime NAFTABlankedPeriodEnd { get; set; }
            public int NaftaProducerSpecification { get; set; }
            public int NaftaImporterSpecification { get; set; }
        }

        public class ApplyRateOptionsClass
        {
            /// <summary>
            /// Boolean and Carrier Specific
            /// </summary>
            public bool SaturdayDelivery { get; set; }
            /// <summary>
            /// Boolean and Carrier Specific
            /// </summary>
            public bool SaturdayPickUp { get; set; }
            /// <summary>
            /// Carrier specific
            /// </summary>
            public CollectOnDelivery CollectOnDelivery { get; set; }
            /// <summary>
            /// Boolean and Carrier Specific
            /// </summary>
            public bool SignatureRequired { get; set; }
            /// <summary>
            /// Stored separately from SignatureRequired. Setting one does not change the other.
            /// </summary>
            public int SignatureOption { get; set; }
            /// <summary>
            /// Boolean and Carrier Specific
            /// </summary>
            public bool CheckOnDelivery { get; set; }
            /// <summary>
            /// Boolean and Carrier Specific
            /// </summary>
            public bool DangerousGoods { get; set; }
            /// <summary>
            /// Boolean and indicates delivery to a locker service
            /// </summary>
            public bool ShipToLocker { get; set; }
            /// <summary>
            /// Boolean and indicates delivery to a retail service
            /// </summary>
            public bool ShipToRetail { get; set; }
            /// <summary>
            /// Boolean and indicates delivery to carrier service (drop off service)
            /// </summary>
            public bool ShipToCarrier { get; set; }
            /// <summary>
            /// The three ship-from flags mirror the ship-to locker, retail and carrier flags above,
            /// and nothing here stops more than one being true.
            /// </summary>
            public bool ShipFromLocker { get; set; }
            public bool ShipFromRetail { get; set; }
            public bool ShipFromCarrier { get; set; }
        }

        /// <summary>
        /// Transport billing. It has the same fields as CustomsBillingOptions, but its flags are
        /// plain bools rather than nullable.
        /// </summary>
        public class BillingClass
        {
            public string BillingAccountName { get; set; }
            public bool LoadAccountDetailsByNumber { get; set; }
            public int BillingType { get; set; }
            public ItemListHOLDAPI BillingAddress { get; set; }
            public string BillingAccount { get; set; }
            public string TransitNumber { get; set; }
            public string ContractNumber { get; set; }
            public bool SplitDutyVATIndicator { get; set; }
        }

        /// <summary>
        /// Purchaser address for OrderInfoClass. It is a smaller shape with a single Name and only
        /// two address lines.
        /// </summary>
        public class BillToAddress
        {
            public string Name { get; set; }
            public string Country { get; set; }
            public string State { get; set; }
            public string City { get; set; }
            public string PostalCode { get; set; }
            public string Address1 { get; set; }
            ///other address info
            public string Address2 { get; set; }
            public string Telephone { get; set; }
        }

        /// <summary>
        /// Limits for packing by contents. Most limits are nullable doubles so an unused rule stays
        /// null, while PaddingPercentage is an int that defaults to 0.
        /// </summary>
        public class CalculatePackagesByContentsOptionsClass
        {
            /// <summary>
            /// Candidate boxes, null until assigned. An empty list and a null list are distinct
            /// values here.
            /// </summary>
            public List<PackageDimension> PackageDimensions { get; set; }
            /// <summary>
            /// Plain bool, so leaving it unset means false.
            /// </summary>
            public bool DoNotRotateItems { get; set; }

            /// <summary>
            /// Split Packages at given Single Item Weight KGS/LBS
            /// </summary>
            public double? SplitPackagesAtSingleItemWeight { get; set; }

            /// <summary>
            /// Add Skid if Total Package Weight is greater then the specified KGS/LBS
            /// </summary>
            public double? MinTotalWeightToAddSkidsToo { get; set; }

            /// <summary>
            /// Max Skid Single Item Weight KGS/LBS
            /// </summary>
            public double? MaxSingleItemWeightForSkidsOnly { get; set; }

            /// <summary>
            /// Max Package Weight KGS/LBS
            /// </summary>
            public double? MaxWeight { get; set; }

            /// <summary>
            /// Max Package Length (for Canada Post 55.9 Inches = 111 cms)
            /// </summary>
            public double? MaxLength { get; set; }

            /// <summary>
            /// Max Length Plus Girth = Length+(2*Height)+(2*Width)              
            /// ****For Canada Specify 89.2 Inches = 201 Cms *****     
            /// </summary>
            public double? MaxLengthPlusGirth { get; set; }

            /// <summary>
            /// Max Single Item Length
            /// </summary>
            public double? MaxSingleItemLengthForSkid { get; set; }

            /// <summary>
            /// Max Single Item Width
            /// </summary>
            public double? MaxSingleItemWidthForSkid { get; set; }

            /// <summary>
            /// Max Single Item Height
            /// </summary>
            public double? MaxSingleItemHeightForSkid { get; set; }

            /// <summary>
            /// Max Skid Weight
            /// </summary>
            public double? MaxSkidWeight { get; set; }

            /// <summary>
            /// Add Padding Percentage 
            /// </summary>
            public int PaddingPercentage { get; set; }

            /// <summary>
            /// Attempt to choose the best dimensions out of the available for the package, based on the weight of the items in the package and the box’s maximum weight property. Heavier items will be placed in the lower part of the box which may help to avoid the problem of “top heavy” boxes. 
            /// </summary>
            public bool EnableBoxBalancing { get; set; }
            }

        /// <summary>
        /// Holds only an amount, which is nullable so a zero amount is distinguishable from none.
        /// </summary>
        public class CollectOnDelivery
        {
            public double? Amount { get; set; }
        }

        /// <summary>
        /// One line of goods in ContentsClass.Commodities. Most numbers and flags are nullable so
        /// unsupplied values stay null, while ItemMeasurementsType and PackageNumber are ints that
        /// default to 0.
        /// </summary>
        public class Commodity
        {
            /// <summary>
            /// Creates four child objects up front. Code can set NAFTACommodityDetails,
            /// Manufacturer and DangerousGoodsInfo fields, or add quantity assignments, without a
            /// null check.
            /// </summary>
            public Commodity()
            {
                this.NAFTACommodityDetails = new NAFTACommodityDetails();
               this.Manufacturer = new ItemListHOLDAPI();
                this.QuantityAssignment = new List<QuantityAssignment>();
                this.DangerousGoodsInfo = new DangerousGoodsInfo();
            }
  


          
            /// <summary>
            /// This is the user defined item number that you would like to associate with this Commodity Item.
            /// </summary>
            public string ID { get; set; }
            /// <summary>
            /// Free text with no length limit enforced here.
            /// </summary>
            public string Description { get; set; }
            /// <summary>
            /// Two Letter country code for ship from/made in country.  Example: CA
            /// </summary>
            public string MadeInCountryCode { get; set; }
            /// <summary>
            /// How many are you shipping of this item
            /// </summary>
            public double? Quantity { get; set; }
            /// <summary>
            /// The unit of measurement for Quantity.  example: EA  (String, max 3 char)
            /// </summary>
            public string QuantityUnitOfMeasure { get; set; }
            /// <summary>
            /// UnitValue, TaxPercentage and TotalWeight are stored independently. For example,
            /// Quantity 3 with UnitValue 10 is not turned into a line value of 30 by this class.
            /// </summary>
            public double? UnitValue { get; set; }
            public double? TaxPercentage { get; set; }
            public bool? TaxesAreIncluded { get; set; }
            public double? TotalWeight { get; set; }
            /// <summary>
            /// Weight in your Package Mesearment Unit KGs/LBs.  
            /// </summary>
            public double? ItemWeight { get; set; }
            public double? ItemLength { get; set; }
            public double? ItemWidth { get; set; }
            public double? ItemHeight { get; set; }
            /// <summary>
            /// Int selector for item units with no enum here. It is separate from the package
            /// weight and dimension types.
            /// </summary>
            public int ItemMeasurementsType { get; set; }
            public string HarmonizedCode { get; set; }
            public string Canada_HarmonizedCode { get; set; }
            public string USA_HarmonizedCode { get; set; }

            /// <summary>
            /// The serial number for this inventory item.  
            /// </summary>
            public string SerialNumber { get; set; }

            /// <summary>
            /// The part number for this inventory item.
            /// </summary>
            public string PartNumber { get; set; }
            /// <summary>
            /// The marks on this inventory item.            
            /// </summary>
            public string MarksOrNumbers { get; set; }            
            /// <summary>
            /// The SKUOrItemOrUPS of an item
            /// </summary>
            public string SKUOrItemOrUPS { get; set; }
            /// <summary>
            /// The SKUOrItemOrUPC of an item 
            /// </summary>
            public string SKUOrItemOrUPC { get; set; }
            /// <summary>
            /// The export licence number needed of this inventory item.  
            /// </summary>
            public string ExportLicense { get; set; }
            /// <summary>
            /// License Expiration date for internation shipments
            /// </summary>
            public string LicenseExpireDate { get; set; }
            /// <summary>
            /// The flag and NAFTACommodityDetails are independent. The details object exists even
            /// when NAFTA is null or false.
            /// </summary>
            public bool? NAFTA { get; set; }
            public NAFTACommodityDetails NAFTACommodityDetails { get; set; }
            /// <summary>
            /// Is this inventory item regulated for food and drug products
            /// </summary>
            public bool? FDA { get; set; }
            public bool? FCC { get; set; }
            public bool? SenderIsProducer { get; set; }
            public bool? Textile { get; set; }
            public string TextileInformation { get; set; }
            public string FCCEntryNumber { get; set; }
            public string FCCPortOfEntry { get; set; }
            public string FCCDeviceModel { get; set; }
            public string FCCTradeName { get; set; }
            public string FCCID { get; set; }
            public string FCCDescribeRadioFrequency { get; set; }
            public string FDADescription { get; set; }
            /// <summary>
            /// A flag to indicate whether the item is dutiable.
            /// </summary>
            public bool? IsDutiable { get; set; }
            /// <summary>
            /// Pre-created as an empty address by the constructor, so its fields read as null until
            /// filled.
            /// </summary>
            public ItemListHOLDAPI Manufacturer { get; set; }
            public double? OnHoldImportBooksPerBox { get; set; }

            /// <summary>
            /// The bar code number.  Seconds step number
            /// </summary>
            public string AccessionNumber { get; set; }
            /// <summary>
            /// A single package number sits beside the QuantityAssignment list, which can split one
            /// commodity across several packages by index.
            /// </summary>
            public int PackageNumber { get; set; }
            public List<QuantityAssignment> QuantityAssignment { get; set; }
            public DangerousGoodsInfo DangerousGoodsInfo { get; set; }
            public string LTLClassId { get; set; }
            public string NMFCItem { get; set; }
            public string NMFCSub { get; set; }
            public string MID { get; set; }
            public double? LBSLTSFactor { get; set; }
            /// <summary>
            /// Three nullable packing flags. This class does not stop more than one from being
            /// true.
            /// </summary>
            public bool? ShipAsItsOwnPackage { get; set; }
            public bool? ShipInAnyPackage { get; set; }
            public bool? ShipsOnSkidOnly { get; set; }
            public bool? PlantArticle { get; set; }
            public string PlantArticleGenus { get; set; }
            public string PlantArticleSpecies { get; set; }
            public string PlantArticleQuantity { get; set; }
            public string PlantArticlePercentRecycled { get; set; }
            public string ECCN { get; set; }
        }
     
        /// <summary>
        /// Consolidation settings. Ids and the skid index are ints defaulting to 0, and
        /// DistributionDate defaults to DateTime.MinValue.
        /// </summary>
        public class ConsolidationUnitClass
        {
            public int ConsolidationUnitId { get; set; }
            public DeconsolidationAddress DeconsolidationAddress { get; set; }
            public DateTime DistributionDate { get; set; }
            public int ApplyType { get; set; }
            public int CUCarrierID { get; set; }
            public string CUServiceCode { get; set; }
            public int SkidIndex { get; set; }
            public bool? CheckSenderAddress { get; set; }
            public bool? CheckDistributionDate { get; set; }
            public int DeconsolidationLocationId { get; set; }
            public string DeconsolidationLocationName { get; set; }
        }

        /// <summary>
        /// Shipment contents, split into documents and commodities.
        /// </summary>
        public class ContentsClass
        {
            /// <summary>
            /// Both lists start empty, so a shipment with no contents carries two empty lists
            /// rather than nulls.
            /// </summary>
            public ContentsClass() {
                this.Documents = new List<Document>();
                this.Commodities = new List<Commodity>();
            }
            public List<Document> Documents { get; set; }
            public List<Commodity> Commodities { get; set; }
        }
     
        /// <summary>
        /// One markup per carrier. MarkupValue is nullable, MarkupType is an int selector, and
        /// nothing here blocks duplicate CarrierId entries.
        /// </summary>
        public class CustomerMarkup
        {
            public int CarrierId { get; set; }
            public double? MarkupValue { get; set; }
            public int MarkupType { get; set; }
        }
        /// <summary>
        /// Customs billing, mirroring BillingClass field for field but with nullable flags.
        /// </summary>
        public class CustomsBillingOptions
        {
            public string BillingAccountName { get; set; }
            public bool? LoadAccountDetailsByNumber { get; set; }
            public int BillingType { get; set; }
            /// <summary>
            /// Same as bellow (sender and recipient)
            /// </summary>
            public ItemListHOLDAPI BillingAddress { get; set; }
            public string BillingAccount { get; set; }
            public string TransitNumber { get; set; }
            public string ContractNumber { get; set; }
            public bool? SplitDutyVATIndicator { get; set; }
        }

        /// <summary>
        /// Container for carrier-specific customs blocks. All three start null, so a caller fills
        /// only the one it needs.
        /// </summary>
        public class CustomsDeclaration
        {
            public int ImportExportType { get; set; }
            public bool? ShipperAndExporterRelated { get; set; }
            public FedExCustomsDeclaration FedExCustomsDeclaration { get; set; }
            public DHLCustomsDeclaration DHLCustomsDeclaration { get; set; }
            public PurolatorServerCustomsDeclaration PurolatorServerCustomsDeclaration { get; set; }
        }

        /// <summary>
        /// Dangerous goods details. DangerousGoodsInfo pre-creates one, but ContainsDangerousGoods
        /// stays null until set, and the signature date is a string.
        /// </summary>
        public class DangerousGoodsInfo
        {
            public bool? ContainsDangerousGoods { get; set; }
            public bool? Accessible { get; set; }
            public int RegulationSet { get; set; }
            public int RegulationLevelCode { get; set; }
            public string UN { get; set; }
            public string Class { get; set; }
            public int PackingGroup { get; set; }
            public string Authorization { get; set; }
            public string AdditionalHandlingInformation { get; set; }
            public string TechnicalName { get; set; }
            public string AdditionalDescription { get; set; }
            public string PackagingContainerType { get; set; }
            public string PackagingType { get; set; }
            public string SignatureName { get; set; }
            public string SignaturePlace { get; set; }
            public string SignatureDate { get; set; }
            public string SignatureTitle { get; set; }
            public int TransportType { get; set; }
            public int DGPackingType { get; set; }
            public bool? Radioactive { get; set; }
            public string EmergencyPhone { get; set; }
            public string EmergencyContact { get; set; }
            public bool? AllPackedInOne { get; set; }
            public bool? OverPacked { get; set; }
            public string QValue { get; set; }
            public string ChemicalRecord { get; set; }
            public string HazardLabelRequired { get; set; }
            public string SubRiskClass { get; set; }
            public bool? TunelRestriction { get; set; }
            public string AirportDeparture { get; set; }
            public string AirportDestination { get; set; }
            public string Offeror { get; set; }
            public string PackageInstructions { get; set; }
            public string ProperShippingName { get; set; }
        }
        /// <summary>
        /// Address for deconsolidation. It has no Id or residential flag, unlike ItemListHOLDAPI.
        /// </summary>
        public class DeconsolidationAddress
        {
           
            public string PersonName { get; set; }
            public string CompanyName { get; set; }
            public string Country { get; set; }
            public string State { get; set; }
            public string City { get; set; }
            public string PostalCode { get; set; }
            public string Address1 { get; set; }
            public string Address2 { get; set; }
            public string Telephone { get; set; }
            /// <summary>
            /// Email is required if you are going to do deconsolidation using eShips portal.
            /// </summary>
            public string Email { get; set; }
        }
        public class DHLCustomsDeclaration
        {
            public string ScheduleB { get; set; }
            /// <summary>
            /// Possible values are 
            /// 01= NO_EEI_EXEMPTION,
            /// 02= NO_EEI_191,
            /// 03= NO_EEI_30_37_A,
            /// 04= NO_LICENSE,
            /// 05= NLR, 
            /// 06=EEI_EXEMPTION_VALUE
            /// </summary>
            public int FillingOption { get; set; }
            public string FillingOptionValue { get; set; }
            public string InterConsignee { get; set; }
            public string ECCN { get; set; }
            public string ConsigneeEIN { get; set; }
            public int ConsigneeIdType { get; set; }
            public string ShipperEIN { get; set; }
            public int ShipperIdType { get; set; }
            public string ImportLicense { get; set; }
            public string CommerceLicense { get; set; }
            public string SignatureName { get; set; }
            public string SignatureTitle { get; set; }
        }

        /// <summary>
        /// Non-commodity content line. Value and dutiable flag are nullable.
        /// </summary>
        public class Document
        {
            public string Description { get; set; }
            public double? UnitValue { get; set; }
            public string MadeInCountryCode { get; set; }
            public bool? IsDutiable { get; set; }
        }
       
        /// <summary>
        /// Alert settings: shipment-wide trigger switches, plus a per-address list whose entries
        /// can override them.
        /// </summary>
        public class EAlerts
        {

            public Events Events { get; set; }

            public List<EmailClass> Emails { get; set; }
            public string AdditionalMessage { get; set; }
            public bool? AddPackageContents { get; set; }
        }
        /// <summary>
        /// Order data for packing slips. Totals are nullable doubles stored as given, so GrandTotal
        /// is not checked against SubTotal plus Taxes.
        /// </summary>
        public class OrderInfoClass
        {
            /// <summary>
            /// Address of purchaser 
            /// </summary>
            public BillToAddress BillToAddress { get; set; }
            /// <summary>
            /// Store Sales Number
            /// </summary>
            public string SalesNumber { get; set; }
            public string PackingSlipNumber { get; set; }
            /// <summary>
            /// Message Printed on Packing slip
            /// </summary>
            public string PromoMessage { get; set; }
            /// <summary>
            /// Payment type
            /// </summary>
            public string PaymentMethod { get; set; }
            /// <summary>
            /// Delivery Method
            /// </summary>
            public string ShipVia { get; set; }
            /// <summary>
            /// Plain string with no masking or format rule in this type.
            /// </summary>
            public string CreditCard { get; set; }
            public double? SubTotal { get; set; }
            public double? Taxes { get; set; }
            public double? GrandTotal { get; set; }
            public double? ShippingCost { get; set; }
            /// <summary>
            /// Non-nullable, so an order without a date reads as DateTime.MinValue.
            /// </summary>
            public DateTime OrderDate { get; set; }
            public List<OtherOrderFee> OtherOrderFees { get; set; }
        }

        /// <summary>
        /// One recipient's alert choices. Null flags leave a choice unset rather than false.
        /// </summary>
        public class EmailClass
        {
            public string Email { get; set; }
            public bool? Ship { get; set; }
            public bool? Exception { get; set; }
            public bool? Delivery { get; set; }
            public bool? OnEstimatedDelivery { get; set; }
            public bool? OnTender { get; set; }
        }

        /// <summary>
        /// Extra order charge. Amount and TotalTaxes are nullable and unrelated by any calculation
        /// here.
        /// </summary>
        public class OtherOrderFee
        {
            public string Name { get; set; }
            public double? Amount { get; set; }
            public double? TotalTaxes { get; set; }
        }

        /// <summary>
        /// A quoted rate. Message is typed object, so its content can be any shape and must be
        /// type-checked before use.
        /// </summary>
        public class RateService
        {
            public bool? HaveRate { get; set; }
            public string ServiceName { get; set; }
            public string ServiceCode { get; set; }
            public string Currency { get; set; }
            public double? TotalClientPrice { get; set; }
            public double? TotalCustomerPrice { get; set; }
            public double? TotalListPrice { get; set; }
            public object Message { get; set; }
        }
        /// <summary>
        /// Order details result that reuses Package, ItemListHOLDAPI, InternationalOptionsClass and
        /// ContentsClass. The constructor creates only Packages, and Contents stays null.
        /// </summary>
        public class ShipOrderDetailsEntity
        {
            public ShipOrderDetailsEntity()
            {
                this.Packages = new List<Package>();
            }
            public string ExceptionMessage { get; set; }
            public int CarrierId { get; set; }
            public string CarrierName { get; set; }
            public RateService RateService { get; set; }
            public ItemListHOLDAPI Sender { get; set; }
            public ItemListHOLDAPI Recipient { get; set; }
            public List<Package> Packages { get; set; }
            /// <summary>
            /// Skids and the aggregated lists are object, so their runtime type depends on whatever
            /// fills them, and readers must cast.
            /// </summary>
            public object Skids { get; set; }
            public bool? PackagesAreSkids { get; set; }
            public string ShipmentReference { get; set; }
            public string ShipmentReference2 { get; set; }
            public string ShipmentPONumber { get; set; }
            public string OrderNumber { get; set; }
            public bool? IsAggregated { get; set; }
            public object AggregatedOrderNumbers { get; set; }
            public int PartialShipStatus { get; set; }
            public int ShipStatus { get; set; }
            public int CarrierType { get; set; }
            public string ExternalOrderIdentifier { get; set; }
            public object AggregatedExternalOrderIdentifiers { get; set; }
            public InternationalOptionsClass InternationalOptions { get; set; }
            public string WebhookType { get; set; }
            public ContentsClass Contents { get; set; }
            public object CustomField1 { get; set; }
            public object CustomField2 { get; set; }
            public object CustomField3 { get; set; }
            public object CustomField4 { get; set; }
            public object CustomField5 { get; set; }
        }

        /// <summary>
        /// Returned document reference with an Href and Base64 content held as object, so the
        /// content must be type-checked before decoding.
        /// </summary>
        public class ShipDoc
        {
            public int Type { get; set; }
            public string Href { get; set; }
            public object DocumentBase64String { get; set; }
            public int Encoding { get; set; }
            public object WarningMessage { get; set; }
            public string DocumentName { get; set; }
            public object AutoPrintUrl { get; set; }
            public int Size { get; set; }
        }

        /// <summary>
        /// Delete request. ShipmentId is an int here but a string on Package, and DeleteFromOnHold
        /// is nullable so it can be left out.
        /// </summary>
        public class DeleteShipmentRequestEntity
        {
            public string WS_Key { get; set; }
            public string TrackingNumber { get; set; }
            public string OrderNumber { get; set; }
            public int ShipmentId { get; set; }
            public int DeleteType { get; set; }
            public bool? DeleteFromOnHold { get; set; }
        }

        /// <summary>
        /// Delete result. Success is a plain bool, so an unset response reads as false.
        /// </summary>
        public class DeleteShipmentResponseEntity
        {
            public bool Success { get; set; }
            public string Message { get; set; }
            public string ExceptionMessage { get; set; }
        }

        /// <summary>
        /// Country entry whose constructor pre-creates an empty state list.
        /// </summary>
        public class Country
        {
            public Country()
            {
                this.StatesProvincesList = new List<StatesProvincesList>();
            }
            public string Code { get; set; }
            public string Name { get; set; }
            public string Currency { get; set; }
            public List<StatesProvincesList> StatesProvincesList { get; set; }
        }

        /// <summary>
        /// Lookup result. Countries is not pre-created, so it stays null unless filled.
        /// </summary>
        public class CountriesEntity
        {
            public bool Success { get; set; }
            public string ErrorMessage { get; set; }
            public List<Country> Countries { get; set; }
        }

        public class StatesProvincesList
        {
            public string Code { get; set; }
            public string Name { get; set; }
        }

        /// <summary>
        /// Request holding only the key.
        /// </summary>
        public class RequestCountries
        {
            public string WS_Key { get; set; }
        }

    }
}
