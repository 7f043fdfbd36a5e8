using System;
using System.Collections.Generic;

namespace FootballSim
{
    /// <summary>
    /// One formation of a team's playbook: what may fill each of its 11 slots and the team's
    /// depth chart for it.
    /// </summary>
    [Serializable]
    public partial class Formation
    {
        public string Name { get; set; }
        public Enums.Formation Type { get; set; }
        /// <summary>Per slot, slot 1 first: the positions that may fill it.</summary>
        public List<List<Enums.Position>> SlotPositions { get; set; }
        public FormationDepthChart DepthChart { get; set; }

        public List<Enums.Position> GetPositionList(int slot)
        {
            return SlotPositions[slot - 1];
        }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>The 11 slots of a formation, each three deep, starter first.</summary>
    [Serializable]
    public class FormationDepthChart
    {
        public List<DepthChartSlot> Slot_1 { get; set; }
        public List<DepthChartSlot> Slot_2 { get; set; }
        public List<DepthChartSlot> Slot_3 { get; set; }
        public List<DepthChartSlot> Slot_4 { get; set; }
        public List<DepthChartSlot> Slot_5 { get; set; }
        public List<DepthChartSlot> Slot_6 { get; set; }
        public List<DepthChartSlot> Slot_7 { get; set; }
        public List<DepthChartSlot> Slot_8 { get; set; }
        public List<DepthChartSlot> Slot_9 { get; set; }
        public List<DepthChartSlot> Slot_10 { get; set; }
        public List<DepthChartSlot> Slot_11 { get; set; }

        /// <summary>Slot 1 to 11.</summary>
        public List<DepthChartSlot> GetSlot(int slot)
        {
            switch (slot)
            {
                case 1: return Slot_1;
                case 2: return Slot_2;
                case 3: return Slot_3;
                case 4: return Slot_4;
                case 5: return Slot_5;
                case 6: return Slot_6;
                case 7: return Slot_7;
                case 8: return Slot_8;
                case 9: return Slot_9;
                case 10: return Slot_10;
                default: return Slot_11;
            }
        }
    }

    [Serializable]
    public class DepthChartSlot
    {
        public string SlotLabel { get; set; }
        public int PlayerID { get; set; }
    }

    /// <summary>A call from a playbook: a run or pass for the offence, a defence, or a timeout or substitution.</summary>
    [Serializable]
    public partial class Play
    {
        public string Name { get; set; }
        public string Type { get; set; }
    }
}
