/*
 * Deserializes the UC_PersoenlicheVersichertendatenXML document into nested classes. parse selects
 * G1 when the text contains CDM_VERSION="5.1.0" and G2 otherwise; the two subclasses differ only
 * in the XML namespace their XmlRoot expects. eGK.parse passes its second argument here. Every
 * leaf value, Geburtsdatum included, stays a string, so no date or number format is checked while
 * reading.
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
    [XmlRoot(ElementName = "UC_PersoenlicheVersichertendatenXML", Namespace = "http://ws.gematik.de/fa/vsdm/vsd/v5.2")]
    public class PersoenlicheVersichertendaten_G2 : PersoenlicheVersichertendaten
    {
    }

    /// <remarks/>
    [XmlRoot(ElementName = "UC_PersoenlicheVersichertendatenXML", Namespace = "http://ws.gematik.de/fa/vsds/UC_PersoenlicheVersichertendatenXML/v5.1")]
    public class PersoenlicheVersichertendaten_G1 : PersoenlicheVersichertendaten
    {
    }

    /// <remarks/>
    public abstract class PersoenlicheVersichertendaten
    {
        /// <summary>
        /// Returns the concrete subclass typed as the abstract base, so callers handle G1 and G2
        /// alike.
        /// </summary>
        public static PersoenlicheVersichertendaten parse(string xmlData)
        {
            // Prohibiting DTD processing makes any DOCTYPE fail the read, and the null resolver
            // keeps external references from being loaded.
            XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
            // The version test is textual: the marker anywhere, even inside a value, picks G1,
            // while a missing marker or any other version falls to G2. A null xmlData throws
            // NullReferenceException.
            if (xmlData.Contains("CDM_VERSION=\"5.1.0\""))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(PersoenlicheVersichertendaten_G1));
                // Throws InvalidOperationException when the root element or namespace differs from
                // G1's XmlRoot; there is no retry with G2.
                return (PersoenlicheVersichertendaten_G1)serializer.Deserialize(XmlReader.Create(new StringReader(xmlData), settings));
            }
            else
            {
                XmlSerializer serializer = new XmlSerializer(typeof(PersoenlicheVersichertendaten_G2));
                // Likewise, a document in G1's namespace that lacks the marker fails here.
                return (PersoenlicheVersichertendaten_G2)serializer.Deserialize(XmlReader.Create(new StringReader(xmlData), settings));
            }

        }

        /// <summary>
        /// Versicherten_ID is read under its XML name through XmlElement. Person holds the name
        /// parts and two optional address forms, postbox and street, which share LandInfo for the
        /// country code. Any element missing from the XML leaves its property null.
        /// </summary>
        public VersicherterInfo Versicherter { get; set; }

        /// <remarks/>
        public class VersicherterInfo
        {
            /// <remarks/>
            [XmlElement("Versicherten_ID")]
            public string VersichertenID { get; set; }

            /// <remarks/>
            public PersonInfo Person { get; set; }

            /// <remarks/>
            public class PersonInfo
            {
                /// <remarks/>
                public string Geburtsdatum { get; set; }

                /// <remarks/>
                public string Vorname { get; set; }

                /// <remarks/>
                public string Nachname { get; set; }

                /// <remarks/>
                public string Geschlecht { get; set; }

                /// <remarks/>
                public string Vorsatzwort { get; set; }

                /// <remarks/>
                public string Namenszusatz { get; set; }

                /// <remarks/>
                public string Titel { get; set; }

                /// <remarks/>
                public PostfachAdresseInfo PostfachAdresse { get; set; }

                /// <remarks/>
                public StrassenAdresseInfo StrassenAdresse { get; set; }

                /// <remarks/>
                public class PostfachAdresseInfo
                {
                    /// <remarks/>
                    public string Postleitzahl { get; set; }

                    /// <remarks/>
                    public string Ort { get; set; }

                    /// <remarks/>
                    public string Postfach { get; set; }

                    /// <remarks/>
                    public LandInfo Land { get; set; }
                }

                /// <remarks/>
                public class StrassenAdresseInfo
                {
                    /// <remarks/>
                    public string Postleitzahl { get; set; }

                    /// <remarks/>
                    public string Ort { get; set; }

                    /// <remarks/>
                    public LandInfo Land { get; set; }

                    /// <remarks/>
                    public string Strasse { get; set; }

                    /// <remarks/>
                    public string Hausnummer { get; set; }

                    /// <remarks/>
                    public string Anschriftenzusatz { get; set; }
                }

                /// <remarks/>
                public class LandInfo
                {
                    /// <remarks/>
                    public string Wohnsitzlaendercode { get; set; }
                }
            }
        }
    }
}
