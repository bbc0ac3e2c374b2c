/*
 * Checks the CDATA value types inside whole messages. Text with markup and a "]]>" run survives a
 * write and a read. Decimals and booleans parse from plain text or CDATA under a non-invariant
 * culture and are written in fixed forms. Dates are written in one pattern but read from another,
 * and an empty date element reads as null.
 */
using System;
using System.Globalization;
using RALLEFEN.XmlModel.VALVOBEX;
using Xunit;

namespace RALLEFEN.XmlModel.Tests
{
    public class CdataTests
    {
        [Fact]
        public void TextKeepsSpecialCharactersAndTheCdataEnd()
        {
            const string remark = "a < b & c ]]> d";
            var filing = new ManifestSecurity { Master = new ManifestSecurityMaster { MasterRemark = new CDATAText(remark) } };

            string xml = Xml.Write(filing);

            // Worked trace: WriteXml finds "]]>" at the end of "a < b & c ". It writes everything
            // up to and including "]]" as one section, then "> d" as a second section.
            Assert.Contains("<MasterRemark><![CDATA[a < b & c ]]]]><![CDATA[> d]]></MasterRemark>", xml);
            // ReadElementContentAsString joins the two adjacent CDATA sections back into the
            // original string.
            Assert.Equal(remark, Xml.Read<ManifestSecurity>(xml).Master.MasterRemark.Value);
        }

        [Fact]
        public void NumbersAndBoolsAreReadFromPlainTextOrCdataInTheInvariantCulture()
        {
            // In de-DE the comma is the decimal separator, so "7.5" would misparse if Parse used
            // the current culture instead of the invariant one.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            var filing = Xml.Read<ENSManifestSecurity>(
                "<Manifest><Master><Houses><House><GoodsItems><GoodsItem><GrossWeight>7.5</GrossWeight><CBM><![CDATA[0.125]]></CBM>"
                + "</GoodsItem></GoodsItems><ColoadInSelfFilingIndicator>1</ColoadInSelfFilingIndicator></House>"
                + "<House><ColoadInSelfFilingIndicator><![CDATA[false]]></ColoadInSelfFilingIndicator></House></Houses></Master></Manifest>");
            var house = filing.Master.Houses;

            Assert.Equal(7.5m, house[0].GoodsItems[0].GrossWeight.Value);
            Assert.Equal(0.125m, house[0].GoodsItems[0].CBM.Value);
            // XmlConvert.ToBoolean accepts "1" and "true" here, and "false" inside CDATA for the
            // second house.
            Assert.True(house[0].ColoadInSelfFilingIndicator.Value);
            Assert.False(house[1].ColoadInSelfFilingIndicator.Value);
            // The value read from plain "7.5" is written back with two places and inside CDATA.
            Assert.Contains("<GrossWeight><![CDATA[7.50]]></GrossWeight>", Xml.Write(filing));
        }

        [Fact]
        public void DatesAreWrittenInOneFormAndReadInBoth()
        {
            var status = new AMSQueryStatus
            {
                OceanMasterStatusDetail = new OceanMasterStatus
                {
                    HouseStatusDetails = new System.Collections.Generic.List<OceanHouseStatus>
                    {
                        new OceanHouseStatus { AcceptedDate = new CDATADateTime(new DateTime(2026, 3, 1, 8, 30, 0)) }
                    }
                }
            };
            // The date is written with the "yyyy-MM-dd HH:mm:ss" pattern, so there is a space and
            // no "T".
            Assert.Contains("<AcceptedDate><![CDATA[2026-03-01 08:30:00]]></AcceptedDate>", Xml.Write(status));

            // The input uses the ISO "T" form, which invariant DateTime.Parse also accepts. The
            // empty OnFileDate element yields "" and so a null value, and it is consumed fully, so
            // HouseNo after it still reads.
            var house = Xml.Read<AMSQueryStatus>(
                "<AMSQueryStatus><OceanMasterStatusDetail><HouseStatusDetails><OceanHouseStatus><AcceptedDate>2026-03-01T08:30:00</AcceptedDate>"
                + "<OnFileDate /><HouseNo>H1</HouseNo></OceanHouseStatus></HouseStatusDetails></OceanMasterStatusDetail></AMSQueryStatus>")
                .OceanMasterStatusDetail.HouseStatusDetails[0];

            Assert.Equal(new DateTime(2026, 3, 1, 8, 30, 0), house.AcceptedDate.Value);
            Assert.Null(house.OnFileDate.Value);
            Assert.Equal("H1", house.HouseNo);
        }
    }
}
