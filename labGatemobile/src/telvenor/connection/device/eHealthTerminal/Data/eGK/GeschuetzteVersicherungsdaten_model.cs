/*
 * Deserializes the UC_GeschuetzteVersichertendatenXML document. parse chooses G1 when the text
 * contains CDM_VERSION="5.1.0" and G2 otherwise, and each subclass is bound to its own XML
 * namespace. Properties map to child elements by name, except that DMPKennzeichnung is read from
 * DMP_Kennzeichnung and ZuzahlungsstatusInfo.GueltigBis comes from the Gueltig_bis attribute
 * rather than an element. Dates stay strings.
 */
using System;

using System.Xml.Serialization;
using System.Xml;
using System.IO;

/// Remarks.
/// Generiert mit xsd version 4.0.30319.33440.
/// Siehe eGK_model_generation.txt
/// Die Model-Klassen beinhalten die Properties für den Import/Parse der auszulesenden Daten.
namespace telvenor.connection.device.eHealthTerminal.Data.eGK
{
    /// <remarks/>
    [XmlRoot(ElementName = "UC_GeschuetzteVersichertendatenXML", Namespace = "http://ws.gematik.de/fa/vsdm/vsd/v5.2")]
    public class GeschuetzteVersicherungsdaten_G2 : GeschuetzteVersicherungsdaten
    {
    }

    /// <summary>
    /// An empty subclass; only its XmlRoot decides which documents it accepts.
    /// </summary>
    [XmlRoot(ElementName = "UC_GeschuetzteVersichertendatenXML", Namespace = "http://ws.gematik.de/fa/vsds/UC_GeschuetzteVersichertendatenXML/v5.1")]
    public class GeschuetzteVersicherungsdaten_G1 : GeschuetzteVersicherungsdaten
    {
    }

    /// <remarks/>
    public abstract class GeschuetzteVersicherungsdaten
    {
        /// <remarks/>
        public static GeschuetzteVersicherungsdaten parse(string xmlData)
        {
            // DTD processing is prohibited and no resolver is set, so a DOCTYPE makes the read
            // throw.
            XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
            // Matches the marker anywhere in the text; a null xmlData throws here.
            if (xmlData.Contains("CDM_VERSION=\"5.1.0\""))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(GeschuetzteVersicherungsdaten_G1));
                // A root element outside G1's namespace makes Deserialize throw
                // InvalidOperationException rather than retry with G2.
                return (GeschuetzteVersicherungsdaten_G1)serializer.Deserialize(XmlReader.Create(new StringReader(xmlData), settings));
            } else
            {
                XmlSerializer serializer = new XmlSerializer(typeof(GeschuetzteVersicherungsdaten_G2));
                return (GeschuetzteVersicherungsdaten_G2)serializer.Deserialize(XmlReader.Create(new StringReader(xmlData), settings));
            }
        }

        /// <remarks/>
        public ZuzahlungsstatusInfo Zuzahlungsstatus { get; set; }

        /// <remarks/>
        public string BesonderePersonengruppe { get; set; }

        /// <remarks/>
        [XmlElement("DMP_Kennzeichnung")]
        public string DMPKennzeichnung { get; set; }

        /// <remarks/>
        public SelektivvertraegeInfo Selektivvertraege { get; set; }

        /// <remarks/>
        public RuhenderLeistungsanspuchInfo RuhenderLeistungsanspruch { get; set; }

        /// <remarks/>
        public class ZuzahlungsstatusInfo
        {
            /// <remarks/>
            public bool Status { get; set; }

            /// <remarks/>
            [XmlAttribute("Gueltig_bis")]
            public string GueltigBis { get; set; }
        }

        /// <remarks/>
        public class SelektivvertraegeInfo
        {
            /// <remarks/>
            public string Aerztlich { get; set; }

            /// <remarks/>
            public string Zahnaerztlich { get; set; }

            /// <remarks/>
            public string Art { get; set; }
        }

        /// <remarks/>
        public class RuhenderLeistungsanspuchInfo
        {
            /// <remarks/>
            public string Beginn { get; set; }

            /// <remarks/>
            public string Ende { get; set; }

            /// <remarks/>
            public string ArtDesRuhens { get; set; }
        }
    }
}
