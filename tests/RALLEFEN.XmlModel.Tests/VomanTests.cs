/*
 * Round-trip and validation tests for the AFR VO manifest security message. A builder chain
 * (Container, Master, Voman) makes a fresh message that passes CheckData. The first test
 * serializes it, checks the exact XML forms of attributes, CDATA and fixed-decimal values, reads
 * it back and revalidates it. The later tests break one rule at a time and assert the exact text
 * that CheckData or the DataAnnotations Validator reports.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using RALLEFEN.XmlModel.VALVOBEX;
using Xunit;

namespace RALLEFEN.XmlModel.Tests
{
    public class VomanTests
    {
        /// <summary>
        /// The number is set through ContianerNo, but it is written as a ContainerNo element and
        /// read back through ContainerNo. Each container gets two hazardous details so that the
        /// repeated element layout can be checked.
        /// </summary>
        private static AFRVOManifestSecurityMasterContainer Container(string number, string seal) =>
            new AFRVOManifestSecurityMasterContainer
            {
                ContianerNo = number,
                ContainerType = "40HC",
                SealNo = seal,
                ServiceCode = "TL",
                HazardousDetails = new[] { new HazardousDetail { UNDGNumber = "1203" }, new HazardousDetail { UNDGNumber = "1993" } }
            };

        /// <summary>
        /// 12.5m is written with two decimals ("12.50") and 1.25m with three ("1.250"), as the
        /// CDATADecimal2 and CDATADecimal3 wrappers format them.
        /// </summary>
        private static AFRVOManifestSecurityMaster Master(string billNo) =>
            new AFRVOManifestSecurityMaster
            {
                MasterBillNo = billNo,
                OriginAgentCode = "ABC",
                BLType = "N",
                ShipperRefCode = "S1",
                ConsigneeRefCode = "C1",
                FilingType = "O",
                MasterRefNo = "R1",
                Marking = new CDATAText("N/M"),
                Description = new CDATAText("SHOES"),
                TotalPackage = 10,
                Unit = new Unit { UnitCode = "CTN" },
                TotalWeightKg = new CDATADecimal2(12.5m),
                TotalVolumnCBM = new CDATADecimal3(1.25m),
                MasterContainers = new[] { Container("AAAU1111111", "S1"), Container("BBBU2222222", "S2") }
            };

        /// <summary>
        /// A new object graph is built on every call, so a change one test makes never reaches
        /// another test.
        /// </summary>
        private static AFRVOManifestSecurity Voman() =>
            new AFRVOManifestSecurity
            {
                Header = new ManifestSecurityHeader { MessageID = "V1" },
                Voyage = new ManifestSecurityVoyage
                {
                    CarrierName = new OceanCarrier { CarrierSCAC = "ABCD" },
                    VesselName = "EVER",
                    VoyageNo = "001E",
                    ETD = new AFRDateTimeWithUTC { UTC = "+08:00", DateTime = "2026-03-01 08:30:00" },
                    LoadingPort = new Port { PortCode = "CNSHA" },
                    ETA = new AFRDateTimeWithUTC { UTC = "+09:00", DateTime = "2026-03-05 18:00:00" },
                    DischargePort = new Port { PortCode = "JPTYO" },
                    Masters = new[] { Master("MBL0001"), Master("MBL0002") }
                },
                ShippingParties = new[] { new ManifestSecurityShippingParty { PartyType = "Shipper" } }
            };

        [Fact]
        public void VomanIsWrittenReadBackAndPassesItsChecks()
        {
            string xml = Xml.Write(Voman());
            // The UTC offset is written as a utc attribute, and the date-time string is written as
            // the element text, unchanged.
            Assert.Contains("<ETD utc=\"+08:00\">2026-03-01 08:30:00</ETD>", xml);
            Assert.Contains("<Marking><![CDATA[N/M]]></Marking>", xml);
            Assert.Contains("<TotalWeightKg><![CDATA[12.50]]></TotalWeightKg>", xml);
            Assert.Contains("<TotalVolumnCBM><![CDATA[1.250]]></TotalVolumnCBM>", xml);
            Assert.Contains("<ContainerNo>AAAU1111111</ContainerNo>", xml);
            // Each HazardousDetail is written as its own HazardousDetails element, with no outer
            // list wrapper around them.
            Assert.Matches(@"<HazardousDetails>\s*<UNDGNumber>1203</UNDGNumber>\s*</HazardousDetails>\s*<HazardousDetails>\s*<UNDGNumber>1993", xml);

            var read = Xml.Read<AFRVOManifestSecurity>(xml);
            Assert.Equal("+09:00", read.Voyage.ETA.UTC);
            // DateTimeEx parses the space-separated DateTime text into a DateTime.
            Assert.Equal(new DateTime(2026, 3, 1, 8, 30, 0), read.Voyage.ETD.DateTimeEx);
            var master = read.Voyage.Masters[1];
            Assert.Equal("MBL0002", master.MasterBillNo);
            Assert.Equal("SHOES", master.Description.Value);
            Assert.Equal(12.5m, master.TotalWeightKg.Value);
            Assert.Equal(1.25m, master.TotalVolumnCBM.Value);
            Assert.Equal("BBBU2222222", master.MasterContainers[1].ContainerNo);
            Assert.Equal("1993", master.MasterContainers[1].HazardousDetails[1].UNDGNumber);
            // A valid message makes CheckData return true with an empty error string, not null.
            Assert.True(read.CheckData(out string errorMsg));
            Assert.Equal(string.Empty, errorMsg);
        }

        [Fact]
        public void DateTimeExIsNullForTextThatIsNotADate()
        {
            // Text that does not parse as a date yields null instead of throwing.
            Assert.Null(new AFRDateTimeWithUTC { UTC = "+08:00", DateTime = "next week" }.DateTimeEx);
        }

        /// <summary>
        /// Applies one change to a valid message, asserts that CheckData fails, and returns the
        /// error text it produced.
        /// </summary>
        private static string Errors(Action<AFRVOManifestSecurity> breakIt)
        {
            var voman = Voman();
            breakIt(voman);
            Assert.False(voman.CheckData(out string errorMsg));
            return errorMsg;
        }

        [Fact]
        public void CheckDataNamesEachBrokenRule()
        {
            // With Voyage null, only the required-field message comes back, and no error is
            // reported from inside the missing voyage.
            Assert.Equal("The Voyage field is required.", Errors(v => v.Voyage = null));

            string errors = Errors(v =>
            {
                v.Voyage.Masters[0].MasterBillNo = "AB";
                v.Voyage.Masters[1].Marking = new CDATAText(new string('M', 500));
            });
            // Several failures are joined with "; " in traversal order, master 0 before master 1;
            // "AB" is 2 characters against a minimum of 4, and the 500-character marking is over
            // the 450 limit.
            Assert.Equal("The field MasterBillNo must be a string with a minimum length of 4 and a maximum length of 35.; "
                + "The field Marking must be a string with a maximum length of 450.", errors);

            // A character outside plain ASCII in a bill number is rejected with this fixed
            // message.
            Assert.Equal("Contains invisible character.", Errors(v => v.Voyage.Masters[0].MasterBillNo = "MBL\u00E90001"));
            // A CDATAText wrapping an empty string fails the required check, just as a null one
            // would.
            Assert.Equal("The Description field is required.", Errors(v => v.Voyage.Masters[0].Description = new CDATAText("")));
            // Validation reaches down to the containers, here the second container of the second
            // master.
            Assert.Equal("The SealNo field is required.", Errors(v => v.Voyage.Masters[1].MasterContainers[1].SealNo = null));

            var master = Master("MBL0001");
            master.MasterRemark = new CDATAText(new string('R', 500));
            var results = new List<ValidationResult>();
            // The plain DataAnnotations Validator, with all properties checked, finds the length
            // rule on the master directly, and a single result shows that the rest of the master
            // is valid.
            Assert.False(Validator.TryValidateObject(master, new ValidationContext(master), results, true));
            Assert.Equal("The field MasterRemark must be a string with a maximum length of 450.", Assert.Single(results).ErrorMessage);
        }
    }
}
