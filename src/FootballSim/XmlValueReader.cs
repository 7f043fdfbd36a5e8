using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace FootballSim
{
    /// <summary>Readers for the league setup file, and the offensive and defensive position groups.</summary>
    public static class XmlValueReader
    {
        public static List<Enums.Position> OffensivePositions { get; set; } = new List<Enums.Position>
        {
            Enums.Position.QB, Enums.Position.RB, Enums.Position.FB, Enums.Position.TE, Enums.Position.WR,
            Enums.Position.T, Enums.Position.G, Enums.Position.C
        };

        public static List<Enums.Position> DefensivePositions { get; set; } = new List<Enums.Position>
        {
            Enums.Position.DT, Enums.Position.DE, Enums.Position.LB, Enums.Position.CB, Enums.Position.FS, Enums.Position.SS
        };

        /// <summary>The attribute's text, or null when the node has no such attribute.</summary>
        public static string AttributeText(this XmlNode node, string name)
        {
            XmlAttribute attribute = node.Attributes == null ? null : node.Attributes[name];
            return attribute == null ? null : attribute.Value;
        }

        /// <summary>The attribute as a number, 0 when it is missing.</summary>
        public static int AttributeNumber(this XmlNode node, string name)
        {
            string value = node.AttributeText(name);
            return string.IsNullOrEmpty(value) ? 0 : int.Parse(value, CultureInfo.InvariantCulture);
        }
    }
}
