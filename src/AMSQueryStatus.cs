/*
 * Models an AMSQueryStatus XML document: a shared header and one ocean master status giving
 * carrier, arrival vessel, discharge port, master bill, package count and unit, plus per-house
 * statuses. Each house status holds filer and house numbers, milestone dates wrapped in
 * CDATADateTime, holds, in-bond details and numbered events. The classes only carry data for
 * XmlSerializer. Lists without XmlArray attributes become a wrapper element named after the
 * property, with each item named after its type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace RALLEFEN.XmlModel.VALVOBEX
{
    [Serializable]
    [XmlRoot(IsNullable = false, ElementName = "AMSQueryStatus")]
    public class AMSQueryStatus
    {
        public ManifestSecurityHeader Header { get; set; }

        public OceanMasterStatus OceanMasterStatusDetail { get; set; }
    }

    /// <summary>
    /// 根据提单查询当前状态实体
    /// </summary>
    [Serializable]
    public class OceanMasterStatus
    {
        public OceanCarrier CarrierName { get; set; }

        public Vessel ArrivalVessel { get; set; }

        public Port DischargePort { get; set; }

        public string MasterBillNo { get; set; }

        /// <summary>
        /// An int, so an absent Package element deserializes as 0, the same as an explicit zero.
        /// </summary>
        public int Package { get; set; }

        public Unit Unit { get; set; }

        /// <summary> 返还的字母码 </summary>
        public string FIRMSCode { get; set; }

        /// <summary> 分单状态 </summary>
        public List<OceanHouseStatus> HouseStatusDetails { get; set; }
    }

    /// <summary>
    /// 分单状态
    /// </summary>
    [Serializable]
    public class OceanHouseStatus
    {
        public string FilerCode { get; set; }

        public string HouseNo { get; set; }

        public int Package { get; set; }

        public Unit Unit { get; set; }

        /// <summary> 接单 </summary>
        public CDATADateTime AcceptedDate { get; set; }

        /// <summary> 上线 </summary>
        public CDATADateTime OnFileDate { get; set; }

        /// <summary> 船名航次匹配 </summary>
        public CDATADateTime CarrierMatchedDate { get; set; }

        /// <summary> ISF匹配 </summary>
        public CDATADateTime ISFMatchedDate { get; set; }

        /// <summary>
        /// Items appear as HoldStatus elements inside a HoldDetails wrapper.
        /// </summary>
        public List<HoldStatus> HoldDetails { get; set; }

        /// <summary> 保税编号 </summary>
        public string InbondNumber { get; set; }

        /// <summary> 保税状态 </summary>
        public string InbondStatus { get; set; }

        /// <summary> 保税类型代码 </summary>
        public string InbondTypeCode { get; set; }

        /// <summary> 保税到达日期 </summary>
        public CDATADateTime InbondArrivalDate { get; set; }

        /// <summary> 海关放行日期 </summary>
        public CDATADateTime CustomsReleaseDate { get; set; }

        /// <summary>
        /// Items appear as EventStatus elements inside an EventDetails wrapper; SeqNo is plain
        /// text, so no numeric order is enforced here.
        /// </summary>
        public List<EventStatus> EventDetails { get; set; }

    }

    [Serializable]
    public class HoldStatus
    {
        public string HoldCode { get; set; }

        public CDATADateTime HoldDate { get; set; }

        public CDATADateTime HoldRemovedDate { get; set; }
    }

    [Serializable]
    public class EventStatus
    {
        public string SeqNo { get; set; }

        public string EventCode { get; set; }

        public CDATADateTime EventDate { get; set; }

        public string EventDesc { get; set; }

        /// <summary>
        /// Like Package, a missing Quantity reads as 0.
        /// </summary>
        public int Quantity { get; set; }

    }
}
