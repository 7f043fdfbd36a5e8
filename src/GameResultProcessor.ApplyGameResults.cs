/*
 * Applies a finished game's result to the game, both teams, their players and the league. It picks
 * an offensive and a defensive player of the game from both rosters and flips the away team's play
 * coordinates. For regular season and bowl games it then updates team records, head-to-head
 * tallies, and player wins, losses and morale. Bowl games also set round flags, which are copied
 * to every player, and the title game crowns a champion. Player lines then feed season and playoff
 * totals, record checks, yards and points against, RecordStats, Simmed and, after the title game,
 * the year-end reports.
 */
using System.Collections.Generic;
using System.Linq;

public static partial class GameResultProcessor {
    /// <summary>
    /// Expects both rosters, both scores and every player's GameStats to be filled in, because
    /// GameStats is read unguarded in the tie, win, loss and totals steps. Personality is also read
    /// whenever personalities are on.
    /// </summary>
    private static void ApplyGameResults(FootballSim.Game game) {
        // Home players come first, then away; both award queries search the two rosters together,
        // so either side can take either award.
        List<FootballSim.Player> allPlayers = new List<FootballSim.Player>();
        allPlayers.AddRange(game.HomeTeam.Players);
        allPlayers.AddRange(game.AwayTeam.Players);
        // Candidates hold an offensive position and pass OffensiveAwardFilter, and the highest
        // PerformanceValue wins. OrderByDescending is stable, so a tie goes to the first player in
        // list order, with home before away. With no candidate, FirstOrDefault yields 0, which
        // means no award.
        int offensivePlayerId = allPlayers.Where(p => FootballSim.XmlValueReader.OffensivePositions.Contains(p.Position)).Where(OffensiveAwardFilter).OrderByDescending(p => p.GameStats.PerformanceValue).Select(p => p.PlayerID).FirstOrDefault();
        // Besides DefensiveAwardFilter, the defensive award needs a positive PerformanceValue. The
        // winner is the first by DefensiveAwardRanking, and his ID comes from
        // DefensiveAwardPlayerId, so 0 again means nobody.
        int defensivePlayerId = allPlayers.Where(DefensiveAwardFilter).Where(p => p.GameStats.PerformanceValue > 0).OrderByDescending(DefensiveAwardRanking).Select(DefensiveAwardPlayerId).FirstOrDefault();
        // 0 is both what FirstOrDefault gives for an empty int sequence and the marker for no
        // award.
        const int noPlayerId = 0;
        // Without a winner, OffensivePlayerOfTheGame keeps whatever it held and no player is
        // credited.
        if (offensivePlayerId != noPlayerId) {
            game.OffensivePlayerOfTheGame = offensivePlayerId;
            // The player is looked up again by ID in both rosters. The null checks stop a missing
            // player, or one without GameStats, from failing this step after the ID has already
            // been stored on the game.
            FootballSim.Player offensivePlayer = allPlayers.FirstOrDefault(p => p.PlayerID == game.OffensivePlayerOfTheGame);
            if (offensivePlayer != null && offensivePlayer.GameStats != null) {
                offensivePlayer.GameStats.PlayerOfGame = 1;
                if (GameContext.CurrentLeague.PersonalitiesEnabled) {
                    // A player of the game gains RandomInt(10, 20) morale, and Clamp then holds it
                    // within 1 to 100; at 95, a gain of 12 stops at 100.
                    offensivePlayer.Personality.Morale += ActionSequenceBuilder.RandomInt(10, 20);
                    offensivePlayer.Personality.Morale = ActionSequenceBuilder.Clamp(offensivePlayer.Personality.Morale, 1, 100);
                }
                FootballSim.Message message = new FootballSim.Message { Type = FootballSim.Enums.MessageType.PlayerHistory };
                // A bowl game's text names the season and the bowl, while every other game type
                // gets the short form. Both end with MessagePerformanceDisplay's summary of his
                // game.
                message.Text = game.GameType == FootballSim.Enums.GameType.BowlGame ? string.Format("We have named you Offensive Player of the Game for the {0} season at the {1}. {2}", GameContext.CurrentLeague.CurrentSeason, game.BowlName, offensivePlayer.GameStats.MessagePerformanceDisplay(offensivePlayer, false)).ToString() : string.Format("We have named you Offensive Player of the Game for this contest. {0}", offensivePlayer.GameStats.MessagePerformanceDisplay(offensivePlayer, false)).ToString();
                offensivePlayer.Messages.Add(message);
            }
        }
        // On every play the away team ran, each offensive and defensive coordinate is mirrored
        // about x = 90. Both branches give 180 - X, so X = 30 becomes 150 and X = 120 becomes 60.
        // The mirror undoes itself, so running this twice on one game puts the coordinates back
        // where they started.
        foreach (FootballSim.PlayData play in game.GamePlayData) {
            if (play.OffensiveTeamID == game.AwayTeamID) {
                foreach (FootballSim.PlayerCoordinate coordinate in play.OffensiveTeam) {
                    // X = 90 takes the else branch and stays at 90.
                    if (coordinate.X > 90) {
                        coordinate.X = 90 - (coordinate.X - 90);
                    } else {
                        coordinate.X = 90 - coordinate.X + 90;
                    }
                }
                // The defending home team's coordinates on those plays get the same flip, so both
                // sides of a play stay in one frame.
                foreach (FootballSim.PlayerCoordinate coordinate in play.DefensiveTeam) {
                    if (coordinate.X > 90) {
                        coordinate.X = 90 - (coordinate.X - 90);
                    } else {
                        coordinate.X = 90 - coordinate.X + 90;
                    }
                }
            }
        }
        // Follows the same steps as the offensive award: stored ID, PlayerOfGame flag, a
        // RandomInt(10, 20) morale gain clamped to 1 to 100, and a PlayerHistory message with the
        // defensive wording.
        if (defensivePlayerId != noPlayerId) {
            game.DefensivePlayerOfTheGame = defensivePlayerId;
            FootballSim.Player defensivePlayer = allPlayers.FirstOrDefault(p => p.PlayerID == game.DefensivePlayerOfTheGame);
            if (defensivePlayer != null && defensivePlayer.GameStats != null) {
                defensivePlayer.GameStats.PlayerOfGame = 1;
                if (GameContext.CurrentLeague.PersonalitiesEnabled) {
                    defensivePlayer.Personality.Morale += ActionSequenceBuilder.RandomInt(10, 20);
                    defensivePlayer.Personality.Morale = ActionSequenceBuilder.Clamp(defensivePlayer.Personality.Morale, 1, 100);
                }
                FootballSim.Message message = new FootballSim.Message { Type = FootballSim.Enums.MessageType.PlayerHistory };
                message.Text = game.GameType == FootballSim.Enums.GameType.BowlGame ? string.Format("We have named you Defensive Player of the Game for the {0} season at the {1}. {2}", GameContext.CurrentLeague.CurrentSeason, game.BowlName, defensivePlayer.GameStats.MessagePerformanceDisplay(defensivePlayer, false)).ToString() : string.Format("We have named you Defensive Player of the Game for this contest. {0}", defensivePlayer.GameStats.MessagePerformanceDisplay(defensivePlayer, false)).ToString();
                defensivePlayer.Messages.Add(message);
            }
        }
        {
            // Only regular season and bowl games count toward team records. Every other game type
            // skips the record, head-to-head, morale and totals steps below and reaches only
            // RecordStats, for the types listed there, and Simmed.
            if (game.GameType == FootballSim.Enums.GameType.RegularSeason || game.GameType == FootballSim.Enums.GameType.BowlGame) {
                // Games is what Team.GamesPlayed reports.
                game.HomeTeam.SeasonStats.Games += 1;
                game.AwayTeam.SeasonStats.Games += 1;
                // A level score is a tie for both teams, bowl games included.
                if (game.HomeScore == game.AwayScore) {
                    game.HomeTeam.SeasonStats.Ties += 1;
                    game.AwayTeam.SeasonStats.Ties += 1;
                    // The Versus dictionaries are keyed by the opponent's TeamID, and reading a
                    // missing key throws. Each key is therefore seeded with 0 before the
                    // increment, so a first tie with team 7 takes VersusTeamTies[7] from 0 to 1.
                    if (!game.HomeTeam.VersusTeamTies.ContainsKey(game.AwayTeamID)) {
                        game.HomeTeam.VersusTeamTies[game.AwayTeamID] = 0;
                    }
                    if (!game.AwayTeam.VersusTeamTies.ContainsKey(game.HomeTeamID)) {
                        game.AwayTeam.VersusTeamTies[game.HomeTeamID] = 0;
                    }
                    game.HomeTeam.VersusTeamTies[game.AwayTeamID] = game.HomeTeam.VersusTeamTies[game.AwayTeamID] + 1;
                    game.AwayTeam.VersusTeamTies[game.HomeTeamID] = game.AwayTeam.VersusTeamTies[game.HomeTeamID] + 1;
                } else if (game.HomeScore > game.AwayScore) {
                    // On a home win, home gets a win and away a loss, and the head-to-head counts
                    // move the same way.
                    game.HomeTeam.SeasonStats.Wins += 1;
                    game.AwayTeam.SeasonStats.Losses += 1;
                    if (!game.HomeTeam.VersusTeamWins.ContainsKey(game.AwayTeamID)) {
                        game.HomeTeam.VersusTeamWins[game.AwayTeamID] = 0;
                    }
                    if (!game.AwayTeam.VersusTeamLosses.ContainsKey(game.HomeTeamID)) {
                        game.AwayTeam.VersusTeamLosses[game.HomeTeamID] = 0;
                    }
                    game.HomeTeam.VersusTeamWins[game.AwayTeamID] = game.HomeTeam.VersusTeamWins[game.AwayTeamID] + 1;
                    game.AwayTeam.VersusTeamLosses[game.HomeTeamID] = game.AwayTeam.VersusTeamLosses[game.HomeTeamID] + 1;
                } else {
                    // On an away win, the same steps run with the sides swapped.
                    game.HomeTeam.SeasonStats.Losses += 1;
                    game.AwayTeam.SeasonStats.Wins += 1;
                    if (!game.HomeTeam.VersusTeamLosses.ContainsKey(game.AwayTeamID)) {
                        game.HomeTeam.VersusTeamLosses[game.AwayTeamID] = 0;
                    }
                    if (!game.AwayTeam.VersusTeamWins.ContainsKey(game.HomeTeamID)) {
                        game.AwayTeam.VersusTeamWins[game.HomeTeamID] = 0;
                    }
                    game.HomeTeam.VersusTeamLosses[game.AwayTeamID] = game.HomeTeam.VersusTeamLosses[game.AwayTeamID] + 1;
                    game.AwayTeam.VersusTeamWins[game.HomeTeamID] = game.AwayTeam.VersusTeamWins[game.HomeTeamID] + 1;
                }
                // Every player on both rosters gets the tie in GameStats; neither side's morale
                // changes on a tie.
                if (game.HomeScore == game.AwayScore) {
                    // tie
                    foreach (FootballSim.Player player in game.HomeTeam.Players.Concat(game.AwayTeam.Players)) {
                        player.GameStats.Ties += 1;
                    }
                }
                // Per-player wins, losses and morale here cover regular season games only. Bowl
                // games get theirs in the bowl block below, so no game is counted twice.
                if (game.GameType == FootballSim.Enums.GameType.RegularSeason && game.HomeScore > game.AwayScore) {
                    // home
                    foreach (FootballSim.Player player in game.HomeTeam.Players) {
                        // Winners' GameStats.Wins goes up whether or not personalities are on;
                        // only the morale change depends on that setting.
                        player.GameStats.Wins += 1;
                        if (GameContext.CurrentLeague.PersonalitiesEnabled) {
                            // Morale moves by RandomInt(1, range), and the range grows with
                            // Competitiveness: under 20 gives 3, under 40 gives 5, under 60 gives
                            // 7, under 80 gives 10, and 80 or more gives 12. A player at 45 with
                            // morale 50 can rise to at most 57 if RandomInt includes its upper
                            // bound, and Clamp keeps the result within 1 to 100.
                            int moraleRange;
                            if (player.Personality.Competitiveness < 20) {
                                moraleRange = 3;
                            } else if (player.Personality.Competitiveness < 40) {
                                moraleRange = 5;
                            } else if (player.Personality.Competitiveness < 60) {
                                moraleRange = 7;
                            } else if (player.Personality.Competitiveness < 80) {
                                moraleRange = 10;
                            } else {
                                moraleRange = 12;
                            }
                            player.Personality.Morale += ActionSequenceBuilder.RandomInt(1, moraleRange);
                            player.Personality.Morale = ActionSequenceBuilder.Clamp(player.Personality.Morale, 1, 100);
                        }
                    }
                    // Losers drop by the same bands, so a highly competitive player swings further
                    // either way; the clamp stops the drop at 1.
                    foreach (FootballSim.Player player in game.AwayTeam.Players) {
                        if (GameContext.CurrentLeague.PersonalitiesEnabled) {
                            int moraleRange;
                            if (player.Personality.Competitiveness < 20) {
                                moraleRange = 3;
                            } else if (player.Personality.Competitiveness < 40) {
                                moraleRange = 5;
                            } else if (player.Personality.Competitiveness < 60) {
                                moraleRange = 7;
                            } else if (player.Personality.Competitiveness < 80) {
                                moraleRange = 10;
                            } else {
                                moraleRange = 12;
                            }
                            player.Personality.Morale -= ActionSequenceBuilder.RandomInt(1, moraleRange);
                            player.Personality.Morale = ActionSequenceBuilder.Clamp(player.Personality.Morale, 1, 100);
                        }
                        player.GameStats.Losses += 1;
                    }
                }
                // An away win in the regular season runs the same steps with the rosters swapped.
                if (game.GameType == FootballSim.Enums.GameType.RegularSeason && game.HomeScore < game.AwayScore) {
                    // away
                    foreach (FootballSim.Player player in game.AwayTeam.Players) {
                        if (GameContext.CurrentLeague.PersonalitiesEnabled) {
                            int moraleRange;
                            if (player.Personality.Competitiveness < 20) {
                                moraleRange = 3;
                            } else if (player.Personality.Competitiveness < 40) {
                                moraleRange = 5;
                            } else if (player.Personality.Competitiveness < 60) {
                                moraleRange = 7;
                            } else if (player.Personality.Competitiveness < 80) {
                                moraleRange = 10;
                            } else {
                                moraleRange = 12;
                            }
                            player.Personality.Morale += ActionSequenceBuilder.RandomInt(1, moraleRange);
                            player.Personality.Morale = ActionSequenceBuilder.Clamp(player.Personality.Morale, 1, 100);
                        }
                        player.GameStats.Wins += 1;
                    }

                    foreach (FootballSim.Player player in game.HomeTeam.Players) {
                        if (GameContext.CurrentLeague.PersonalitiesEnabled) {
                            int moraleRange;
                            if (player.Personality.Competitiveness < 20) {
                                moraleRange = 3;
                            } else if (player.Personality.Competitiveness < 40) {
                                moraleRange = 5;
                            } else if (player.Personality.Competitiveness < 60) {
                                moraleRange = 7;
                            } else if (player.Personality.Competitiveness < 80) {
                                moraleRange = 10;
                            } else {
                                moraleRange = 12;
                            }
                            player.Personality.Morale -= ActionSequenceBuilder.RandomInt(1, moraleRange);
                            player.Personality.Morale = ActionSequenceBuilder.Clamp(player.Personality.Morale, 1, 100);
                        }
                        player.GameStats.Losses += 1;
                    }
                }
            }
            // Bowl games also fill the bowl columns. The season tallies above already counted the
            // game, so a bowl result shows in both SeasonStats and BowlStats.
            if (game.GameType == FootballSim.Enums.GameType.BowlGame) {
                // Both teams keep this bowl's name in SeasonStats.BowlGame; a later bowl game for
                // the team replaces it.
                game.HomeTeam.SeasonStats.BowlGame = game.BowlName;
                game.AwayTeam.SeasonStats.BowlGame = game.BowlName;
                // Only a home lead counts as a home win here. Every other score, a level one
                // included, falls to the else branch and credits the away team.
                if (game.HomeScore > game.AwayScore) {
                    game.HomeTeam.BowlStats.Wins += 1;
                    game.AwayTeam.BowlStats.Losses += 1;
                    // The round flags are set to 1, not added to, so each one marks only whether
                    // the team reached or won that round this season. Regular bowls set
                    // MadeBowlGame, quarter and semi finals set both MadeBowlGame and
                    // MadePlayoffs, and the championship sets MadePlayoffs alone.
                    switch (game.BowlGameType) {
                        case FootballSim.Enums.BowlType.Regular:
                            game.HomeTeam.SeasonStats.RegularBowlWins = 1;
                            game.AwayTeam.SeasonStats.RegularBowlLosses = 1;
                            game.HomeTeam.SeasonStats.MadeBowlGame = 1;
                            game.AwayTeam.SeasonStats.MadeBowlGame = 1;
                            break;
                        case FootballSim.Enums.BowlType.QuarterFinal:
                            game.HomeTeam.SeasonStats.QuarterFinalBowlWins = 1;
                            game.AwayTeam.SeasonStats.QuarterFinalBowlLosses = 1;
                            game.HomeTeam.SeasonStats.MadeBowlGame = 1;
                            game.AwayTeam.SeasonStats.MadeBowlGame = 1;
                            game.HomeTeam.SeasonStats.MadePlayoffs = 1;
                            game.AwayTeam.SeasonStats.MadePlayoffs = 1;
                            break;
                        case FootballSim.Enums.BowlType.SemiFinal:
                            game.HomeTeam.SeasonStats.SemiFinalBowlWins = 1;
                            game.AwayTeam.SeasonStats.SemiFinalBowlLosses = 1;
                            game.HomeTeam.SeasonStats.MadeBowlGame = 1;
                            game.AwayTeam.SeasonStats.MadeBowlGame = 1;
                            game.HomeTeam.SeasonStats.MadePlayoffs = 1;
                            game.AwayTeam.SeasonStats.MadePlayoffs = 1;
                            break;
                        // The title game records the winner's TeamID on the schedule and marks the
                        // championship on the team's season and bowl stats.
                        case FootballSim.Enums.BowlType.Championship:
                            game.HomeTeam.SeasonStats.ChampionshipBowlWins = 1;
                            game.AwayTeam.SeasonStats.ChampionshipBowlLosses = 1;
                            game.HomeTeam.SeasonStats.MadePlayoffs = 1;
                            game.AwayTeam.SeasonStats.MadePlayoffs = 1;
                            GameContext.CurrentLeague.Schedule.ChampionshipWinner = game.HomeTeamID;
                            game.HomeTeam.SeasonStats.Championships = 1;
                            game.HomeTeam.BowlStats.Championships = 1;
                            // AllPlayers is the same list as Players, so every rostered player,
                            // injured ones included, is named champion in his season and playoff
                            // stats.
                            foreach (FootballSim.Player player in game.HomeTeam.AllPlayers) {
                                player.SeasonStats.Championships = 1;
                                player.PlayoffStats.Championships = 1;
                                // Championship years are kept as one string joined by dashes. With
                                // "5" already there and CurrentSeason 7, it becomes "5-7"; an
                                // empty string takes the season alone.
                                if (player.CareerStats.Championships_Years.Length > 0) {
                                    player.CareerStats.Championships_Years += "-";
                                }
                                player.CareerStats.Championships_Years += GameContext.CurrentLeague.CurrentSeason;
                                // Each player also gets a history message and an award line naming
                                // the season.
                                FootballSim.Message message = new FootballSim.Message {
                                    Type = FootballSim.Enums.MessageType.PlayerHistory,
                                    Text = string.Format("Welcome to the {0} Champions! Your team is the champions of the {0} College Football Season.", GameContext.CurrentLeague.CurrentSeason)
                                };
                                player.Messages.Add(message);
                                player.Awards.Add(string.Format("{0} College Football Champions", GameContext.CurrentLeague.CurrentSeason));
                            }
                            break;
                    }
                    // Playoff head-to-head counts are kept apart from the season ones, and missing
                    // keys are again seeded with 0 first.
                    if (!game.HomeTeam.VersusTeamPlayoffWins.ContainsKey(game.AwayTeamID)) {
                        game.HomeTeam.VersusTeamPlayoffWins[game.AwayTeamID] = 0;
                    }
                    if (!game.AwayTeam.VersusTeamPlayoffLosses.ContainsKey(game.HomeTeamID)) {
                        game.AwayTeam.VersusTeamPlayoffLosses[game.HomeTeamID] = 0;
                    }
                    game.HomeTeam.VersusTeamPlayoffWins[game.AwayTeamID] = game.HomeTeam.VersusTeamPlayoffWins[game.AwayTeamID] + 1;
                    game.AwayTeam.VersusTeamPlayoffLosses[game.HomeTeamID] = game.AwayTeam.VersusTeamPlayoffLosses[game.HomeTeamID] + 1;
                } else {
                    // An away win or a level score runs the mirror of the home branch, with the
                    // sides swapped.
                    game.HomeTeam.BowlStats.Losses += 1;
                    game.AwayTeam.BowlStats.Wins += 1;
                    switch (game.BowlGameType) {
                        case FootballSim.Enums.BowlType.Regular:
                            game.AwayTeam.SeasonStats.RegularBowlWins = 1;
                            game.HomeTeam.SeasonStats.RegularBowlLosses = 1;
                            game.HomeTeam.SeasonStats.MadeBowlGame = 1;
                            game.AwayTeam.SeasonStats.MadeBowlGame = 1;
                            break;
                        case FootballSim.Enums.BowlType.QuarterFinal:
                            game.AwayTeam.SeasonStats.QuarterFinalBowlWins = 1;
                            game.HomeTeam.SeasonStats.QuarterFinalBowlLosses = 1;
                            game.HomeTeam.SeasonStats.MadeBowlGame = 1;
                            game.AwayTeam.SeasonStats.MadeBowlGame = 1;
                            game.HomeTeam.SeasonStats.MadePlayoffs = 1;
                            game.AwayTeam.SeasonStats.MadePlayoffs = 1;
                            break;
                        case FootballSim.Enums.BowlType.SemiFinal:
                            game.AwayTeam.SeasonStats.SemiFinalBowlWins = 1;
                            game.HomeTeam.SeasonStats.SemiFinalBowlLosses = 1;
                            game.HomeTeam.SeasonStats.MadeBowlGame = 1;
                            game.AwayTeam.SeasonStats.MadeBowlGame = 1;
                            game.HomeTeam.SeasonStats.MadePlayoffs = 1;
                            game.AwayTeam.SeasonStats.MadePlayoffs = 1;
                            break;
                        case FootballSim.Enums.BowlType.Championship:
                            game.AwayTeam.SeasonStats.ChampionshipBowlWins = 1;
                            game.HomeTeam.SeasonStats.ChampionshipBowlLosses = 1;
                            game.HomeTeam.SeasonStats.MadePlayoffs = 1;
                            game.AwayTeam.SeasonStats.MadePlayoffs = 1;
                            GameContext.CurrentLeague.Schedule.ChampionshipWinner = game.AwayTeamID;
                            game.AwayTeam.SeasonStats.Championships = 1;
                            game.AwayTeam.BowlStats.Championships = 1;
                            foreach (FootballSim.Player player in game.AwayTeam.AllPlayers) {
                                player.SeasonStats.Championships = 1;
                                player.PlayoffStats.Championships = 1;
                                if (player.CareerStats.Championships_Years.Length > 0) {
                                    player.CareerStats.Championships_Years += "-";
                                }
                                player.CareerStats.Championships_Years += GameContext.CurrentLeague.CurrentSeason;
                                FootballSim.Message message = new FootballSim.Message {
                                    Type = FootballSim.Enums.MessageType.PlayerHistory,
                                    Text = string.Format("Welcome to the {0} Champions! Your team is the champions of the {0} College Football Season.", GameContext.CurrentLeague.CurrentSeason)
                                };
                                player.Messages.Add(message);
                                player.Awards.Add(string.Format("{0} College Football Champions", GameContext.CurrentLeague.CurrentSeason));
                            }
                            break;
                    }
                    // This is the playoff head-to-head for the away winner, seeded in the same
                    // way.
                    if (!game.AwayTeam.VersusTeamPlayoffWins.ContainsKey(game.HomeTeamID)) {
                        game.AwayTeam.VersusTeamPlayoffWins[game.HomeTeamID] = 0;
                    }
                    if (!game.HomeTeam.VersusTeamPlayoffLosses.ContainsKey(game.AwayTeamID)) {
                        game.HomeTeam.VersusTeamPlayoffLosses[game.AwayTeamID] = 0;
                    }
                    game.AwayTeam.VersusTeamPlayoffWins[game.HomeTeamID] = game.AwayTeam.VersusTeamPlayoffWins[game.HomeTeamID] + 1;
                    game.HomeTeam.VersusTeamPlayoffLosses[game.AwayTeamID] = game.HomeTeam.VersusTeamPlayoffLosses[game.AwayTeamID] + 1;
                }
                // Each player takes all ten of his team's current round flags into both
                // SeasonStats and PlayoffStats. A player's flags therefore match his team's at
                // this point, not just this game's result.
                foreach (FootballSim.Player player in game.HomeTeam.AllPlayers) {
                    player.SeasonStats.RegularBowlWins = game.HomeTeam.SeasonStats.RegularBowlWins;
                    player.SeasonStats.RegularBowlLosses = game.HomeTeam.SeasonStats.RegularBowlLosses;
                    player.SeasonStats.QuarterFinalBowlWins = game.HomeTeam.SeasonStats.QuarterFinalBowlWins;
                    player.SeasonStats.QuarterFinalBowlLosses = game.HomeTeam.SeasonStats.QuarterFinalBowlLosses;
                    player.SeasonStats.SemiFinalBowlWins = game.HomeTeam.SeasonStats.SemiFinalBowlWins;
                    player.SeasonStats.SemiFinalBowlLosses = game.HomeTeam.SeasonStats.SemiFinalBowlLosses;
                    player.SeasonStats.ChampionshipBowlWins = game.HomeTeam.SeasonStats.ChampionshipBowlWins;
                    player.SeasonStats.ChampionshipBowlLosses = game.HomeTeam.SeasonStats.ChampionshipBowlLosses;
                    player.SeasonStats.MadePlayoffs = game.HomeTeam.SeasonStats.MadePlayoffs;
                    player.SeasonStats.MadeBowlGame = game.HomeTeam.SeasonStats.MadeBowlGame;
                    player.PlayoffStats.RegularBowlWins = game.HomeTeam.SeasonStats.RegularBowlWins;
                    player.PlayoffStats.RegularBowlLosses = game.HomeTeam.SeasonStats.RegularBowlLosses;
                    player.PlayoffStats.QuarterFinalBowlWins = game.HomeTeam.SeasonStats.QuarterFinalBowlWins;
                    player.PlayoffStats.QuarterFinalBowlLosses = game.HomeTeam.SeasonStats.QuarterFinalBowlLosses;
                    player.PlayoffStats.SemiFinalBowlWins = game.HomeTeam.SeasonStats.SemiFinalBowlWins;
                    player.PlayoffStats.SemiFinalBowlLosses = game.HomeTeam.SeasonStats.SemiFinalBowlLosses;
                    player.PlayoffStats.ChampionshipBowlWins = game.HomeTeam.SeasonStats.ChampionshipBowlWins;
                    player.PlayoffStats.ChampionshipBowlLosses = game.HomeTeam.SeasonStats.ChampionshipBowlLosses;
                    player.PlayoffStats.MadePlayoffs = game.HomeTeam.SeasonStats.MadePlayoffs;
                    player.PlayoffStats.MadeBowlGame = game.HomeTeam.SeasonStats.MadeBowlGame;
                }
                // The away roster gets the same copy.
                foreach (FootballSim.Player player in game.AwayTeam.AllPlayers) {
                    player.SeasonStats.RegularBowlWins = game.AwayTeam.SeasonStats.RegularBowlWins;
                    player.SeasonStats.RegularBowlLosses = game.AwayTeam.SeasonStats.RegularBowlLosses;
                    player.SeasonStats.QuarterFinalBowlWins = game.AwayTeam.SeasonStats.QuarterFinalBowlWins;
                    player.SeasonStats.QuarterFinalBowlLosses = game.AwayTeam.SeasonStats.QuarterFinalBowlLosses;
                    player.SeasonStats.SemiFinalBowlWins = game.AwayTeam.SeasonStats.SemiFinalBowlWins;
                    player.SeasonStats.SemiFinalBowlLosses = game.AwayTeam.SeasonStats.SemiFinalBowlLosses;
                    player.SeasonStats.ChampionshipBowlWins = game.AwayTeam.SeasonStats.ChampionshipBowlWins;
                    player.SeasonStats.ChampionshipBowlLosses = game.AwayTeam.SeasonStats.ChampionshipBowlLosses;
                    player.SeasonStats.MadePlayoffs = game.AwayTeam.SeasonStats.MadePlayoffs;
                    player.SeasonStats.MadeBowlGame = game.AwayTeam.SeasonStats.MadeBowlGame;
                    player.PlayoffStats.RegularBowlWins = game.AwayTeam.SeasonStats.RegularBowlWins;
                    player.PlayoffStats.RegularBowlLosses = game.AwayTeam.SeasonStats.RegularBowlLosses;
                    player.PlayoffStats.QuarterFinalBowlWins = game.AwayTeam.SeasonStats.QuarterFinalBowlWins;
                    player.PlayoffStats.QuarterFinalBowlLosses = game.AwayTeam.SeasonStats.QuarterFinalBowlLosses;
                    player.PlayoffStats.SemiFinalBowlWins = game.AwayTeam.SeasonStats.SemiFinalBowlWins;
                    player.PlayoffStats.SemiFinalBowlLosses = game.AwayTeam.SeasonStats.SemiFinalBowlLosses;
                    player.PlayoffStats.ChampionshipBowlWins = game.AwayTeam.SeasonStats.ChampionshipBowlWins;
                    player.PlayoffStats.ChampionshipBowlLosses = game.AwayTeam.SeasonStats.ChampionshipBowlLosses;
                    player.PlayoffStats.MadePlayoffs = game.AwayTeam.SeasonStats.MadePlayoffs;
                    player.PlayoffStats.MadeBowlGame = game.AwayTeam.SeasonStats.MadeBowlGame;
                }
                // Per-player bowl wins, losses and morale use the same Competitiveness bands as
                // the regular season. The strict comparisons mean a level bowl score gives no
                // player a win, loss or morale change, even though the team totals above credit it
                // to the away team.
                if (game.HomeScore > game.AwayScore) {
                    foreach (FootballSim.Player player in game.HomeTeam.Players) {
                        if (GameContext.CurrentLeague.PersonalitiesEnabled) {
                            int moraleRange;
                            if (player.Personality.Competitiveness < 20) {
                                moraleRange = 3;
                            } else if (player.Personality.Competitiveness < 40) {
                                moraleRange = 5;
                            } else if (player.Personality.Competitiveness < 60) {
                                moraleRange = 7;
                            } else if (player.Personality.Competitiveness < 80) {
                                moraleRange = 10;
                            } else {
                                moraleRange = 12;
                            }
                            player.Personality.Morale += ActionSequenceBuilder.RandomInt(1, moraleRange);
                            player.Personality.Morale = ActionSequenceBuilder.Clamp(player.Personality.Morale, 1, 100);
                        }
                        player.GameStats.Wins += 1;
                    }
                    foreach (FootballSim.Player player in game.AwayTeam.Players) {
                        if (GameContext.CurrentLeague.PersonalitiesEnabled) {
                            int moraleRange;
                            if (player.Personality.Competitiveness < 20) {
                                moraleRange = 3;
                            } else if (player.Personality.Competitiveness < 40) {
                                moraleRange = 5;
                            } else if (player.Personality.Competitiveness < 60) {
                                moraleRange = 7;
                            } else if (player.Personality.Competitiveness < 80) {
                                moraleRange = 10;
                            } else {
                                moraleRange = 12;
                            }
                            player.Personality.Morale -= ActionSequenceBuilder.RandomInt(1, moraleRange);
                            player.Personality.Morale = ActionSequenceBuilder.Clamp(player.Personality.Morale, 1, 100);
                        }
                        player.GameStats.Losses += 1;
                    }
                }
                // An away bowl win runs the same steps with the rosters swapped.
                if (game.HomeScore < game.AwayScore) {
                    foreach (FootballSim.Player player in game.AwayTeam.Players) {
                        if (GameContext.CurrentLeague.PersonalitiesEnabled) {
                            int moraleRange;
                            if (player.Personality.Competitiveness < 20) {
                                moraleRange = 3;
                            } else if (player.Personality.Competitiveness < 40) {
                                moraleRange = 5;
                            } else if (player.Personality.Competitiveness < 60) {
                                moraleRange = 7;
                            } else if (player.Personality.Competitiveness < 80) {
                                moraleRange = 10;
                            } else {
                                moraleRange = 12;
                            }
                            player.Personality.Morale += ActionSequenceBuilder.RandomInt(1, moraleRange);
                            player.Personality.Morale = ActionSequenceBuilder.Clamp(player.Personality.Morale, 1, 100);
                        }
                        player.GameStats.Wins += 1;
                    }
                    foreach (FootballSim.Player player in game.HomeTeam.Players) {
                        if (GameContext.CurrentLeague.PersonalitiesEnabled) {
                            int moraleRange;
                            if (player.Personality.Competitiveness < 20) {
                                moraleRange = 3;
                            } else if (player.Personality.Competitiveness < 40) {
                                moraleRange = 5;
                            } else if (player.Personality.Competitiveness < 60) {
                                moraleRange = 7;
                            } else if (player.Personality.Competitiveness < 80) {
                                moraleRange = 10;
                            } else {
                                moraleRange = 12;
                            }
                            player.Personality.Morale -= ActionSequenceBuilder.RandomInt(1, moraleRange);
                            player.Personality.Morale = ActionSequenceBuilder.Clamp(player.Personality.Morale, 1, 100);
                        }
                        player.GameStats.Losses += 1;
                    }
                }
            }
            // Each home player's game line goes into the team's season totals and his own. It is
            // then checked against his streaks and against player, team and league records, with
            // the home team's ID first and the opponent's second.
            foreach (FootballSim.Player player in game.HomeTeam.Players) {
                if (game.GameType == FootballSim.Enums.GameType.RegularSeason || game.GameType == FootballSim.Enums.GameType.BowlGame) {
                    game.HomeTeam.AddGameToSeason(player.GameStats);
                    player.AddGameToSeason(player.GameStats);
                    // Streaks are evaluated for bowl games too, since both game types pass the
                    // test above.
                    player.RegularSeasonStreaks.EvaluatePlayerStreak(player.GameStats, true);
                    player.Records.EvaluateRecord(player.GameStats, FootballSim.Enums.RecordType.Game, game.HomeTeamID, game.AwayTeamID, game.WeekNumber, GameContext.CurrentLeague.CurrentSeason, player, false, "{Skip}");
                    game.HomeTeam.Records.EvaluateRecord(player.GameStats, FootballSim.Enums.RecordType.Game, game.HomeTeamID, game.AwayTeamID, game.WeekNumber, GameContext.CurrentLeague.CurrentSeason, player, true, "{Vs ");
                    GameContext.CurrentLeague.Records.EvaluateRecord(player.GameStats, FootballSim.Enums.RecordType.Game, game.HomeTeamID, game.AwayTeamID, game.WeekNumber, GameContext.CurrentLeague.CurrentSeason, player, true, "{Vs");
                }
                // Bowl lines also go into the playoff totals and are checked as Playoff records,
                // so a bowl game counts in both the season books and the playoff books.
                if (game.GameType == FootballSim.Enums.GameType.BowlGame) {
                    game.HomeTeam.AddGameToPlayoffs(player.GameStats);
                    player.AddGameToPlayoffs(player.GameStats);
                    player.Records.EvaluateRecord(player.GameStats, FootballSim.Enums.RecordType.Playoff, game.HomeTeamID, game.AwayTeamID, game.WeekNumber, GameContext.CurrentLeague.CurrentSeason, player, false, "{Skip}");
                    game.HomeTeam.Records.EvaluateRecord(player.GameStats, FootballSim.Enums.RecordType.Playoff, game.HomeTeamID, game.AwayTeamID, game.WeekNumber, GameContext.CurrentLeague.CurrentSeason, player, true, "{Vs ");
                    GameContext.CurrentLeague.Records.EvaluateRecord(player.GameStats, FootballSim.Enums.RecordType.Playoff, game.HomeTeamID, game.AwayTeamID, game.WeekNumber, GameContext.CurrentLeague.CurrentSeason, player, true, "{Vs");
                }
            }
            // The away roster gets the same treatment with the team IDs swapped, so each record
            // check names the player's own team first.
            foreach (FootballSim.Player player in game.AwayTeam.Players) {
                if (game.GameType == FootballSim.Enums.GameType.RegularSeason || game.GameType == FootballSim.Enums.GameType.BowlGame) {
                    game.AwayTeam.AddGameToSeason(player.GameStats);
                    player.AddGameToSeason(player.GameStats);
                    player.RegularSeasonStreaks.EvaluatePlayerStreak(player.GameStats, true);
                    player.Records.EvaluateRecord(player.GameStats, FootballSim.Enums.RecordType.Game, game.AwayTeamID, game.HomeTeamID, game.WeekNumber, GameContext.CurrentLeague.CurrentSeason, player, false, "{Skip}");
                    game.AwayTeam.Records.EvaluateRecord(player.GameStats, FootballSim.Enums.RecordType.Game, game.AwayTeamID, game.HomeTeamID, game.WeekNumber, GameContext.CurrentLeague.CurrentSeason, player, true, "{Vs ");
                    GameContext.CurrentLeague.Records.EvaluateRecord(player.GameStats, FootballSim.Enums.RecordType.Game, game.AwayTeamID, game.HomeTeamID, game.WeekNumber, GameContext.CurrentLeague.CurrentSeason, player, true, "{Vs");
                }
                if (game.GameType == FootballSim.Enums.GameType.BowlGame) {
                    game.AwayTeam.AddGameToPlayoffs(player.GameStats);
                    player.AddGameToPlayoffs(player.GameStats);
                    player.Records.EvaluateRecord(player.GameStats, FootballSim.Enums.RecordType.Playoff, game.AwayTeamID, game.HomeTeamID, game.WeekNumber, GameContext.CurrentLeague.CurrentSeason, player, false, "{Skip}");
                    game.AwayTeam.Records.EvaluateRecord(player.GameStats, FootballSim.Enums.RecordType.Playoff, game.AwayTeamID, game.HomeTeamID, game.WeekNumber, GameContext.CurrentLeague.CurrentSeason, player, true, "{Vs ");
                    GameContext.CurrentLeague.Records.EvaluateRecord(player.GameStats, FootballSim.Enums.RecordType.Playoff, game.AwayTeamID, game.HomeTeamID, game.WeekNumber, GameContext.CurrentLeague.CurrentSeason, player, true, "{Vs");
                }
            }
            // Yards one roster gains are yards the other allowed. Home players' passing and
            // rushing yards go to the away team's against totals, which Team.YardsAgainst adds
            // together.
            foreach (FootballSim.Player player in game.HomeTeam.Players) {
                if (game.GameType == FootballSim.Enums.GameType.RegularSeason || game.GameType == FootballSim.Enums.GameType.BowlGame) {
                    game.AwayTeam.SeasonStats.PassingYardsAgainst += player.GameStats.PassingYards;
                    game.AwayTeam.SeasonStats.RushingYardsAgainst += player.GameStats.RushingYards;
                }
                if (game.GameType == FootballSim.Enums.GameType.BowlGame) {
                    game.AwayTeam.BowlStats.PassingYardsAgainst += player.GameStats.PassingYards;
                    game.AwayTeam.BowlStats.RushingYardsAgainst += player.GameStats.RushingYards;
                }
            }
            // Away players' yards go to the home team's against totals in the same way.
            foreach (FootballSim.Player player in game.AwayTeam.Players) {
                if (game.GameType == FootballSim.Enums.GameType.RegularSeason || game.GameType == FootballSim.Enums.GameType.BowlGame) {
                    game.HomeTeam.SeasonStats.PassingYardsAgainst += player.GameStats.PassingYards;
                    game.HomeTeam.SeasonStats.RushingYardsAgainst += player.GameStats.RushingYards;
                }
                if (game.GameType == FootballSim.Enums.GameType.BowlGame) {
                    game.HomeTeam.BowlStats.PassingYardsAgainst += player.GameStats.PassingYards;
                    game.HomeTeam.BowlStats.RushingYardsAgainst += player.GameStats.RushingYards;
                }
            }
            // Points feed Team.PointsFor and PointsAgainst, and through them PowerRanking's margin
            // term. A 35-14 win adds 21 to the margin, which on its own is worth 2 ranking points
            // after the division by 10.
            if (game.GameType == FootballSim.Enums.GameType.RegularSeason || game.GameType == FootballSim.Enums.GameType.BowlGame) {
                game.HomeTeam.SeasonStats.PointsFor += game.HomeScore;
                game.HomeTeam.SeasonStats.PointsAgainst += game.AwayScore;
                game.AwayTeam.SeasonStats.PointsFor += game.AwayScore;
                game.AwayTeam.SeasonStats.PointsAgainst += game.HomeScore;
            }
            // Bowl points are also kept in BowlStats.
            if (game.GameType == FootballSim.Enums.GameType.BowlGame) {
                game.HomeTeam.BowlStats.PointsFor += game.HomeScore;
                game.HomeTeam.BowlStats.PointsAgainst += game.AwayScore;
                game.AwayTeam.BowlStats.PointsFor += game.AwayScore;
                game.AwayTeam.BowlStats.PointsAgainst += game.HomeScore;
            }
            // RecordStats runs for exhibition, senior bowl, freshman bowl, regular season and bowl
            // games; any other game type skips it.
            if (game.GameType == FootballSim.Enums.GameType.Exhibition || game.GameType == FootballSim.Enums.GameType.SeniorBowl || game.GameType == FootballSim.Enums.GameType.FreshmanBowl || game.GameType == FootballSim.Enums.GameType.RegularSeason || game.GameType == FootballSim.Enums.GameType.BowlGame) {
                game.RecordStats();
            }
            // Simmed is set only after all of the result has been applied.
            game.Simmed = true;
            // Only the championship bowl ends the season. ProcessYearEndReports sends every player
            // of Year 4 or more who is not already in the draft class into it, and then the league
            // moves to EndOfYearAwards.
            if (game.GameType == FootballSim.Enums.GameType.BowlGame && game.BowlGameType == FootballSim.Enums.BowlType.Championship) {
                GameContext.CurrentLeague.Schedule.ProcessYearEndReports();
                GameContext.CurrentLeague.State = FootballSim.Enums.LeagueState.EndOfYearAwards;
            }
        }
    }
}
