/*
 * Maps a ManifestReturnMessage XML document onto objects through XmlSerializer attributes. The
 * root holds a shared header, one returned manifest and an array of return messages. The manifest
 * carries vessel, voyage, carrier and port fields plus one nested risk assessment. The risk
 * assessment in turn lists per-house notification details. The classes hold data only, so
 * everything in them comes from what the serializer reads.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace RALLEFEN.XmlModel.VALVOBEX
{
    [Serializable]
    [XmlRoot(IsNullable = false, ElementName = "ManifestReturnMessage")]
    public class AFRReturnMessage
    {
        public ManifestSecurityHeader Header { get; set; }

        public AFRXmlReturnManifest Manifest { get; set; }

        /// <summary>
        /// The array sits inside a ReturnMessages wrapper with one ReturnMessage child per entry; a
        /// missing wrapper leaves the property null.
        /// </summary>
        [XmlArray("ReturnMessages")]
        [XmlArrayItem(ElementName = "ReturnMessage", Type = typeof(XmlReturnMessage))]
        public XmlReturnMessage[] ReturnMessages { get; set; }
    }

    public class AFRXmlReturnManifest
    {
        public string TransactionSetControlNumber { get; set; }

        public string MasterBillNo { get; set; }

        public string HouseNo { get; set; }

        public string VesselCode { get; set; }

        public string VesselName { get; set; }

        public string VoyageNo { get; set; }

        public string CarrierCode { get; set; }

        public string LoadingPortCode { get; set; }

        /// <summary>
        /// Nullable, so an absent date element reads as null rather than DateTime.MinValue.
        /// </summary>
        public DateTime? ETD { get; set; }

        public DateTime? ATD { get; set; }

        public string DischargePortCode { get; set; }

        public DateTime? ETA { get; set; }

        public AFRXmlRiskAssessment RiskAssessment { get; set; }
    }

    public class AFRXmlRiskAssessment
    {
        public string CustomsOfficeCode { get; set; }

        public string CustomsOfficeName { get; set; }

        /// <summary>
        /// These vessel and voyage fields are separate from the manifest's own; nothing here keeps
        /// the two sets in step.
        /// </summary>
        public string VesselCode { get; set; }

        public string VesselName { get; set; }

        public string VoyageNo { get; set; }

        public string CarrierCode { get; set; }

        public DateTime? RegisterDate { get; set; }

        public DateTime? DepartureDate { get; set; }

        public string DetailNotification { get; set; }

        public string ContactName { get; set; }

        public string ContactPhone { get; set; }

        public string ContactFax { get; set; }

        public string ContactEmail { get; set; }

        /// <summary>
        /// Each entry is a HouseDetail element inside a HouseDetails wrapper.
        /// </summary>
        [XmlArray("HouseDetails")]
        [XmlArrayItem(ElementName = "HouseDetail", Type = typeof(AFRXmlRiskAssessmentHbl))]
        public List<AFRXmlRiskAssessmentHbl> HouseDetails { get; set; }
    }

    public class AFRXmlRiskAssessmentHbl
    {
        public string HouseNo { get; set; }

        public string PriorNotificationCode { get; set; }

        public string PriorNotificationStatus { get; set; }

        public string DetailNotification { get; set; }
    }
}
