/*
 * Copies one player's ID, display name and defensive game statistics into plain public fields, a
 * flat snapshot for exporting a defensive boxscore line.
 */
using System;

namespace FootballSim
{
    [Serializable]
    public sealed class BoxscoreDefenseExport
    {
        public int id;
        public string name;

        public int Tackles;
        public int TacklesForLoss;
        public int Sacks;
        public int ForcedFumbles;
        public int RecoveredFumbles;
        public int PassesDefensed;
        public int Interceptions;
        public int Safeties;
        public int DefensiveTouchdowns;

        public int BlockedPunts;

        public int BlockedExtraPoints;
        public int BlockedFieldGoals;

        /// <summary>
        /// All values are read once here, so later changes to the player's GameStats do not show up
        /// in an existing export. Three fields are renamed on the way: BlockedPunt to BlockedPunts,
        /// BlockedPAT to BlockedExtraPoints and BlockedFG to BlockedFieldGoals.
        /// </summary>
        public BoxscoreDefenseExport(Player a)
        {
            id = a.PlayerID;
            name = a.ShortNameWithLink(false);

            Tackles = a.GameStats.Tackles;
            TacklesForLoss = a.GameStats.TacklesForLoss;
            Sacks = a.GameStats.Sacks;
            ForcedFumbles = a.GameStats.ForcedFumbles;
            RecoveredFumbles = a.GameStats.RecoveredFumbles;
            PassesDefensed = a.GameStats.PassesDefensed;
            Interceptions = a.GameStats.Interceptions;
            Safeties = a.GameStats.Safeties;
            DefensiveTouchdowns = a.GameStats.DefensiveTouchdowns;

            BlockedPunts = a.GameStats.BlockedPunt;

            BlockedExtraPoints = a.GameStats.BlockedPAT;
            BlockedFieldGoals = a.GameStats.BlockedFG;
        }
    }
}
