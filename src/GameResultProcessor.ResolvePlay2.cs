/*
 * Simulates one pass play frame by frame and books its outcome, stats and replay coordinates into
 * shared static game state. ResolvePlay2 sets probabilities and fatigue, may swap in a blitz call,
 * snapshots every player's stats into a new PlayData, and checks for a pre-snap penalty before
 * choosing a receiver and a completion threshold. Each pass of the main loop moves the offense
 * (throw, scramble, block or chase), then steers each defender through a lazily built action
 * lookup, then tests tackles, until a touchdown, tackle, sideline exit, interception or throwaway
 * stops it. Afterwards it turns the carrier's Y into yards, writes the description, moves the spot
 * and records rushing, receiving, fumble or turnover results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FootballSim;
using FootballSim.Enums;
using Action = FootballSim.Action;

public static partial class GameResultProcessor
{
    /// <summary>
    /// Maps eight defender action names to the switch cases 0–7 used in the defensive loop; built
    /// on first use and kept for every later call, since it is static. Names not in the map, and
    /// null action names, give the defender no movement call that frame.
    /// </summary>
    private static Dictionary<string, int> defenderActionIndex;

    /// <summary>
    /// Returns early on a pre-snap penalty, an incompletion or drop, a penalty found at the tackle,
    /// a lost fumble or an interception. Only the other paths reach the shared touchdown check and
    /// gameplay-improvement hook at the end.
    /// </summary>
    public static void ResolvePlay2(Game boxGame, Play offensivePlay, Play defensivePlay)
    {
        // Set by an interception or by the tackling defender; it stays null when the loop ends by
        // touchdown or sideline exit, and the descriptions read it only in branches where a tackle
        // ended the play.
        Player tackler = null;
        bool blitz;
        ScenarioType playType;
        PlayCallingPreference defensivePlayPreference;
        // Tracks who holds the ball as it moves from passer to receiver; its predicates later pick
        // fumble-recovery candidates.
        BallCarrierState carrierState = new BallCarrierState();

        // The previous spot is saved before anything moves, and the static BallOutOfBounds flag is
        // cleared because the last play may have left it set.
        previousBaseYardLine = BaseYardLine;
        BallOutOfBounds = false;

        SetProb(offensivePlay, defensivePlay, boxGame);
        // Both sides' fatigue is keyed to the offensive play's Type, not to the defensive play's.
        SetFatiguePenalty(OffensivePlayers, offensivePlay, boxGame, offensivePlay.Type == StringLookup.Get(661671636));
        SetFatiguePenalty(DefensivePlayers, defensivePlay, boxGame, offensivePlay.Type == StringLookup.Get(661671636));

        playType = GetScenarioType(boxGame);

        defensivePlayPreference = ActionSequenceBuilder.CPUDefensiveCalls(boxGame.DefensiveTeam, playType);
        blitz = false;

        // A roll under the team's CoverBlitzRatio replaces the called defense with one for the
        // same formation name. For example, a ratio of 30 swaps in the new call on rolls below 30.
        // The blitz flag then feeds the pass probability, the passer's read bonus and the
        // throwaway chance.
        if (ActionSequenceBuilder.RandomInt(1, 100) < defensivePlayPreference.CoverBlitzRatio)
        {
            string playName = defensivePlay.Formation.ToString();
            defensivePlay = DefensivePlayCaller(boxGame.DefensiveTeam, playName);
            blitz = true;
        }

        // The play record is built and added to GamePlayData before the penalty check, so a play
        // that ends at the snap is still logged.
        PlayData currentPlay = new PlayData
        {
            DisplayTeamID = boxGame.OffensiveTeam.TeamID,
            OffensiveFormation = offensivePlay.Formation.ToString(),
            OffensivePlayName = offensivePlay.Name,
            DefensiveFormation = defensivePlay.Formation.ToString(),
            DefensivePlayName = defensivePlay.Name,
            GameID = boxGame.GameID,
            OffensiveStats = new List<string>(),
            DefensiveStats = new List<string>()
        };

        // Each player's stat line is captured before the play runs, so it shows the state going
        // into this snap.
        foreach (Player p in OffensivePlayers)
        {
            currentPlay.OffensiveStats.Add(p.GameStats.ShortPerformanceDisplay(p, false, false));
        }

        foreach (Player p in DefensivePlayers)
        {
            currentPlay.DefensiveStats.Add(p.GameStats.ShortPerformanceDisplay(p, false, false));
        }

        boxGame.GamePlayData.Add(currentPlay);

        // A pre-snap penalty ends the play with no movement, yardage or stats.
        if (LookForPenalty(boxGame, StringLookup.Get(661671089), StringLookup.Get(661671636), 0, currentPlay))
        {
            return;
        }

        // The first offensive player starts with the ball and is also taken as the passer.
        carrierState.Carrier = OffensivePlayers[0];
        carrierState.Carrier.HasBall = true;

        // A CPU offense with no primary-receiver strategy (value 0) gets one set before the
        // receiver is looked up.
        if (boxGame.OffensiveTeam.CPURun && boxGame.OffensiveTeam.StrategyPrimaryReceiver == 0)
        {
            boxGame.OffensiveTeam.AutoSetStrategy();
        }

        SetFieldPositions(boxGame, 3, 7);

        Player primaryReceiver = GetPrimaryReceiverByStrategy(offensivePlay, boxGame.OffensiveTeam.StrategyPrimaryReceiver);

        Player passer = OffensivePlayers[0];

        // Zone defenders get a starting target before the first frame; the defensive loop may
        // retarget them later.
        foreach (Player t in DefensivePlayers.Where(IsZoneCandidate))
        {
            t.TargetPlayer = BestZone(t);
        }

        // A roll of 1–100 above this threshold fails the pass, so a higher value means a better
        // chance of completion.
        int completionPercentageThreshold = ProbabilityVisualPass(blitz, passer, primaryReceiver, defensivePlay, offensivePlay, boxGame);

        // When personalities are off, the passer's morale is fixed at 90.
        int morale = GameContext.Settings.PersonalitiesEnabled ? passer.Personality.Morale : 90;

        // A smart, experienced passer may look at another receiver, but only when the first
        // target's threshold is 50 or lower. For example, Intelligence 70, Experience 10 and
        // morale 90 give 70 + 10 + 9 = 89, so a 1–200 roll below 89 triggers the second look.
        if (ActionSequenceBuilder.RandomInt(1, 200) < passer.Attributes.Intelligence + passer.Experience + morale / 10 && completionPercentageThreshold < 51)
        {
            Player listener = GetPrimaryReceiverByStrategy(offensivePlay, boxGame.OffensiveTeam.StrategyPrimaryReceiver);

            // The switch is made only if the new target's probability beats the current threshold.
            // The threshold is then computed again for that receiver rather than reusing the
            // compared value.
            if (ProbabilityVisualPass(blitz, passer, listener, defensivePlay, offensivePlay, boxGame) > completionPercentageThreshold)
            {
                primaryReceiver = listener;
                completionPercentageThreshold = ProbabilityVisualPass(blitz, passer, listener, defensivePlay, offensivePlay, boxGame);
            }
            else if (!blitz)
            {
                // When the second look gains nothing and there is no blitz, the passer queues a
                // lateral move of up to 5 units either way at the same Y.
                double targetPlayerZoomOut = 5d;
                passer.Actions.Add(new Action(false, StringLookup.Get(661688813), 0, 0, passer.X + (int)ActionSequenceBuilder.RandomDouble(-targetPlayerZoomOut, targetPlayerZoomOut), passer.Y));
            }
        }

        // Any one of the five flags in the while condition ends the loop. The fumble flag is set
        // only together with tackleMade.
        bool tackleMade = false;
        bool touchDownFlag = false;
        bool outOfBounds = false;
        bool passIsThrown = false;
        bool fumble = false;
        bool interception = false;
        bool throwAway = false;

        // Counts frames from 1; it stamps each recorded coordinate and gates the early-frame
        // defender moves.
        int playDataFrameLimiter = 0;

        while (!touchDownFlag && !tackleMade && !outOfBounds && !interception && !throwAway)
        {
            playDataFrameLimiter++;

            // Jumps update on frames divisible by 2 or 3, so frames 2, 3, 4, 6, 8 and 9 run it,
            // but 1, 5 and 7 do not.
            if (playDataFrameLimiter % 2 == 0 || playDataFrameLimiter % 3 == 0)
            {
                UpdateJumps(boxGame, 1);
            }

            // dPlayer walks the offensive players. Each one runs at most one pending action per
            // frame; otherwise it takes the ball-carrier logic or the block/run/chase logic.
            foreach (Player dPlayer in OffensivePlayers)
            {
                bool actionExecuted = false;

                // Only the first incomplete action executes, and blocking is applied alongside it;
                // the break keeps each player to one action per frame.
                foreach (Action action in dPlayer.Actions.Where(act => !act.Complete))
                {
                    actionExecuted = true;
                    dPlayer.Block(DefensivePlayers, offensivePlay);
                    dPlayer.ExecuteAction(action, playDataFrameLimiter, offensivePlay);
                    break;
                }

                if (!actionExecuted)
                {
                    if (dPlayer.HasBall)
                    {
                        // Before the ball is thrown, the incompletion roll runs on every frame the
                        // carrier has no pending action. The risk therefore builds up across
                        // frames. For example, a threshold of 60 fails on rolls 61–100 in any one
                        // of them.
                        if (!passIsThrown && ActionSequenceBuilder.RandomInt(1, 100) > completionPercentageThreshold)
                        {
                            if (!SuppressStats)
                            {
                                passer.GameStats.PassingAttempts += 1;
                            }

                            // The drop range shrinks as Hands rises. For example, Hands 80 gives a
                            // 1–130 roll, and with Experience 10 the ball is dropped on rolls
                            // 91–130.
                            int dropRange = 210 - primaryReceiver.Attributes.Hands;

                            if (ActionSequenceBuilder.RandomInt(1, dropRange) > primaryReceiver.Attributes.Hands + primaryReceiver.Experience)
                            {
                                // Both incompletion branches record the ball's path from passer to
                                // receiver for the replay.
                                currentPlay.Incompletion = true;
                                currentPlay.BallStart = new PlayerCoordinate { X = Convert.ToInt16(passer.X), Y = Convert.ToInt16(passer.Y) };
                                currentPlay.BallEnd = new PlayerCoordinate { X = Convert.ToInt16(primaryReceiver.X), Y = Convert.ToInt16(primaryReceiver.Y) };

                                if (!SuppressStats)
                                {
                                    primaryReceiver.GameStats.DroppedPasses += 1;
                                }

                                UpdateEndOfPlayData(boxGame, string.Format(StringLookup.Get(661670696), carrierState.Carrier.ShortName, primaryReceiver.ShortName), true, currentPlay, 0, false);
                            }
                            else
                            {
                                currentPlay.Incompletion = true;
                                currentPlay.BallStart = new PlayerCoordinate { X = Convert.ToInt16(passer.X), Y = Convert.ToInt16(passer.Y) };
                                currentPlay.BallEnd = new PlayerCoordinate { X = Convert.ToInt16(primaryReceiver.X), Y = Convert.ToInt16(primaryReceiver.Y) };

                                // On a roll above 60, the defender covering the receiver is named
                                // in the description and credited with a pass defensed.
                                if (ActionSequenceBuilder.RandomInt(1, 100) > 60)
                                {
                                    Player coveringDefender = GetCoveringDefender(primaryReceiver);

                                    if (!SuppressStats)
                                    {
                                        coveringDefender.GameStats.PassesDefensed += 1;
                                    }

                                    UpdateEndOfPlayData(boxGame, string.Format(StringLookup.Get(661670682), carrierState.Carrier.ShortName, primaryReceiver.ShortName, coveringDefender.ShortName), true, currentPlay, 0, false);
                                }
                                else
                                {
                                    UpdateEndOfPlayData(boxGame, string.Format(StringLookup.Get(661670620), carrierState.Carrier.ShortName, primaryReceiver.ShortName), true, currentPlay, 0, false);
                                }
                            }

                            if (boxGame.GameType == GameType.RegularSeason)
                            {
                                // An incompletion resets the completion streak but extends the
                                // no-interception streak.
                                passer.RegularSeasonStreaks.EvaluatePlayerStreakByValue(Streaks.ConsecutiveCompletions, 0, true);
                                passer.RegularSeasonStreaks.EvaluatePlayerStreakByValue(Streaks.ConsecutivePassesNoInt, 1, false);
                            }

                            // The play ends here. It is marked out of bounds, and the touchdown
                            // and improvement checks run with zero yards because the post-loop
                            // yardage code is skipped.
                            BallOutOfBounds = true;
                            LookForTouchDownScenario(boxGame, currentPlay);
                            CheckForGameplayImprovements(boxGame, offensivePlay.Type, passer, 0, null, currentPlay);
                            return;
                        }

                        // Under a blitz, a roll below passer.Intelligence grants a read bonus of
                        // Intelligence / 20; for example, 80 gives 4.
                        int readBonus = 0;

                        if (blitz && passer.Intelligence > ActionSequenceBuilder.RandomInt(1, 100))
                        {
                            readBonus = passer.Intelligence / 20;
                        }

                        // The throw fires when a roll of 1 to Attributes.Intelligence / 4 beats 10
                        // minus the bonus. For example, 80 gives a 1–20 roll that needs 11 or
                        // more, or 7 or more with a bonus of 4. At 40 or below, Intelligence / 4
                        // is at most 10, so a throw then needs a bonus.
                        if (!passIsThrown && 10 - readBonus < ActionSequenceBuilder.RandomInt(1, passer.Attributes.Intelligence / 4))
                        {
                            currentPlay.BallStart = new PlayerCoordinate { X = Convert.ToInt16(passer.X), Y = Convert.ToInt16(passer.Y) };
                            currentPlay.BallEnd = new PlayerCoordinate { X = Convert.ToInt16(primaryReceiver.X), Y = Convert.ToInt16(primaryReceiver.Y) };
                            // MaxFrame uses ?? 0 because no coordinates may have been recorded,
                            // for instance when play display is off.
                            currentPlay.MaxFrame = currentPlay.OffensiveTeam.Max(new Func<PlayerCoordinate, int?>(SelectPassFrame)) ?? 0;

                            // Once thrown, the flag changes how the offense chases, how defenders
                            // pick targets, which penalty string the tackle check uses, and which
                            // description and stat branch runs after the loop.
                            passIsThrown = true;

                            // A QB hit for each defender within two yards of the passer as the ball leaves.
                            foreach (Player rusher in DefensivePlayers.Where(a => a.Distance(passer) < 6f))
                            {
                                if (!SuppressStats)
                                {
                                    rusher.GameStats.QBHits += 1;
                                }
                            }

                            // The ball moves to the receiver at once, and carrierState follows it
                            // so the tackle and boundary checks track the receiver. Clearing the
                            // receiver's actions sends it straight to carrier logic next frame.
                            // The catch costs 13 − Endurance / 10 energy; for example, Endurance
                            // 70 costs 6.
                            passer.HasBall = false;
                            primaryReceiver.HasBall = true;
                            primaryReceiver.Energy -= 13 - primaryReceiver.Endurance / 10;
                            carrierState.Carrier = primaryReceiver;
                            primaryReceiver.Actions.Clear();

                            Player interceptor = GetInterceptingDefender(primaryReceiver);

                            if (PassIntercepted(boxGame, interceptor, passer))
                            {
                                currentPlay.BallStart = new PlayerCoordinate { X = Convert.ToInt16(passer.X), Y = Convert.ToInt16(passer.Y) };
                                currentPlay.BallEnd = new PlayerCoordinate { X = Convert.ToInt16(interceptor.X), Y = Convert.ToInt16(interceptor.Y) };
                                currentPlay.MaxFrame = currentPlay.OffensiveTeam.Max(new Func<PlayerCoordinate, int?>(SelectInterceptionFrame)) ?? 0;

                                // The interceptor is marked as holding the ball, which the
                                // post-loop turnover code finds through DefensivePlayers.First(p
                                // => p.HasBall). It is also stored as tackler for DisplayTurnover.
                                interceptor.HasBall = true;
                                tackler = interceptor;

                                if (!SuppressStats)
                                {
                                    interceptor.GameStats.Interceptions += 1;
                                    interceptor.GameStats.PassesDefensed += 1;
                                    passer.GameStats.PassingAttempts += 1;
                                    passer.GameStats.PassingInterceptions += 1;
                                }

                                // Setting interception ends the loop after this frame and skips
                                // the defender and tackle phase. carrierState still points at the
                                // intended receiver.
                                interception = true;
                                currentPlay.Interception = true;

                                if (boxGame.GameType == GameType.RegularSeason)
                                {
                                    passer.RegularSeasonStreaks.EvaluatePlayerStreakByValue(Streaks.ConsecutiveCompletions, 0, true);
                                    passer.RegularSeasonStreaks.EvaluatePlayerStreakByValue(Streaks.ConsecutivePassesNoInt, 0, true);
                                }
                            }
                        }
                        else if (!passIsThrown)
                        {
                            // Leadership defaults to 80 when personalities are off.
                            int leadership = GameContext.Settings.PersonalitiesEnabled ? dPlayer.Personality.Leadership : 80;

                            // A scramble is queued when a 1–300 roll exceeds leadership +
                            // Intelligence + Experience. For example, 80 + 70 + 10 = 160, so rolls
                            // 161–300 scramble. The range uses integer division: Intelligence 70
                            // gives 15 − 7 = 8 units either way.
                            if (ActionSequenceBuilder.RandomInt(1, 300) > leadership + dPlayer.Attributes.Intelligence + dPlayer.Experience)
                            {
                                double scrambleRange = 15 - dPlayer.Attributes.Intelligence / 10;
                                dPlayer.Actions.Add(new Action(false, StringLookup.Get(661688813), 0, 0, dPlayer.X + (int)ActionSequenceBuilder.RandomDouble(-scrambleRange, scrambleRange), dPlayer.Y));
                            }
                        }

                        // The carrier runs every frame it has no pending action, whether it is the
                        // passer before the throw or the receiver after.
                        dPlayer.Run(DefensivePlayers, playDataFrameLimiter, offensivePlay);
                    }
                    else
                    {
                        dPlayer.Block(DefensivePlayers, offensivePlay);

                        // Before the throw, players whose current action matches the looked-up
                        // name run their route; everyone else, and every non-carrier after the
                        // throw, chases the carrier.
                        if (!dPlayer.HasBall && !passIsThrown && dPlayer.CurrentAction.Equals(StringLookup.Get(661670535)))
                        {
                            dPlayer.Run(DefensivePlayers, playDataFrameLimiter, offensivePlay);
                        }
                        else
                        {
                            dPlayer.TargetPlayer = carrierState.Carrier;
                            dPlayer.Chase(playDataFrameLimiter, offensivePlay);
                        }
                    }
                }

                // InternalUpdate runs for every offensive player each frame, before the recording
                // filter below, so skipping a frame's coordinate never skips the update.
                dPlayer.InternalUpdate();

                // Coordinates are recorded only when a human side, a CPU-off team, a Practice or
                // Career league, or a bowl game is involved, and play display is enabled.
                if (boxGame.HomeTeam.CallPlays || boxGame.AwayTeam.CallPlays || !boxGame.HomeTeam.CPURun || !boxGame.AwayTeam.CPURun || GameContext.Settings.LeagueType == LeagueType.Practice || GameContext.Settings.LeagueType == LeagueType.Career || boxGame.GameType == GameType.BowlGame)
                {
                    if (!GameContext.Settings.DisablePlayDisplay)
                    {
                        // After frame 1, a player whose velocity is nearly zero on both axes gets
                        // no coordinate that frame; the continue only skips the recording.
                        if (playDataFrameLimiter != 1 && ActionSequenceBuilder.NearlyEqual(dPlayer.Velocity.X, 0f) && ActionSequenceBuilder.NearlyEqual(dPlayer.Velocity.Y, 0f))
                        {
                            continue;
                        }

                        // After an interception, no offensive coordinate is marked as holding the
                        // ball.
                        PlayerCoordinate offensiveCoordinate = new PlayerCoordinate
                        {
                            PlayerID = dPlayer.PlayerID,
                            HasBall = !interception && dPlayer.PlayerID == carrierState.Carrier.PlayerID,
                            X = Convert.ToInt16(dPlayer.X),
                            Y = Convert.ToInt16(dPlayer.Y),
                            Frame = Convert.ToInt16(playDataFrameLimiter)
                        };
                        currentPlay.OffensiveTeam.Add(offensiveCoordinate);
                    }
                }
            }

            // Y of 300 or more is a touchdown. X at or beyond 0 or 180 is out of bounds, which
            // also sets the shared BallOutOfBounds flag.
            if (carrierState.Carrier.Y >= 300f)
            {
                touchDownFlag = true;
            }

            if (carrierState.Carrier.X >= 180f || carrierState.Carrier.X <= 0f)
            {
                BallOutOfBounds = true;
                outOfBounds = true;
            }

            // Defenders move, and tackles are tested, only on frames where the play is still live
            // after the offensive phase.
            if (!touchDownFlag && !outOfBounds && !interception)
            {
                foreach (Player dt in DefensivePlayers)
                {
                    // MissedTackle is cleared every frame, before any tackle attempt.
                    dt.MissedTackle = false;
                    bool tacklerDirection = false;

                    // A defender past X 90, the midpoint of the 0–180 width, is treated as on the
                    // right side for its sideline and pursuit choices.
                    if (dt.X > 90f)
                    {
                        tacklerDirection = true;
                    }

                    string actionName = dt.CurrentAction;

                    if (actionName != null)
                    {
                        // The map is built once with Add, so two lookups returning the same name
                        // would throw there.
                        if (defenderActionIndex == null)
                        {
                            Dictionary<string, int> actionIndex = new Dictionary<string, int>(8);
                            actionIndex.Add(StringLookup.Get(661671042), 0);
                            actionIndex.Add(StringLookup.Get(661671021), 1);
                            actionIndex.Add(StringLookup.Get(661671066), 2);
                            actionIndex.Add(StringLookup.Get(661670980), 3);
                            actionIndex.Add(StringLookup.Get(661670991), 4);
                            actionIndex.Add(StringLookup.Get(661670994), 5);
                            actionIndex.Add(StringLookup.Get(661671025), 6);
                            actionIndex.Add(StringLookup.Get(661670945), 7);
                            defenderActionIndex = actionIndex;
                        }

                        int assignment;

                        if (defenderActionIndex.TryGetValue(actionName, out assignment))
                        {
                            switch (assignment)
                            {
                                // Once the receiver has the ball it becomes the target. Otherwise
                                // the defender switches to the carrier only past the line of
                                // scrimmage, and keeps its previous target otherwise.
                                case 0:
                                    {
                                        if (primaryReceiver.HasBall)
                                        {
                                            dt.TargetPlayer = primaryReceiver;
                                        }
                                        else if (carrierState.Carrier.Y > LineOfScrimmage)
                                        {
                                            dt.TargetPlayer = carrierState.Carrier;
                                        }

                                        RunDefender(dt, playDataFrameLimiter, offensivePlay);
                                        break;
                                    }
                                case 1:
                                    {
                                        // This assignment always follows the ball: the receiver
                                        // once it has caught the pass, otherwise the current
                                        // carrier.
                                        dt.TargetPlayer = primaryReceiver.HasBall ? primaryReceiver : carrierState.Carrier;
                                        RunDefender(dt, playDataFrameLimiter, offensivePlay);
                                        break;
                                    }
                                case 2:
                                    {
                                        // The order of checks matters. A caught pass overrides the
                                        // roll; rolls of 65 and up queue a small random shift on
                                        // both axes, rolls under 10 re-pick a zone, and the rest
                                        // chase a carrier past the line.
                                        int defZone = ActionSequenceBuilder.RandomInt(1, 100);

                                        if (primaryReceiver.HasBall)
                                        {
                                            dt.TargetPlayer = primaryReceiver;
                                        }
                                        else if (defZone >= 65)
                                        {
                                            dt.Actions.Add(new Action(false, StringLookup.Get(661670960), 0, 2,
                                                -2 + ActionSequenceBuilder.RandomInt(0, 4),
                                                -2 + ActionSequenceBuilder.RandomInt(0, 4)));
                                        }
                                        else if (defZone < 10)
                                        {
                                            dt.TargetPlayer = BestZone(dt);
                                        }
                                        else if (carrierState.Carrier.Y > LineOfScrimmage)
                                        {
                                            dt.TargetPlayer = carrierState.Carrier;
                                        }

                                        RunDefender(dt, playDataFrameLimiter, offensivePlay);
                                        break;
                                    }
                                case 3:
                                    {
                                        // For the first nine frames before a catch, the defender
                                        // moves 25 units toward its own sideline. After that it
                                        // pursues the outermost suitable offensive player on its
                                        // side, and it takes the receiver once the ball is caught.
                                        if (!primaryReceiver.HasBall && playDataFrameLimiter < 10)
                                        {
                                            if (tacklerDirection)
                                            {
                                                dt.Actions.Add(new Action(false, StringLookup.Get(661670960), 0, 6, 25f, 0f));
                                            }
                                            else
                                            {
                                                dt.Actions.Add(new Action(false, StringLookup.Get(661670960), 0, 6, -25f, 0f));
                                            }
                                        }
                                        else if (!primaryReceiver.HasBall)
                                        {
                                            // Any exception during the pursuit search falls back
                                            // to a zone target. A null result keeps the old
                                            // target.
                                            try
                                            {
                                                Player tacklerClosest = null;

                                                if (tacklerDirection)
                                                {
                                                    tacklerClosest = OffensivePlayers.OrderByDescending(po => po.X).FirstOrDefault(IsRightPursuitTarget);
                                                }

                                                if (!tacklerDirection)
                                                {
                                                    tacklerClosest = OffensivePlayers.OrderBy(new Func<Player, float>(PursuitSortKey)).FirstOrDefault(IsLeftPursuitTarget);
                                                }

                                                if (tacklerClosest != null)
                                                {
                                                    dt.TargetPlayer = tacklerClosest;
                                                }
                                            }
                                            catch
                                            {
                                                dt.TargetPlayer = BestZone(dt);
                                            }
                                        }
                                        else
                                        {
                                            dt.TargetPlayer = primaryReceiver;
                                        }

                                        RunDefender(dt, playDataFrameLimiter, offensivePlay);
                                        break;
                                    }
                                case 4:
                                    {
                                        // Before the throw and before frame 6, the defender moves
                                        // vertically to 20 units past the line. The move is
                                        // signed: at Y 50 with the line at 20 it moves −10 to
                                        // reach 40. After that it drops into its best zone, and
                                        // after the throw it takes the receiver.
                                        if (passIsThrown)
                                        {
                                            dt.TargetPlayer = primaryReceiver;
                                        }
                                        else if (playDataFrameLimiter < 6)
                                        {
                                            if (dt.Y >= LineOfScrimmage + 20)
                                            {
                                                dt.Actions.Add(new Action(false, StringLookup.Get(661670960), 0, 2, 0f, -(dt.Y - (LineOfScrimmage + 20))));
                                            }
                                            else
                                            {
                                                dt.Actions.Add(new Action(false, StringLookup.Get(661670960), 0, 2, 0f, LineOfScrimmage + 20 - dt.Y));
                                            }
                                        }
                                        else
                                        {
                                            dt.TargetPlayer = BestZone(dt);
                                        }

                                        RunDefender(dt, playDataFrameLimiter, offensivePlay);
                                        break;
                                    }
                                case 5:
                                    {
                                        // This works like the previous case but with a depth of 35
                                        // units and a window that lasts until frame 8.
                                        if (passIsThrown)
                                        {
                                            dt.TargetPlayer = primaryReceiver;
                                        }
                                        else if (!passIsThrown && playDataFrameLimiter < 8)
                                        {
                                            if (dt.Y >= LineOfScrimmage + 35)
                                            {
                                                dt.Actions.Add(new Action(false, StringLookup.Get(661670960), 0, 3, 0f, -(dt.Y - (LineOfScrimmage + 35))));
                                            }
                                            else
                                            {
                                                dt.Actions.Add(new Action(false, StringLookup.Get(661670960), 0, 3, 0f, LineOfScrimmage + 35 - dt.Y));
                                            }
                                        }
                                        else
                                        {
                                            dt.TargetPlayer = BestZone(dt);
                                        }

                                        RunDefender(dt, playDataFrameLimiter, offensivePlay);
                                        break;
                                    }
                                case 6:
                                    {
                                        // This assignment targets the passer on every frame, even
                                        // after the throw.
                                        dt.TargetPlayer = passer;
                                        RunDefender(dt, playDataFrameLimiter, offensivePlay);
                                        break;
                                    }
                                case 7:
                                    {
                                        // After a catch, the target is the receiver. Before it, a
                                        // roll over 40 targets the passer and anything else
                                        // targets the second offensive player.
                                        dt.TargetPlayer = primaryReceiver.HasBall ? primaryReceiver : ActionSequenceBuilder.RandomInt(1, 100) > 40 ? passer : OffensivePlayers[1];
                                        RunDefender(dt, playDataFrameLimiter, offensivePlay);
                                        break;
                                    }
                            }
                        }
                    }

                    // Defensive coordinates use the same recording gate and still-player filter as
                    // the offense. Here, HasBall is true only if the defender holds the ball.
                    if (boxGame.HomeTeam.CallPlays || boxGame.AwayTeam.CallPlays || !boxGame.HomeTeam.CPURun || !boxGame.AwayTeam.CPURun || GameContext.Settings.LeagueType == LeagueType.Practice || GameContext.Settings.LeagueType == LeagueType.Career || boxGame.GameType == GameType.BowlGame)
                    {
                        if (!GameContext.Settings.DisablePlayDisplay)
                        {
                            if (playDataFrameLimiter != 1 && ActionSequenceBuilder.NearlyEqual(dt.Velocity.X, 0f) && ActionSequenceBuilder.NearlyEqual(dt.Velocity.Y, 0f))
                            {
                                continue;
                            }

                            PlayerCoordinate upComingPlayerCoordinate = new PlayerCoordinate
                            {
                                PlayerID = dt.PlayerID,
                                HasBall = dt.PlayerID == carrierState.Carrier.PlayerID,
                                X = Convert.ToInt16(dt.X),
                                Y = Convert.ToInt16(dt.Y),
                                Frame = Convert.ToInt16(playDataFrameLimiter)
                            };
                            currentPlay.DefensiveTeam.Add(upComingPlayerCoordinate);
                        }
                    }
                }

                // Tackles are tested each live frame. The first defender that collides with the
                // carrier and wins PlayerTackled resolves the play, and the loop breaks.
                foreach (Player tacklePlayer in DefensivePlayers)
                {
                    if (carrierState.Carrier.CollidesWith(tacklePlayer) && PlayerTackled(boxGame, tacklePlayer, carrierState.Carrier, offensivePlay, defensivePlay))
                    {
                        if (passIsThrown)
                        {
                            // The penalty check receives yards from the carrier's capped Y. For
                            // example, Y 150 with the line at 120 gives 10. The second string
                            // differs for pass and non-pass tackles, and a penalty ends the play
                            // here.
                            if (LookForPenalty(boxGame, StringLookup.Get(661670919), StringLookup.Get(661671636), (int)((Math.Min(300d, carrierState.Carrier.Y) - LineOfScrimmage) / 3d), currentPlay))
                            {
                                return;
                            }
                        }
                        else
                        {
                            if (LookForPenalty(boxGame, StringLookup.Get(661670919), StringLookup.Get(661671647), (int)((Math.Min(300d, carrierState.Carrier.Y) - LineOfScrimmage) / 3d), currentPlay))
                            {
                                return;
                            }
                        }

                        // A tackle after the throw counts as a completed pass: the defender gets a
                        // tackle, plus a tackle for loss if behind the line, and both passer
                        // streaks continue.
                        if (passIsThrown)
                        {
                            tackler = tacklePlayer;

                            if (!SuppressStats)
                            {
                                tacklePlayer.GameStats.Tackles += 1;

                                if (carrierState.Carrier.Y < LineOfScrimmage)
                                {
                                    tacklePlayer.GameStats.TacklesForLoss += 1;
                                }
                            }

                            if (boxGame.GameType == GameType.RegularSeason)
                            {
                                passer.RegularSeasonStreaks.EvaluatePlayerStreakByValue(Streaks.ConsecutiveCompletions, 1, false);
                                passer.RegularSeasonStreaks.EvaluatePlayerStreakByValue(Streaks.ConsecutivePassesNoInt, 1, false);
                            }
                        }
                        else
                        {
                            // A carrier at Y 1 or less is pushed forward a random 0–6 units before
                            // the sack math runs.
                            if (carrierState.Carrier.Y <= 1f)
                            {
                                carrierState.Carrier.Y += ActionSequenceBuilder.RandomInt(0, 6);
                            }

                            // Only a passer caught behind the line faces a sack-or-throwaway
                            // choice. Any other non-pass tackle is a plain tackle.
                            if (ReferenceEquals(passer, carrierState.Carrier) && carrierState.Carrier.Y < LineOfScrimmage)
                            {
                                // tacklerChance is the chance of a sack rather than a throwaway.
                                // It starts at 90 and drops for Intelligence 95+ (to 80) or 90+
                                // (to 85).
                                int tacklerChance = 90;

                                if (passer.Attributes.Intelligence >= 95)
                                {
                                    tacklerChance = 80;
                                }
                                else if (passer.Attributes.Intelligence >= 90)
                                {
                                    tacklerChance = 85;
                                }
                                else if (passer.Attributes.Intelligence >= 80)
                                {
                                    tacklerChance = 90;
                                }

                                // A blitz read by a passer with Intelligence above 70 cuts the
                                // chance by Intelligence / 6 when a roll up to that Intelligence
                                // beats 50. For example, Intelligence 90 cuts it by 15.
                                if (blitz && passer.Attributes.Intelligence > 70 && ActionSequenceBuilder.RandomInt(1, passer.Attributes.Intelligence) > 50)
                                {
                                    tacklerChance -= passer.Attributes.Intelligence / 6;
                                }

                                // A passer outside X 70–110, or more than 25 units behind the
                                // line, loses another 5.
                                if (passer.X > 110f || passer.X < 70f || LineOfScrimmage - passer.Y > 25f)
                                {
                                    tacklerChance -= 5;
                                }

                                // The result is 0 when the passer's team leads and 1 when it is
                                // tied or behind, checked from the away or home side as
                                // appropriate.
                                int passerTeamMatchesTeam = passer.TeamID == boxGame.AwayTeamID ? boxGame.AwayScore > boxGame.HomeScore ? 0 : 1 : boxGame.AwayScore < boxGame.HomeScore ? 0 : 1;
                                bool inLosingOrTiedOrNotInWinningPosition = passerTeamMatchesTeam != 0;

                                // In the 4th quarter, with BaseYardLine under 120, not leading and
                                // before 4th down, the chance drops by 10.
                                if (CurrentQuarter == 4 && BaseYardLine < 120 && inLosingOrTiedOrNotInWinningPosition && CurrentDown < 4)
                                {
                                    tacklerChance -= 10;
                                }

                                // Throwaways happen only on 1st and 2nd down. For example,
                                // Intelligence 92 gives 85; a blitz read makes it 70, and being
                                // outside the pocket makes it 65, so rolls 66–100 throw the ball
                                // away. A throwaway still counts an attempt and ends the loop.
                                if (CurrentDown < 3 && ActionSequenceBuilder.RandomInt(1, 100) > tacklerChance)
                                {
                                    throwAway = true;
                                    BallOutOfBounds = true;

                                    if (!SuppressStats)
                                    {
                                        passer.GameStats.PassingAttempts += 1;
                                    }
                                }
                                else
                                {
                                    if (!SuppressStats)
                                    {
                                        tacklePlayer.GameStats.Tackles += 1;
                                        tacklePlayer.GameStats.Sacks += 1;
                                        passer.GameStats.WasSacked += 1;
                                    }

                                    // A sack is charged to the blocker only when one is set and
                                    // plays C, G, T, FB, TE or RB.
                                    if (tacklePlayer.BlockedBy != null)
                                    {
                                        if (tacklePlayer.BlockedBy.Position == Position.C || tacklePlayer.BlockedBy.Position == Position.G || tacklePlayer.BlockedBy.Position == Position.T || tacklePlayer.BlockedBy.Position == Position.FB || tacklePlayer.BlockedBy.Position == Position.TE || tacklePlayer.BlockedBy.Position == Position.RB)
                                        {
                                            if (!SuppressStats)
                                            {
                                                tacklePlayer.BlockedBy.GameStats.SacksAllowed += 1;
                                            }
                                        }
                                    }

                                    LossOfYardage(boxGame, passer, currentPlay);
                                }
                            }
                            else if (!SuppressStats)
                            {
                                tacklePlayer.GameStats.Tackles += 1;

                                if (carrierState.Carrier.Y < LineOfScrimmage)
                                {
                                    tacklePlayer.GameStats.TacklesForLoss += 1;
                                }
                            }

                            tackler = tacklePlayer;
                        }

                        // The tackle ends the loop. A fumble is checked unless the play was a
                        // throwaway or an interception.
                        tackleMade = true;

                        if (interception || throwAway || !FumbleForced(boxGame, tacklePlayer, carrierState.Carrier, passIsThrown))
                        {
                            break;
                        }

                        // On a forced fumble, both sides' fumble stats are booked and
                        // LossOfYardage runs on the carrier; recovery is decided after the loop.
                        currentPlay.Fumble = true;
                        tackler = tacklePlayer;

                        if (!SuppressStats)
                        {
                            tacklePlayer.GameStats.ForcedFumbles += 1;
                            carrierState.Carrier.GameStats.Fumbles += 1;
                        }

                        fumble = true;
                        LossOfYardage(boxGame, carrierState.Carrier, currentPlay);
                        break;
                    }
                    else
                    {
                        // Defenders that did not make the tackle may break their block: a 1–100
                        // roll under Strength frees them.
                        if (ActionSequenceBuilder.RandomInt(1, 100) < tacklePlayer.Attributes.Strength)
                        {
                            tacklePlayer.EngagedInBlock = false;
                        }
                    }
                }
            }
        }

        // Yards are the capped carrier Y minus the line of scrimmage, divided by 3 and truncated
        // toward zero. For example, Y 200 with the line at 140 gives 20, and Y 130 with the line
        // at 140 gives −3.
        int yardageGained = (int)((Math.Min(300d, carrierState.Carrier.Y) - LineOfScrimmage) / 3d);

        if (throwAway)
        {
            yardageGained = 0;
        }

        // A play that truncates to 0 yards but scores or reaches the first-down line is credited
        // with 1 yard.
        if (yardageGained == 0)
        {
            if (touchDownFlag || carrierState.Carrier.Y >= FirstDownLine)
            {
                yardageGained = 1;
            }
        }

        // Plays of 60 yards or more are saved as highlights only outside regular-season,
        // exhibition and senior-bowl games, and only when play display is on.
        if (!GameContext.Settings.DisablePlayDisplay && yardageGained >= 60 && boxGame.GameType != GameType.RegularSeason && boxGame.GameType != GameType.Exhibition && boxGame.GameType != GameType.SeniorBowl)
        {
            GameContext.Settings.GameHighlights.Add(currentPlay);
        }

        // Plays with no throw are described by where the carrier ended: past the line with zero
        // yards, behind the line (sideline exit, throwaway or sack), or a gain. Within each group
        // the ending is out of bounds, tackled or touchdown.
        if (!passIsThrown)
        {
            if (yardageGained == 0 && carrierState.Carrier.Y > LineOfScrimmage)
            {
                if (outOfBounds)
                {
                    UpdateEndOfPlayData(boxGame, string.Format(StringLookup.Get(661670935), carrierState.Carrier.ShortName), true, currentPlay, yardageGained, false);
                }
                else if (!touchDownFlag)
                {
                    UpdateEndOfPlayData(boxGame, string.Format(StringLookup.Get(661670899), carrierState.Carrier.ShortName, tackler.ShortName), true, currentPlay, yardageGained, false);
                }
                else
                {
                    UpdateEndOfPlayData(boxGame, string.Format(StringLookup.Get(661670935), carrierState.Carrier.ShortName), true, currentPlay, yardageGained, false);
                }
            }
            else if (carrierState.Carrier.Y < LineOfScrimmage)
            {
                if (outOfBounds)
                {
                    UpdateEndOfPlayData(boxGame, string.Format(StringLookup.Get(661670550), carrierState.Carrier.ShortName, yardageGained), true, currentPlay, yardageGained, false);
                }
                else if (throwAway)
                {
                    currentPlay.Incompletion = true;
                    currentPlay.BallStart = new PlayerCoordinate { X = Convert.ToInt16(carrierState.Carrier.X), Y = Convert.ToInt16(carrierState.Carrier.Y) };
                    // The throwaway ball lands on the sideline of the carrier's half, 35 units
                    // downfield of where it was thrown.
                    currentPlay.BallEnd = new PlayerCoordinate
                    {
                        X = carrierState.Carrier.X > 90f ? 180 : 0,
                        Y = Convert.ToInt16(carrierState.Carrier.Y + 35f)
                    };

                    UpdateEndOfPlayData(boxGame, string.Format(StringLookup.Get(661670509), carrierState.Carrier.ShortName), true, currentPlay, yardageGained, false);
                }
                else if (!touchDownFlag)
                {
                    currentPlay.Sack = true;
                    // Both sack branches use the same description, whether or not the play reached
                    // the end zone.
                    UpdateEndOfPlayData(boxGame, string.Format(StringLookup.Get(661670495), carrierState.Carrier.ShortName, yardageGained, tackler), true, currentPlay, yardageGained, false);
                }
                else
                {
                    currentPlay.Sack = true;
                    UpdateEndOfPlayData(boxGame, string.Format(StringLookup.Get(661670495), carrierState.Carrier.ShortName, yardageGained, tackler), true, currentPlay, yardageGained, false);
                }
            }
            else if (outOfBounds)
            {
                UpdateEndOfPlayData(boxGame, string.Format(StringLookup.Get(661670830), carrierState.Carrier.ShortName, yardageGained), true, currentPlay, yardageGained, false);
            }
            else if (!touchDownFlag)
            {
                UpdateEndOfPlayData(boxGame, string.Format(StringLookup.Get(661670797), carrierState.Carrier.ShortName, yardageGained, tackler.ShortName), true, currentPlay, yardageGained, false);
            }
            else
            {
                UpdateEndOfPlayData(boxGame, string.Format(StringLookup.Get(661670830), carrierState.Carrier.ShortName, yardageGained), true, currentPlay, yardageGained, false);
            }
        }
        else if (yardageGained == 0 && carrierState.Carrier.Y > LineOfScrimmage)
        {
            if (outOfBounds)
            {
                UpdateEndOfPlayData(boxGame, string.Format(StringLookup.Get(661670407), passer.ShortName, primaryReceiver.ShortName), true, currentPlay, yardageGained, false);
            }
            else if (!touchDownFlag && !interception)
            {
                UpdateEndOfPlayData(boxGame, string.Format(StringLookup.Get(661670396), passer.ShortName, primaryReceiver.ShortName, tackler.ShortName), true, currentPlay, yardageGained, false);
            }
            else if (!interception)
            {
                UpdateEndOfPlayData(boxGame, string.Format(StringLookup.Get(661670407), passer.ShortName, primaryReceiver.ShortName), true, currentPlay, yardageGained, false);
            }
            else
            {
                UpdateEndOfPlayData(boxGame, string.Format(StringLookup.Get(661670328), passer.ShortName, primaryReceiver.ShortName), true, currentPlay, yardageGained, false);
            }
        }
        else if (outOfBounds)
        {
            UpdateEndOfPlayData(boxGame, string.Format(StringLookup.Get(661670291), passer.ShortName, primaryReceiver.ShortName, yardageGained), true, currentPlay, yardageGained, false);
        }
        else if (!touchDownFlag && !interception)
        {
            UpdateEndOfPlayData(boxGame, string.Format(StringLookup.Get(661670211), passer.ShortName, primaryReceiver.ShortName, yardageGained, tackler.ShortName), true, currentPlay, yardageGained, false);
        }
        else if (!interception)
        {
            UpdateEndOfPlayData(boxGame, string.Format(StringLookup.Get(661670291), passer.ShortName, primaryReceiver.ShortName, yardageGained), true, currentPlay, yardageGained, false);
        }
        else
        {
            UpdateEndOfPlayData(boxGame, string.Format(StringLookup.Get(661670328), passer.ShortName, primaryReceiver.ShortName), true, currentPlay, yardageGained, false);
        }

        // A touchdown puts the line of scrimmage at the goal value 300; otherwise the spot
        // advances by the yards gained.
        if (touchDownFlag)
        {
            LineOfScrimmage = 300;
        }
        else
        {
            AdvanceToNewSpot(yardageGained);
        }

        if (!passIsThrown)
        {
            // Rushing stats skip throwaways. The thresholds are strict, so a 40-yard run adds
            // Rush20 but not Rush40.
            if (!throwAway && !SuppressStats)
            {
                carrierState.Carrier.GameStats.RushingAttempts += 1;
                carrierState.Carrier.GameStats.RushingYards += yardageGained;

                if (yardageGained > 20)
                {
                    carrierState.Carrier.GameStats.Rush20 += 1;
                }

                if (yardageGained > 40)
                {
                    carrierState.Carrier.GameStats.Rush40 += 1;
                }
            }

            if (fumble)
            {
                // The recovering player is drawn at random from both teams' players that pass the
                // carrier state's recovery filter.
                IEnumerable<Player> allPlayers = OffensivePlayers.Concat(DefensivePlayers);
                List<Player> playerFilter = allPlayers.Where(carrierState.IsFumbleRecoveryCandidate).ToList();
                Player recoveringPlayer = playerFilter[ActionSequenceBuilder.RandomInt(0, playerFilter.Count - 1)];

                if (!GameContext.Settings.DisablePlayDisplay)
                {
                    // For the replay, ball possession in the frames the highlight predicates
                    // select is reassigned to the recovering player.
                    HighlightContext highlight = new HighlightContext();
                    highlight.CarrierState = carrierState;
                    highlight.DefensiveMaxFrame = currentPlay.DefensiveTeam.Max(new Func<PlayerCoordinate, int?>(SelectFumbleFrame)) ?? 0;
                    highlight.OffensiveMaxFrame = currentPlay.OffensiveTeam.Max(pc => (int?)pc.Frame) ?? 0;

                    foreach (PlayerCoordinate playerCoordinate in currentPlay.DefensiveTeam.Where(highlight.IsRecoveryDefensiveFrame))
                    {
                        playerCoordinate.HasBall = playerCoordinate.PlayerID == recoveringPlayer.PlayerID;
                    }

                    foreach (PlayerCoordinate playerCoordinate in currentPlay.OffensiveTeam.Where(highlight.IsRecoveryOffensiveFrame))
                    {
                        playerCoordinate.HasBall = playerCoordinate.PlayerID == recoveringPlayer.PlayerID;
                    }
                }

                if (!SuppressStats)
                {
                    recoveringPlayer.GameStats.RecoveredFumbles += 1;
                }

                // If the offense recovers, a description is added and the play continues to the
                // touchdown check. If the defense recovers, the fumble counts as lost, possession
                // switches, and the method returns.
                if (OffensivePlayers.Contains(recoveringPlayer))
                {
                    AddPlayDescription(boxGame, string.Format(StringLookup.Get(661670771), carrierState.Carrier.ShortName, recoveringPlayer.ShortName), currentPlay);
                }
                else
                {
                    if (!SuppressStats)
                    {
                        carrierState.Carrier.GameStats.FumblesLost += 1;
                    }

                    SwitchOffensiveAndDefensiveTeams(boxGame);
                    DisplayTurnover(boxGame, recoveringPlayer, StringLookup.Get(661670747), currentPlay);
                    return;
                }
            }
        }
        else if (interception)
        {
            // For an interception replay, the turnover frames are re-marked so the interceptor,
            // found by HasBall, holds the ball.
            if (!GameContext.Settings.DisablePlayDisplay)
            {
                TurnoverContext turnover = new TurnoverContext();
                turnover.CarrierState = carrierState;
                Player interceptor = DefensivePlayers.First(p => p.HasBall);
                turnover.DefensiveMaxFrame = currentPlay.DefensiveTeam.Max(pc => (int?)pc.Frame) ?? 0;
                turnover.OffensiveMaxFrame = currentPlay.OffensiveTeam.Max(pc => (int?)pc.Frame) ?? 0;

                foreach (PlayerCoordinate playerCoordinate in currentPlay.DefensiveTeam.Where(turnover.IsTurnoverDefensiveFrame))
                {
                    playerCoordinate.HasBall = playerCoordinate.PlayerID == interceptor.PlayerID;
                }

                foreach (PlayerCoordinate playerCoordinate in currentPlay.OffensiveTeam.Where(turnover.IsTurnoverOffensiveFrame))
                {
                    playerCoordinate.HasBall = playerCoordinate.PlayerID == interceptor.PlayerID;
                }
            }

            // Possession switches before DisplayTurnover, which receives the interceptor stored in
            // tackler.
            SwitchOffensiveAndDefensiveTeams(boxGame);
            DisplayTurnover(boxGame, tackler, StringLookup.Get(661670146), currentPlay);
            return;
        }
        else if (!touchDownFlag)
        {
            // A completed pass credits the catch to the current carrier and the attempt,
            // completion and yards to the passer. The >20 and >40 buckets and the longest-play
            // records are updated together.
            if (!SuppressStats)
            {
                carrierState.Carrier.GameStats.Catches += 1;
                carrierState.Carrier.GameStats.ReceivingYards += yardageGained;

                passer.GameStats.PassingAttempts += 1;
                passer.GameStats.PassingCompletions += 1;
                passer.GameStats.PassingYards += yardageGained;

                if (yardageGained > 20)
                {
                    carrierState.Carrier.GameStats.Rec20 += 1;
                    passer.GameStats.Pass20 += 1;
                }

                if (yardageGained > 40)
                {
                    carrierState.Carrier.GameStats.Rec40 += 1;
                    passer.GameStats.Pass40 += 1;
                }

                if (yardageGained > carrierState.Carrier.GameStats.LongestCatch)
                {
                    carrierState.Carrier.GameStats.LongestCatch = yardageGained;
                }

                if (yardageGained > passer.GameStats.LongestPass)
                {
                    passer.GameStats.LongestPass = yardageGained;
                }
            }

            // A fumble after a catch uses the same recovery rules, but with the catch-specific
            // candidate filter.
            if (fumble)
            {
                IEnumerable<Player> allPlayers = OffensivePlayers.Concat(DefensivePlayers);
                List<Player> receiveTeam = allPlayers.Where(carrierState.IsCatchFumbleRecoveryCandidate).ToList();
                Player recoveringPlayer = receiveTeam[ActionSequenceBuilder.RandomInt(0, receiveTeam.Count - 1)];

                if (!SuppressStats)
                {
                    recoveringPlayer.GameStats.RecoveredFumbles += 1;
                }

                if (OffensivePlayers.Contains(recoveringPlayer))
                {
                    AddPlayDescription(boxGame, string.Format(StringLookup.Get(661670771), carrierState.Carrier.ShortName, recoveringPlayer.ShortName), currentPlay);
                }
                else
                {
                    if (!SuppressStats)
                    {
                        carrierState.Carrier.GameStats.FumblesLost += 1;
                    }

                    SwitchOffensiveAndDefensiveTeams(boxGame);
                    DisplayTurnover(boxGame, recoveringPlayer, StringLookup.Get(661670747), currentPlay);
                    return;
                }
            }
        }
        else if (!SuppressStats)
        {
            // A touchdown pass books the same passing and receiving stats; no fumble is possible
            // on this path because no tackle ended the play.
            carrierState.Carrier.GameStats.Catches += 1;
            carrierState.Carrier.GameStats.ReceivingYards += yardageGained;
            passer.GameStats.PassingAttempts += 1;
            passer.GameStats.PassingCompletions += 1;
            passer.GameStats.PassingYards += yardageGained;

            if (yardageGained > 20)
            {
                carrierState.Carrier.GameStats.Rec20 += 1;
                passer.GameStats.Pass20 += 1;
            }

            if (yardageGained > 40)
            {
                carrierState.Carrier.GameStats.Rec40 += 1;
                passer.GameStats.Pass40 += 1;
            }

            if (yardageGained > carrierState.Carrier.GameStats.LongestCatch)
            {
                carrierState.Carrier.GameStats.LongestCatch = yardageGained;
            }

            if (yardageGained > passer.GameStats.LongestPass)
            {
                passer.GameStats.LongestPass = yardageGained;
            }
        }

        LookForTouchDownScenario(boxGame, currentPlay);
        // The value passed is yardageGained − (LineOfScrimmage − 300). After a touchdown the line
        // is 300, so it equals the yards gained. Otherwise it adds 300 minus the new line, so 10
        // yards with the line at 240 passes 70.
        CheckForGameplayImprovements(boxGame, offensivePlay.Type, carrierState.Carrier, yardageGained - (LineOfScrimmage - 300), tackler, currentPlay);
    }
}
