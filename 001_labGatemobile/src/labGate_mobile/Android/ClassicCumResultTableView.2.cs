using System.Collections.Generic;
using System.Drawing;

namespace labGate_mobile.Android
    {
    /// <summary>
    /// Display data for one pathological flag: the arrow sign, a letter indicator and its colour.
    /// </summary>
    public struct PathoFlagProperty
    {
        public string Sign { get; set; }
        public string Indicator { get; set; }
        public Color IndicatorColor { get; set; }
    }

    public class PathoDictionary
    {
        public Dictionary<string, PathoFlagProperty> PathoProperties;
        /// <summary>
        /// Single and doubled flags map to the same arrow: "+" and "++" map to high, "-" and "--"
        /// to low. Looking up any other key with the indexer throws KeyNotFoundException.
        /// </summary>
        public PathoDictionary()
        {
            PathoProperties = new Dictionary<string, PathoFlagProperty>();
            PathoProperties.Add("+", new PathoFlagProperty { Indicator = "H", IndicatorColor = Color.Black, Sign = "↑" });
            PathoProperties.Add("++", new PathoFlagProperty { Indicator = "H", IndicatorColor = Color.Black, Sign = "↑" });
            PathoProperties.Add("-", new PathoFlagProperty { Indicator = "L", IndicatorColor = Color.Black, Sign = "↓" });
            PathoProperties.Add("--", new PathoFlagProperty { Indicator = "L", IndicatorColor = Color.Black, Sign = "↓" });

        }

    }

}
