using System.Collections.Generic;

namespace FootballSim
{
    /// <summary>
    /// What a play gives the players of its formation. The per-slot lists start with slot 0, the
    /// first spot of the formation (Formation slot 1).
    /// </summary>
    public partial class Play
    {
        /// <summary>The types of a run and of a pass: the ones PlayGame dispatches on.</summary>
        public static string RunType
        {
            get { return StringLookup.Get(661671647); }
        }

        public static string PassType
        {
            get { return StringLookup.Get(661671636); }
        }

        public Enums.Formation Formation { get; set; }
        public bool Defense { get; set; }
        public bool Blitz { get; set; }
        /// <summary>Per offensive slot: the path, a frame action name of ActionSequenceBuilder; empty for none.</summary>
        public List<string> Paths { get; set; }
        /// <summary>The offensive slots that may get the ball, the primary one first.</summary>
        public List<int> BallSlots { get; set; }
        /// <summary>Per defensive slot: the assignment that ResolvePlay reads.</summary>
        public List<string> RunAssignments { get; set; }
        /// <summary>Per defensive slot: the assignment that ResolvePlay2 reads, 0 to 7 in the order of its index.</summary>
        public List<int> PassAssignments { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
