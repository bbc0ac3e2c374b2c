/*
 * Tests for the AMS master filing, its close request, the legacy AMS model and the old master
 * close. They cover round trips through Xml.Write and Xml.Read, the two container-number
 * properties that fill in for each other, and the derived address and country values. They also
 * check that HouseCount is written only when set, and apply the DataAnnotations rules both through
 * Validator directly and through CheckData.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using RALLEFEN.XmlModel.Old;
using RALLEFEN.XmlModel.VALVOBEX;
using Xunit;
using Legacy = RALLEFEN.XmlModel.VALVOBEX.LegacyAmsXmlModel;

namespace RALLEFEN.XmlModel.Tests
{
    public class FilingTests
    {
        /// <summary>
        /// Wraps one text in an address-line object, so that address arrays stay short to write.
        /// </summary>
        private static ManifestSecurityShippingPartyAddressLine Line(string text) =>
            new ManifestSecurityShippingPartyAddressLine { PartyAddressLine = text };

        /// <summary>
        /// TryValidateObject with validateAllProperties true checks every attribute on the object's
        /// own properties, but it does not descend into nested objects or arrays. That is why the
        /// close test validates the master and a house separately.
        /// </summary>
        private static bool Valid(object model) =>
            Validator.TryValidateObject(model, new ValidationContext(model), new List<ValidationResult>(), true);

        [Fact]
        public void MasterBillFilingIsWrittenAndReadBackWhole()
        {
            // The first container is set through ContianerNo and the second through ContainerNo,
            // so both properties are exercised on write and read.
            var filing = new ManifestSecurity
            {
                Header = new ManifestSecurityHeader { MessageID = "M1" },
                Master = new ManifestSecurityMaster
                {
                    MasterBillNo = "MBL001",
                    MasterContainers = new[]
                    {
                        new ManifestSecurityMasterContainer { ContianerNo = "AAAU1111111" },
                        new ManifestSecurityMasterContainer { ContainerNo = "BBBU2222222", ShipperOwned = "1" }
                    },
                    Houses = new[]
                    {
                        new ManifestSecurityHouse
                        {
                            HouseNo = "H1",
                            HouseContainers = new[] { new ManifestSecurityHouseContainer { ContainerRefNo = "AAAU1111111", Description = new CDATAText("Shoes & bags") } }
                        },
                        new ManifestSecurityHouse { HouseNo = "H2" }
                    },
                    MasterRemark = new CDATAText("Keep <dry>")
                },
                ShippingParties = new[]
                {
                    new ManifestSecurityShippingParty
                    {
                        // Two address lines and a country let the derived Address and CountryCode
                        // values be checked after the read.
                        PartyType = "Shipper",
                        PartyLocation = new ManifestSecurityShippingPartyAddress
                        {
                            Addresses = new[] { Line("1 Main St"), Line("Unit 2") },
                            Country = new PartyCountry { Code = "CN", Name = "China" }
                        }
                    },
                    new ManifestSecurityShippingParty { PartyType = "Consignee" }
                }
            };

            string xml = Xml.Write(filing);
            // The remark's "<" and ">" stay literal inside CDATA.
            Assert.Contains("<MasterRemark><![CDATA[Keep <dry>]]></MasterRemark>", xml);
            Assert.Contains("<Description><![CDATA[Shoes & bags]]></Description>", xml);
            // Each number appears under the element of the property it was not set through, which
            // the fallback between the two properties explains.
            Assert.Contains("<ContainerNo>AAAU1111111</ContainerNo>", xml);
            Assert.Contains("<ContianerNo>BBBU2222222</ContianerNo>", xml);
            // HouseCount left null produces no element at all.
            Assert.DoesNotContain("HouseCount", xml);

            var read = Xml.Read<ManifestSecurity>(xml);
            Assert.Equal("MBL001", read.Master.MasterBillNo);
            Assert.Equal("Keep <dry>", read.Master.MasterRemark.Value);
            // An absent HouseCount reads back as null.
            Assert.Null(read.Master.HouseCount);
            var containers = read.Master.MasterContainers;
            Assert.Equal(new[] { "AAAU1111111", "BBBU2222222" }, new[] { containers[0].ContianerNo, containers[1].ContainerNo });
            // The first container's ShipperOwned "2" and ServiceCode "CY" were never set, so they
            // come from defaults; the second container keeps the "1" it was given.
            Assert.Equal(new[] { "2", "CY", "1" }, new[] { containers[0].ShipperOwned, containers[0].ServiceCode, containers[1].ShipperOwned });
            Assert.Equal(new[] { "H1", "H2" }, new[] { read.Master.Houses[0].HouseNo, read.Master.Houses[1].HouseNo });
            Assert.Equal("Shoes & bags", read.Master.Houses[0].HouseContainers[0].Description.Value);
            var location = read.ShippingParties[0].PartyLocation;
            // Worked example: the lines "1 Main St" and "Unit 2" join with a comma and no space
            // into "1 Main St,Unit 2". CountryCode comes from the Country's Code.
            Assert.Equal("1 Main St,Unit 2", location.Address);
            Assert.Equal("CN", location.CountryCode);
            Assert.Equal("Consignee", read.ShippingParties[1].PartyType);
        }

        [Fact]
        public void HouseCountZeroIsWritten()
        {
            // A zero count, unlike null, is written and reads back as 0.
            var filing = new ManifestSecurity { Master = new ManifestSecurityMaster { HouseCount = 0 } };

            string xml = Xml.Write(filing);

            Assert.Contains("<HouseCount>0</HouseCount>", xml);
            Assert.Equal(0, Xml.Read<ManifestSecurity>(xml).Master.HouseCount);
        }

        [Fact]
        public void ContainerNumbersFallBackToTheOtherSpelling()
        {
            // A whitespace-only " " counts as unset, so each getter returns the value of the other
            // property.
            Assert.Equal("A1", new ManifestSecurityMasterContainer { ContainerNo = " ", ContianerNo = "A1" }.ContainerNo);
            Assert.Equal("B2", new ManifestSecurityMasterContainer { ContianerNo = " ", ContainerNo = "B2" }.ContianerNo);
            // The AFRVO container falls back one way only: ContainerNo uses ContianerNo, but
            // ContianerNo stays null when only ContainerNo is set.
            Assert.Equal("C3", new AFRVOManifestSecurityMasterContainer { ContainerNo = " ", ContianerNo = "C3" }.ContainerNo);
            Assert.Null(new AFRVOManifestSecurityMasterContainer { ContainerNo = "D4" }.ContianerNo);
            // ContainerRefNo falls back to ContianerRefNo when it is unset, but its own value wins
            // when both are set.
            Assert.Equal("E5", new ManifestSecurityHouseContainer { ContianerRefNo = "E5" }.ContainerRefNo);
            Assert.Equal("F6", new ManifestSecurityHouseContainer { ContianerRefNo = "E5", ContainerRefNo = "F6" }.ContainerRefNo);

            // The legacy model's reader leaves ContianerNo null when the XML has only a
            // ContainerNo element.
            var legacy = Xml.Read<Legacy.AmsManifestSecurity>(
                "<Manifest><Master><MasterContainers><Container><ContainerNo>G7</ContainerNo></Container></MasterContainers></Master></Manifest>");
            Assert.Null(legacy.Master.MasterContainers[0].ContianerNo);
        }

        [Fact]
        public void AddressSkipsBlankLinesAndCountryCodeNeedsACountry()
        {
            var address = new ManifestSecurityShippingPartyAddress
            {
                Addresses = new[] { Line("1 Main St"), Line(" "), null, Line(null), Line("Unit 2") }
            };

            // The blank line, the null entry and the line with null text are all skipped before
            // joining.
            Assert.Equal("1 Main St,Unit 2", address.Address);
            // Without a Country, CountryCode is null.
            Assert.Null(address.CountryCode);
            // With no lines at all, Address is an empty string rather than null.
            Assert.Equal(string.Empty, new ManifestSecurityShippingPartyAddress().Address);
        }

        [Fact]
        public void CloseRequestIsWrittenAndAGoodOneIsValid()
        {
            var close = new ManifestSecurityClose
            {
                Header = new ManifestSecurityHeader { MessageID = "C1" },
                Master = new ManifestSecurityMasterClose
                {
                    MasterBillNo = "MBL0001",
                    MasterRefNo = "REF0001",
                    Houses = new[] { new ManifestSecurityHouseClose { HouseNo = "H1" }, new ManifestSecurityHouseClose { HouseNo = "H2" } }
                }
            };

            string xml = Xml.Write(close);

            // The close request's root element is ManifestClose.
            Assert.Contains("<ManifestClose", xml);
            // Houses are wrapped in Houses, and each is a House element holding only HouseNo.
            Assert.Matches(@"<Houses>\s*<House>\s*<HouseNo>H1</HouseNo>\s*</House>\s*<House>\s*<HouseNo>H2</HouseNo>", xml);
            Assert.True(Valid(close));
            Assert.True(Valid(close.Master));
            Assert.True(Valid(close.Master.Houses[0]));
        }

        [Fact]
        public void CloseRequestRulesRejectEachBrokenRule()
        {
            // The local factory defaults to values that pass, so each case below breaks exactly
            // one rule.
            ManifestSecurityMasterClose Master(string billNo = "MBL0001", string refNo = "REF0001") =>
                new ManifestSecurityMasterClose { MasterBillNo = billNo, MasterRefNo = refNo, Houses = new ManifestSecurityHouseClose[0] };

            Assert.True(Valid(Master()));
            // "MBL0001" (7 characters) passes, while an empty value, a non-ASCII character, 3
            // characters or 21 characters each fail.
            Assert.False(Valid(Master(billNo: "")));
            Assert.False(Valid(Master(billNo: "MBL\u4E2D0001")));
            Assert.False(Valid(Master(billNo: "MBL")));
            Assert.False(Valid(Master(billNo: new string('M', 21))));
            // "REF0001" passes, while 3 characters or 26 characters fail.
            Assert.False(Valid(Master(refNo: "REF")));
            Assert.False(Valid(Master(refNo: new string('R', 26))));
            // Leaving Houses null fails, while the empty array from the factory passes.
            Assert.False(Valid(new ManifestSecurityMasterClose { MasterBillNo = "MBL0001", MasterRefNo = "REF0001" }));
            Assert.False(Valid(new ManifestSecurityHouseClose { HouseNo = "" }));
            // A house number of 17 characters fails, as does an empty one, while "H1" passes.
            Assert.False(Valid(new ManifestSecurityHouseClose { HouseNo = new string('H', 17) }));
        }

        [Fact]
        public void LegacyAmsFilingIsWrittenReadBackAndChecked()
        {
            // The legacy master has agent codes, a carrier, a route and containers set only
            // through ContianerNo.
            var filing = new Legacy.AmsManifestSecurity
            {
                Header = new ManifestSecurityHeader { MessageID = "L1" },
                Master = new Legacy.ManifestSecurityMaster
                {
                    MasterBillNo = "MBL001",
                    OriginAgentCode = "ABCD",
                    DestinationAgentCode = "WXYZ",
                    CarrierName = new OceanCarrier { CarrierSCAC = "ABCD" },
                    ConsignmentType = "FCL",
                    MasterRemark = new CDATAText("Legacy"),
                    RouteInformation = new Legacy.ManifestSecurityMasterRouting
                    {
                        ArrivalVessel = new Vessel { VesselName = "EVER" },
                        LoadingPort = new Port { PortCode = "CNSHA" },
                        DischargePort = new Port { PortCode = "USLAX" }
                    },
                    MasterContainers = new[]
                    {
                        new Legacy.ManifestSecurityMasterContainer { ContianerNo = "AAAU1111111", ContainerType = "40HC", SealNo = "S1" },
                        new Legacy.ManifestSecurityMasterContainer { ContianerNo = "BBBU2222222", ContainerType = "20GP", SealNo = "S2" }
                    },
                    Houses = new[] { new ManifestSecurityHouse { HouseNo = "H1" }, new ManifestSecurityHouse { HouseNo = "H2" } }
                },
                ShippingParties = new[] { new ManifestSecurityShippingParty { PartyType = "Shipper" } }
            };

            string xml = Xml.Write(filing);
            Assert.Contains("<ContianerNo>AAAU1111111</ContianerNo>", xml);
            // The legacy model writes no ContainerNo element at all, only ContianerNo.
            Assert.DoesNotContain("<ContainerNo>", xml);
            Assert.Contains("<MasterRemark><![CDATA[Legacy]]></MasterRemark>", xml);

            var read = Xml.Read<Legacy.AmsManifestSecurity>(xml);
            Assert.Equal("L1", read.Header.MessageID);
            Assert.Equal("USLAX", read.Master.RouteInformation.DischargePort.PortCode);
            Assert.Equal("BBBU2222222", read.Master.MasterContainers[1].ContianerNo);
            Assert.Equal("H2", read.Master.Houses[1].HouseNo);
            // Good data gives true and an empty error message.
            Assert.True(read.CheckData(out string errorMsg));
            Assert.Equal(string.Empty, errorMsg);

            // Clearing one required field after the round trip gives exactly one error, in the
            // standard Required wording that names the property.
            read.Master.OriginAgentCode = null;
            Assert.False(read.CheckData(out errorMsg));
            Assert.Equal("The OriginAgentCode field is required.", errorMsg);
        }

        [Fact]
        public void OldMasterCloseWritesListHouseLast()
        {
            // The old close request lists its house numbers as plain strings inside ListHouse.
            var close = new ManifestMasterClose
            {
                Header = new ManifestSecurityHeader { MessageID = "O1" },
                Master = new ManifestSecurityMasterEx
                {
                    MasterBillNo = "MBL001",
                    MasterRefNo = "REF001",
                    ListHouse = new ListHouse { HouseNo = new[] { "H1", "H2" } }
                }
            };

            string xml = Xml.Write(close);
            // ListHouse must come after MasterRefNo as the last child of Master, with each number
            // as a repeated HouseNo element.
            Assert.Matches(@"<MasterBillNo>MBL001</MasterBillNo>[\s\S]*<MasterRefNo>REF001</MasterRefNo>\s*<ListHouse>\s*<HouseNo>H1</HouseNo>\s*<HouseNo>H2</HouseNo>\s*</ListHouse>\s*</Master>", xml);

            var read = Xml.Read<ManifestMasterClose>(xml);
            Assert.Equal("MBL001", read.Master.MasterBillNo);
            // The house numbers come back in their original order.
            Assert.Equal(new[] { "H1", "H2" }, read.Master.ListHouse.HouseNo);
        }
    }
}
