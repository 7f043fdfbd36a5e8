/*
 * Turns a stat line into one line of text for a player, and folds game lines into running totals.
 * Both display wrappers call PerformanceDisplay. AddGame builds on Add, so totals made with Add
 * alone leave the per-game counters untouched.
 */
using System;

namespace FootballSim
{
    public partial class PlayerStats
    {
        public string ShortPerformanceDisplay(Player p, bool UsePlayerLink, bool IncludeName)
        {
            // Passes every argument through unchanged, so it returns exactly what
            // PerformanceDisplay returns.
            return PerformanceDisplay(p, UsePlayerLink, IncludeName);
        }

        public string MessagePerformanceDisplay(Player p, bool UsePlayerLink)
        {
            // Never puts the name in front, only the position's stat text.
            return PerformanceDisplay(p, UsePlayerLink, false);
        }

        /// <summary>Adds a player's game line: what he did, the game itself and its result.</summary>
        public void AddGame(PlayerStats game)
        {
            // Add runs first for the counting stats. The lines below add what only a played game
            // carries, so totals built with Add alone keep Games, the win-loss record and
            // PlayerOfGame at zero.
            Add(game);
            Games += game.Games;
            Wins += game.Wins;
            Losses += game.Losses;
            Ties += game.Ties;
            PlayerOfGame += game.PlayerOfGame;
        }

        /// <summary>Adds what a game line counts, the longest plays as the longer of the two; a team's totals are made this way.</summary>
        public void Add(PlayerStats game)
        {
            // Sums every counting stat, and each longest-play field keeps the larger value, e.g.
            // 45 and 60 give 60. Points, yards allowed, the bowl and championship fields, Season,
            // Week and the IDs are left as they are.
            PerformanceValue += game.PerformanceValue;
            PassingAttempts += game.PassingAttempts; PassingCompletions += game.PassingCompletions; PassingYards += game.PassingYards;
            PassingTouchdowns += game.PassingTouchdowns; PassingInterceptions += game.PassingInterceptions;
            Pass20 += game.Pass20; Pass40 += game.Pass40; WasSacked += game.WasSacked;
            LongestPass = Math.Max(LongestPass, game.LongestPass);
            RushingAttempts += game.RushingAttempts; RushingYards += game.RushingYards; RushingTouchdowns += game.RushingTouchdowns;
            Rush20 += game.Rush20; Rush40 += game.Rush40; Fumbles += game.Fumbles; FumblesLost += game.FumblesLost;
            LongestRun = Math.Max(LongestRun, game.LongestRun);
            Catches += game.Catches; ReceivingYards += game.ReceivingYards; ReceivingTouchdowns += game.ReceivingTouchdowns;
            Rec20 += game.Rec20; Rec40 += game.Rec40; DroppedPasses += game.DroppedPasses;
            LongestCatch = Math.Max(LongestCatch, game.LongestCatch);
            Tackles += game.Tackles; TacklesForLoss += game.TacklesForLoss; Sacks += game.Sacks; QBHits += game.QBHits;
            ForcedFumbles += game.ForcedFumbles; RecoveredFumbles += game.RecoveredFumbles; PassesDefensed += game.PassesDefensed;
            Interceptions += game.Interceptions; Safeties += game.Safeties; DefensiveTouchdowns += game.DefensiveTouchdowns;
            BlockedPunt += game.BlockedPunt; BlockedPAT += game.BlockedPAT; BlockedFG += game.BlockedFG;
            Pancakes += game.Pancakes; SacksAllowed += game.SacksAllowed;
            KickoffReturns += game.KickoffReturns; KickoffReturnYards += game.KickoffReturnYards; KickoffReturnTouchdowns += game.KickoffReturnTouchdowns;
            PuntReturns += game.PuntReturns; PuntReturnYards += game.PuntReturnYards; PuntReturnTouchdowns += game.PuntReturnTouchdowns;
            FGMade += game.FGMade; FGAttempted += game.FGAttempted; XPMade += game.XPMade; XPAttempted += game.XPAttempted;
            Punts += game.Punts; PuntYards += game.PuntYards;
        }
    }
}
