/*
 * Describes one goods item under a house bill as XmlSerializer maps it: item number, package count
 * and unit code, marking and description text, then nested containers, hazardous details and a
 * manufacturer party.
 */
using System.Xml.Serialization;
using RALLEFEN.XmlModel;

namespace RALLEFEN.XmlModel.VALVOBEX
{
    /// <summary>
    /// 分单货物明细
    /// </summary>
    public partial class ENSManifestSecurityHouseGoodsItem41
    {
        public int ItemNo { get; set; }
        public int NoOfPackage { get; set; }
        public string UnitCode { get; set; }
        public CDATAText Marking { get; set; }
        public CDATAText Description { get; set; }

        /// <summary>
        /// Each container is written as a ContainerNo element inside a Containers wrapper, and a
        /// null array writes no wrapper at all.
        /// </summary>
        [XmlArrayItem(ElementName = "ContainerNo", Type = typeof(ENSHouseGoodsItemContainer))]
        [XmlArray(ElementName = "Containers")]
        public ENSHouseGoodsItemContainer[] Containers { get; set; }

        [XmlArrayItem(ElementName = "HazardousDetail", Type = typeof(ENSHouseGoodsItemHazardousDetail))]
        [XmlArray(ElementName = "HazardousDetails")]
        public ENSHouseGoodsItemHazardousDetail[] HazardousDetails { get; set; }

        public ENSAdditionalParty Manufacturer { get; set; }
    }
}
