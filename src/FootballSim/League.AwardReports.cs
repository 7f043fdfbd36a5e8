/*
 * Builds three HTML pages for the current league: season awards, two lists of players split by
 * professionaltype, and the draft pool of recruits. AwardsHTML ranks active players by season
 * points and picks the top entries for each position award. When asked to record, it also stores
 * each winner through RecordAward and runs an end-of-season prestige update for every team, which
 * changes Prestige, mails each changed team and posts one news article. ProBowlHTML and
 * DraftPoolHTML only format rows from league data. Every page sits between the league's GetHeader
 * and GetFooter output, and all visible text and markup come from StringLookup.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace FootballSim
{
    public partial class League
    {
        #region Methods

        /// <summary>
        /// Returns the awards page. With RecordAwards true it is also the season's award and
        /// prestige step: winners are recorded, team Prestige may change, emails are queued and a
        /// news article is added. Each call with true runs that update again. With false it only
        /// reads league data and lists up to three names per award.
        /// </summary>
        public string AwardsHTML(Enums.HtmlOutputType htmltype, bool RecordAwards)
        {
            // Instead of an empty table, the early exits return the header, one lookup notice and
            // the footer. Nothing is recorded and no Prestige changes, even when RecordAwards is
            // true.
            if (GameContext.CurrentLeague.AllActivePlayers.Count == 0)
            {
                return GameContext.CurrentLeague.GetHeader(true, htmltype) + StringLookup.Get(661661679) + GetFooter(htmltype);
            }

            // At least one active player must have Year above zero. A league made only of players
            // with Year zero or less gets the same notice page and skips the prestige update.
            if (GameContext.CurrentLeague.AllActivePlayers.Count(a => a.Year > 0) == 0)
            {
                return GameContext.CurrentLeague.GetHeader(true, htmltype) + StringLookup.Get(661661679) + GetFooter(htmltype);
            }

            // Every award list filters one of these two sorted lists (the offensive awards the
            // first, the defensive and punter awards the second), so each winner is the highest
            // scorer by SeasonStats.Points() among the players who pass that award's filter.
            var offensiveplayers = GameContext.CurrentLeague.AllActivePlayers.Where(a => a.IsOffensivePosition).OrderByDescending(a => a.SeasonStats.Points()).ToList();
            // OrderByDescending is a stable sort, so players tied on Points keep their
            // AllActivePlayers order, and the earlier one wins a tie.
            var allplayers = GameContext.CurrentLeague.AllActivePlayers.OrderByDescending(a => a.SeasonStats.Points()).ToList();

            // A normal page shows three names per award. When recording, only one is kept, so the
            // page built after recording lists just the winners that were stored.
            var numberofawards = 3;
            if (RecordAwards)
            {
                numberofawards = 1;
            }

            // The lists are not exclusive. The top offensive scorer who is a QB, for example,
            // heads both AwardOffensivePlayer and AwardQuarterback, because no filter removes an
            // earlier winner.
            var AwardOffensivePlayer = offensiveplayers.Take(numberofawards).ToList();
            // Both freshman lists here accept a DisplayYear equal to either of two lookup strings.
            // AwardFreshmanRB instead uses DisplayYear.Contains with a third string, so its
            // matching rule differs.
            var AwardOffensiveFreshman = offensiveplayers.Where(a => a.DisplayYear == StringLookup.Get(661661919) || a.DisplayYear == StringLookup.Get(661661895)).Take(numberofawards).ToList();
            // Lists without ToList are LINQ queries that are re-run over their list each
            // time they are enumerated, here once by First and again when the page is written.
            var AwardQuarterback = offensiveplayers.Where(a => a.Position == Enums.Position.QB).Take(numberofawards);
            var AwardFreshmanQB = offensiveplayers.Where(a => a.Position == Enums.Position.QB && (a.DisplayYear == StringLookup.Get(661661919) || a.DisplayYear == StringLookup.Get(661661895))).Take(numberofawards);
            // Position groups come from ActionSequenceBuilder sets, and a position counts toward
            // an award only if it is in that set. The freshman running back list matches
            // Enums.Position.RB alone.
            var AwardRB = offensiveplayers.Where(a => ActionSequenceBuilder.RunningBackPositions.Contains(a.Position)).Take(numberofawards).ToList();
            var AwardFreshmanRB = offensiveplayers.Where(a => a.Position == Enums.Position.RB && a.DisplayYear.Contains(StringLookup.Get(661663961))).Take(numberofawards);
            var AwardWR = offensiveplayers.Where(a => ActionSequenceBuilder.ReceiverPositions.Contains(a.Position)).Take(numberofawards);
            var AwardTE = offensiveplayers.Where(a => a.Position == Enums.Position.TE).Take(numberofawards);
            var AwardOLMen = offensiveplayers.Where(a => ActionSequenceBuilder.OffensiveLinePositions.Contains(a.Position)).Take(numberofawards);
            // The defensive and punter awards filter allplayers because offensiveplayers already
            // drops every player for whom IsOffensivePosition is false.
            var AwardDLMen = allplayers.Where(a => ActionSequenceBuilder.DefensiveLinePositions.Contains(a.Position)).Take(numberofawards);
            var AwardLB = allplayers.Where(a => a.Position == Enums.Position.LB).Take(numberofawards);
            var AwardDB = allplayers.Where(a => ActionSequenceBuilder.DefensiveBackPositions.Contains(a.Position)).Take(numberofawards);
            var AwardSSDB = allplayers.Where(a => ActionSequenceBuilder.SafetyPositions.Contains(a.Position)).Take(numberofawards);
            var AwardPunter = allplayers.Where(a => a.Position == Enums.Position.P).Take(numberofawards);

            if (RecordAwards)
            {
                // Winners are recorded before any team is scored. Each First throws
                // InvalidOperationException when its filter matched no player, ending the call
                // before Prestige changes, so every award needs at least one eligible active
                // player.
                RecordAward(StringLookup.Get(661661606), AwardOffensivePlayer.First());
                RecordAward(StringLookup.Get(661661572), AwardOffensiveFreshman.First());
                RecordAward(StringLookup.Get(661661548), AwardRB.First());
                RecordAward(StringLookup.Get(661661524), AwardFreshmanQB.First());
                RecordAward(StringLookup.Get(661661488), AwardQuarterback.First());
                RecordAward(StringLookup.Get(661661459), AwardFreshmanRB.First());
                RecordAward(StringLookup.Get(661661381), AwardWR.First());
                RecordAward(StringLookup.Get(661661349), AwardTE.First());
                RecordAward(StringLookup.Get(661661318), AwardOLMen.First());
                RecordAward(StringLookup.Get(661661295), AwardDLMen.First());
                RecordAward(StringLookup.Get(661661264), AwardLB.First());
                RecordAward(StringLookup.Get(661661234), AwardDB.First());
                RecordAward(StringLookup.Get(661661208), AwardSSDB.First());
                RecordAward(StringLookup.Get(661661182), AwardPunter.First());

                // These lists hold one line per team whose Prestige actually changed. After the
                // loop they feed the single news article.
                var TeamAwardsIncreased = new List<string>();
                var TeamAwardsDecreased = new List<string>();

                // Each team builds a score in PrestigeAdjustment from wins, margins, power
                // ranking, roster, game results and postseason. The score is scaled by current
                // Prestige, turned into a whole-number gain or loss partly by random rolls, and
                // capped. Teams run in Teams order, and each team's Prestige is changed before the
                // next team is scored.
                foreach (var team in GameContext.CurrentLeague.Teams)
                {
                    double PrestigeAdjustment = 0;
                    // The baseline is wins above Prestige / 12, which truncates because Prestige
                    // is a whole number. Prestige 60 expects 5, so 8 wins give +3 and 3 wins give
                    // -2.
                    PrestigeAdjustment += team.Wins - team.Prestige / 12;

                    // These penalties stack. Prestige 92 with 6 wins passes all four tests and
                    // loses 5+3+1+1 = 10, on top of a baseline of 6 - 7 = -1.
                    if (team.Prestige > 89 && team.Wins < 10)
                    {
                        PrestigeAdjustment -= 5;
                    }

                    if (team.Prestige > 84 && team.Wins < 9)
                    {
                        PrestigeAdjustment -= 3;
                    }

                    if (team.Prestige > 79 && team.Wins < 8)
                    {
                        PrestigeAdjustment -= 1;
                    }

                    if (team.Prestige > 70 && team.Wins < 7)
                    {
                        PrestigeAdjustment -= 1;
                    }

                    // The bonuses stack too. Prestige 30 with 7 wins earns 8 + 5 + 3 = 16, plus a
                    // baseline of 7 - 2 = 5.
                    if (team.Prestige < 35 && team.Wins > 3)
                    {
                        PrestigeAdjustment += 8;
                    }

                    if (team.Prestige < 40 && team.Wins > 4)
                    {
                        PrestigeAdjustment += 5;
                    }

                    if (team.Prestige < 50 && team.Wins > 6)
                    {
                        PrestigeAdjustment += 3;
                    }

                    // Margins add one point per 60 points of net scoring and one per 130 net
                    // yards, with the sign set by which side is larger. For example, net +120
                    // points adds 2 and net -260 yards subtracts 2.
                    if (team.PointsFor > team.PointsAgainst)
                    {
                        PrestigeAdjustment += (team.PointsFor - team.PointsAgainst) / 60;
                    }
                    else
                    {
                        PrestigeAdjustment -= (team.PointsAgainst - team.PointsFor) / 60;
                    }

                    if (team.YardsFor > team.YardsAgainst)
                    {
                        PrestigeAdjustment += (team.YardsFor - team.YardsAgainst) / 130;
                    }
                    else
                    {
                        PrestigeAdjustment -= (team.YardsAgainst - team.YardsFor) / 130;
                    }

                    // A PowerRanking above three times Prestige adds one. The next block rewards
                    // any PowerRanking above Prestige by (difference / divisor) * 2, floored at 1.
                    // The divisor shrinks as Prestige falls, so a difference of 150 gives 2 above
                    // Prestige 89 but 6 at 50 or less.
                    if (team.PowerRanking - team.Prestige * 3 > 0)
                    {
                        PrestigeAdjustment += 1;
                    }

                    if (team.PowerRanking - team.Prestige > 0)
                    {
                        if (team.Prestige > 89)
                        {
                            var diff = (((team.PowerRanking - team.Prestige) / 150d) * 2);
                            if (diff < 1) diff = 1;
                            PrestigeAdjustment += diff;
                        }
                        else if (team.Prestige > 80)
                        {
                            var diff = (((team.PowerRanking - team.Prestige) / 120d) * 2);
                            if (diff < 1) diff = 1;
                            PrestigeAdjustment += diff;
                        }
                        else if (team.Prestige > 70)
                        {
                            var diff = (((team.PowerRanking - team.Prestige) / 100d) * 2);
                            if (diff < 1) diff = 1;
                            PrestigeAdjustment += diff;
                        }
                        else if (team.Prestige > 60)
                        {
                            var diff = (((team.PowerRanking - team.Prestige) / 85d) * 2);
                            if (diff < 1) diff = 1;
                            PrestigeAdjustment += diff;
                        }
                        else if (team.Prestige > 50)
                        {
                            var diff = (((team.PowerRanking - team.Prestige) / 75d) * 2);
                            if (diff < 1) diff = 1;
                            PrestigeAdjustment += diff;
                        }
                        else
                        {
                            var diff = (((team.PowerRanking - team.Prestige) / 50d) * 2);
                            if (diff < 1) diff = 1;
                            PrestigeAdjustment += diff;
                        }
                    }

                    // Roster bonuses add 5 if any player holds CFB, CFB20 or CFB30, 2 for any OLI
                    // and 2 for any DLI. Each counts once per team, however many such players
                    // there are.
                    if (team.Players.Find(a => a.Position == Enums.Position.CFB || a.Position == Enums.Position.CFB20 || a.Position == Enums.Position.CFB30) != null)
                    {
                        PrestigeAdjustment += 5;
                    }

                    if (team.Players.Find(a => a.Position == Enums.Position.OLI) != null)
                    {
                        PrestigeAdjustment += 2;
                    }

                    if (team.Players.Find(a => a.Position == Enums.Position.DLI) != null)
                    {
                        PrestigeAdjustment += 2;
                    }

                    // The loop scans every scheduled game with this team on either side. A tie
                    // matches none of the tests. A win as the lower-Prestige side adds 2, home or
                    // away.
                    var awardsGames =
                        GameContext.CurrentLeague.Schedule.Games.Where(a => a.HomeTeamID == team.TeamID || a.AwayTeamID == team.TeamID)
                            .ToList();
                    foreach (var game in awardsGames)
                    {
                        if (game.HomeTeamID == team.TeamID && game.HomeScore > game.AwayScore && team.Prestige < game.AwayTeam.Prestige)
                        {
                            PrestigeAdjustment += 2;
                        }

                        if (game.AwayTeamID == team.TeamID && game.HomeScore < game.AwayScore && team.Prestige < game.HomeTeam.Prestige)
                        {
                            PrestigeAdjustment += 2;
                        }

                        // Loss penalties stack over three thresholds. An away loss costs 1 for
                        // each of Prestige above home, above home + 5 and above home + 10, so 80
                        // losing at 68 costs 3. A home loss costs 1 for each of Prestige below
                        // away, below away + 5 and below away + 10, so 70 losing at home to 65
                        // costs 1.
                        if (game.AwayTeamID == team.TeamID && game.HomeScore > game.AwayScore && team.Prestige > game.HomeTeam.Prestige)
                        {
                            PrestigeAdjustment--;
                        }

                        if (game.HomeTeamID == team.TeamID && game.HomeScore < game.AwayScore && team.Prestige < game.AwayTeam.Prestige)
                        {
                            PrestigeAdjustment--;
                        }

                        if (game.AwayTeamID == team.TeamID && game.HomeScore > game.AwayScore && team.Prestige > game.HomeTeam.Prestige + 5)
                        {
                            PrestigeAdjustment--;
                        }

                        if (game.HomeTeamID == team.TeamID && game.HomeScore < game.AwayScore && team.Prestige < game.AwayTeam.Prestige + 5)
                        {
                            PrestigeAdjustment--;
                        }

                        if (game.AwayTeamID == team.TeamID && game.HomeScore > game.AwayScore && team.Prestige > game.HomeTeam.Prestige + 10)
                        {
                            PrestigeAdjustment--;
                        }

                        if (game.HomeTeamID == team.TeamID && game.HomeScore < game.AwayScore && team.Prestige < game.AwayTeam.Prestige + 10)
                        {
                            PrestigeAdjustment--;
                        }
                    }

                    // First throws when the schedule has no Championship bowl game. Playing in it
                    // pays more the lower the Prestige: 3 above 89, up to 20 at 70 or less.
                    var champgame = GameContext.CurrentLeague.Schedule.BowlGames.First(a => a.BowlGameType == Enums.BowlType.Championship);
                    if (champgame.HomeTeamID == team.TeamID || champgame.AwayTeamID == team.TeamID)
                    {
                        if (team.Prestige > 89)
                        {
                            PrestigeAdjustment += 3;
                        }
                        else if (team.Prestige > 84)
                        {
                            PrestigeAdjustment += 5;
                        }
                        else if (team.Prestige > 79)
                        {
                            PrestigeAdjustment += 8;
                        }
                        else if (team.Prestige > 70)
                        {
                            PrestigeAdjustment += 12;
                        }
                        else
                        {
                            PrestigeAdjustment += 20;
                        }
                    }

                    // Each semifinal the team played adds 1 to 8 by the same rule, where lower
                    // Prestige pays more. With no semifinal games this adds nothing.
                    var semiFinalGames = GameContext.CurrentLeague.Schedule.BowlGames.Where(a => a.BowlGameType == Enums.BowlType.SemiFinal).ToList();
                    foreach (var semiFinalGame in semiFinalGames)
                    {
                        if (semiFinalGame.HomeTeamID == team.TeamID || semiFinalGame.AwayTeamID == team.TeamID)
                        {
                            if (team.Prestige > 89)
                            {
                                PrestigeAdjustment += 1;
                            }
                            else if (team.Prestige > 80)
                            {
                                PrestigeAdjustment += 2;
                            }
                            else if (team.Prestige > 70)
                            {
                                PrestigeAdjustment += 4;
                            }
                            else
                            {
                                PrestigeAdjustment += 8;
                            }
                        }
                    }

                    // The title winner gets this bonus in addition to the championship appearance
                    // bonus, so a Prestige 65 champion gains 20 + 20 from the two blocks.
                    if (GameContext.CurrentLeague.Schedule.ChampionshipWinner == team.TeamID)
                    {
                        if (team.Prestige > 89)
                        {
                            PrestigeAdjustment += 4;
                        }
                        else if (team.Prestige > 79)
                        {
                            PrestigeAdjustment += 6;
                        }
                        else if (team.Prestige > 70)
                        {
                            PrestigeAdjustment += 8;
                        }
                        else
                        {
                            PrestigeAdjustment += 20;
                        }
                    }

                    // Positive scores shrink for high Prestige, from ÷2.8 above 89 to ÷1.2 for
                    // 60–69. They stay as they are for 51–59 and double at 50 or less, so +14
                    // becomes 5 at Prestige 92 and 28 at Prestige 40. Negative scores grow: ×2.5
                    // above 89, ×2 for 81–89, ×1.5 for 71–80. A zero score stays zero and changes
                    // nothing.
                    if (PrestigeAdjustment > 0)
                    {
                        if (team.Prestige > 89)
                        {
                            PrestigeAdjustment = PrestigeAdjustment / 2.8;
                        }
                        else if (team.Prestige > 84)
                        {
                            PrestigeAdjustment = PrestigeAdjustment / 2.4;
                        }
                        else if (team.Prestige > 79)
                        {
                            PrestigeAdjustment = PrestigeAdjustment / 2.1;
                        }
                        else if (team.Prestige > 74)
                        {
                            PrestigeAdjustment = PrestigeAdjustment / 1.8;
                        }
                        else if (team.Prestige > 69)
                        {
                            PrestigeAdjustment = PrestigeAdjustment / 1.5;
                        }
                        else if (team.Prestige > 59)
                        {
                            PrestigeAdjustment = PrestigeAdjustment / 1.2;
                        }
                        else if (team.Prestige <= 50)
                        {
                            PrestigeAdjustment = PrestigeAdjustment * 2;
                        }
                    }
                    else
                    {
                        if (team.Prestige > 89)
                        {
                            PrestigeAdjustment = PrestigeAdjustment * 2.5;
                        }
                        else if (team.Prestige > 80)
                        {
                            PrestigeAdjustment = PrestigeAdjustment * 2;
                        }
                        else if (team.Prestige > 70)
                        {
                            PrestigeAdjustment = PrestigeAdjustment * 1.5;
                        }
                    }

                    // A positive score under 1 is raised to 1, so a slightly positive team still
                    // has a small chance in the gain rolls.
                    if (PrestigeAdjustment > 0 && PrestigeAdjustment < 1)
                    {
                        PrestigeAdjustment = 1;
                    }

                    var increased = false;
                    var decreased = false;
                    var prestigeLoss = 0;
                    var prestigeGain = 0;

                    // Gain path: each of <35 with score >10, <50 with >15 and <60 with >25 adds
                    // one guaranteed step. Up to four random rolls follow. The first passes when
                    // the roll is at most the score, and teams under 80, 70 and 60 get extra rolls
                    // against half, half and a quarter of the score.
                    if (PrestigeAdjustment > 0)
                    {
                        if (team.Prestige < 35 && PrestigeAdjustment > 10)
                        {
                            prestigeGain++;
                            increased = true;
                        }

                        if (team.Prestige < 50 && PrestigeAdjustment > 15)
                        {
                            prestigeGain++;
                            increased = true;
                        }

                        if (team.Prestige < 60 && PrestigeAdjustment > 25)
                        {
                            prestigeGain++;
                            increased = true;
                        }

                        // maxinc bounds each roll's extra gain and rises with the score. For
                        // example, a score of 18 passes >10 and >15, giving maxinc 3.
                        var maxinc = 1;
                        if (PrestigeAdjustment > 10)
                        {
                            maxinc++;
                        }

                        if (PrestigeAdjustment > 15)
                        {
                            maxinc++;
                        }

                        if (PrestigeAdjustment > 20)
                        {
                            maxinc++;
                        }

                        var roll = ActionSequenceBuilder.RandomNumber(0, 100);
                        if (roll <= PrestigeAdjustment)
                        {
                            var more = ActionSequenceBuilder.RandomNumber(1, maxinc);
                            increased = true;
                            prestigeGain += more;
                        }

                        if (team.Prestige < 80)
                        {
                            var roll1 = ActionSequenceBuilder.RandomNumber(0, 100);
                            if (roll1 <= PrestigeAdjustment * (.50))
                            {
                                var more = ActionSequenceBuilder.RandomNumber(1, maxinc);
                                increased = true;
                                prestigeGain += more;
                            }
                        }

                        if (team.Prestige < 70)
                        {
                            var roll1 = ActionSequenceBuilder.RandomNumber(0, 100);
                            if (roll1 <= PrestigeAdjustment / 2)
                            {
                                var more = ActionSequenceBuilder.RandomNumber(1, maxinc);
                                increased = true;
                                prestigeGain += more;
                            }
                        }

                        if (team.Prestige < 60)
                        {
                            var roll1 = ActionSequenceBuilder.RandomNumber(0, 100);
                            if (roll1 <= PrestigeAdjustment / 4)
                            {
                                var more = ActionSequenceBuilder.RandomNumber(1, maxinc);
                                increased = true;
                                prestigeGain += more;
                            }
                        }
                    }

                    // Loss path: the score is made positive, and each of Prestige >89 with score
                    // >10, >79 with >20, >69 with >30 and >59 with >40 takes one step.
                    // prestigeLoss counts downward here and is made positive in the decreased
                    // block.
                    if (PrestigeAdjustment < 0)
                    {
                        PrestigeAdjustment = Math.Abs(PrestigeAdjustment);
                        if (team.Prestige > 89 && PrestigeAdjustment > 10)
                        {
                            prestigeLoss--;
                            decreased = true;
                        }

                        if (team.Prestige > 79 && PrestigeAdjustment > 20)
                        {
                            prestigeLoss--;
                            decreased = true;
                        }

                        if (team.Prestige > 69 && PrestigeAdjustment > 30)
                        {
                            prestigeLoss--;
                            decreased = true;
                        }

                        if (team.Prestige > 59 && PrestigeAdjustment > 40)
                        {
                            prestigeLoss--;
                            decreased = true;
                        }

                        // One random check may take RandomNumber(1, 2) more. The odds multiplier
                        // falls with Prestige, so at Prestige 92 with score 12 the roll must be
                        // under 48, and at 70 or less it must be under the score itself.
                        if (team.Prestige > 89)
                        {
                            var roll1 = ActionSequenceBuilder.RandomNumber(1, 100);
                            if (roll1 < PrestigeAdjustment * 4)
                            {
                                var loss = ActionSequenceBuilder.RandomNumber(1, 2);
                                decreased = true;
                                prestigeLoss -= loss;
                            }
                        }
                        else if (team.Prestige > 84)
                        {
                            var roll1 = ActionSequenceBuilder.RandomNumber(1, 100);
                            if (roll1 < PrestigeAdjustment * 2.5)
                            {
                                var loss = ActionSequenceBuilder.RandomNumber(1, 2);
                                decreased = true;
                                prestigeLoss -= loss;
                            }
                        }
                        else if (team.Prestige > 79)
                        {
                            var roll1 = ActionSequenceBuilder.RandomNumber(1, 100);
                            if (roll1 < PrestigeAdjustment * 2)
                            {
                                var loss = ActionSequenceBuilder.RandomNumber(1, 2);
                                decreased = true;
                                prestigeLoss -= loss;
                            }
                        }
                        else if (team.Prestige > 70)
                        {
                            var roll1 = ActionSequenceBuilder.RandomNumber(1, 100);
                            if (roll1 < PrestigeAdjustment * 1.5)
                            {
                                var loss = ActionSequenceBuilder.RandomNumber(1, 2);
                                decreased = true;
                                prestigeLoss -= loss;
                            }
                        }
                        else
                        {
                            var roll1 = ActionSequenceBuilder.RandomNumber(1, 100);
                            if (roll1 < PrestigeAdjustment)
                            {
                                var loss = ActionSequenceBuilder.RandomNumber(1, 2);
                                decreased = true;
                                prestigeLoss -= loss;
                            }
                        }

                        // Teams under 35 with more than two wins never lose Prestige. The decrease
                        // is cancelled, and if RandomNumber(1, 60) exceeds Prestige they gain
                        // exactly 1 instead. Since increased is otherwise set only on the gain
                        // path, at most one of increased and decreased is true.
                        if (team.Prestige < 35 && team.Wins > 2)
                        {
                            decreased = false;
                            if (ActionSequenceBuilder.RandomNumber(1, 60) > team.Prestige)
                            {
                                increased = true;
                                prestigeGain = 1;
                            }
                        }
                    }

                    // Losses are capped at 3 for Prestige 46–84 and at 2 otherwise, then at 1
                    // below 35. A team at 92 loses at most 2 whatever its score.
                    if (decreased)
                    {
                        prestigeLoss = Math.Abs(prestigeLoss);
                        if (team.Prestige > 45 && team.Prestige < 85)
                        {
                            if (prestigeLoss > 3)
                            {
                                prestigeLoss = 3;
                            }
                        }
                        else
                        {
                            if (prestigeLoss > 2)
                            {
                                prestigeLoss = 2;
                            }
                        }

                        if (team.Prestige < 35)
                        {
                            if (prestigeLoss > 1)
                            {
                                prestigeLoss = 1;
                            }
                        }

                        team.Prestige -= prestigeLoss;

                        // The news line joins the loss, a lookup separator and the team name. The
                        // team also gets an email whose text formats the same loss, stamped with
                        // the current season and week.
                        var adj = string.Format("{0}{1}{2}", prestigeLoss, StringLookup.Get(661661148), team.TeamName);
                        TeamAwardsDecreased.Add(adj);

                        var newMessage = new Message
                        {
                            From = StringLookup.Get(661661094),
                            FromTeamID = team.TeamID,
                            Season = GameContext.CurrentLeague.currentseason,
                            Week = GameContext.CurrentLeague.CurrentWeek,
                            Type = Enums.MessageType.EMail,
                            Text = string.Format(StringLookup.Get(661661107), Math.Abs(prestigeLoss)),
                            Subject = StringLookup.Get(661661005)
                        };
                        team.Messages.Add(newMessage);
                    }

                    // Gains are capped at 4 overall. Above 89 the gain is exactly 1, or 2 for the
                    // championship winner, even if the rolls gave more. 85–89 is capped at 2 and
                    // 80–84 at 3.
                    if (increased)
                    {
                        if (prestigeGain > 4)
                        {
                            prestigeGain = 4;
                        }

                        if (team.Prestige > 89)
                        {
                            prestigeGain = 1;
                            if (GameContext.CurrentLeague.Schedule.ChampionshipWinner == team.TeamID)
                            {
                                prestigeGain = 2;
                            }
                        }
                        else if (team.Prestige > 84)
                        {
                            prestigeGain = Math.Min(2, prestigeGain);
                        }
                        else if (team.Prestige > 79)
                        {
                            prestigeGain = Math.Min(3, prestigeGain);
                        }

                        // This keeps Prestige at or below 99. At 98 a gain of 2 becomes 1, and at
                        // 99 it becomes 0, so the block below is skipped with no line or message.
                        if (team.Prestige + prestigeGain > 99) prestigeGain = 99 - team.Prestige;

                        if (prestigeGain > 0)
                        {
                            // Together with the earlier tier caps, a team at 81–84 ends with at
                            // most 2.
                            if (team.Prestige > 80 && prestigeGain > 2)
                            {
                                prestigeGain = 2;
                            }

                            team.Prestige += prestigeGain;

                            var adj = string.Format("{0}{1}{2}{3}", StringLookup.Get(661661019), prestigeGain, StringLookup.Get(661661148), team.TeamName);
                            TeamAwardsIncreased.Add(adj);

                            var newMessage = new Message
                            {
                                From = StringLookup.Get(661661094),
                                FromTeamID = team.TeamID,
                                Season = GameContext.CurrentLeague.currentseason,
                                Week = GameContext.CurrentLeague.CurrentWeek,
                                Type = Enums.MessageType.EMail,
                                Text = string.Format(StringLookup.Get(661660972), prestigeGain),
                                Subject = StringLookup.Get(661661005)
                            };
                            team.Messages.Add(newMessage);
                        }
                    }
                }

                // One article sums up the whole run and is added only if some team changed.
                // Increased lines come first, then decreased lines, each prefixed by another
                // lookup string. ArticleDate uses the machine's clock, not the league's season or
                // week.
                if (TeamAwardsIncreased.Count > 0 || TeamAwardsDecreased.Count > 0)
                {
                    var newMessage = new NewsMessage { ArticleHeader = string.Format(StringLookup.Get(661660902)) };
                    newMessage.ArticleDate = DateTime.Now;
                    if (TeamAwardsIncreased.Count > 0)
                    {
                        newMessage.ArticleText = StringLookup.Get(661660925) + Environment.NewLine;
                        foreach (var inc in TeamAwardsIncreased)
                        {
                            newMessage.ArticleText += inc + Environment.NewLine;
                        }
                    }

                    if (TeamAwardsDecreased.Count > 0)
                    {
                        newMessage.ArticleText += Environment.NewLine + StringLookup.Get(661660884) + Environment.NewLine;
                        foreach (var dec in TeamAwardsDecreased)
                        {
                            newMessage.ArticleText += StringLookup.Get(661707496) + dec + Environment.NewLine;
                        }
                    }

                    GameContext.CurrentLeague.NewsMessages.Add(newMessage);
                }
            }

            // The page is built after any recording, so with RecordAwards true it lists exactly
            // the winners just stored.
            var html = new System.Text.StringBuilder();
            
            html.Append(GameContext.CurrentLeague.GetHeader(true, htmltype));

            // The award sections are written in the same order, and with the same title strings,
            // as the RecordAward calls.
            WriteAwardHtml(html, StringLookup.Get(661661606), AwardOffensivePlayer.ToList());
            WriteAwardHtml(html, StringLookup.Get(661661572), AwardOffensiveFreshman.ToList());
            WriteAwardHtml(html, StringLookup.Get(661661548), AwardRB.ToList());
            WriteAwardHtml(html, StringLookup.Get(661661524), AwardFreshmanQB.ToList());
            WriteAwardHtml(html, StringLookup.Get(661661488), AwardQuarterback.ToList());
            WriteAwardHtml(html, StringLookup.Get(661661459), AwardFreshmanRB.ToList());
            WriteAwardHtml(html, StringLookup.Get(661661381), AwardWR.ToList());
            WriteAwardHtml(html, StringLookup.Get(661661349), AwardTE.ToList());
            WriteAwardHtml(html, StringLookup.Get(661661318), AwardOLMen.ToList());
            WriteAwardHtml(html, StringLookup.Get(661661295), AwardDLMen.ToList());
            WriteAwardHtml(html, StringLookup.Get(661661264), AwardLB.ToList());
            WriteAwardHtml(html, StringLookup.Get(661661234), AwardDB.ToList());
            WriteAwardHtml(html, StringLookup.Get(661661208), AwardSSDB.ToList());
            WriteAwardHtml(html, StringLookup.Get(661661182), AwardPunter.ToList());

            html.Append(GetFooter(htmltype));
            return html.ToString();
        }

        /// <summary>
        /// Lists every active player of professionaltype AFLImport, then every LNSImport player,
        /// each group sorted by the numeric value of its Position enum. OrderBy is stable, so
        /// players at the same position keep their AllActivePlayers order. The first group shows
        /// ShortNameForProBowl(true) text and the second SeasonStats.PerformanceDisplay text, so
        /// the two tables render different content.
        /// </summary>
        public string ProBowlHTML(Enums.HtmlOutputType htmltype)
        {
            var afcPlayers = AllActivePlayers.Where(a => a.professionaltype == Enums.PlayerType.AFLImport).OrderBy(a => a.Position).Select(a => a.ShortNameForProBowl(true)).ToList();
            var nfcPlayers = AllActivePlayers.Where(a => a.professionaltype == Enums.PlayerType.LNSImport).OrderBy(a => a.Position).Select(a => a.SeasonStats.PerformanceDisplay(a, false, true)).ToList();

            var html = new System.Text.StringBuilder();
            html.Append(GameContext.CurrentLeague.GetHeader(true, htmltype));

            html.Append(StringLookup.Get(661658599));
            html.Append(StringLookup.Get(661658533));
            html.Append(StringLookup.Get(661693148));
            html.Append(StringLookup.Get(661660833));

            // alternate flips before each row, so the first row gets the first row-start string
            // and later rows alternate. It is reset before the second group so both tables start
            // alike.
            var alternate = false;
            foreach (var plyr in afcPlayers)
            {
                alternate = !alternate;
                html.Append(alternate ? StringLookup.Get(661693945) : StringLookup.Get(661695033));
                html.Append(StringLookup.Get(661693548));
                html.Append(plyr);
                html.Append(StringLookup.Get(661694998));
            }

            html.Append(StringLookup.Get(661705922));

            html.Append(StringLookup.Get(661658437));
            html.Append(StringLookup.Get(661693148));
            html.Append(StringLookup.Get(661660817));

            alternate = false;
            foreach (var plyr in nfcPlayers)
            {
                alternate = !alternate;
                html.Append(alternate ? StringLookup.Get(661693945) : StringLookup.Get(661695033));
                html.Append(StringLookup.Get(661693548));
                html.Append(plyr);
                html.Append(StringLookup.Get(661694998));
            }

            // These close the second table and the outer layout around both tables; the first
            // table was closed right after its own loop.
            html.Append(StringLookup.Get(661705922));
            html.Append(StringLookup.Get(661694998));
            html.Append(StringLookup.Get(661705922));

            html.Append(GetFooter(htmltype));
            return html.ToString();
        }

        /// <summary>
        /// Renders the recruiting class as one table: a fixed header row, then one row per recruit.
        /// Each row holds the name (linked when UsePlayerLink is true), the position and fourteen
        /// ratings, all written through the same cell format string.
        /// </summary>
        public string DraftPoolHTML(Enums.HtmlOutputType htmltype, bool UsePlayerLink)
        {
            var alternate = false;
            
            var html = new System.Text.StringBuilder();
            html.Append(GameContext.CurrentLeague.GetHeader(true, htmltype));

            html.Append(StringLookup.Get(661693148));
            html.Append(StringLookup.Get(661660738));
            html.Append(StringLookup.Get(661660685));
            html.Append(StringLookup.Get(661660651));
            html.Append(StringLookup.Get(661660614));
            html.Append(StringLookup.Get(661660625));
            html.Append(StringLookup.Get(661660588));
            html.Append(StringLookup.Get(661660607));
            html.Append(StringLookup.Get(661660554));
            html.Append(StringLookup.Get(661660517));
            html.Append(StringLookup.Get(661660528));
            html.Append(StringLookup.Get(661660483));
            html.Append(StringLookup.Get(661660510));
            html.Append(StringLookup.Get(661660457));
            html.Append(StringLookup.Get(661660420));
            html.Append(StringLookup.Get(661660439));
            html.Append(StringLookup.Get(661660386));
            html.Append(StringLookup.Get(661693592));

            // A null Recruits list gives a page with only the header row. RecruitingClass itself
            // must not be null, since reading Recruits from it would throw.
            if (GameContext.CurrentLeague.RecruitingClass.Recruits != null)
            {
                // GetPlayersSortedList sets the row order from a lookup sort key; alternate
                // toggles per row exactly as in ProBowlHTML.
                foreach (var plyr in GetPlayersSortedList(StringLookup.Get(661707395), GameContext.CurrentLeague.RecruitingClass.Recruits))
                {
                    alternate = !alternate;
                    html.Append(alternate ? StringLookup.Get(661693945) : StringLookup.Get(661695033));
                    html.Append(StringLookup.Get(661693548));
                    html.Append(plyr.ShortNameWithLink(UsePlayerLink));
                    html.Append(StringLookup.Get(661692530));
                    html.Append(plyr.Position);
                    html.Append(StringLookup.Get(661693519));
                    html.AppendFormat(StringLookup.Get(661651702), plyr.PlayerRating);
                    html.AppendFormat(StringLookup.Get(661651702), plyr.Strength);
                    html.AppendFormat(StringLookup.Get(661651702), plyr.Agility);
                    html.AppendFormat(StringLookup.Get(661651702), plyr.Arm);
                    html.AppendFormat(StringLookup.Get(661651702), plyr.Intelligence);
                    html.AppendFormat(StringLookup.Get(661651702), plyr.Accuracy);
                    html.AppendFormat(StringLookup.Get(661651702), plyr.Tackling);
                    html.AppendFormat(StringLookup.Get(661651702), plyr.Speed);
                    html.AppendFormat(StringLookup.Get(661651702), plyr.Hands);
                    html.AppendFormat(StringLookup.Get(661651702), plyr.PassBlocking);
                    html.AppendFormat(StringLookup.Get(661651702), plyr.RunBlocking);
                    html.AppendFormat(StringLookup.Get(661651702), plyr.KickDistance);
                    html.AppendFormat(StringLookup.Get(661651702), plyr.KickAccuracy);
                    html.AppendFormat(StringLookup.Get(661651702), plyr.Endurance);
                    html.Append(StringLookup.Get(661693592));
                }
            }

            // This closing string ends the table whether or not any recruit rows were written.
            html.Append(StringLookup.Get(661705922));
            html.Append(GetFooter(htmltype));
            return html.ToString();
        }
        #endregion
    }
}
