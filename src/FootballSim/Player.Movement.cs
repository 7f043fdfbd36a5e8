using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace FootballSim
{
    /// <summary>
    /// The player on the field. X runs across the field (0 and 180 the sidelines), Y along it in
    /// thirds of a yard towards the goal line his side attacks; Velocity is his last step.
    /// </summary>
    public partial class Player
    {
        private Personality personality;
        private PlayerStreaks streaks;
        private Records records;
        [NonSerialized]
        private List<Action> actions;

        public Personality Personality
        {
            get { return personality ?? (personality = new Personality()); }
            set { personality = value; }
        }

        public PlayerStreaks RegularSeasonStreaks
        {
            get { return streaks ?? (streaks = new PlayerStreaks()); }
            set { streaks = value; }
        }

        public Records Records
        {
            get { return records ?? (records = new Records()); }
            set { records = value; }
        }

        public int Energy { get; set; }
        public float X { get; set; }
        public float Y { get; set; }
        public PointF Velocity { get; set; }
        public bool HasBall { get; set; }
        public string CurrentAction { get; set; }
        public Player TargetPlayer { get; set; }
        public bool MissedTackle { get; set; }
        public bool EngagedInBlock { get; set; }
        public Player BlockedBy { get; set; }

        public List<Action> Actions
        {
            get { return actions ?? (actions = new List<Action>()); }
            set { actions = value; }
        }

        /// <summary>Fresh for a game: rested, and nothing left over from the last play.</summary>
        public void ResetForGame()
        {
            Energy = 100;
            ResetForPlay();
        }

        internal void ResetForPlay()
        {
            Actions.Clear();
            HasBall = false;
            CurrentAction = string.Empty;
            TargetPlayer = null;
            Velocity = PointF.Empty;
            MissedTackle = false;
            EngagedInBlock = false;
            BlockedBy = null;
        }

        /// <summary>Adds a regular-season or bowl game line to the season and career lines.</summary>
        public void AddGameToSeason(PlayerStats stats)
        {
            SeasonStats.AddGame(stats);
            CareerStats.AddGame(stats);
        }

        /// <summary>Adds a bowl game line to the playoff and career bowl lines.</summary>
        public void AddGameToPlayoffs(PlayerStats stats)
        {
            PlayoffStats.AddGame(stats);
            CareerBowlStats.AddGame(stats);
        }

        /// <summary>Thirds of a yard a step: from 2.5 to 5 by speed, less when tired.</summary>
        private float Stride
        {
            get { return (2.5f + Math.Max(0, Math.Min(100, Speed)) / 40f) * (0.6f + 0.4f * Math.Max(0, Math.Min(100, Energy)) / 100f); }
        }

        private void StepTowards(float x, float y, float stride)
        {
            float dx = x - X, dy = y - Y;
            float distance = (float)Math.Sqrt(dx * dx + dy * dy);
            float step = Math.Min(stride, distance);
            Velocity = distance < 0.01f ? PointF.Empty : new PointF(dx / distance * step, dy / distance * step);
        }

        /// <summary>Works on one step of his part; the step completes when he reaches its point.</summary>
        public void ExecuteAction(Action action, int frame, Play play)
        {
            if (!action.Started)
            {
                action.Started = true;
                action.Hold = action.Parameter;
                action.TargetX = action.IsShift ? X + action.X : action.X;
                action.TargetY = action.IsShift ? Y + action.Y : action.Y;
            }
            if (action.Hold > 0)
            {
                action.Hold--;
                Velocity = PointF.Empty;
                return;
            }
            StepTowards(action.TargetX, action.TargetY, Stride);
            if (Math.Abs(action.TargetX - X - Velocity.X) < 0.5f && Math.Abs(action.TargetY - Y - Velocity.Y) < 0.5f)
            {
                action.Complete = true;
            }
        }

        /// <summary>
        /// Takes on the nearest free defender within reach, three and a half yards, so that a
        /// lineman reaches the man lined up across from him or outside him, and holds him 70 times
        /// in 100, more or less by their strength; a ball carrier blocks no one. A hold puts the
        /// defender down (a pancake) one time in five hundred for every 5 points of strength the
        /// blocker has over him.
        /// </summary>
        public void Block(List<Player> defenders, Play play)
        {
            Player defender = defenders.Where(a => !a.EngagedInBlock && Distance(a) < 10.5f).OrderBy(Distance).FirstOrDefault();
            if (!HasBall && defender != null && ActionSequenceBuilder.RandomInt(1, 100) <= ActionSequenceBuilder.Clamp(70 + (Strength - defender.Strength) / 2, 30, 90))
            {
                defender.EngagedInBlock = true;
                defender.BlockedBy = this;
                if (!GameResultProcessor.SuppressStats && ActionSequenceBuilder.RandomInt(1, 500) <= (Strength - defender.Strength) / 5)
                {
                    GameStats.Pancakes += 1;
                }
            }
        }

        /// <summary>Carries the ball upfield, bending away from the nearest defender in front of him.</summary>
        public void Run(List<Player> defenders, int frame, Play play)
        {
            float dx = 0f;
            Player threat = defenders.Where(a => a.Y > Y - 3f && Distance(a) < 18f).OrderBy(Distance).FirstOrDefault();
            if (threat != null)
            {
                dx = (X >= threat.X ? 1f : -1f) * 0.7f;
            }
            StepTowards(X + dx * 10f, Y + 10f, Stride);
        }

        /// <summary>
        /// Goes after TargetPlayer: back to a teammate's side to block for him while he is behind,
        /// or at an opponent where he will be, led by as many of his steps as the chase takes.
        /// </summary>
        public void Chase(int frame, Play play)
        {
            if (TargetPlayer == null || (TargetPlayer.TeamID == TeamID && (Distance(TargetPlayer) < 6f || TargetPlayer.Y > Y)))
            {
                Velocity = PointF.Empty;
                return;
            }
            float lead = TargetPlayer.TeamID == TeamID ? 0f : Distance(TargetPlayer) / Stride;
            StepTowards(TargetPlayer.X + TargetPlayer.Velocity.X * lead, TargetPlayer.Y + TargetPlayer.Velocity.Y * lead, Stride);
        }

        /// <summary>Moves him by his last step.</summary>
        public void InternalUpdate()
        {
            X += Velocity.X;
            Y += Velocity.Y;
        }

        public bool CollidesWith(Player other)
        {
            return other != this && Distance(other) < 3f;
        }

        internal float Distance(Player other)
        {
            float dx = other.X - X, dy = other.Y - Y;
            return (float)Math.Sqrt(dx * dx + dy * dy);
        }
    }
}
