using System;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace RALLEFEN.XmlModel.VALVOBEX
{
    /// <summary>
    ///  AFR Vessel Output Manifest (VOMAN) 
    /// </summary>
    [Serializable]
    [XmlRoot(IsNullable = false, ElementName = "Manifest")]
    public class AFRVOManifestSecurity
    {
        #region 成员

        [Required]
        public ManifestSecurityHeader Header { get; set; }

        [Required]
        public ManifestSecurityVoyage Voyage { get; set; }

        [XmlArray("ShippingParties")]
        [XmlArrayItem(ElementName = "ShippingParty", Type = typeof(ManifestSecurityShippingParty))]
        [Required]
        public ManifestSecurityShippingParty[] ShippingParties { get; set; }

        #endregion

        #region 数据验证

        public bool CheckData(out string errorMsg)
        {
            return DataValidator.Validate(this, out errorMsg);
        }

        #endregion
    }

    /// <summary>
    /// Voyage
    /// </summary>
    public class ManifestSecurityVoyage
    {
        [Required]
        public OceanCarrier CarrierName { get; set; }

        [Required]
        public string VesselName { get; set; }

        [Required]
        public string VoyageNo { get; set; }

        /// <summary>
        /// CallSign is the only voyage element without Required. A null value is left out of the
        /// output.
        /// </summary>
        public string CallSign { get; set; }

        /// <summary>
        /// This is written as an ETD element with a utc attribute and the date as its text. The
        /// text is kept unparsed, so its format is whatever the sender used.
        /// </summary>
        [Required]
        public AFRDateTimeWithUTC ETD { get; set; }

        [Required]
        public Port LoadingPort { get; set; }

        [Required]
        public AFRDateTimeWithUTC ETA { get; set; }

        [Required]
        public Port DischargePort { get; set; }

        /// <summary>
        /// Required cannot reject a bool, so false passes validation and the element is always
        /// written.
        /// </summary>
        [Required]
        public bool RelaxPortIdentifier { get; set; }

        /// <summary>
        /// A null Masters array leaves out the Masters wrapper; an empty array writes an empty
        /// wrapper. Required rejects only null, so an empty array passes.
        /// </summary>
        [Required]
        [XmlArray("Masters")]
        [XmlArrayItem(ElementName = "Master", Type = typeof(AFRVOManifestSecurityMaster))]
        public AFRVOManifestSecurityMaster[] Masters { get; set; }
    }

    /// <summary>
    /// Holds a date as raw text plus a utc attribute, so the text round-trips unchanged.
    /// </summary>
    public class AFRDateTimeWithUTC
    {
        [XmlAttribute("utc")]
        [Required]
        public string UTC { get; set; }

        [XmlText]
        [Required]
        public string DateTime { get; set; }

        /// <summary>
        /// This property is get-only, so XmlSerializer neither writes nor reads it. It returns null
        /// when the text is null, empty or not parseable under the current culture, and the utc
        /// attribute is not applied.
        /// </summary>
        public DateTime? DateTimeEx
        {
            get
            {
                // TryParse does not throw here; malformed text just gives null.
                if (System.DateTime.TryParse(DateTime, out DateTime dateTimeEx))
                    return dateTimeEx;

                return null;
            }
        }
    }

    /// <summary>
    ///  AFR Vessel Output Manifest (VOMAN) Master
    /// </summary>
    [Serializable]
    public class AFRVOManifestSecurityMaster
    {
        #region 成员

        /// <summary> 必填 主单号 长度4-35位 验证是否含有不可见字符 </summary>
        [Required]
        [StringLength(maximumLength: 35, MinimumLength = 4)]
        [RegularExpression(@"[\x20-\x7E]*", ErrorMessage = "Contains invisible character.")]
        public string MasterBillNo { get; set; }

        /// <summary> 必填 起运仓库字母码 长度3-4位</summary>
        [Required]
        [StringLength(maximumLength: 4, MinimumLength = 3)]
        public string OriginAgentCode { get; set; }

        /// <summary> 目的仓库字母码 长度0-4位 </summary>
        [StringLength(maximumLength: 4)]
        public string DestinationAgentCode { get; set; }

        /// <summary> 必填 提单类型 E/车
        /// N/全国
        /// B/批量
        /// Y/放行 </summary>
        [Required]
        public string BLType { get; set; }

        /// <summary> 发货人单证编号 </summary>
        [Required]
        [StringLength(40)]
        public string ShipperRefCode { get; set; }

        /// <summary> 收货人单证编号 </summary>
        [Required]
        [StringLength(40)]
        public string ConsigneeRefCode { get; set; }

        /// <summary> 通知人单证编号 </summary>
        [StringLength(40)]
        public string NotifyRefCode { get; set; }

        /// <summary> 申报类型 O/原始舱单
        /// A/舱单补充
        /// M/修改原始舱单
        /// C/补充修改舱单 </summary>
        [Required]
        [StringLength(1, MinimumLength = 1)]
        public string FilingType { get; set; }

        /// <summary> 运单参照号</summary>
        [Required]
        [StringLength(25)]
        public string MasterRefNo { get; set; }

        /// <summary> 必填 标志唛头 根据实际维护</summary>
        [Required]
        [CDATAStringLength(maximumLength: 450)]
        [RegularExpression(@"[\x20-\x7E]*", ErrorMessage = "Contains invisible character.")]
        public CDATAText Marking { get; set; }

        /// <summary> 必填 货名 最大长度450</summary>
        [Required]
        [CDATAStringLength(maximumLength: 450)]
        [RegularExpression(@"[\x20-\x7E]*", ErrorMessage = "Contains invisible character.")]
        public CDATAText Description { get; set; }

        /// <summary> 税则号 长度6-10位</summary>
        [StringLength(10, MinimumLength = 6)]
        public string HSNumber { get; set; }

        /// <summary> 收货地 </summary>
        public Port PlaceReceipt { get; set; }

        /// <summary> 交货地 </summary>
        public Port PlaceDelivery { get; set; }

        /// <summary> 必填 总件数</summary>
        [Required]
        public int TotalPackage { get; set; }

        /// <summary> 必填 件数单位 </summary>
        [Required]
        public Unit Unit { get; set; }

        /// <summary> 必填 总毛重 带两位小数</summary>
        [Required]
        public CDATADecimal2 TotalWeightKg { get; set; }

        /// <summary> 必填 总体积 带三位小数</summary>
        [Required]
        public CDATADecimal3 TotalVolumnCBM { get; set; }

        /// <summary> 原产国 </summary>
        public Country CountryOrigin { get; set; }

        /// <summary> 集装箱信息 </summary>
        [XmlArray("MasterContainers")]
        [XmlArrayItem(ElementName = "Container", Type = typeof(AFRVOManifestSecurityMasterContainer))]
        [Required]
        public AFRVOManifestSecurityMasterContainer[] MasterContainers { get; set; }

        /// <summary> 备注</summary>
        [CDATAStringLength(maximumLength: 450)]
        public CDATAText MasterRemark { get; set; }
        #endregion
    }

    /// <summary>
    ///  AFR Vessel Output Manifest (VOMAN) Master Container
    /// </summary>
    [Serializable]
    public class AFRVOManifestSecurityMasterContainer
    {
        /// <summary>
        /// Backing field for ContainerNo. The getter falls back to ContianerNo while this field is
        /// null or whitespace.
        /// </summary>
        string _ContainerNo;

        /// <summary> 此属性用于兼容旧客户端代码 </summary>
        public string ContianerNo { get; set; }

        /// <summary> 箱编号 </summary>
        public string ContainerNo
        {
            get
            {
                // Example: with ContianerNo set to A1 and ContainerNo unset, ContainerNo returns
                // A1, so serializing writes both elements with the value A1.
                if (string.IsNullOrWhiteSpace(_ContainerNo))
                    return ContianerNo;
                return _ContainerNo;
            }
            // The setter stores whitespace as given; only the getter decides whether to use the
            // fallback.
            set { _ContainerNo = value; }
        }

        /// <summary> 必填 集装箱类型</summary>
        [Required]
        [StringLength(4)]
        public string ContainerType { get; set; }

        /// <summary> 必填 封条号 </summary>
        [Required]
        [StringLength(15)]
        public string SealNo { get; set; }

        /// <summary> 二次装箱封条号 </summary>
        [StringLength(15)]
        public string SecondSealNo { get; set; }

        /// <summary> 危险品信息 </summary>
        [XmlElement]
        public HazardousDetail[] HazardousDetails { get; set; }

        /// <summary> 必填 TL/整箱交接
        /// LL/拆箱交接 </summary>
        [Required]
        [StringLength(2)]
        public string ServiceCode { get; set; }

        /// <summary> 自有箱 Y自有箱 N非自有箱</summary>
        [StringLength(1)]
        public string ShipperOwned { get; set; }
    }

    /// <summary>
    /// 主运单收发货地类型
    /// </summary>
    [Serializable]
    public class PlaceType
    {
        /// <summary> 五位unlocode </summary>
        [XmlAttribute("code")]
        [StringLength(5, MinimumLength = 5)]
        public string PortCode { get; set; }

        /// <summary> 日期 </summary>
        [XmlAttribute("date")]
        public string Date { get; set; }

        /// <summary> 港口名称 </summary>
        [XmlText]
        public string PortName { get; set; }
    }
}
