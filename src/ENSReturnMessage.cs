/*
 * Maps the ManifestReturnMessage reply for export filings: a header, the manifest keys, an
 * optional referral and a list of coded return messages, each read by XmlSerializer from its
 * matching child element.
 */
using System;
using System.Xml.Serialization;
using RALLEFEN.XmlModel;

namespace RALLEFEN.XmlModel.VALVOBEX
{
    /// <summary>
    /// 出口海关回执报文
    /// </summary>
    [Serializable]
    [XmlRoot(IsNullable = false, ElementName = "ManifestReturnMessage")]
    public class ENSReturnMessage
    {
        /// <summary>
        /// 报文头
        /// </summary>
        public ManifestSecurityHeader Header { get; set; }

        /// <summary>
        /// XmlManifestReturnMessage uses the same root name, so the class picked for deserializing
        /// decides whether Manifest is read with these export fields or with the import ones.
        /// </summary>
        public EnsXmlReturnManifest Manifest { get; set; }

        /// <summary>
        /// 查询单
        /// </summary>
        public XmlReferral Referral { get; set; }

        /// <summary>
        /// 返回信息集合
        /// </summary>
        [XmlArray(ElementName = "ReturnMessages")]
        [XmlArrayItem(ElementName = "ReturnMessage", Type = typeof(XmlReturnMessage))]
        public XmlReturnMessage[] ReturnMessages { get; set; }
    }
}
