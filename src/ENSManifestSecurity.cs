using System;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace RALLEFEN.XmlModel.VALVOBEX
{
    /// <summary>
    /// Entry Summary (ENS) 
    /// </summary>
    [Serializable]
    [XmlRoot(IsNullable = false, ElementName = "Manifest")]
    public class ENSManifestSecurity
    {
        /// <summary>
        /// 接口头
        /// </summary>
        [Required]
        public ManifestSecurityHeader Header { get; set; }

        /// <summary>
        /// 主运单
        /// </summary>
        [Required]
        public ENSManifestSecurityMaster Master { get; set; }

        /// <summary>
        /// The root element is Manifest, the same name used by the VOMAN, ENS 41 and master-close
        /// models. The root name cannot tell them apart, so the caller must choose the target type.
        /// Required rejects only a null array; an empty ShippingParties array passes and writes an
        /// empty wrapper.
        /// </summary>
        [XmlArray("ShippingParties")]
        [XmlArrayItem(ElementName = "ShippingParty", Type = typeof(ManifestSecurityShippingParty))]
        [Required]
        public ManifestSecurityShippingParty[] ShippingParties { get; set; }

    }

    /// <summary>
    ///  Entry Summary (ENS) Master
    /// </summary>
    public class ENSManifestSecurityMaster
    {
        /// <summary> 备案代码</summary>
        public string FilerCode { get; set; }

        /// <summary> 代表EORI </summary>
        public string RepresentativeEORI { get; set; }

        /// <summary> 主单号</summary>
        public string MasterBillNo { get; set; }

        /// <summary> 运输方式</summary>
        public string MOT { get; set; }

        /// <summary> 指派仓库字母码</summary>
        public string OriginAgentCode { get; set; }

        /// <summary> 目的仓库字母码 </summary>
        public string DestinationAgentCode { get; set; }

        /// <summary>
        /// The element name is CarrierName even though the type is OceanCarrier; XML names follow
        /// property names.
        /// </summary>
        public OceanCarrier CarrierName { get; set; }

        /// <summary> 运输工具类型</summary>
        public string ConsignmentType { get; set; }

        /// <summary> 原始舱单: O
        /// 舱单补充: A
        /// 修改原始舱单: M
        /// 修改舱案后出现的补充: C
        /// </summary>
        public string FilingType { get; set; }

        /// <summary>
        /// Routing is nested under RouteInformation here. ENSManifestSecurityMaster41 places the
        /// same vessel, conveyance and port elements directly under Master.
        /// </summary>
        public ENSManifestSecurityMasterRouting RouteInformation { get; set; }

        /// <summary> 运单参照号</summary>
        public string MasterRefNo { get; set; }

        /// <summary>
        /// Items are Container elements, not named after the class. A null array leaves out
        /// MasterContainers entirely. Each container's ShipperOwned starts as 2, so 2 is written
        /// unless another value is set, and it stays 2 when the element is absent on read.
        /// EmptyContainer is always written.
        /// </summary>
        [XmlArray("MasterContainers")]
        [XmlArrayItem(ElementName = "Container", Type = typeof(ENSManifestSecurityMasterContainer))]
        public ENSManifestSecurityMasterContainer[] MasterContainers { get; set; }

        /// <summary>
        /// Each entry becomes a House element inside Houses, and a null array leaves out the
        /// wrapper. The house bool indicators are always written, false unless set.
        /// </summary>
        [XmlArray("Houses")]
        [XmlArrayItem(ElementName = "House",Type = typeof(ENSManifestSecurityHouse))]
        public ENSManifestSecurityHouse[] Houses { get; set; }
    }

    /// <summary>
    /// Entry Summary (ENS) Master Container
    /// </summary>
    public class ENSManifestSecurityMasterContainer
    {
        /// <summary>
        /// 集装箱号
        /// </summary>
        public string ContainerNo { get; set; }

        /// <summary>
        /// 集装箱类型
        /// </summary>
        public string ContainerType { get; set; }

        /// <summary>
        /// 封条号
        /// </summary>
        public string SealNo { get; set; }

        /// <summary>
        /// 二次装箱封条号
        /// </summary>
        public string SecondSealNo { get; set; }

        /// <summary>
        /// 空箱指示器
        /// </summary>
        public bool EmptyContainer { get; set; }

        /// <summary> 箱子拥有指标</summary>
        public string ShipperOwned { get; set; } = "2";
    }

    /// <summary>
    /// Entry Summary (ENS) Master Routing
    /// </summary>
    public class ENSManifestSecurityMasterRouting
    {
        /// <summary> 船舶/VALVOBEX:AMS:ArrivalVessel/航空  </summary>
        public Vessel ArrivalVessel { get; set; }

        /// <summary>
        /// 联通工具
        /// </summary>
        public Conveyance Conveyance { get; set; }

        /// <summary> 装货港 </summary>
        public Port LoadingPort { get; set; }

        /// <summary> 卸货港 </summary>
        public Port DischargePort { get; set; }

        /// <summary> 目的港 </summary>
        public Port DestinationPort { get; set; }

        /// <summary> 运往成员国 </summary>
        public string AddressedMemberState { get; set; }

        /// <summary> 途经国家</summary>
        [XmlArray("RouteCountries")]
        [XmlArrayItem(ElementName = "RouteCountry", Type = typeof(ENSManifestSecurityRouteCountry))]
        public ENSManifestSecurityRouteCountry[] RouteCountries { get; set; }
    }

    /// <summary>
    /// 联通工具
    /// </summary>
    public class Conveyance
    {
        /// <summary> 识别类型 </summary>
        [XmlAttribute("id_type")]
        public string IdType { get; set; }

        /// <summary> 识别号 </summary>
        [XmlAttribute("id")]
        public string Id { get; set; }

        /// <summary> 编号 </summary>
        [XmlAttribute("number")]
        public string Number { get; set; }

        /// <summary> 船旗 </summary>
        [XmlAttribute("flag")]
        public string Flag { get; set; }

        /// <summary> 运输方式代码 </summary>
        [XmlAttribute("transport_means")]
        public string TransportMeans { get; set; }

        /// <summary> 运输方式名称 </summary>
        [XmlText]
        public string ConveyanceName { get; set; }

    }

    /// <summary>
    /// 途经国家
    /// </summary>
    public class ENSManifestSecurityRouteCountry
    {
        /// <summary>
        /// Code becomes the code attribute and Name the element text of each RouteCountry, for
        /// example code XX with text Name. A null Code leaves out the attribute.
        /// </summary>
        [XmlAttribute("code")]
        public string Code { get; set; }

        [XmlText]
        public string Name { get; set; }
    }

    /// <summary>
    /// ENS出口提报中Houses下的SupplementaryDeclarant格式
    /// </summary>
    public class ENSSupplementaryDeclarant
    {
        /// <summary> 可选项, EORI号码 </summary>
        [XmlAttribute("eori")]
        public string EORI { get; set; }

        /// <summary>
        /// The attribute name must stay blType; it is matched case-sensitively on read.
        /// </summary>
        [XmlAttribute("blType")]
        public string BLType { get; set; }

        /// <summary> 可选项, EORI名字 </summary>
        [XmlText]
        public string Name { get; set; }
    }

    /// <summary>
    /// ENS出口提报中Master下箱Items的子节点Container格式
    /// </summary>
    public class ENSHouseGoodsItemContainer
    {
        /// <summary>
        /// Through the XmlArrayItem mapping, each entry is a ContainerNo element inside Containers,
        /// and the container number is its text.
        /// </summary>
        [XmlText]
        public string ContainerNo { get; set; }
    }

    /// <summary>
    /// ENS出口提报中Master下箱Items的子节点HazardousDetail格式
    /// </summary>
    public class ENSHouseGoodsItemHazardousDetail
    {
        /// <summary>
        /// Written as a HazardousDetail element holding a UNDGNumber element, inside a
        /// HazardousDetails wrapper. The AFR container instead repeats HazardousDetails elements
        /// with no wrapper.
        /// </summary>
        public string UNDGNumber { get; set; }
    }

    /// <summary>
    /// ENS出口提报中Master下箱Items格式
    /// </summary>
    public class ENSManifestSecurityHouseGoodsItem
    {
        /// <summary> 项目编号 </summary>
        public int ItemNo { get; set; }

        /// <summary> 税则号 </summary>
        public string HSNumber { get; set; }

        /// <summary> 件数 </summary>
        public int Package { get; set; }

        /// <summary> 件数单位</summary>
        public Unit Unit { get; set; }

        /// <summary> 原产国 </summary>
        public Country CountryOrigin { get; set; }

        /// <summary> 毛重 </summary>
        public CDATADecimal2 GrossWeight { get; set; }

        /// <summary> 体积 带三位小数 </summary>
        public CDATADecimal3 CBM { get; set; }

        /// <summary> 标记和唛头 </summary>
        public CDATAText Marking { get; set; }

        /// <summary> 货名 带CDATA </summary>
        public CDATAText Description { get; set; }

        /// <summary> CUS代码 </summary>
        public string CUSCode { get; set; }

        /// <summary> 集装箱 </summary>
        [XmlArray("Containers")]
        [XmlArrayItem(ElementName = "ContainerNo", Type = typeof(ENSHouseGoodsItemContainer))]
        public ENSHouseGoodsItemContainer[] Containers { get; set; }

        /// <summary> 危险品描述 </summary>
        [XmlArray("HazardousDetails")]
        [XmlArrayItem(ElementName = "HazardousDetail", Type = typeof(ENSHouseGoodsItemHazardousDetail))]
        public ENSHouseGoodsItemHazardousDetail[] HazardousDetails { get; set; }

        /// <summary> 制造商 </summary>
        public ENSAdditionalParty Manufacturer { get; set; }
    }

    /// <summary>
    /// ENS出口提报中Master下Housess格式
    /// </summary>
    public class ENSManifestSecurityHouse
    {
        /// <summary> 分单号 </summary>
        public string HouseNo { get; set; }

        /// <summary> 发货人单证</summary>
        public string ShipperRefCode { get; set; }

        /// <summary>  收货人单证</summary>
        public string ConsigneeRefCode { get; set; }

        /// <summary> 通知人单证</summary>
        public string NotifyRefCode { get; set; }

        /// <summary> 卖家单证</summary>
        public string SellerRefCode { get; set; }

        /// <summary> 买家单证</summary>
        public string BuyerRefCode { get; set; }

        /// <summary> 收货地点 </summary>
        public Port PlaceReceipt { get; set; }

        /// <summary> 交货地点 </summary>
        public Port PlaceDelivery { get; set; }

        /// <summary> 途经国家</summary>
        [XmlArray("RouteCountries")]
        [XmlArrayItem(ElementName = "RouteCountry", Type = typeof(ENSManifestSecurityRouteCountry))]
        public ENSManifestSecurityRouteCountry[] RouteCountries { get; set; }

        /// <summary> 标记和唛头 </summary>
        public CDATAText HouseMarking { get; set; }

        /// <summary> 货名 带CDATA </summary>
        public CDATAText HouseDescription { get; set; }

        /// <summary> 参考编号 </summary>
        public string HouseRefNo { get; set; }

        /// <summary> 箱号 </summary>
        [XmlArray("HouseContainers")]
        [XmlArrayItem(ElementName = "Container", Type = typeof(ENSManifestSecurityHouseContainer))]
        public ENSManifestSecurityHouseContainer[] HouseContainers { get; set; }

        /// <summary> 货物明细 </summary>
        [XmlArray("GoodsItems")]
        [XmlArrayItem(ElementName = "GoodsItem", Type = typeof(ENSManifestSecurityHouseGoodsItem))]
        public ENSManifestSecurityHouseGoodsItem[] GoodsItems { get; set; }

        /// <summary> 指明船上整船还是拼箱</summary>
        public CDATABool ColoadInSelfFilingIndicator { get; set; }

        /// <summary> 出口申报方信息 </summary>
        [XmlArray("SupplementaryDeclarants")]
        [XmlArrayItem(ElementName = "SupplementaryDeclarant", Type = typeof(ENSSupplementaryDeclarant))]
        public ENSSupplementaryDeclarant[] SupplementaryDeclarants { get; set; }

        /// <summary> ULK唯一标记号 </summary>
        public string ULK { get; set; }

        /// <summary> 付款方式 </summary>
        public string PaymentMethod { get; set; }

        /// <summary> 附加方</summary>
        [XmlArray("AdditionalParties")]
        [XmlArrayItem(ElementName = "AdditionalParty", Type = typeof(ENSAdditionalParty))]
        public ENSAdditionalParty[] AdditionalParties { get; set; }

        /// <summary> 低价值货物标记</summary>
        public bool LowValueGoodsIndicator { get; set; }

        /// <summary> 收货人未知标记</summary>
        public bool ConsigneeUnknownIndicator { get; set; }
    }

    /// <summary>
    /// ENS出口提报中Master下Housess下Container格式
    /// </summary>
    [Serializable]
    public class ENSManifestSecurityHouseContainer
    {
        /// <summary>
        /// Each entry is a Container element inside HouseContainers, holding one ContainerRefNo
        /// element.
        /// </summary>
        public string ContainerRefNo { get; set; }
    }

    /// <summary>
    /// ENS出口提报中Master下Housess下AdditionalParty格式
    /// </summary>
    public class ENSAdditionalParty
    {
        /// <summary>
        /// A party is one element with type, eori and aeo attributes and PartyName as its text. A
        /// null attribute value leaves that attribute out.
        /// </summary>
        [XmlAttribute("type")]
        public string Type { get; set; }

        [XmlAttribute("eori")]
        public string EORI { get; set; }

        [XmlAttribute("aeo")]
        public string AEO { get; set; }

        /// <summary>
        /// When used as Manufacturer in a goods item, the same shape is written under the element
        /// name Manufacturer.
        /// </summary>
        [XmlText]
        public string PartyName { get; set; }
    }

    /// <summary>
    /// Same attribute-plus-text shape: the attributes are type, refno and url, with DocumentNumber
    /// as the element text.
    /// </summary>
    public class ENSSupportingDocument
    {
        [XmlAttribute("type")]
        public string Type { get; set; }

        [XmlAttribute("refno")]
        public string RefNumber { get; set; }

        [XmlAttribute("url")]
        public string Url { get; set; }

        [XmlText]
        public string DocumentNumber { get; set; }
    }

    /// <summary>
    /// The attributes are code and refno, with Text as the element content; null attributes are
    /// left out.
    /// </summary>
    public class ENSAdditionalInformation
    {
        [XmlAttribute("code")]
        public string Code { get; set; }

        [XmlAttribute("refno")]
        public string RefNumber { get; set; }

        [XmlText]
        public string Text { get; set; }
    }


}
