using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using RALLEFEN.XmlModel;

namespace RALLEFEN.XmlModel.VALVOBEX
{
    /// <summary>
    /// 出口查验申请
    /// </summary>
    [Serializable]
    [XmlRoot(IsNullable = false, ElementName = "ENSReferralReply")]
    public class EnsReferralSubmit
    {
        /// <summary>
        /// 报文头
        /// </summary>
        public ManifestSecurityHeader Header { get; set; }
        /// <summary>
        /// 查验申请报文
        /// </summary>
        public XmlReferral Referral { get; set; }
    }

    public class XmlReferral
    {
        /// <summary>
        /// 申报企业企业编码
        /// </summary>
        public string DeclarantEORINo { get; set; }

        /// <summary>
        /// 货物交接地代理报关企业编码
        /// </summary>
        public string RepresentativeEORINo { get; set; }

        /// <summary>
        /// 申请授权机构所属成员国代码
        /// </summary>
        public string AddressedMemberState { get; set; }

        /// <summary>
        /// 海关编码 原取申报国
        /// </summary>
        public string RMSCountry { get; set; }

        /// <summary>
        /// 查验申请提交日期
        /// </summary>
        public string IssueDate { get; set; }

        /// <summary>
        /// 提单编码
        /// </summary>
        public string MasterBillNo { get; set; }

        /// <summary>
        /// 分单编码
        /// </summary>
        public string HouseNo { get; set; }

        /// <summary>
        /// MRN总署舱单导入编码
        /// </summary>
        public string MRNNumber { get; set; }

        /// <summary>
        /// 申请查验类型（PL或TY）
        /// 空字符串认为两者都申报
        /// </summary>
        public string RequestType { get; set; }

        /// <summary>
        /// 查验申请详情
        /// </summary>
        [XmlArray("ReferralDetails")]
        [XmlArrayItem(ElementName = "ReferralDetail", Type = typeof(ReferralRequestDetail))]
        public ReferralRequestDetail[] ReferralDetails { get; set; }
    }

    public class ReferralRequestDetail
    {
        /// <summary>
        /// 查验申请编码
        /// </summary>
        public string RequestRefNo { get; set; }

        /// <summary>
        /// 查验类型(N:机检 R:外检 P:人工查验 C:驳载)
        /// </summary>
        [XmlArrayItem("ExamType")]
        public List<string> ExamTypes { get; set; }
        /// <summary>
        /// 指定查验地点
        /// </summary>
        public ManifestSecurityShippingParty ExamLocation { get; set; }
        /// <summary>
        /// 授权机构
        /// </summary>
        public ENSAdditionalParty AuthoriserParty { get; set; }

        /// <summary>
        /// 附加信息
        /// </summary>
        [XmlArray(ElementName = "AdditionalInformations")]
        [XmlArrayItem(ElementName = "AdditionalInformation", Type = typeof(ENSAdditionalInformation))]
        public ENSAdditionalInformation[] AdditionalInformation { get; set; }
        /// <summary>
        /// 支持文档
        /// </summary>
        [XmlArray(ElementName = "SupportingDocuments")]
        [XmlArrayItem(ElementName = "SupportingDocument", Type = typeof(ENSSupportingDocument))]
        public ENSSupportingDocument[] SupportingDocuments { get; set; }
    }
}
