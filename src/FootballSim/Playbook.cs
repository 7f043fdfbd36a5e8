/*
 * Reads the playbook XML file once, on the first access to Formations or Plays, into static lists
 * that every caller shares. Load turns each Formation element into a formation with its positions
 * per slot and a depth chart of eleven slots, each holding three labelled entries. It then turns
 * each Play element into a defensive play, if it has assignments, or an offensive run or pass.
 * Both lists are published only after the whole file has parsed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;

namespace FootballSim
{
    /// <summary>The formations and plays of the playbook file that ships with the program, read on first use.</summary>
    public static class Playbook
    {
        /// <summary>
        /// This can be reassigned, but only before the first access; once the lists are loaded, a
        /// new path is never read.
        /// </summary>
        public static string PlaybookFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Playbook.xml");
        private static List<Formation> formations;
        private static List<Play> plays;

        public static List<Formation> Formations
        {
            get { Load(); return formations; }
        }

        public static List<Play> Plays
        {
            get { Load(); return plays; }
        }

        private static void Load()
        {
            // The plays list is assigned last, so a non-null value means both lists have been
            // loaded.
            if (plays != null)
            {
                return;
            }
            var doc = new XmlDocument();
            doc.Load(PlaybookFile);
            var loaded = new List<Formation>();
            foreach (XmlNode node in doc.DocumentElement.SelectNodes("Formation"))
            {
                var slots = node.SelectNodes("Slot").Cast<XmlNode>().ToList();
                var chart = new FormationDepthChart();
                // Each Formation needs at least eleven Slot children, or the index below throws;
                // any Slot past the eleventh adds a SlotPositions entry but no depth chart slot.
                for (int slot = 1; slot <= 11; slot++)
                {
                    string label = slots[slot - 1].AttributeText("Label");
                    // This sets the properties Slot_1 to Slot_11 by name, each to three new
                    // entries carrying that slot's Label.
                    typeof(FormationDepthChart).GetProperty("Slot_" + slot).SetValue(chart, Enumerable.Range(0, 3).Select(a => new DepthChartSlot { SlotLabel = label }).ToList());
                }
                // Type and Name both come from the Type attribute. Each slot's Positions list
                // becomes enum values, so "WR,TE" gives [WR, TE].
                loaded.Add(new Formation
                {
                    Type = (Enums.Formation)Enum.Parse(typeof(Enums.Formation), node.AttributeText("Type")),
                    Name = node.AttributeText("Type"),
                    SlotPositions = slots.Select(a => Split(a.AttributeText("Positions")).Select(p => (Enums.Position)Enum.Parse(typeof(Enums.Position), p)).ToList()).ToList(),
                    DepthChart = chart
                });
            }
            var loadedPlays = new List<Play>();
            foreach (XmlNode node in doc.DocumentElement.SelectNodes("Play"))
            {
                // Blitz is set only for the exact text "true".
                var play = new Play { Name = node.AttributeText("Name"), Formation = (Enums.Formation)Enum.Parse(typeof(Enums.Formation), node.AttributeText("Formation")), Blitz = node.AttributeText("Blitz") == "true" };
                if (node.AttributeText("Assignments") != null)
                {
                    // Each comma-separated code is split at "/": "X/3" gives run assignment "X"
                    // and pass assignment 3, so every code needs a slash and a number after it.
                    var codes = node.AttributeText("Assignments").Split(',').Select(a => a.Split('/')).ToList();
                    play.Defense = true;
                    play.RunAssignments = codes.Select(a => a[0]).ToList();
                    play.PassAssignments = codes.Select(a => int.Parse(a[1])).ToList();
                }
                else
                {
                    // Any Type other than "Pass" is read as a run.
                    play.Type = node.AttributeText("Type") == "Pass" ? Play.PassType : Play.RunType;
                    play.Paths = node.AttributeText("Paths").Split(',').ToList();
                    play.BallSlots = Split(node.AttributeText("Ball")).Select(int.Parse).ToList();
                }
                loadedPlays.Add(play);
            }
            // If a parse error is thrown before this point, plays stays null and the next access
            // rereads the whole file.
            formations = loaded;
            plays = loadedPlays;
        }

        private static string[] Split(string list)
        {
            // Empty entries are dropped, so "QB,,RB," gives QB and RB only; the Paths list is
            // split without this and keeps its empty entries.
            return list.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
