/*
 * Round-trip tests for the ENS message types: a plain ENS filing, the 4.1 filing and the referral.
 * Each test builds a message in code and writes it with Xml.Write. It then pins the exact XML
 * shape where it is easy to get wrong: properties written as attributes rather than elements,
 * wrapper elements around lists, CDATA values and defaults that appear without being set. Finally
 * it reads the XML back with Xml.Read and checks values deep in nested lists, including second
 * items that carry almost nothing.
 */
using System.Collections.Generic;
using RALLEFEN.XmlModel.VALVOBEX;
using Xunit;

namespace RALLEFEN.XmlModel.Tests
{
    public class EnsTests
    {
        /// <summary>
        /// Makes one goods-item container per number given, in the same order; passing no numbers
        /// gives an empty array.
        /// </summary>
        private static ENSHouseGoodsItemContainer[] Containers(params string[] numbers) =>
            System.Array.ConvertAll(numbers, n => new ENSHouseGoodsItemContainer { ContainerNo = n });

        [Fact]
        public void EnsFilingIsWrittenAndReadBack()
        {
            // One house and one goods item fill every nested kind, while the second of each holds
            // only a key. The read-back therefore covers both full and bare entries.
            // ShippingParties is an empty array rather than null.
            var filing = new ENSManifestSecurity
            {
                Header = new ManifestSecurityHeader { MessageID = "E1" },
                Master = new ENSManifestSecurityMaster
                {
                    MasterBillNo = "MBL001",
                    RouteInformation = new ENSManifestSecurityMasterRouting
                    {
                        Conveyance = new Conveyance { IdType = "IMO", Id = "9811000", Flag = "PA", TransportMeans = "1", ConveyanceName = "EVER" },
                        RouteCountries = new[]
                        {
                            new ENSManifestSecurityRouteCountry { Code = "CN", Name = "China" },
                            new ENSManifestSecurityRouteCountry { Code = "DE", Name = "Germany" }
                        }
                    },
                    MasterContainers = new[]
                    {
                        new ENSManifestSecurityMasterContainer { ContainerNo = "AAAU1111111" },
                        new ENSManifestSecurityMasterContainer { ContainerNo = "BBBU2222222", ShipperOwned = "1" }
                    },
                    Houses = new[]
                    {
                        new ENSManifestSecurityHouse
                        {
                            HouseNo = "H1",
                            ColoadInSelfFilingIndicator = new CDATABool(true),
                            GoodsItems = new[]
                            {
                                new ENSManifestSecurityHouseGoodsItem
                                {
                                    // This item carries containers, hazardous details and a
                                    // manufacturer, so the nested lists and attribute-style
                                    // parties all appear in one place.
                                    ItemNo = 1,
                                    Containers = Containers("AAAU1111111", "BBBU2222222"),
                                    HazardousDetails = new[] { new ENSHouseGoodsItemHazardousDetail { UNDGNumber = "1203" } },
                                    Manufacturer = new ENSAdditionalParty { Type = "MF", EORI = "CN1", PartyName = "Maker" }
                                },
                                new ENSManifestSecurityHouseGoodsItem { ItemNo = 2 }
                            },
                            SupplementaryDeclarants = new[] { new ENSSupplementaryDeclarant { EORI = "DE9", BLType = "HBL", Name = "Decl" } },
                            AdditionalParties = new[] { new ENSAdditionalParty { Type = "BY", PartyName = "Buyer" } }
                        },
                        new ENSManifestSecurityHouse { HouseNo = "H2" }
                    }
                },
                ShippingParties = new ManifestSecurityShippingParty[0]
            };

            string xml = Xml.Write(filing);
            // IdType, Id, Flag and TransportMeans appear as attributes under the names id_type,
            // id, flag and transport_means. ConveyanceName becomes the element's text.
            Assert.Contains("<Conveyance id_type=\"IMO\" id=\"9811000\" flag=\"PA\" transport_means=\"1\">EVER</Conveyance>", xml);
            // Route countries sit inside a RouteCountries wrapper, each as a RouteCountry element
            // with a code attribute and the name as text.
            Assert.Matches(@"<RouteCountries>\s*<RouteCountry code=""CN"">China</RouteCountry>\s*<RouteCountry code=""DE"">", xml);
            // The first container sets only ContainerNo, yet EmptyContainer false and ShipperOwned
            // 2 appear after it, so both are written with default values.
            Assert.Matches(@"<ContainerNo>AAAU1111111</ContainerNo>\s*<EmptyContainer>false</EmptyContainer>\s*<ShipperOwned>2</ShipperOwned>", xml);
            // The bool set through CDATABool is written inside CDATA as "true".
            Assert.Contains("<ColoadInSelfFilingIndicator><![CDATA[true]]></ColoadInSelfFilingIndicator>", xml);
            // Goods-item containers are listed as bare ContainerNo elements inside Containers,
            // with no element per container around each one.
            Assert.Matches(@"<Containers>\s*<ContainerNo>AAAU1111111</ContainerNo>\s*<ContainerNo>BBBU2222222</ContainerNo>\s*</Containers>", xml);
            Assert.Matches(@"<HazardousDetails>\s*<HazardousDetail>\s*<UNDGNumber>1203", xml);
            // PartyName becomes the element text, while Type and EORI become the attributes type
            // and eori.
            Assert.Contains("<Manufacturer type=\"MF\" eori=\"CN1\">Maker</Manufacturer>", xml);
            // BLType is written under the attribute name blType.
            Assert.Contains("<SupplementaryDeclarant eori=\"DE9\" blType=\"HBL\">Decl</SupplementaryDeclarant>", xml);
            Assert.Contains("<AdditionalParty type=\"BY\">Buyer</AdditionalParty>", xml);

            var read = Xml.Read<ENSManifestSecurity>(xml);
            var master = read.Master;
            Assert.Equal("PA", master.RouteInformation.Conveyance.Flag);
            Assert.Equal("Germany", master.RouteInformation.RouteCountries[1].Name);
            // The default "2" comes back for the first container, and the second keeps the "1" it
            // was given.
            Assert.Equal(new[] { "2", "1" }, new[] { master.MasterContainers[0].ShipperOwned, master.MasterContainers[1].ShipperOwned });
            var house = master.Houses[0];
            Assert.True(house.ColoadInSelfFilingIndicator.Value);
            // The second entry of a nested list is checked so that the whole list is read, not
            // only its first item.
            Assert.Equal("BBBU2222222", house.GoodsItems[0].Containers[1].ContainerNo);
            Assert.Equal("1203", house.GoodsItems[0].HazardousDetails[0].UNDGNumber);
            Assert.Equal("CN1", house.GoodsItems[0].Manufacturer.EORI);
            // A goods item with only ItemNo set still reads back as its own entry.
            Assert.Equal(2, house.GoodsItems[1].ItemNo);
            Assert.Equal("HBL", house.SupplementaryDeclarants[0].BLType);
            Assert.Equal("Buyer", house.AdditionalParties[0].PartyName);
            // The bare second house is still present after the read.
            Assert.Equal("H2", master.Houses[1].HouseNo);
        }

        [Fact]
        public void Ens41FilingIsWrittenAndReadBack()
        {
            // The 4.1 master carries the carrier code and ports itself and has no route block. Its
            // containers use SOC in place of ShipperOwned.
            var filing = new ENSManifestSecurity41
            {
                Header = new ManifestSecurityHeader { MessageID = "E41" },
                Master = new ENSManifestSecurityMaster41
                {
                    MasterBillNo = "MBL001",
                    CarrierCode = "ABCD",
                    LoadingPort = new Port { PortCode = "CNSHA" },
                    DischargePort = new Port { PortCode = "DEHAM" },
                    MasterContainers = new[]
                    {
                        new ENSManifestSecurityMasterContainer41 { ContainerNo = "AAAU1111111", SOC = true },
                        new ENSManifestSecurityMasterContainer41 { ContainerNo = "BBBU2222222" }
                    },
                    Houses = new[]
                    {
                        new ENSManifestSecurityHouse41
                        {
                            HouseNo = "H1",
                            PlaceofReceiptUNCode = "CNSHA",
                            PlaceofDeliverUNCode = "DEHAM",
                            GoodsItems = new[]
                            {
                                new ENSManifestSecurityHouseGoodsItem41
                                {
                                    ItemNo = 1,
                                    HSNumber = "950300",
                                    GrossWeight = new CDATADecimal2(50m),
                                    Marking = new CDATAText("N/M"),
                                    Containers = Containers("AAAU1111111"),
                                    CUSCode = "0001"
                                },
                                new ENSManifestSecurityHouseGoodsItem41 { ItemNo = 2 }
                            }
                        },
                        new ENSManifestSecurityHouse41 { HouseNo = "H2" }
                    }
                },
                ShippingParties = new ManifestSecurityShippingParty[0]
            };

            string xml = Xml.Write(filing);
            // No RouteInformation element is written at all, since the 4.1 master has none.
            Assert.DoesNotContain("RouteInformation", xml);
            // Ports are written as empty elements whose PortCode becomes the code attribute,
            // directly after CarrierCode.
            Assert.Matches(@"<CarrierCode>ABCD</CarrierCode>\s*<LoadingPort code=""CNSHA"" />\s*<DischargePort code=""DEHAM"" />", xml);
            // SOC is written as plain text, not CDATA, unlike the CDATA-wrapped indicator in the
            // plain ENS filing.
            Assert.Contains("<SOC>true</SOC>", xml);
            Assert.Contains("<PlaceofDeliverUNCode>DEHAM</PlaceofDeliverUNCode>", xml);
            // Worked number: 50m is formatted as "50.00", two places, inside CDATA.
            Assert.Contains("<GrossWeight><![CDATA[50.00]]></GrossWeight>", xml);
            Assert.Contains("<Marking><![CDATA[N/M]]></Marking>", xml);

            var read = Xml.Read<ENSManifestSecurity41>(xml);
            var master = read.Master;
            Assert.Equal("DEHAM", master.DischargePort.PortCode);
            // The second container never set SOC and reads back as false.
            Assert.Equal(new[] { true, false }, new[] { master.MasterContainers[0].SOC, master.MasterContainers[1].SOC });
            var house = master.Houses[0];
            Assert.Equal("CNSHA", house.PlaceofReceiptUNCode);
            var item = house.GoodsItems[0];
            // Four values from one goods item are compared as one array, so a mismatch shows all
            // four together.
            Assert.Equal(new[] { "950300", "0001", "N/M", "AAAU1111111" }, new[] { item.HSNumber, item.CUSCode, item.Marking.Value, item.Containers[0].ContainerNo });
            Assert.Equal(50m, item.GrossWeight.Value);
            Assert.Equal(2, house.GoodsItems[1].ItemNo);
            Assert.Equal("H2", master.Houses[1].HouseNo);
        }

        [Fact]
        public void EnsReferralIsWrittenAndReadBack()
        {
            // A referral with one full detail and one that has only a request reference number.
            var referral = new EnsReferralSubmit
            {
                Header = new ManifestSecurityHeader { MessageID = "RF1" },
                Referral = new XmlReferral
                {
                    MasterBillNo = "MBL001",
                    MRNNumber = "26DE0001",
                    ReferralDetails = new[]
                    {
                        new ReferralRequestDetail
                        {
                            RequestRefNo = "RQ1",
                            ExamTypes = new List<string> { "N", "P" },
                            ExamLocation = new ManifestSecurityShippingParty { PartyCode = "LOC1" },
                            AuthoriserParty = new ENSAdditionalParty { Type = "AU", EORI = "DE1", PartyName = "Customs" },
                            AdditionalInformation = new[] { new ENSAdditionalInformation { Code = "10600", Text = "Urgent" } },
                            SupportingDocuments = new[] { new ENSSupportingDocument { Type = "N380", RefNumber = "INV1", Url = "docs/inv1", DocumentNumber = "INV-1" } }
                        },
                        new ReferralRequestDetail { RequestRefNo = "RQ2" }
                    }
                }
            };

            string xml = Xml.Write(referral);
            // The root element is named ENSReferralReply, not after the EnsReferralSubmit class.
            Assert.Contains("<ENSReferralReply", xml);
            // The string list is wrapped in ExamTypes, with each entry as its own ExamType
            // element.
            Assert.Matches(@"<ExamTypes>\s*<ExamType>N</ExamType>\s*<ExamType>P</ExamType>\s*</ExamTypes>", xml);
            // ExamLocation reuses the shipping-party type, so its code is a child element, unlike
            // the attribute-style AuthoriserParty.
            Assert.Matches(@"<ExamLocation>\s*<PartyCode>LOC1</PartyCode>", xml);
            Assert.Contains("<AuthoriserParty type=\"AU\" eori=\"DE1\">Customs</AuthoriserParty>", xml);
            // The property AdditionalInformation is written under the wrapper
            // AdditionalInformations. Each entry has a code attribute and the text as content.
            Assert.Matches(@"<AdditionalInformations>\s*<AdditionalInformation code=""10600"">Urgent</AdditionalInformation>", xml);
            // RefNumber and Url become the refno and url attributes, and DocumentNumber becomes
            // the element text.
            Assert.Contains("<SupportingDocument type=\"N380\" refno=\"INV1\" url=\"docs/inv1\">INV-1</SupportingDocument>", xml);

            var read = Xml.Read<EnsReferralSubmit>(xml);
            var detail = read.Referral.ReferralDetails[0];
            Assert.Equal("26DE0001", read.Referral.MRNNumber);
            // Assert.Equal compares the read list with the array item by item.
            Assert.Equal(new[] { "N", "P" }, detail.ExamTypes);
            Assert.Equal("LOC1", detail.ExamLocation.PartyCode);
            Assert.Equal("DE1", detail.AuthoriserParty.EORI);
            Assert.Equal("Urgent", detail.AdditionalInformation[0].Text);
            Assert.Equal("INV1", detail.SupportingDocuments[0].RefNumber);
            // The bare second detail survives the round trip.
            Assert.Equal("RQ2", read.Referral.ReferralDetails[1].RequestRefNo);
        }
    }
}
