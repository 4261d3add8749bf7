/*
 * Maps the UC_AllgemeineVersicherungsdatenXML document onto nested classes whose property names
 * match the element names, with XmlElement supplying names that differ.
 * AllgemeineVersicherungsdaten.parse picks one of two empty subclasses, G1 or G2, by a version
 * marker in the text. Both subclasses bind the same root element name but different XML
 * namespaces, so each accepts only documents in its own namespace. eGK bundles one parsed general
 * document and one parsed personal document.
 */
using System;

using System.Xml.Serialization;
using System.Xml;
using System.IO;

/// Remarks.
/// Generiert mit xsd version 4.0.30319.33440.
/// Siehe eGK_model_generation.txt.
/// Die Model-Klassen beinhalten die Properties für den Import/Parse der auszulesenden Daten.
namespace telvenor.connection.device.eHealthTerminal.Data.eGK
{
    /// <summary>
    /// Holds the parsed parts side by side; each stays null until parse or the caller assigns it.
    /// </summary>
    public class eGK
    {
        /// <remarks/>
        public PersoenlicheVersichertendaten PersoenlicheVersichertendaten { get; set; }

        /// <remarks/>
        public AllgemeineVersicherungsdaten AllgemeineVersicherungsdaten { get; set; }

        /// <summary>
        /// parse does not assign this property, so it stays null unless it is set from outside, for
        /// example with the result of GeschuetzteVersicherungsdaten.parse.
        /// </summary>
        public GeschuetzteVersicherungsdaten GeschuetzteVersicherungsdaten { get; set; }

        /// <summary>
        /// Parses the general document first. If that throws, neither property changes; if the
        /// personal parse throws, the new general data is already stored.
        /// </summary>
        public void parse(string generalXML, string personalXML)
        {
            this.AllgemeineVersicherungsdaten = telvenor.connection.device.eHealthTerminal.Data.eGK.AllgemeineVersicherungsdaten.parse(generalXML);
            this.PersoenlicheVersichertendaten = telvenor.connection.device.eHealthTerminal.Data.eGK.PersoenlicheVersichertendaten.parse(personalXML);
        }
    }

    /// <remarks/>
    [XmlRoot(ElementName = "UC_AllgemeineVersicherungsdatenXML", Namespace = "http://ws.gematik.de/fa/vsdm/vsd/v5.2")]
    public class AllgemeineVersicherungsdaten_G2 : AllgemeineVersicherungsdaten
    {
    }

    /// <remarks/>
    [XmlRoot(ElementName = "UC_AllgemeineVersicherungsdatenXML", Namespace = "http://ws.gematik.de/fa/vsds/UC_AllgemeineVersicherungsdatenXML/v5.1")]
    public class AllgemeineVersicherungsdaten_G1 : AllgemeineVersicherungsdaten
    {
    }

    /// <remarks/>
    public abstract class AllgemeineVersicherungsdaten
    {
        public static AllgemeineVersicherungsdaten parse(string xmlData)
        {
            // Any DOCTYPE in the input makes the reader throw instead of processing it, and with
            // no resolver no external resource is fetched.
            XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
            // A plain substring test over the whole text: CDM_VERSION="5.1.0" anywhere selects G1,
            // and any other version or none selects G2. A null xmlData throws
            // NullReferenceException here.
            if (xmlData.Contains("CDM_VERSION=\"5.1.0\""))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(AllgemeineVersicherungsdaten_G1));
                // Deserialize throws InvalidOperationException when the root element or namespace
                // differs from G1's XmlRoot, so a marked document in the other namespace fails
                // instead of falling back to G2.
                return (AllgemeineVersicherungsdaten_G1)serializer.Deserialize(XmlReader.Create(new StringReader(xmlData), settings));
            }
            else
            {
                XmlSerializer serializer = new XmlSerializer(typeof(AllgemeineVersicherungsdaten_G2));
                return (AllgemeineVersicherungsdaten_G2)serializer.Deserialize(XmlReader.Create(new StringReader(xmlData), settings));
            }

        }

        /// <summary>
        /// Coverage keeps its start and end as unparsed strings. The cost bearer and its optional
        /// billing bearer share one shape, with an int Kostentraegerkennung, so non-numeric text
        /// there makes deserialization fail.
        /// </summary>
        public VersicherterInfo Versicherter { get; set; }

        /// <remarks/>
        public class VersicherterInfo
        {
            /// <remarks/>
            public VersicherungsschutzInfo Versicherungsschutz { get; set; }

            /// <remarks/>
            public ZusatzinfosInfo Zusatzinfos { get; set; }

            /// <remarks/>
            public class VersicherungsschutzInfo
            {
                /// <remarks/>
                public string Beginn { get; set; }

                /// <remarks/>
                public string Ende { get; set; }

                /// <remarks/>
                public KostentraegerInfo Kostentraeger { get; set; }

                /// <remarks/>
                public class KostentraegerInfo
                {
                    /// <remarks/>
                    public int Kostentraegerkennung { get; set; }

                    /// <remarks/>
                    public string Kostentraegerlaendercode { get; set; }

                    /// <remarks/>
                    public string Name { get; set; }

                    /// <remarks/>
                    public AbrechnenderKostentraegerInfo AbrechnenderKostentraeger { get; set; }

                    /// <remarks/>
                    public class AbrechnenderKostentraegerInfo
                    {
                        /// <remarks/>
                        public int Kostentraegerkennung { get; set; }

                        /// <remarks/>
                        public string Kostentraegerlaendercode { get; set; }

                        /// <remarks/>
                        public string Name { get; set; }
                    }
                }
            }

            /// <remarks/>
            public class ZusatzinfosInfo
            {
                /// <remarks/>
                public ZusatzinfosGKVInfo ZusatzinfosGKV { get; set; }

                /// <remarks/>
                public class ZusatzinfosGKVInfo
                {
                    /// <remarks/>
                    public string Versichertenart { get; set; }

                    /// <remarks/>
                    [XmlElement("Zusatzinfos_Abrechnung_GKV")]
                    public ZusatzinfosAbrechnungGKVInfo ZusatzinfosAbrechnungGKV { get; set; }

                    /// <remarks/>
                    public class ZusatzinfosAbrechnungGKVInfo
                    {
                        /// <summary>
                        /// Left null when the XML has no Kostenerstattung element.
                        /// </summary>
                        public KostenerstattungInfo Kostenerstattung { get; set; }

                        public string WOP { get; set; }

                        /// <remarks/>
                        public class KostenerstattungInfo
                        {
                            /// <summary>
                            /// These four flags are read as xs:boolean, which accepts true, false,
                            /// 1 or 0; a missing element leaves false.
                            /// </summary>
                            public bool AerztlicheVersorgung { get; set; }

                            public bool ZahnaerztlicheVersorgung { get; set; }

                            public bool StationaererBereich { get; set; }

                            public bool VeranlassteLeistungen { get; set; }
                        }
                    }
                }
            }
        }
    }


}
