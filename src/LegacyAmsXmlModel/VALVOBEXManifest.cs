/*
 * Keeps an older variant of the Manifest document with DataAnnotations limits on its members: it
 * has the same root element name and the same header and party layout as the current model, but
 * its own master, routing and master-container classes. Because those three are declared in this
 * inner namespace, names used inside it bind to these versions rather than to the same-named outer
 * classes.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace RALLEFEN.XmlModel.VALVOBEX.LegacyAmsXmlModel
{
    #region 舱单安检XML结构

    #region 主单申报

    /// <summary>
    /// XmlInclude registers ManifestSecurityShippingParty with the serializer; all three members
    /// are Required, so a validator that honours these attributes rejects a document missing any of
    /// them.
    /// </summary>
    [Serializable]
    [XmlRoot(IsNullable = false, ElementName = "Manifest")]
    [XmlInclude(typeof(ManifestSecurityShippingParty))]
    public class AmsManifestSecurity
    {
        [Required]
        public ManifestSecurityHeader Header { get; set; }

        [Required]
        public ManifestSecurityMaster Master { get; set; }

        [Required]
        [XmlArrayItem(ElementName = "ShippingParty", Type = typeof(ManifestSecurityShippingParty))]
        [XmlArray(ElementName = "ShippingParties")]
        public ManifestSecurityShippingParty[] ShippingParties { get; set; }
        /// <summary>
        /// Passes the whole object to DataValidator.Validate and returns its result and message
        /// unchanged.
        /// </summary>
        public bool CheckData(out string errorMsg)
        {
            return DataValidator.Validate(this, out errorMsg);
        }
    }
    [Serializable]
    public class ManifestSecurityMaster
    {
        /// <summary>
        /// StringLength sets only a maximum and lets null through, so a missing MasterBillNo passes
        /// while one of 17 characters fails.
        /// </summary>
        [StringLength(16)]
        public string MasterBillNo { get; set; }
        [StringLength(1)]
        public string ShipMode { get; set; }
        [Required]
        [StringLength(4)]
        public string OriginAgentCode { get; set; }
        [Required]
        [StringLength(4)]
        public string DestinationAgentCode { get; set; }
        [Required]
        public OceanCarrier CarrierName { get; set; }
        [Required]
        [StringLength(3)]
        public string ConsignmentType { get; set; }
        [StringLength(2)]
        public string ServiceType { get; set; }
        /// <summary>
        /// F,Formal,  E,Exception 货物单证一艇一申报时使用 例外情形申报
        /// </summary>
        [StringLength(1)]
        public string FilingType { get; set; }

        [StringLength(2)]
        public string OPType { get;  set; }

        /// <summary>
        /// 提单编号
        /// </summary>
        [StringLength(25)]
        public string MasterRefNo { get; set; }
        public CDATAText MasterRemark { get; set; }

        /// <summary>
        /// 航线信息，不得空
        /// </summary>
        [Required]
        public ManifestSecurityMasterRouting RouteInformation { get; set; }
        /// <summary>
        /// 装载信息，不得空
        /// </summary>
        [Required]
        [XmlArray(ElementName = "MasterContainers")]
        [XmlArrayItem(ElementName = "Container", Type = typeof(ManifestSecurityMasterContainer))]
        public ManifestSecurityMasterContainer[] MasterContainers { get; set; }

        [Required]
        [XmlArray(ElementName = "Houses")]
        [XmlArrayItem(ElementName = "House", Type = typeof(ManifestSecurityHouse))]
        public ManifestSecurityHouse[] Houses { get; set; }
    }

    #region 航线信息

    /// <summary>
    /// ArrivalVessel, LoadingPort and DischargePort are Required and the rest are optional;
    /// LastForeignPort is declared before FirstArrivePort here, the reverse of the outer routing
    /// class.
    /// </summary>
    [Serializable]
    public class ManifestSecurityMasterRouting
    {
        public Vessel DepartureVessel { get; set; }
        [Required]
        public Vessel ArrivalVessel { get; set; }

        [Required]
        public Port LoadingPort { get; set; }
        public Port TranshipPort { get;  set; }
        
        public Port LastForeignPort { get; set; }
        public Port FirstArrivePort { get;  set; }

        [Required]
        public Port DischargePort { get; set; }

    }

    #endregion

    #region 主运输工具

    /// <summary>
    /// Only the ContianerNo spelling exists here, so this class writes and reads just that element,
    /// whereas the outer container class accepts either spelling.
    /// </summary>
    [Serializable]
    public class ManifestSecurityMasterContainer
    {
        [Required]
        [StringLength(14)]
        public string ContianerNo { get; set; }
        [Required]
        [StringLength(4)]
        public string ContainerType { get; set; }
        [Required]
        [StringLength(15)]
        public string SealNo { get; set; }
        [StringLength(15)]
        public string SecondSealNo { get; set; }
    }


    #endregion
    #endregion

    #endregion

}
