using System;
using System.Collections.Generic;
using System.Linq;
using FootballSim;
using Enums = FootballSim.Enums;
using Action = FootballSim.Action;

/// <summary>The players of each play: play calling, who takes the field, and what each does frame by frame.</summary>
public static partial class GameResultProcessor
{
    /// <summary>The eight assignments of ResolvePlay2's index, in its order.</summary>
    private static readonly int[] PassAssignmentIds = { 661671042, 661671021, 661671066, 661670980, 661670991, 661670994, 661671025, 661670945 };

    /// <summary>The assignment on which ResolvePlay2 runs a receiver on after his route.</summary>
    private static string RouteRunner
    {
        get { return StringLookup.Get(661670535); }
    }

    private static int PassAssignment(Player p)
    {
        return Array.FindIndex(PassAssignmentIds, a => StringLookup.Get(a) == p.CurrentAction);
    }

    /// <summary>
    /// The situation: the two-minute drill (the second quarter, or behind in the fourth quarter or
    /// overtime, under two minutes), the goal line (inside the 10), short yardage (2 yards or less
    /// to go), long yardage (8 or more on a later down), or normal.
    /// </summary>
    private static Enums.ScenarioType GetScenarioType(Game game)
    {
        int toGo = FirstDownLine - LineOfScrimmage;
        bool behind = Score(game, game.OffensiveTeam) < Score(game, game.DefensiveTeam);
        if ((CurrentQuarter == 2 || (CurrentQuarter >= 4 && behind)) && BaseYardLine < 120)
        {
            return Enums.ScenarioType.TwoMinute;
        }
        if (LineOfScrimmage >= 270)
        {
            return Enums.ScenarioType.GoalLine;
        }
        if (toGo <= 6)
        {
            return Enums.ScenarioType.ShortYardage;
        }
        return toGo >= 24 && CurrentDown >= 2 ? Enums.ScenarioType.LongYardage : Enums.ScenarioType.Normal;
    }

    /// <summary>
    /// The computer's call for the side from the team's plays: on offence a run or a pass by the
    /// team's run ratio for the situation; on defence a play that is no blitz, from the formation
    /// with the most defensive backs in a passing situation and the fewest otherwise.
    /// </summary>
    private static Play getPlayCall(Game game, string side)
    {
        bool offense = IsOffense(side);
        Team team = offense ? game.OffensiveTeam : game.DefensiveTeam;
        Enums.ScenarioType scenario = GetScenarioType(game);
        List<Play> plays = team.GetPlays(offense);
        if (offense)
        {
            bool run = ActionSequenceBuilder.RandomInt(1, 100) <= ActionSequenceBuilder.CPUOffensiveCalls(team, scenario).RunRatio;
            plays = plays.Where(a => a.Type == (run ? Play.RunType : Play.PassType)).ToList();
        }
        else
        {
            Func<Play, int> backs = play => team.Formations.First(a => a.Type == play.Formation).SlotPositions.Count(a => a.Any(ActionSequenceBuilder.DefensiveBackPositions.Contains));
            int wanted = scenario == Enums.ScenarioType.LongYardage || scenario == Enums.ScenarioType.TwoMinute ? plays.Max(backs) : plays.Min(backs);
            plays = plays.Where(a => !a.Blitz && backs(a) == wanted).ToList();
        }
        return plays[ActionSequenceBuilder.RandomInt(0, plays.Count - 1)];
    }

    /// <summary>A blitz of the team in the named formation, or any of its blitzes when that formation has none.</summary>
    private static Play DefensivePlayCaller(Team team, string formationName)
    {
        List<Play> blitzes = team.GetPlays(false).Where(a => a.Blitz).ToList();
        List<Play> inFormation = blitzes.Where(a => a.Formation.ToString() == formationName).ToList();
        List<Play> plays = inFormation.Count > 0 ? inFormation : blitzes;
        return plays[ActionSequenceBuilder.RandomInt(0, plays.Count - 1)];
    }

    /// <summary>
    /// Puts both elevens on the field for the play in formation-slot order, each player at his
    /// spot with his part of the play: on a pass the receivers run their routes on, and each
    /// defender takes the assignment of his slot that this play's resolver reads.
    /// </summary>
    private static void SetProb(Play offensivePlay, Play defensivePlay, Game game)
    {
        bool pass = offensivePlay.Type == Play.PassType;
        TakeField(game.OffensiveTeam, offensivePlay, OffensivePlayers);
        TakeField(game.DefensiveTeam, defensivePlay, DefensivePlayers);
        for (int slot = 0; slot < 11; slot++)
        {
            Player player = OffensivePlayers[slot];
            ActionSequenceBuilder.PlacePlayer(player, offensivePlay.Formation, slot, offensivePlay.Paths[slot], LineOfScrimmage);
            if (pass && offensivePlay.BallSlots.Contains(slot))
            {
                player.CurrentAction = RouteRunner;
            }
            Player defender = DefensivePlayers[slot];
            ActionSequenceBuilder.PlacePlayer(defender, defensivePlay.Formation, slot, null, LineOfScrimmage);
            defender.CurrentAction = pass ? StringLookup.Get(PassAssignmentIds[defensivePlay.PassAssignments[slot]]) : defensivePlay.RunAssignments[slot];
        }
    }

    /// <summary>
    /// The team's eleven for the play, slot by slot from its depth chart for the play's formation:
    /// the first player listed who is dressed and not yet on the field, else its best such player
    /// of the slot's positions, else anyone left.
    /// </summary>
    private static void TakeField(Team team, Play play, List<Player> line)
    {
        line.Clear();
        Formation formation = team.Formations.First(a => a.Type == play.Formation);
        List<Player> dressed = team.PlayerList ?? team.Players;
        for (int slot = 1; slot <= 11; slot++)
        {
            Player player = formation.DepthChart.GetSlot(slot).Select(a => dressed.FirstOrDefault(p => p.PlayerID == a.PlayerID)).FirstOrDefault(a => a != null && !line.Contains(a))
                ?? dressed.Where(a => formation.GetPositionList(slot).Contains(a.Position) && !line.Contains(a)).OrderByDescending(a => a.PlayerValue).FirstOrDefault()
                ?? team.Players.First(a => !line.Contains(a));
            player.ResetForPlay();
            player.GameStats.Games = 1;
            line.Add(player);
        }
    }

    /// <summary>The snap's toll: the players on the field lose 1 energy on a pass, 2 otherwise, one more when short of endurance; the team's others get 3 back.</summary>
    private static void SetFatiguePenalty(List<Player> players, Play play, Game game, bool pass)
    {
        Team team = players == OffensivePlayers ? game.OffensiveTeam : game.DefensiveTeam;
        foreach (Player player in team.Players)
        {
            player.Energy = players.Contains(player)
                ? Math.Max(0, player.Energy - (pass ? 1 : 2) - (player.Endurance < 50 ? 1 : 0))
                : Math.Min(100, player.Energy + 3);
        }
    }

    /// <summary>Before a pass, the defenders off the line drop back a further min to max thirds of a yard.</summary>
    private static void SetFieldPositions(Game game, int min, int max)
    {
        foreach (Player defender in DefensivePlayers.Where(a => a.Y > LineOfScrimmage + 5f))
        {
            defender.Y += ActionSequenceBuilder.RandomInt(min, max);
        }
    }

    /// <summary>
    /// Who the play goes to: the team's strategy player, when he is one of the play's ball slots,
    /// half the time; else the primary slot two times in three, else any of the ball slots.
    /// </summary>
    private static Player GetPrimaryReceiverByStrategy(Play play, int strategyPrimaryReceiver)
    {
        List<Player> targets = play.BallSlots.Select(a => OffensivePlayers[a]).ToList();
        Player strategy = targets.FirstOrDefault(a => a.PlayerID == strategyPrimaryReceiver);
        if (strategy != null && ActionSequenceBuilder.RandomInt(1, 100) > 50)
        {
            return strategy;
        }
        return ActionSequenceBuilder.RandomInt(1, 3) < 3 ? targets[0] : targets[ActionSequenceBuilder.RandomInt(0, targets.Count - 1)];
    }

    /// <summary>How the pass looks, 5 to 95: better with the passer's accuracy, the receiver's hands and his room from the nearest defender, worse against a blitz.</summary>
    private static int ProbabilityVisualPass(bool blitz, Player passer, Player receiver, Play defensivePlay, Play offensivePlay, Game game)
    {
        float room = DefensivePlayers.Min(a => a.Distance(receiver));
        int chance = 65 + (int)Math.Min(room, 20f) / 2 + (passer.Accuracy - 50) / 5 + (receiver.Attributes.Hands - 50) / 10 - (blitz ? 10 : 0);
        return ActionSequenceBuilder.Clamp(chance, 5, 95);
    }

    /// <summary>
    /// A flag on one snap in forty, the play then over with the clock stopped: against the
    /// offence ten yards back and the down again, against the defence five yards on and a first
    /// down when that reaches the line to gain; half the distance to the goal when that is less.
    /// </summary>
    private static bool LookForPenalty(Game game, string reason, string kind, int yards, PlayData play)
    {
        if (ActionSequenceBuilder.RandomInt(1, 40) > 1)
        {
            return false;
        }
        if (ActionSequenceBuilder.RandomInt(1, 2) == 1)
        {
            UpdateEndOfPlayData(game, "Penalty on " + game.OffensiveTeam.Name + ", ten yards.", true, play, 0, false);
            LineOfScrimmage = Math.Max(LineOfScrimmage / 2, LineOfScrimmage - 30);
        }
        else
        {
            UpdateEndOfPlayData(game, "Penalty on " + game.DefensiveTeam.Name + ", five yards.", true, play, 0, false);
            LineOfScrimmage = Math.Min(LineOfScrimmage + (300 - LineOfScrimmage) / 2, LineOfScrimmage + 15);
            if (LineOfScrimmage >= FirstDownLine)
            {
                FirstDown();
            }
        }
        BallOutOfBounds = true;
        return true;
    }

    /// <summary>One frame of one offensive player on a run, as ResolvePlay2 does it inline: his next step with a block on the way, else the carrier runs, else he blocks and goes with the carrier; then he moves.</summary>
    private static void RunOffensivePlayer(Player player, Player ballCarrier, int frame, Play play)
    {
        Action action = player.Actions.FirstOrDefault(a => !a.Complete);
        if (action != null)
        {
            player.Block(DefensivePlayers, play);
            player.ExecuteAction(action, frame, play);
        }
        else if (player.HasBall)
        {
            player.Run(DefensivePlayers, frame, play);
        }
        else
        {
            player.Block(DefensivePlayers, play);
            player.TargetPlayer = ballCarrier;
            player.Chase(frame, play);
        }
        player.InternalUpdate();
    }

    /// <summary>
    /// One frame of a defender: held while blocked; else his own next step, unless his man has the
    /// ball, when he drops his steps and goes for him; else after his man. Then he moves.
    /// </summary>
    private static void RunDefender(Player defender, int frame, Play play)
    {
        Action action = defender.Actions.FirstOrDefault(a => !a.Complete);
        if (defender.EngagedInBlock)
        {
            defender.Velocity = System.Drawing.PointF.Empty;
        }
        else if (action != null && (defender.TargetPlayer == null || !defender.TargetPlayer.HasBall))
        {
            defender.ExecuteAction(action, frame, play);
        }
        else
        {
            defender.Actions.ForEach(a => a.Complete = true);
            defender.Chase(frame, play);
        }
        defender.InternalUpdate();
    }

    /// <summary>The man a defender in coverage takes: the nearest receiver on a route, else the nearest player but the passer.</summary>
    private static Player BestZone(Player defender)
    {
        return OffensivePlayers.Skip(1).OrderByDescending(a => a.CurrentAction == RouteRunner).ThenBy(defender.Distance).First();
    }

    /// <summary>The defenders in coverage, who take a man at the snap: every pass assignment but the rushes (1, 6 and 7).</summary>
    private static bool IsZoneCandidate(Player p)
    {
        int assignment = PassAssignment(p);
        return assignment == 0 || (assignment >= 2 && assignment <= 5);
    }

    private static bool IsRightPursuitTarget(Player p)
    {
        return p.X > 90f;
    }

    private static bool IsLeftPursuitTarget(Player p)
    {
        return p.X <= 90f;
    }

    private static float PursuitSortKey(Player p)
    {
        return p.X;
    }

    /// <summary>Whether the tackle holds: 65 times in 100 give or take the tackler's tackling against the carrier's agility, half as often from a block; a miss is marked on the tackler.</summary>
    private static bool PlayerTackled(Game game, Player tackler, Player carrier, Play offensivePlay, Play defensivePlay)
    {
        int chance = ActionSequenceBuilder.Clamp(65 + (tackler.Tackling - carrier.Attributes.Agility) / 4, 30, 95) / (tackler.EngagedInBlock ? 2 : 1);
        if (ActionSequenceBuilder.RandomInt(1, 100) <= chance)
        {
            return true;
        }
        tackler.MissedTackle = true;
        return false;
    }

    /// <summary>The ball comes loose at the tackle 3 times in 200, 4 right after a catch.</summary>
    private static bool FumbleForced(Game game, Player tackler, Player carrier, bool afterCatch)
    {
        return ActionSequenceBuilder.RandomInt(1, 200) <= (afterCatch ? 4 : 3);
    }

    /// <summary>The ball is knocked back: it is spotted up to two yards behind the carrier.</summary>
    private static void LossOfYardage(Game game, Player carrier, PlayData play)
    {
        carrier.Y -= ActionSequenceBuilder.RandomInt(0, 6);
    }

    /// <summary>The defender nearest the receiver.</summary>
    private static Player GetCoveringDefender(Player receiver)
    {
        return DefensivePlayers.OrderBy(receiver.Distance).First();
    }

    /// <summary>The defender nearest the receiver when within three yards of him, else none.</summary>
    private static Player GetInterceptingDefender(Player receiver)
    {
        return DefensivePlayers.Where(a => a.Distance(receiver) < 9f).OrderBy(receiver.Distance).FirstOrDefault();
    }

    /// <summary>Whether the defender at the ball picks it off: 8 times in 100 give or take his hands against the passer's accuracy.</summary>
    private static bool PassIntercepted(Game game, Player interceptor, Player passer)
    {
        return interceptor != null && ActionSequenceBuilder.RandomInt(1, 100) <= ActionSequenceBuilder.Clamp(8 + (interceptor.Attributes.Hands - passer.Accuracy) / 10, 2, 15);
    }

    private static int? SelectPassFrame(PlayerCoordinate c) => c.Frame;
    private static int? SelectInterceptionFrame(PlayerCoordinate c) => SelectPassFrame(c);
    private static int? SelectFumbleFrame(PlayerCoordinate c) => SelectPassFrame(c);
}
