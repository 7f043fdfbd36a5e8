/*
 * Describes one bowl game by its type, rank and name, plus a conference, a standings value and a
 * team number for each of the two sides. It can be loaded from an XML node's attributes or from
 * protobuf-net data.
 */
using System;
using System.Xml;
using ProtoBuf;

namespace FootballSim
{
    [Serializable]
    [ProtoContract]
    public class BowlGame
    {
        [ProtoMember(1)]
        public Enums.BowlType Type;
        [ProtoMember(2)]
        public int Rank { get; set; }
        [ProtoMember(3)]
        public string Name { get; set; }
        [ProtoMember(4)]
        public int Conference1 { get; set; }
        [ProtoMember(5)]
        public int Conference1Standings { get; set; }
        [ProtoMember(6)]
        public int Team1 { get; set; }
        [ProtoMember(7)]
        public int Conference2 { get; set; }
        [ProtoMember(8)]
        public int Conference2Standings { get; set; }
        [ProtoMember(9)]
        public int Team2 { get; set; }

        /// <summary>
        /// Leaves every member at its default, giving serializers and callers an empty instance to
        /// fill.
        /// </summary>
        public BowlGame()
        { }

        public BowlGame(XmlNode xmlBowlGame)
        {
            // XmlNode.Attributes is null for nodes that are not elements, and in that case every
            // member keeps its default value.
            if (xmlBowlGame.Attributes != null)
            {
                // Enum.Parse matches the BowlType text against the enum's member names and throws
                // if none matches.
                Type = (Enums.BowlType)Enum.Parse(typeof(Enums.BowlType), xmlBowlGame.AttributeText("BowlType")); 
                Rank = xmlBowlGame.AttributeNumber("Rank");
                Name = xmlBowlGame.AttributeText("Name");
                Conference1 = xmlBowlGame.AttributeNumber("Conference1");
                Conference1Standings = xmlBowlGame.AttributeNumber("Conference1Standings");
                Team1 = xmlBowlGame.AttributeNumber("Team1");
                Conference2 = xmlBowlGame.AttributeNumber("Conference2");
                Conference2Standings = xmlBowlGame.AttributeNumber("Conference2Standings");
                Team2 = xmlBowlGame.AttributeNumber("Team2");
            }
        }
    }
}
