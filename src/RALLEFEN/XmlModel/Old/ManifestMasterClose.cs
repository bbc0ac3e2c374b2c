/*
 * Models a master close Manifest XML document: a shared header and an extended master, checked by
 * CheckData.
 */
using System;
using System.Xml.Serialization;
using RALLEFEN.XmlModel.VALVOBEX;

namespace RALLEFEN.XmlModel.Old
{
    /// <summary>
    ///  Master Close
    /// </summary>
    [Serializable]
    [XmlRoot(IsNullable = false, ElementName = "Manifest")]
    public class ManifestMasterClose
    {
        #region 成员

        public ManifestSecurityHeader Header { get; set; }

        public ManifestSecurityMasterEx Master { get; set; }

        #endregion

        #region 数据验证

        /// <summary>
        /// Passes this whole object to DataValidator.Validate and forwards its message through
        /// errorMsg.
        /// </summary>
        public bool CheckData(out string errorMsg)
        {
            return DataValidator.Validate(this, out errorMsg);
        }

        #endregion
    }

    /// <summary>
    /// Inherits every master member and adds ListHouse as a child element.
    /// </summary>
    [Serializable]
    public class ManifestSecurityMasterEx : ManifestSecurityMaster
    {
        public ListHouse ListHouse { get; set; }
    }
}
