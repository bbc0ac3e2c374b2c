/*
 * Tests that reply XML from a remote service deserializes into the reply models through the Xml
 * helper's XmlSerializer. Each test feeds a literal document and checks fields at every nesting
 * level: header, manifest, referral and risk-assessment blocks, repeated detail lists, and the
 * shared ReturnMessages list. The tests also pin down how absent elements come back (null), how an
 * empty wrapper comes back (an empty list), and which date text forms each model accepts.
 */
using System;
using RALLEFEN.XmlModel.VALVOBEX;
using Xunit;

namespace RALLEFEN.XmlModel.Tests
{
    public class ReplyTests
    {
        /// <summary>
        /// Two ReturnMessage entries shared by the three reply tests, so each test also checks that
        /// the list keeps document order and reads attributes as well as element text.
        /// </summary>
        private const string TwoReturnMessages =
            "<ReturnMessages><ReturnMessage code=\"A1\" date=\"2026-03-01\">Accepted</ReturnMessage>"
            + "<ReturnMessage code=\"E2\" date=\"2026-03-02\">Rejected</ReturnMessage></ReturnMessages>";

        [Fact]
        public void ImportReplyIsRead()
        {
            // XmlManifestReturnMessage reads a root element named ManifestReturnMessage, the same
            // root name that the ENS and AFR reply types use.
            var reply = Xml.Read<XmlManifestReturnMessage>(
                "<ManifestReturnMessage><Header><MessageID>R1</MessageID></Header><Manifest><CarrierCode>ABCD</CarrierCode>"
                + "<MasterBillNo>MBL001</MasterBillNo><HouseNo>H1</HouseNo><Qty>10</Qty><EntryNo>E1</EntryNo></Manifest>"
                + TwoReturnMessages + "</ManifestReturnMessage>");

            Assert.Equal("R1", reply.Header.MessageID);
            // Qty is compared as the string "10", so the manifest keeps it as text rather than a
            // number.
            Assert.Equal(new[] { "ABCD", "MBL001", "H1", "10", "E1" },
                new[] { reply.Manifest.CarrierCode, reply.Manifest.MasterBillNo, reply.Manifest.HouseNo, reply.Manifest.Qty, reply.Manifest.EntryNo });
            // Code and Date come from the ReturnMessage attributes, and Value comes from the
            // element's inner text.
            Assert.Equal(new[] { "A1", "2026-03-01", "Accepted" }, new[] { reply.ReturnMessages[0].Code, reply.ReturnMessages[0].Date, reply.ReturnMessages[0].Value });
            Assert.Equal(new[] { "E2", "2026-03-02", "Rejected" }, new[] { reply.ReturnMessages[1].Code, reply.ReturnMessages[1].Date, reply.ReturnMessages[1].Value });
        }

        [Fact]
        public void EnsReplyIsRead()
        {
            var reply = Xml.Read<ENSReturnMessage>(
                "<ManifestReturnMessage><Manifest><MasterBillNo>MBL001</MasterBillNo><MRNNumber>26DE0001</MRNNumber>"
                + "<CustomsOffice>DE001</CustomsOffice></Manifest><Referral><MasterBillNo>MBL001</MasterBillNo><RequestType>PL</RequestType>"
                + "<ReferralDetails><ReferralDetail><RequestRefNo>RQ1</RequestRefNo><ExamTypes><ExamType>N</ExamType><ExamType>P</ExamType></ExamTypes>"
                + "</ReferralDetail><ReferralDetail><RequestRefNo>RQ2</RequestRefNo></ReferralDetail></ReferralDetails></Referral>"
                + TwoReturnMessages + "</ManifestReturnMessage>");

            Assert.Equal("26DE0001", reply.Manifest.MRNNumber);
            Assert.Equal("DE001", reply.Manifest.CustomsOffice);
            Assert.Equal("PL", reply.Referral.RequestType);
            // The repeated ExamType elements become a flat string list in document order; the
            // second ReferralDetail has no ExamTypes element at all.
            Assert.Equal(new[] { "N", "P" }, reply.Referral.ReferralDetails[0].ExamTypes);
            Assert.Equal("RQ2", reply.Referral.ReferralDetails[1].RequestRefNo);
            Assert.Equal(new[] { "Accepted", "Rejected" }, new[] { reply.ReturnMessages[0].Value, reply.ReturnMessages[1].Value });
        }

        [Fact]
        public void AfrReplyIsRead()
        {
            var reply = Xml.Read<AFRReturnMessage>(
                "<ManifestReturnMessage><Manifest><MasterBillNo>MBL001</MasterBillNo><ETD>2026-03-01T08:30:00</ETD>"
                + "<RiskAssessment><CustomsOfficeCode>JP1</CustomsOfficeCode><RegisterDate>2026-03-02T00:00:00</RegisterDate><HouseDetails>"
                + "<HouseDetail><HouseNo>H1</HouseNo><PriorNotificationCode>DNL</PriorNotificationCode></HouseDetail>"
                + "<HouseDetail><HouseNo>H2</HouseNo></HouseDetail></HouseDetails></RiskAssessment></Manifest>"
                + TwoReturnMessages + "</ManifestReturnMessage>");

            var manifest = reply.Manifest;
            // ETD is written in xs:dateTime form, with a 'T' between date and time, and is read as
            // a real DateTime.
            Assert.Equal(new DateTime(2026, 3, 1, 8, 30, 0), manifest.ETD);
            // Elements that are absent from the document leave these nullable date members null
            // instead of DateTime.MinValue.
            Assert.Null(manifest.ATD);
            Assert.Null(manifest.ETA);
            Assert.Equal(new DateTime(2026, 3, 2), manifest.RiskAssessment.RegisterDate);
            Assert.Null(manifest.RiskAssessment.DepartureDate);
            Assert.Equal("DNL", manifest.RiskAssessment.HouseDetails[0].PriorNotificationCode);
            Assert.Equal("H2", manifest.RiskAssessment.HouseDetails[1].HouseNo);
            Assert.Equal("E2", reply.ReturnMessages[1].Code);
        }

        [Fact]
        public void AfrReplyReturnMessagesWrapperAndDateForm()
        {
            // With no ReturnMessages element the list stays null, but an empty wrapper element
            // gives an empty list, so callers must handle both cases.
            Assert.Null(Xml.Read<AFRReturnMessage>("<ManifestReturnMessage />").ReturnMessages);
            Assert.Empty(Xml.Read<AFRReturnMessage>("<ManifestReturnMessage><ReturnMessages /></ManifestReturnMessage>").ReturnMessages);
            // A space in place of the 'T' is not valid xs:dateTime, and XmlSerializer reports the
            // parse failure as an InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => Xml.Read<AFRReturnMessage>(
                "<ManifestReturnMessage><Manifest><ETD>2026-03-01 08:30:00</ETD></Manifest></ManifestReturnMessage>"));
        }

        [Fact]
        public void StatusQueryReplyIsRead()
        {
            // Unlike the AFR reply, the status query carries its dates in CDATA with a space
            // between date and time; these members expose the parsed DateTime through Value.
            var reply = Xml.Read<AMSQueryStatus>(
                "<AMSQueryStatus><OceanMasterStatusDetail><MasterBillNo>MBL001</MasterBillNo><Package>20</Package><FIRMSCode>F123</FIRMSCode>"
                + "<HouseStatusDetails><OceanHouseStatus><HouseNo>H1</HouseNo><AcceptedDate><![CDATA[2026-03-01 08:30:00]]></AcceptedDate>"
                + "<HoldDetails><HoldStatus><HoldCode>H7</HoldCode><HoldDate><![CDATA[2026-03-02 09:00:00]]></HoldDate></HoldStatus></HoldDetails>"
                + "<EventDetails><EventStatus><SeqNo>1</SeqNo><EventCode>1J</EventCode><EventDate><![CDATA[2026-03-03 10:00:00]]></EventDate>"
                + "<Quantity>5</Quantity></EventStatus></EventDetails></OceanHouseStatus>"
                + "<OceanHouseStatus><HouseNo>H2</HouseNo></OceanHouseStatus></HouseStatusDetails></OceanMasterStatusDetail></AMSQueryStatus>");

            var master = reply.OceanMasterStatusDetail;
            Assert.Equal(new[] { "MBL001", "F123" }, new[] { master.MasterBillNo, master.FIRMSCode });
            // Package and Quantity are compared as ints, so non-numeric text in those elements
            // would fail to deserialize.
            Assert.Equal(20, master.Package);
            var house = master.HouseStatusDetails[0];
            Assert.Equal(new DateTime(2026, 3, 1, 8, 30, 0), house.AcceptedDate.Value);
            Assert.Equal("H7", house.HoldDetails[0].HoldCode);
            Assert.Equal(new DateTime(2026, 3, 2, 9, 0, 0), house.HoldDetails[0].HoldDate.Value);
            Assert.Equal("1J", house.EventDetails[0].EventCode);
            Assert.Equal(new DateTime(2026, 3, 3, 10, 0, 0), house.EventDetails[0].EventDate.Value);
            Assert.Equal(5, house.EventDetails[0].Quantity);
            // The second house has no hold or event details, which confirms that the optional
            // blocks can be left out.
            Assert.Equal("H2", master.HouseStatusDetails[1].HouseNo);
        }
    }
}
