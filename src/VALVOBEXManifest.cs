/*
 * Maps manifest security filings to XML through XmlSerializer attributes: a Manifest root with
 * header, master bill, parties and houses; a ManifestClose root that names a master and its houses
 * by number; and ManifestReturnMessage roots for customs replies. Ports, vessels, carriers,
 * countries and units mostly become one element whose text is the name and whose attributes hold
 * codes. Container numbers exist under two spellings with fallback between them, HouseCount is
 * written only when set, and read-only helpers flatten address lines and the country code. Only
 * the close message carries DataAnnotations limits; the Manifest root hands checking to
 * DataValidator.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Xml.Serialization;
using RALLEFEN.Extension;
using RALLEFEN.XmlModel;

namespace RALLEFEN.XmlModel.VALVOBEX
{
    #region 舱单安检XML结构

    #region 主单申报

    /// <summary>
    /// Shares the Manifest root name with the legacy AmsManifestSecurity, so the class handed to
    /// the serializer decides which master and container layout is accepted.
    /// </summary>
    [Serializable]
    [XmlRoot(IsNullable = false, ElementName = "Manifest")]
    public class ManifestSecurity
    {
        public ManifestSecurityHeader Header { get; set; }

        public ManifestSecurityMaster Master { get; set; }

        [XmlArrayItem(ElementName = "ShippingParty", Type = typeof(ManifestSecurityShippingParty))]
        [XmlArray(ElementName = "ShippingParties")]
        public ManifestSecurityShippingParty[] ShippingParties { get; set; }

        /// <summary>
        /// Returns the verdict of DataValidator.Validate unchanged and passes its message out;
        /// unlike the legacy class, no property on this type carries a DataAnnotations attribute.
        /// </summary>
        public bool CheckData(out string errorMsg)
        {
            return DataValidator.Validate(this, out errorMsg);
        }
    }

    /// <summary>
    /// Every field is a plain string, so SendDateTime and Version go out exactly as set with no
    /// format applied, and a null field is left out of the XML.
    /// </summary>
    [Serializable]
    public class ManifestSecurityHeader
    {
        public string MessageID { get; set; }
        public string ActionCode { get; set; }
        public string SenderCode { get; set; }
        public string ManifestType { get; set; }
        public string MessageType { get; set; }
        public string CompanyCode { get; set; }
        public string SubmitterID { get; set; }
        public string SubmitterPassword { get; set; }
        public string BranchCode { get; set; }
        public string SendDateTime { get; set; }
        public string Version { get; set; }
    }

    [Serializable]
    public class ManifestSecurityMaster
    {
        public string AmendReason { get; set; }
        public string FilerCode { get; set; }
        public string FilerType { get; set; }
        public string BillType { get; set; }
        public string MasterBillNo { get; set; }
        /// <summary>
        /// Written as an ACISubMasterBillNo element whose code attribute and text come from
        /// ACISubMasterBillNoType.
        /// </summary>
        public ACISubMasterBillNoType ACISubMasterBillNo { get; set; }
        public string OPType { get; set; }
        public string OriginAgentCode { get; set; }
        public string DestinationAgentCode { get; set; }
        public OceanCarrier CarrierName { get; set; }
        public string ConsignmentType { get; set; }
        public int? HouseCount { get; set; }
        /// <summary>
        /// XmlSerializer finds this ShouldSerialize method by name: a null HouseCount leaves the
        /// element out entirely, while 3 writes a HouseCount element with text 3.
        /// </summary>
        public bool ShouldSerializeHouseCount() => HouseCount.HasValue;
        public string FilingType { get; set; }
        public string ConsolidatorRefCode { get; set; }

        /// <summary>
        /// The party is a full ManifestSecurityShippingParty, so it can carry address lines and
        /// contacts; the ref code above it is written as a separate element.
        /// </summary>
        public ManifestSecurityShippingParty Consolidator { get; set; }
        public string ConsoPlaceRefCode { get; set; }

        public ManifestSecurityShippingParty ConsoPlace { get; set; }
        public ManifestSecurityMasterRouting RouteInformation { get; set; }
        public string MasterRefNo { get; set; }

        [XmlArrayItem(ElementName = "Container", Type = typeof(ManifestSecurityMasterContainer))]
        [XmlArray(ElementName = "MasterContainers")]
        public ManifestSecurityMasterContainer[] MasterContainers { get; set; }
        /// <summary>
        /// Houses and MasterContainers use wrapper elements with one House or Container child per
        /// array entry; an empty array writes an empty wrapper and a null one writes none.
        /// </summary>
        [XmlArrayItem(ElementName = "House", Type = typeof(ManifestSecurityHouse))]
        [XmlArray(ElementName = "Houses")]
        public ManifestSecurityHouse[] Houses { get; set; }
        public CDATAText MasterRemark { get; set; }
    }

    [Serializable]
    public class ACISubMasterBillNoType
    {
        [XmlAttribute("code")] public string Code { get; set; }
        [XmlText()] public string ACISubMasterBillNo { get; set; }
    }

    #region 航线信息

    /// <summary>
    /// Ports map to elements with code, date and country attributes and the name as text; the two
    /// ACIPortType properties carry only code and subcode attributes, so they have no text.
    /// </summary>
    [Serializable]
    public class ManifestSecurityMasterRouting
    {
        public Vessel DepartureVessel { get; set; }
        public Vessel ArrivalVessel { get; set; }
        public Port LoadingPort { get; set; }
        public Port TranshipPort { get; set; }
        public Port FirstArrivePort { get; set; }
        public Port LastForeignPort { get; set; }
        public Port DischargePort { get; set; }
        public ACIPortType ACIDischargePort { get; set; }
        public Port DestinationPort { get; set; }
        public ACIPortType ACIDestinationPort { get; set; }
    }

    #endregion

    #region 主运输工具

    /// <summary>
    /// Both container-number properties are public and read/write, so XmlSerializer writes a
    /// ContainerNo element and a ContianerNo element; with only one set, both elements carry that
    /// same number.
    /// </summary>
    [Serializable]
    public class ManifestSecurityMasterContainer
    {
        /// <summary>
        /// 箱号,标准字段为ContainerNo
        /// </summary>
        public string ContainerNo
        {
            // Returns its own field when it has non-blank text, otherwise the ContianerNo getter,
            // which reads either its own field or this field directly, so the two getters never
            // recurse into each other.
            get
            {
                if (!string.IsNullOrWhiteSpace(this._ContainerNo)) return _ContainerNo;
                return this.ContianerNo;
            }
            set
            {
                // Stores only, because the fallback lives in the getters: after ContianerNo = X
                // and ContainerNo = null, ContainerNo still reads X.
                this._ContainerNo = value;
            }
        }

        private string _ContainerNo;

        private string _contianerNo;
        /// <summary>
        /// 箱号,AMSContainer箱号为ContianerNo而非ContainerNo
        /// </summary>
        public string ContianerNo
        {
            get
            {
                // Example: reading legacy XML sets only ContianerNo to ABCU1234567, so both
                // properties return it; if both are set to different numbers, each property
                // returns its own.
                if (!this._contianerNo.IsNullOrWhiteSpace()) return _contianerNo;
                return this._ContainerNo;
            }
            set
            {
                this._contianerNo = value;
            }
        }

        public string ContainerType { get; set; }
        public string SealNo { get; set; }

        public string SecondSealNo { get; set; }
        public string ServiceCode { get; set; }

        public string ShipperOwned { get; set; }

        /// <summary>
        /// XmlSerializer builds objects through this constructor, so a document that omits
        /// ShipperOwned or ServiceCode still yields these defaults, while elements that are present
        /// overwrite them.
        /// </summary>
        public ManifestSecurityMasterContainer()
        {
            ShipperOwned = "2";
            ServiceCode = "CY";
        }
    }

    /// <summary>
    /// Lacks [Serializable], which XmlSerializer does not need.
    /// </summary>
    public class ManifestSecurityShippingParty
    {
        public string PartyCode { get; set; }
        /// <summary>
        /// Notify【通知人】 Shipper【托运人】Consignee【收货人】Importer【进口人】HeapPlace【堆场】Logistic物流供应商Consolidator集运人 ConsoPlace集运地 CFS CY 等 见枚举
        /// </summary>
        public string PartyType { get; set; }
        public CDATAText PartyName { get; set; }

        /// <summary>
        /// EORI编码
        /// </summary>
        public string EORINumber { get; set; }

        public string AEONumber { get; set; }

        public string PartyRegisterType { get; set; }
        public ManifestSecurityShippingPartyAddress PartyLocation { get; set; }

        /// <summary>
        /// 联系信息,舱单接收字段
        /// </summary>
        [XmlArray("ContactPersons")]
        [XmlArrayItem("Person", typeof(ManifestSecurityContactPerson))]
        public ManifestSecurityContactPerson[] ContactPersons { get; set; }

        /// <summary>
        /// 客户地址ID,系统使用
        /// </summary>
        [XmlIgnore]
        public object CvmAddressId { get; set; }
    }

    [Serializable]
    public class ManifestSecurityShippingPartyAddress
    {
        /// <summary>
        /// The XML element Address is this wrapper of AddressLine children; the C# property Address
        /// below is a separate computed string.
        /// </summary>
        [XmlArray(ElementName = "Address")]
        [XmlArrayItem(ElementName = "AddressLine", Type = typeof(ManifestSecurityShippingPartyAddressLine))]
        public ManifestSecurityShippingPartyAddressLine[] Addresses { get; set; }

        public string StreetNo { get; set; }
        /// <summary>
        /// 城市,有舱单反馈字段
        /// </summary>
        public string City { get; set; }
        /// <summary>
        /// 省份代码,有海关反馈字段,AMS使用此字段,与标准字段Region有区别
        /// </summary>
        public string SubDivisionCode { get; set; }
        /// <summary>
        /// 省份代码,有海关反馈字段,与AMS字段SubDivisionCode有区别
        /// </summary>
        public string Region { get; set; }
        public string PostalCode { get; set; }
        public PartyCountry Country { get; set; }

        /// <summary>
        /// Read-only, so XmlSerializer skips it. It joins, with commas, the texts of non-null lines
        /// that pass the blank check: lines A, a null entry and B give A,B, and a null Addresses
        /// gives an empty string.
        /// </summary>
        public string Address => this.Addresses == null ? string.Empty : string.Join(",", this.Addresses.Where(w => w != null && !w.PartyAddressLine.IsNullOrWhiteSpace()).Select(s => s.PartyAddressLine));

        /// <summary>
        /// Yields null instead of throwing when Country is null; it is read-only, so it is also not
        /// serialized.
        /// </summary>
        public string CountryCode => this.Country?.Code;
    }

    [Serializable]
    public class PartyCountry
    {
        [XmlAttribute("code")]
        public string Code { get; set; }

        [XmlText()] public string Name { get; set; }
    }

    [Serializable]
    public class ManifestSecurityShippingPartyAddressLine
    {
        [XmlText()] public string PartyAddressLine { get; set; }
    }

    [Serializable]
    public class ManifestSecurityContactPerson
    {
        public CDATAText ContactName { get; set; }
        public string ContactMail { get; set; }

        /// <summary>
        /// 电话区号
        /// </summary>
        public string PhoneArea { get; set; }
        public string Phone { get; set; }

        /// <summary>
        /// 传真区号
        /// </summary>
        public string FaxArea { get; set; }
        public string Fax { get; set; }
    }

    /// <summary>
    /// The Obsolete members below are XmlIgnore, so Marking, Description and TotalPackage are
    /// neither written nor read at house level; goods detail travels in HouseContainers.
    /// </summary>
    [Serializable]
    public class ManifestSecurityHouse
    {
        /// <summary>
        /// A bool is always written, false included, since it has no null state or ShouldSerialize
        /// method; ColoadInSelfFilingIndicator behaves the same.
        /// </summary>
        public bool LastHBLIndicator { get; set; }

        public string HouseNo { get; set; }
        public string OriginalHouseNo { get; set; }
        public string ShipperRefCode { get; set; }

        public ManifestSecurityShippingParty Shipper { get; set; }
        public string ConsigneeRefCode { get; set; }
        public ManifestSecurityShippingParty Consignee { get; set; }
        public string NotifyRefCode { get; set; }
        public ManifestSecurityShippingParty Notify { get; set; }

        /// <summary>
        /// Each second notify party is one element with type and code attributes and the name as
        /// text, inside a SecondNotifyParties wrapper.
        /// </summary>
        [XmlArrayItem(ElementName = "SecondNotifyParty", Type = typeof(SecondNotifyPartyType))]
        [XmlArray(ElementName = "SecondNotifyParties")]
        public SecondNotifyPartyType[] SecondNotifyParties { get; set; }
        public string ImporterRefCode { get; set; }

        /// <summary>
        /// 收货地,有海关反馈字段
        /// </summary>
        public Port PlaceReceipt { get; set; }

        /// <summary>
        /// 交货地,有海关反馈字段
        /// </summary>
        public Port PlaceDelivery { get; set; }

        /// <summary>
        /// Obsolete makes any use in code raise a compiler warning, and XmlIgnore keeps the value
        /// out of the XML in both directions.
        /// </summary>
        [Obsolete("未确定用途")]
        [XmlIgnore]
        public CDATAText Marking { get; set; }

        [Obsolete("未确定用途")]
        [XmlIgnore]
        public CDATAText Description { get; set; }

        [Obsolete("未确定用途")]
        [XmlIgnore]
        public int? TotalPackage { get; set; }
        /// <summary>
        /// CDATA decimal wrappers; the 3 in the type name marks the decimal places kept, e.g.
        /// weight 12.5 goes out as 12.500.
        /// </summary>
        public CDATADecimal3 TotalWeightKg { get; set; }
        public CDATADecimal3 TotalVolumnCBM { get; set; }
        public string HouseRefNo { get; set; }

        [XmlArrayItem(ElementName = "Container", Type = typeof(ManifestSecurityHouseContainer))]
        [XmlArray(ElementName = "HouseContainers")]
        public ManifestSecurityHouseContainer[] HouseContainers { get; set; }

        /// <summary>
        /// 有海关反馈字段
        /// </summary>
        public string DeliveryToRefCode { get; set; }
        /// <summary>
        /// 交付方
        /// </summary>
        public ManifestSecurityShippingParty DeliveryTo { get; set; }

        /// <summary>
        /// ACI最终目的地
        /// </summary>
        public ACIPortType ACIFinalDestinationPort { get; set; }
        public bool ColoadInSelfFilingIndicator { get; set; }
        public string ColoadInShipperRefCode { get; set; }
        public ManifestSecurityShippingParty ColoadInShipper { get; set; }
        public string ColoadInConsigneeRefCode { get; set; }
        public ManifestSecurityShippingParty ColoadInConsignee { get; set; }

        /// <summary>
        /// 货物装集装箱的地点
        /// </summary>
        [XmlElement(ElementName = "ContainerLoadingPlaces")]
        public ContainerLoadingOfPlace[] ContainerLoadingPlaces { get; set; }

        /// <summary>
        /// ContainerLoadingPlaces above has XmlElement, so each place is a repeated
        /// ContainerLoadingPlaces element with no wrapper; this array instead uses a HouseHSNumbers
        /// wrapper with one HSNumber element per entry.
        /// </summary>
        [XmlArray(ElementName = "HouseHSNumbers")]
        [XmlArrayItem(ElementName = "HSNumber", Type = typeof(HSCodeType))]
        public HSCodeType[] HouseHSCodes { get; set; }

        public CDATAText HouseRemark { get; set; }
    }

    [Serializable]
    public class ContainerLoadingOfPlace
    {
        public string ContainerLoadingPlaceRefCode { get; set; }
        public ManifestSecurityShippingParty ContainerLoadingPlace { get; set; }
    }

    /// <summary>
    /// HSCode is not XmlText, so each HSNumber element holds a nested HSCode element rather than
    /// holding the code as its own text.
    /// </summary>
    [Serializable]
    public class HSCodeType
    {
        public string HSCode { get; set; }
    }

    /// <summary>
    /// XmlElement on the array gives repeated HouseNo elements directly under the parent with no
    /// wrapper, and a null array writes none.
    /// </summary>
    [Serializable]
    public class ListHouse
    {
        [XmlElement("HouseNo")]
        public string[] HouseNo { get; set; }
    }

    [Serializable]
    public class SecondNotifyPartyType
    {
        [XmlAttribute("type")]
        public string PartyType { get; set; }

        [XmlAttribute("code")]
        public string PartyCode { get; set; }

        [XmlText()] public string PartyName { get; set; }
    }

    /// <summary>
    /// ContainerRefNo falls back to ContianerRefNo but not the reverse: ContianerRefNo is a plain
    /// auto-property, so setting only ContainerRefNo leaves ContianerRefNo null.
    /// </summary>
    [Serializable]
    public class ManifestSecurityHouseContainer
    {
        /// <summary>
        /// 集装箱号
        /// </summary>
        public string ContianerRefNo { get; set; }

        private string _ContainerRefNo;
        public string ContainerRefNo
        {
            get
            {
                // Example: XML with only ContianerRefNo X gives ContainerRefNo X, and once the
                // field holds non-blank text it wins; both properties are read/write, so both
                // elements are written, ContainerRefNo repeating the fallback value.
                if (_ContainerRefNo.IsNullOrWhiteSpace()) return ContianerRefNo;
                return _ContainerRefNo;
            }
            set { _ContainerRefNo = value; }
        }

        /// <summary>
        /// Package is an int, so it is always written, as 0 when unset.
        /// </summary>
        public int Package { get; set; }
        public Unit Unit { get; set; }
        public Country CountryOrigin { get; set; }
        public CDATADecimal2 GrossWeight { get; set; }
        public CDATADecimal3 CBM { get; set; }
        public CDATAText Marking { get; set; }
        public CDATAText Description { get; set; }
        public string HSNumber { get; set; }

        [XmlArrayItem(ElementName = "HazardousDetail", Type = typeof(HazardousDetail))]
        [XmlArray(ElementName = "HazardousDetails")]
        public HazardousDetail[] HazardousDetails { get; set; }
    }

    [Serializable]
    public class HazardousDetail
    {
        public string PackingGroupCode { get; set; }
        public string IMOClassCode { get; set; }
        public string UNDGNumber { get; set; }
        public FlashpointTemperature FlashpointTemperature { get; set; }
        public string ContactName { get; set; }
        public string ContactPhone { get; set; }
        public string HazardousGoodsComments { get; set; }
    }

    /// <summary>
    /// UOM goes in an attribute and the temperature stays a string in the text, so no numeric
    /// parsing or unit conversion happens here.
    /// </summary>
    [Serializable]
    public class FlashpointTemperature
    {
        [XmlAttribute("UOM")] public string UOM { get; set; }
        [XmlText()] public string Temperature { get; set; }
    }

    #endregion

    /// <summary>
    /// All three codes are attributes on one carrier element whose text is the name; an attribute
    /// whose property is null is omitted.
    /// </summary>
    [Serializable]
    public class OceanCarrier
    {
        [XmlAttribute("code")] public string CarrierSCAC { get; set; }

        [XmlAttribute("aciCode")] public string ACICarrierSCAC { get; set; }

        [XmlAttribute("eori")] public string EORI { get; set; }
        [XmlText()] public string CarrierName { get; set; }
    }

    [Serializable]
    public class Vessel
    {
        [XmlAttribute("IMO")]
        public string IMO { get; set; }
        [XmlAttribute("callSign")]
        public string CallSign { get; set; }
        [XmlAttribute("flag")]
        public string Flag { get; set; }
        [XmlAttribute("voyage")]
        public string VoyageNo { get; set; }
        [XmlText()] public string VesselName { get; set; }
    }

    /// <summary>
    /// Date is a plain string attribute copied as-is, with no date parsing.
    /// </summary>
    [Serializable]
    public class Port
    {
        [XmlAttribute("code")]
        public string PortCode { get; set; }
        [XmlAttribute("date")]
        public string Date { get; set; }
        [XmlAttribute("country")] public string CountryCode { get; set; }
        [XmlText()] public string PortName { get; set; }
    }

    /// <summary>
    /// Has the same XML shape as PartyCountry, a code attribute plus name text, but different
    /// property names, so the two are not interchangeable in code.
    /// </summary>
    [Serializable]
    public class Country
    {
        [XmlAttribute("code")]
        public string CountryCode { get; set; }
        [XmlText()] public string CountryName { get; set; }
    }

    public class ACIPortType
    {
        [XmlAttribute("code")]
        public string Code { get; set; }
        /// <summary>
        ///  相当于code
        /// </summary>
        [XmlAttribute("subcode")]
        public string SublocationCode { get; set; }
    }

    [Serializable]
    public class Unit
    {
        [XmlAttribute("code")] public string UnitCode { get; set; }
        [XmlAttribute("classOwner")] public string Class { get; set; }
        [XmlText()] public string UnitName { get; set; }
    }

    #endregion

    #region 主单保存确认,完成,恢复申报

    /// <summary>
    /// A lighter root than Manifest, naming a master and its houses only by number.
    /// </summary>
    [Serializable]
    [XmlRoot(IsNullable = false, ElementName = "ManifestClose")]
    public class ManifestSecurityClose
    {
        [Required]
        public ManifestSecurityHeader Header { get; set; }

        [Required]
        public ManifestSecurityMasterClose Master { get; set; }
    }

    public class ManifestSecurityMasterClose
    {
        /// <summary>
        /// Required rejects null or blank values, the length must be 4 to 20, and the pattern
        /// attribute requires the whole value to match, so every character must lie in 0x00–0x7F:
        /// ABC123 passes, while a single full-width or accented letter fails.
        /// </summary>
        [Required]
        [StringLength(20, MinimumLength = 4)]
        [RegularExpression("[\\x00-\\x7F]*",
            ErrorMessage = "Contains invisible character.")]
        public string MasterBillNo { get; set; }
        public ACISubMasterBillNoType ACISubMasterBillNo { get; set; }
        public string AmendReason { get; set; }

        /// <summary>
        /// Must be 4 to 25 characters long; unlike MasterBillNo, it has no character-range pattern.
        /// </summary>
        [Required]
        [StringLength(25, MinimumLength = 4)]
        public string MasterRefNo { get; set; }

        /// <summary>
        /// Required rejects only a null array; an empty array still passes, since Required does not
        /// check the element count.
        /// </summary>
        [Required]
        [XmlArray(ElementName = "Houses")]
        [XmlArrayItem(ElementName = "House", Type = typeof(ManifestSecurityHouseClose))]
        public ManifestSecurityHouseClose[] Houses { get; set; }
    }

    public class ManifestSecurityHouseClose
    {
        /// <summary>
        /// HouseNo must be present and at most 16 characters long.
        /// </summary>
        [Required]
        [StringLength(16)]
        public string HouseNo { get; set; }
    }
    #endregion

    #region 申报回执

    #region 进口舱单总署回执

    /// <summary>
    /// An import-side reply using the same root name as ENSReturnMessage, but it reads Manifest as
    /// XmlReturnManifest and has no Referral.
    /// </summary>
    [Serializable]
    [XmlRoot(IsNullable = false, ElementName = "ManifestReturnMessage")]
    public class XmlManifestReturnMessage
    {
        public ManifestSecurityHeader Header { get; set; }
        public XmlReturnManifest Manifest { get; set; }

        [XmlArray(ElementName = "ReturnMessages")]
        [XmlArrayItem(ElementName = "ReturnMessage", Type = typeof(XmlReturnMessage))]
        public XmlReturnMessage[] ReturnMessages { get; set; }
    }

    /// <summary>
    /// All fields are strings, Qty included, so a reply's count is kept as text and never parsed
    /// here.
    /// </summary>
    public class XmlReturnManifest
    {
        /// <summary>
        /// TransactionSetControlNumber
        /// </summary>
        public string TransactionSetControlNumber { get; set; }

        /// <summary>
        /// 承运人代码
        /// </summary>
        public string CarrierCode { get; set; }

        /// <summary>
        /// 主提单编码
        /// </summary>
        public string MasterBillNo { get; set; }

        /// <summary>
        /// 提单编码
        /// </summary>
        public string CloseBLNo { get; set; }

        /// <summary>
        /// 集装箱编码
        /// </summary>
        public string ContainerNo { get; set; }

        /// <summary>
        /// 分提单编码
        /// </summary>
        public string HouseNo { get; set; }

        /// <summary>
        /// 件数（分单级别使用）
        /// </summary>
        public string Qty { get; set; }

        /// <summary>
        /// 船名
        /// </summary>
        public string VesselName { get; set; }

        /// <summary>
        /// 航次
        /// </summary>
        public string VoyageNo { get; set; }

        /// <summary>
        /// IMO编码
        /// </summary>
        public string IMO { get; set; }

        /// <summary>
        /// 报关单号
        /// </summary>
        public string EntryNo { get; set; }

        /// <summary>
        /// 核放单编号
        /// </summary>
        public string InbondNo { get; set; }

        /// <summary>
        /// 核放单类型
        /// </summary>
        public string InbondType { get; set; }

        /// <summary>
        /// 监管中心编码
        /// </summary>
        public string FIRMCode { get; set; }

    }

    [Serializable]
    public class XmlReturnMessage
    {
        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create entries while
        /// reading; it cannot use the two-argument one.
        /// </summary>
        public XmlReturnMessage()
        {

        }
        /// <summary>
        /// key becomes the code attribute and value the element text; Date stays null, so no date
        /// attribute is written.
        /// </summary>
        public XmlReturnMessage(string key, string value)
        {
            this.Code = key;
            this.Value = value;
        }

        [XmlAttribute("code")] public string Code { get; set; }
        /// <summary>
        /// 反馈日期
        /// </summary>
        [XmlAttribute("date")]
        public string Date { get; set; }
        [XmlText()]
        public string Value { get; set; }
    }
    #endregion

    #region 出口舱单海关回执

    /// <summary>
    /// The export counterpart of XmlReturnManifest, keyed by master and house numbers plus the
    /// MRNNumber and CustomsOffice fields.
    /// </summary>
    public class EnsXmlReturnManifest
    {
        /// <summary>
        /// TransactionSetControlNumber
        /// </summary>
        public string TransactionSetControlNumber { get; set; }

        /// <summary>
        /// 提单编码
        /// </summary>
        public string MasterBillNo { get; set; }

        /// <summary>
        /// 分提单编码
        /// </summary>
        public string HouseNo { get; set; }

        /// <summary>
        /// 海关系统单号
        /// </summary>
        public string MRNNumber { get; set; }

        /// <summary>
        /// 海关编码
        /// </summary>
        public string CustomsOffice { get; set; }

    }
    #endregion

    #endregion

    #endregion
}
