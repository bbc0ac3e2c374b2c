using System;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace RALLEFEN.XmlModel.VALVOBEX
{
    /// <summary>
    /// Entry Summary (ENS) 41版本
    /// </summary>
    [Serializable]
    [XmlRoot(IsNullable = false, ElementName = "Manifest")]
    public class ENSManifestSecurity41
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
        public ENSManifestSecurityMaster41 Master { get; set; }

        /// <summary>
        /// This shares the Manifest root with ENSManifestSecurity, and only the Master type
        /// differs. A document is read as version 41 only when the caller deserializes into this
        /// class.
        /// </summary>
        [XmlArray("ShippingParties")]
        [XmlArrayItem(ElementName = "ShippingParty", Type = typeof(ManifestSecurityShippingParty))]
        [Required]
        public ManifestSecurityShippingParty[] ShippingParties { get; set; }
    }

    /// <summary>
    ///  Entry Summary (ENS) Master 41版本
    /// </summary>
    public class ENSManifestSecurityMaster41
    {
        /// <summary> 备案代码</summary>
        public string FilerCode { get; set; }

        /// <summary> 代表EORI </summary>
        public string RepresentativeEORI { get; set; }

        /// <summary> 主单号</summary>
        public string MasterBillNo { get; set; }

        /// <summary> 运输方式</summary>
        public string MOT { get; set; }

        /// <summary> ENS申报人代码 </summary>
        public string ENSDeclarantCode { get; set; }

        /// <summary> 目的仓库字母码 </summary>
        public string DestinationAgentCode { get; set; }

        /// <summary>
        /// The carrier is a plain code element here, not a CarrierName element of type
        /// OceanCarrier.
        /// </summary>
        public string CarrierCode { get; set; }

        /// <summary>
        /// A null CarrierEORI leaves out the element; an empty string writes an empty element.
        /// </summary>
        public string CarrierEORI { get; set; }

        /// <summary> 运输工具类型</summary>
        public string ConsignmentType { get; set; }

        /// <summary> 申报类型: 原始舱单: O
        /// 舱单补充: A
        /// </summary>
        public string FilingType { get; set; }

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

        /// <summary> 运单参照号</summary>
        public string MasterRefNo { get; set; }

        /// <summary>
        /// Items are Container elements of ENSManifestSecurityMasterContainer41, which has a SOC
        /// bool and no ShipperOwned default. SOC and EmptyContainer are always written, false
        /// unless set.
        /// </summary>
        [XmlArray("MasterContainers")]
        [XmlArrayItem(ElementName = "Container", Type = typeof(ENSManifestSecurityMasterContainer41))]
        public ENSManifestSecurityMasterContainer41[] MasterContainers { get; set; }

        /// <summary>
        /// Houses hold ENSManifestSecurityHouse41 items, which have no route countries or house
        /// containers and use flat place fields instead of Port elements.
        /// </summary>
        [XmlArray("Houses")]
        [XmlArrayItem(ElementName = "House", Type = typeof(ENSManifestSecurityHouse41))]
        public ENSManifestSecurityHouse41[] Houses { get; set; }
    }

    /// <summary>
    /// Entry Summary (ENS) Master Container 41版本
    /// </summary>
    public class ENSManifestSecurityMasterContainer41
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

        /// <summary> 货主自有箱 </summary>
        public bool SOC { get; set; }

        /// <summary>
        /// 空箱指示器
        /// </summary>
        public bool EmptyContainer { get; set; }

    }

    /// <summary>
    /// ENS出口提报中Master下箱Items格式 41版本
    /// </summary>
    public partial class ENSManifestSecurityHouseGoodsItem41
    {
        /// <summary> 税则号 </summary>
        public string HSNumber { get; set; }
        /// <summary> 件数 </summary>
        public int Package { get; set; }

        /// <summary>
        /// Besides these, the goods item holds ItemNo, NoOfPackage, UnitCode, Marking, Description,
        /// Containers, HazardousDetails and Manufacturer (ENSManifestSecurityHouseGoodsItem41.cs).
        /// Package is written as 0 when unset.
        /// </summary>
        public Unit Unit { get; set; }

        /// <summary> 原产国 </summary>
        public Country CountryOrigin { get; set; }

        /// <summary> 毛重 </summary>
        public CDATADecimal2 GrossWeight { get; set; }

        /// <summary> CUS代码 </summary>
        public string CUSCode { get; set; }
    }

    /// <summary>
    /// ENS出口提报中Master下Housess格式 41版本
    /// </summary>
    public class ENSManifestSecurityHouse41
    {
        /// <summary> HBL </summary>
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

        /// <summary>
        /// Place of receipt is split into three flat string elements instead of one Port element.
        /// Null values are left out.
        /// </summary>
        public string PlaceofReceiptName { get; set; }

        public string PlaceofReceiptUNCode { get; set; }

        public string PlaceofReceiptCountryCode { get; set; }

        public string PlaceofDeliveryName { get; set; }

        /// <summary>
        /// Element names follow the property names exactly, including PlaceofDeliverUNCode and
        /// PlaceofDeliverCountryCode. Renaming a property changes the XML a receiver must match.
        /// </summary>
        public string PlaceofDeliverUNCode { get; set; }

        public string PlaceofDeliverCountryCode { get; set; }

        /// <summary> 标记和唛头 </summary>
        public CDATAText HouseMarking { get; set; }

        /// <summary> 货名 </summary>
        public CDATAText HouseDescription { get; set; }

        /// <summary> 参考编号 </summary>
        public string HouseRefNo { get; set; }

        /// <summary> 货物明细 </summary>
        [XmlArray("GoodsItems")]
        [XmlArrayItem(ElementName = "GoodsItem", Type = typeof(ENSManifestSecurityHouseGoodsItem41))]
        public ENSManifestSecurityHouseGoodsItem41[] GoodsItems { get; set; }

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
}
