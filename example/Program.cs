/*
 * Builds one master-bill filing in code, serializes it with a single XmlSerializer into a
 * StringWriter and prints the XML. It then deserializes that same string with the same serializer
 * and prints the bill number and each container number that came back, so the printed XML is
 * exactly what gets parsed.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using RALLEFEN.XmlModel;
using RALLEFEN.XmlModel.VALVOBEX;

namespace RALLEFEN.XmlModel.Example
{
    /// <summary>
    /// Writes a master-bill filing with XmlSerializer, reads it back and prints what was read.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            // The remark holds "&" and "<" as they are, because CDATAText writes its text inside a
            // CDATA section instead of escaping it.
            var filing = new ManifestSecurity
            {
                Header = new ManifestSecurityHeader { MessageID = "MSG0001", ActionCode = "A", ManifestType = "AMS" },
                Master = new ManifestSecurityMaster
                {
                    MasterBillNo = "MBL20260001",
                    MasterContainers = new[]
                    {
                        new ManifestSecurityMasterContainer { ContianerNo = "ABCU1234567", ContainerType = "40HC" },
                        new ManifestSecurityMasterContainer { ContainerNo = "XYZU7654321", ContainerType = "20GP" }
                    },
                    Houses = new[] { new ManifestSecurityHouse { HouseNo = "HBL0001" } },
                    MasterRemark = new CDATAText("Keep dry & handle <with care>")
                }
            };

            // One serializer built for the root type serves both the write and the read below.
            var serializer = new XmlSerializer(typeof(ManifestSecurity));
            var writer = new StringWriter();
            // Serialize on a TextWriter writes an XML declaration naming the writer's encoding,
            // which for a StringWriter is UTF-16.
            serializer.Serialize(writer, filing);
            Console.WriteLine(writer);

            // Deserialize returns object, so the cast to the root type is needed before the
            // members can be read.
            var read = (ManifestSecurity)serializer.Deserialize(new StringReader(writer.ToString()));
            Console.WriteLine();
            Console.WriteLine("MasterBillNo: " + read.Master.MasterBillNo);
            foreach (var container in read.Master.MasterContainers)
                Console.WriteLine("Container: " + container.ContainerNo);
        }
    }
}
