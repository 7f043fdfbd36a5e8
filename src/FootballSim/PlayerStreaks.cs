using System;
using System.Collections.Generic;

namespace FootballSim
{
    /// <summary>A player's running streaks and the longest each has reached, by name.</summary>
    [Serializable]
    public class PlayerStreaks
    {
        public PlayerStreaks()
        {
            Current = new Dictionary<string, int>();
            Best = new Dictionary<string, int>();
        }

        public Dictionary<string, int> Current { get; set; }
        public Dictionary<string, int> Best { get; set; }

        /// <summary>
        /// Carries the game streaks on by one game line that counts: games with a touchdown and
        /// games of 100 yards.
        /// </summary>
        public void EvaluatePlayerStreak(PlayerStats stats, bool counts)
        {
            if (!counts)
            {
                return;
            }
            Step("TouchdownGames", stats.PassingTouchdowns + stats.RushingTouchdowns + stats.ReceivingTouchdowns > 0 ? 1 : 0, false);
            Step("HundredYardGames", Math.Max(stats.PassingYards, stats.RushingYards + stats.ReceivingYards) >= 100 ? 1 : 0, false);
        }

        /// <summary>Adds value to the streak; a value of 0 ends it, and with reset the streak starts afresh at value.</summary>
        public void EvaluatePlayerStreakByValue(Enums.Streaks streak, int value, bool reset)
        {
            Step(streak.ToString(), value, reset);
        }

        private void Step(string name, int value, bool reset)
        {
            int current;
            Current.TryGetValue(name, out current);
            current = reset || value == 0 ? value : current + value;
            Current[name] = current;
            int best;
            Best.TryGetValue(name, out best);
            Best[name] = Math.Max(best, current);
        }
    }
}
