/*
 * Maps each of sixteen positions to a fixed roster minimum and gives zero for every other position
 * value.
 */
namespace FootballSim
{
    public partial class RecruitingClass
    {
        /// <summary>The fewest players a roster keeps at the position; 0 for a position no roster fills.</summary>
        public static int GetMinPositionCount(Enums.Position position)
        {
            // The sixteen minimums add up to 52 players: 27 on offence, 23 on defence, and one
            // each for kicker and punter.
            switch (position)
            {
                case Enums.Position.QB: return 3;
                case Enums.Position.RB: return 3;
                case Enums.Position.FB: return 2;
                case Enums.Position.TE: return 3;
                case Enums.Position.WR: return 6;
                case Enums.Position.T: return 4;
                case Enums.Position.G: return 4;
                case Enums.Position.C: return 2;
                case Enums.Position.K: return 1;
                case Enums.Position.P: return 1;
                case Enums.Position.DT: return 4;
                case Enums.Position.DE: return 4;
                case Enums.Position.LB: return 6;
                case Enums.Position.CB: return 5;
                case Enums.Position.FS: return 2;
                case Enums.Position.SS: return 2;
                // Any position value without its own case falls here, so it asks for no players at
                // all.
                default: return 0;
            }
        }
    }
}
