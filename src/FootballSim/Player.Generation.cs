using System;
using System.Collections.Generic;
using System.Linq;

namespace FootballSim
{
    public partial class Player
    {
        /// <summary>The last PlayerID given to a new player. The start may seed it.</summary>
        public static int LastPlayerID;

        /// <summary>The ratings that count at each position: they come out higher and make up PlayerRating.</summary>
        internal static readonly Dictionary<Enums.Position, string[]> PositionRatings = new Dictionary<Enums.Position, string[]>
        {
            { Enums.Position.QB, new[] { nameof(Arm), nameof(Accuracy), nameof(Intelligence) } },
            { Enums.Position.RB, new[] { nameof(Speed), nameof(Agility), nameof(Hands) } },
            { Enums.Position.FB, new[] { nameof(Strength), nameof(RunBlocking), nameof(Hands) } },
            { Enums.Position.TE, new[] { nameof(Hands), nameof(RunBlocking), nameof(Strength) } },
            { Enums.Position.WR, new[] { nameof(Speed), nameof(Hands), nameof(Agility) } },
            { Enums.Position.T, new[] { nameof(PassBlocking), nameof(RunBlocking), nameof(Strength) } },
            { Enums.Position.G, new[] { nameof(PassBlocking), nameof(RunBlocking), nameof(Strength) } },
            { Enums.Position.C, new[] { nameof(PassBlocking), nameof(RunBlocking), nameof(Intelligence) } },
            { Enums.Position.K, new[] { nameof(KickDistance), nameof(KickAccuracy) } },
            { Enums.Position.P, new[] { nameof(KickDistance), nameof(KickAccuracy) } },
            { Enums.Position.DT, new[] { nameof(Strength), nameof(Tackling), nameof(Agility) } },
            { Enums.Position.DE, new[] { nameof(Strength), nameof(Speed), nameof(Tackling) } },
            { Enums.Position.LB, new[] { nameof(Tackling), nameof(Speed), nameof(Intelligence) } },
            { Enums.Position.CB, new[] { nameof(Speed), nameof(Agility), nameof(Hands) } },
            { Enums.Position.FS, new[] { nameof(Speed), nameof(Tackling), nameof(Intelligence) } },
            { Enums.Position.SS, new[] { nameof(Speed), nameof(Tackling), nameof(Intelligence) } }
        };

        /// <summary>The usual height in inches and weight in pounds at each position; a new player's come within a little of them.</summary>
        private static readonly Dictionary<Enums.Position, int[]> PositionBuilds = new Dictionary<Enums.Position, int[]>
        {
            { Enums.Position.QB, new[] { 75, 220 } }, { Enums.Position.RB, new[] { 70, 210 } }, { Enums.Position.FB, new[] { 72, 240 } },
            { Enums.Position.TE, new[] { 76, 250 } }, { Enums.Position.WR, new[] { 73, 195 } }, { Enums.Position.T, new[] { 78, 310 } },
            { Enums.Position.G, new[] { 76, 310 } }, { Enums.Position.C, new[] { 75, 300 } }, { Enums.Position.K, new[] { 72, 190 } },
            { Enums.Position.P, new[] { 74, 205 } }, { Enums.Position.DT, new[] { 75, 300 } }, { Enums.Position.DE, new[] { 76, 265 } },
            { Enums.Position.LB, new[] { 74, 235 } }, { Enums.Position.CB, new[] { 71, 190 } }, { Enums.Position.FS, new[] { 72, 200 } },
            { Enums.Position.SS, new[] { 72, 210 } }
        };

        private static readonly string[] ratingNames =
        {
            nameof(Strength), nameof(Agility), nameof(Intelligence), nameof(Hands), nameof(Arm), nameof(Accuracy), nameof(Tackling),
            nameof(Speed), nameof(PassBlocking), nameof(RunBlocking), nameof(KickDistance), nameof(KickAccuracy), nameof(Endurance)
        };

        /// <summary>
        /// A new recruit: a random position of ActionSequenceBuilder.PositionOrder, random names
        /// and a home town with its state (Town,ST), height, weight and ratings that fit the
        /// position, a jersey number and a PlayerID no player of the league has. He has no team,
        /// is 17 or 18 and has not enrolled (Year and Experience 0). The source and season are the
        /// caller's; nothing keeps them.
        /// </summary>
        public Player(string source, int season) : this()
        {
            LastPlayerID = Math.Max(LastPlayerID, GameContext.League == null ? 0 : GameContext.League.AllPlayers.Select(a => a.PlayerID).DefaultIfEmpty().Max()) + 1;
            PlayerID = LastPlayerID;
            Position = ActionSequenceBuilder.PositionOrder[ActionSequenceBuilder.RandomNumber(0, ActionSequenceBuilder.PositionOrder.Count - 1)];
            FirstName = RandomName("FirstNames");
            LastName = RandomName("LastNames");
            Age = ActionSequenceBuilder.RandomNumber(17, 18);
            string[] home = RandomName("HomeTowns").Split(',');
            HomeTown = home[0];
            HighSchool.State = home[1];
            int inches = PositionBuilds[Position][0] + ActionSequenceBuilder.RandomNumber(-2, 2);
            HeightDisplay = inches / 12 + "-" + inches % 12;
            Weight = PositionBuilds[Position][1] + ActionSequenceBuilder.RandomNumber(-15, 15);
            foreach (string rating in ratingNames)
            {
                bool counts = PositionRatings[Position].Contains(rating);
                // A quarterback's Intelligence starts at 60: by ResolvePlay2's pass rule he then throws on a third of the frames at least.
                int low = Position == Enums.Position.QB && rating == nameof(Intelligence) ? 60 : 40;
                typeof(Player).GetProperty(rating).SetValue(this, counts ? ActionSequenceBuilder.RandomNumber(low, 95) : ActionSequenceBuilder.RandomNumber(20, 60));
            }
            RecruitingActions.DoPlayerAttributeStuff(new List<Player> { this });
            AssignJerseyNumber();
        }

        public int JerseyNumber { get; set; }
        public int SignedByTeamID { get; set; }
        public int SignedSeason { get; set; }

        public string ShortNameWithPosition
        {
            get { return Position + " " + ShortName; }
        }

        /// <summary>Gives the player a random jersey number from 1 to 99.</summary>
        public void AssignJerseyNumber()
        {
            JerseyNumber = ActionSequenceBuilder.RandomNumber(1, 99);
        }
    }
}
