/*
 * Plays out one snap as a frame-by-frame run by a single ball carrier. SetProb first fills the
 * shared OffensivePlayers and DefensivePlayers lists in slot order and gives each player his
 * CurrentAction. The snap is then recorded, checked for a flag, and charged for fatigue before the
 * carrier is picked. Each frame moves the offence, then, while the ball is live, picks each
 * defender's target from his action code, moves him, and tests for a tackle. Afterwards the yards,
 * description, spot, stats and any fumble recovery are settled, and the shared LineOfScrimmage and
 * BallOutOfBounds are left for the touchdown and improvement checks that follow.
 */
using System;
using System.Linq;
using FootballSim;

public static partial class GameResultProcessor {
	public static void ResolvePlay(Game game, Play offensivePlay, Play defensivePlay) {
		previousBaseYardLine = BaseYardLine;
		PlayData playData;
		// Cleared so the previous play's flag does not carry over; only a penalty or the carrier
		// crossing a sideline sets it again.
		BallOutOfBounds = false;
		// Must come first: every later index such as OffensivePlayers[0] or [1] means the player
		// TakeField put in slot 1 or 2.
		SetProb(offensivePlay,defensivePlay,game);

		// The play record is added to the game before the penalty check, so a flagged snap still
		// appears in GamePlayData.
		playData = new PlayData();
		playData.DisplayTeamID = game.OffensiveTeam.TeamID;
		playData.OffensiveFormation = offensivePlay.Formation.ToString();
		playData.OffensivePlayName = offensivePlay.Name;
		playData.DefensiveFormation = defensivePlay.Formation.ToString();
		playData.DefensivePlayName = defensivePlay.Name;
		playData.GameID = game.GameID;
		playData.OffensiveStats = new System.Collections.Generic.List<string>();
		playData.DefensiveStats = new System.Collections.Generic.List<string>();

		// The stat lines are taken before the snap, one per player in slot order, so they line up
		// with the two player lists.
		foreach (var offensivePlayer in OffensivePlayers){
			playData.OffensiveStats.Add(offensivePlayer.GameStats.ShortPerformanceDisplay(offensivePlayer, false, false));
		}

		foreach (var defensivePlayer in DefensivePlayers){
			playData.DefensiveStats.Add(defensivePlayer.GameStats.ShortPerformanceDisplay(defensivePlayer, false, false));
		}
		game.GamePlayData.Add(playData);

		// One snap in forty ends here, with the line already moved by LookForPenalty and no
		// fatigue, carrier or stats applied.
		if(LookForPenalty(game, "Kick Off preventing offensive actions on last drive", "PreventPlayDisplay", 0, playData)){
			return;
		}

		SetFatiguePenalty(OffensivePlayers, offensivePlay, game, offensivePlay.Type == "Offense");
		SetFatiguePenalty(DefensivePlayers, defensivePlay, game, offensivePlay.Type == "Offense");

		// The carrier pick below reads StrategyPrimaryReceiver, so a computer-run offence with
		// none set has AutoSetStrategy called first.
		if(game.OffensiveTeam.CPURun == true && game.OffensiveTeam.StrategyPrimaryReceiver == 0){
			game.OffensiveTeam.AutoSetStrategy();
		}

		// From here on player is the ball carrier; only the screen hand-off below can replace him.
		var player = GetPrimaryReceiverByStrategy(offensivePlay, game.OffensiveTeam.StrategyPrimaryReceiver);
		player.HasBall = true;
		// The carrier's extra cost is 8 minus a roll from 0 to Endurance/4, floored at 0: with
		// Endurance 40 the roll is 0 to 10, so the loss is 0 to 8; with Endurance 20 it is 3 to 8.
		var energyLoss = 8 - ActionSequenceBuilder.RandomInt(0, player.Endurance / 4);
		if(energyLoss < 0){
			energyLoss = 0;
		}
		player.Energy -= energyLoss;

		var tackler = (Player)null;
		// Defenders whose action is "Rb", in any case, get an opening man from BestZone before the
		// first frame.
		foreach (var defender in DefensivePlayers){
			if (defender.CurrentAction.Equals("Rb", StringComparison.OrdinalIgnoreCase)){
				defender.TargetPlayer = BestZone(defender);
			}
		}

		var tackled = false;
		var touchdown = false;
		var outOfBounds = false;
		var fumbled = false;
		var frame = 0;
		var blitz = false;
		while (!touchdown && !tackled && !outOfBounds){
			frame = frame + 1;
			// UpdateJumps runs on frames divisible by 2 or 3, which is four frames in every six
			// (2, 3, 4, 6, then 8, 9, 10, 12).
			if(frame % 2 == 0 || frame % 3 == 0){
				UpdateJumps(game, 1);
			}
			foreach (var offensivePlayer in OffensivePlayers){                           // Loop Offensive players
				// This sits inside the per-player loop. Until blitz is set, it repeats for each of
				// the eleven players in a frame, clearing and re-adding slot 2's block point and
				// rolling again each time.
				if(offensivePlay.Name.Contains(" Screen ")){
					if(player.Position == FootballSim.Enums.Position.RB && blitz == false && frame > 1){
						OffensivePlayers[1].Actions.Clear();
						if(offensivePlay.Name.Contains(" Left ")){                                                 // Man in block
							OffensivePlayers[1].Actions.Add(new FootballSim.Action(false, "Block", 0, 0, OffensivePlayers[0].X + 10, OffensivePlayers[0].Y - 4));
						}else{
							OffensivePlayers[1].Actions.Add(new FootballSim.Action(false, "Block", 0, 0, OffensivePlayers[0].X - 10, OffensivePlayers[0].Y - 4));
						}
						// The hand-off window opens after frame 9 to 21. Each try succeeds when a
						// roll of 1 to 220 is under the carrier's Intelligence+Agility+Hands; for
						// 60+70+50 that is 179 times in 220. Setting blitz means there is at most
						// one hand-off window per play.
						if(frame > 8 + ActionSequenceBuilder.RandomInt(0, 12)){
							if(ActionSequenceBuilder.RandomInt(1, 220) < player.Attributes.Intelligence + player.Attributes.Agility + player.Attributes.Hands){
								player = OffensivePlayers[1];
								OffensivePlayers[0].HasBall = false;
								OffensivePlayers[1].HasBall = true;
								OffensivePlayers[1].Actions.Clear();
								// The new carrier's point is 5 units upfield. It lies between X-2
								// and X+8 when he is right of 90, and between X-8 and X+2
								// otherwise.
								if(player.X > 90){
									player.Actions.Add(new FootballSim.Action(false, "Block", 0, 0, player.X - 2 + ActionSequenceBuilder.RandomInt(0, 10), player.Y + 5));
								}else{
									player.Actions.Add(new FootballSim.Action(false, "Block", 0, 0, player.X + 2 - ActionSequenceBuilder.RandomInt(0, 10), player.Y + 5));
								}
							}
							blitz = true;
						}
					}
				}
				// For every Offensive player make an action
				RunOffensivePlayer(offensivePlayer, player, frame, offensivePlay);
				// A point is kept only for displayed games. It is kept on frame 1 and on frames
				// where the player moves, so a still player has only earlier points.
				// Convert.ToInt16 rounds a float to the nearest whole number.
				if(GameContext.CurrentLeague.DisablePlayDisplay == false){
				if(game.HomeTeam.CallPlays == true || game.AwayTeam.CallPlays == true || game.HomeTeam.CPURun == false || game.AwayTeam.CPURun == false || GameContext.CurrentLeague.LeagueType == FootballSim.Enums.LeagueType.Practice || GameContext.CurrentLeague.LeagueType == FootballSim.Enums.LeagueType.Career || game.GameType == FootballSim.Enums.GameType.BowlGame){
					if (frame == 1 || !ActionSequenceBuilder.NearlyEqual(offensivePlayer.Velocity.X, 0f) || !ActionSequenceBuilder.NearlyEqual(offensivePlayer.Velocity.Y, 0f)){
						var playerCoordinate = new PlayerCoordinate(){
							PlayerID = offensivePlayer.PlayerID,
							HasBall = offensivePlayer.PlayerID == player.PlayerID,
							X = Convert.ToInt16(offensivePlayer.X),
							Y = Convert.ToInt16(offensivePlayer.Y),
							Frame = Convert.ToInt16(frame)
						};
						playData.OffensiveTeam.Add(playerCoordinate);
					}
				}
				}
			}
			// The goal line is Y 300. The sidelines are X 0 and 180, and crossing one sets the
			// same shared flag a penalty does.
			if (player.Y >= 300){
				touchdown = true;
			}
			if (player.X >= 180 || player.X <= 0){
				BallOutOfBounds = true;
				outOfBounds = true;
			}
			// If the carrier scored or went out this frame, the defence neither moves nor tackles.
			if (!(touchdown || outOfBounds)){
				foreach (var defender in DefensivePlayers){
					// Cleared each frame, so it marks only a miss from this frame's tackle check.
					defender.MissedTackle = false;
					var action = defender.CurrentAction;
					// For every Defensive player make an action
					if(action != null){ switch(action){
						case "Rb":
							// A defender with Intelligence 10 can never roll over 10, so he
							// switches to the carrier only after frame 20.
							if(ActionSequenceBuilder.RandomInt(1, defender.Attributes.Intelligence) > 10 || frame > 20){
								defender.TargetPlayer = player;
							}else{
								if(defender.TargetPlayer == player){break;}
								defender.TargetPlayer = BestZone(defender);
							}
							break;
						case "Sa":
							// Keeps his last target while a running back carrier is behind the
							// line, and always when Intelligence is 5 or less.
							if((player.Position == FootballSim.Enums.Position.RB && player.Y < LineOfScrimmage) || ActionSequenceBuilder.RandomInt(1, defender.Attributes.Intelligence) <= 5){
								break;
							}
							defender.TargetPlayer = player;
							break;
						case "Tf":
							// Frames 1 to 4 always set a target, so TargetPlayer is not null when
							// it is compared from frame 5 on.
							if(frame < 5){
								defender.TargetPlayer = OffensivePlayers[0];
							}else if(defender.TargetPlayer.PlayerID == player.PlayerID){
							break;
						}else if(ActionSequenceBuilder.RandomInt(1, defender.Intelligence) > 20){
							defender.TargetPlayer = player;
						}else{
							defender.TargetPlayer = OffensivePlayers[0];
						}
						break;
					case "Sb":
						// A higher roll takes the carrier from further behind the line: above 60
						// within 6 units (two yards), above 40 within 4, above 15 within 2, else
						// only past the line. A defender with Intelligence 50 never reaches the
						// first tier.
						var coverageRoll = ActionSequenceBuilder.RandomInt(1, defender.Intelligence);
						if(coverageRoll > 60){
							defender.TargetPlayer = player.Y > LineOfScrimmage - 6 ? player : OffensivePlayers[0];
						}else if( coverageRoll > 40){
							defender.TargetPlayer = player.Y > LineOfScrimmage - 4 ? player : OffensivePlayers[0];
						}else if(coverageRoll > 15){
							defender.TargetPlayer = player.Y > LineOfScrimmage - 2 ? player : OffensivePlayers[0];
						}else{
							defender.TargetPlayer = player.Y > LineOfScrimmage ? player : OffensivePlayers[0];
						}
						break;
					// Both sides of the field take the same steps. Corners always go for the
					// carrier, and others may add a step. Added steps pile up frame by frame, and
					// RunDefender runs the first uncompleted one unless his target holds the ball.
					case "Mc":
						var onRightSide = false;
						if(defender.X > 90){
							onRightSide = true;
						}
						if(onRightSide){
							if(defender.Position == FootballSim.Enums.Position.CB){
								defender.TargetPlayer = player;
							}
							else if(ActionSequenceBuilder.RandomInt(1, defender.Attributes.Intelligence) < 8){
								defender.Actions.Add(new FootballSim.Action(false, "MoveToCollisionPlayerLocation", 0, 3, 10, 0));
							}else if(player.Position == FootballSim.Enums.Position.RB && player.Y < LineOfScrimmage){
								defender.Actions.Add(new FootballSim.Action(false, "MoveToCollisionPlayerLocation", 0, 2, 5, 0));
							}else{
								defender.TargetPlayer = player;
							}
						}else{
							if(defender.Position == FootballSim.Enums.Position.CB){
								defender.TargetPlayer = player;
							}else if(ActionSequenceBuilder.RandomInt(1, defender.Attributes.Intelligence) < 8){
								defender.Actions.Add(new FootballSim.Action(false, "MoveToCollisionPlayerLocation", 0, 3, 10, 0));
							}else if(player.Position == FootballSim.Enums.Position.RB && player.Y < LineOfScrimmage){
								defender.Actions.Add(new FootballSim.Action(false, "MoveToCollisionPlayerLocation", 0, 2, 5, 0));
							}else{
								defender.TargetPlayer = player;
							}
						}
						break;
					case "Ba":
						// Linebackers' added step gets a last argument of -2 to 2, everyone else's
						// -1 to 1.
						if(ActionSequenceBuilder.RandomInt(1, defender.Attributes.Intelligence) < 8){
							if(defender.Position == FootballSim.Enums.Position.LB){
								defender.Actions.Add(new FootballSim.Action(false, "MoveToCollisionPlayerLocation", 0, 1, 0, ActionSequenceBuilder.RandomInt(-2, 2)));
							}else{
								defender.Actions.Add(new FootballSim.Action(false, "MoveToCollisionPlayerLocation", 0, 1, 0, ActionSequenceBuilder.RandomInt(-1, 1)));
							}
						}else{
							defender.TargetPlayer = player;
						}
						break;
					case "Ac":
						if(ActionSequenceBuilder.RandomInt(1, defender.Attributes.Intelligence) < 10){
							if(defender.Position == FootballSim.Enums.Position.LB){
								defender.Actions.Add(new FootballSim.Action(false, "MoveToCollisionPlayerLocation", 0, 2, 0, 4));
							}else{
								defender.Actions.Add(new FootballSim.Action(false, "MoveToCollisionPlayerLocation", 0, 2, 0, 1));
							}
						}else if(player.Position == FootballSim.Enums.Position.RB && player.Y < LineOfScrimmage){
							if(defender.Position == FootballSim.Enums.Position.LB){
								defender.Actions.Add(new FootballSim.Action(false, "MoveToCollisionPlayerLocation", 0, 2, 0, 2));
							}else{
								defender.Actions.Add(new FootballSim.Action(false, "MoveToCollisionPlayerLocation", 0, 2, 0, 1));
							}
						}else{
							defender.TargetPlayer = player;
						}
						break;
					case "Ak":
						// A roll from 5 to 25 keeps the last target. Once the carrier is past the
						// line, the check below overrides any roll.
						var pursuitRoll = ActionSequenceBuilder.RandomInt(1, defender.Intelligence);
						if(pursuitRoll > 25){
							defender.TargetPlayer = player.Y > LineOfScrimmage - 3 ? player : OffensivePlayers[1];
						}else if(pursuitRoll < 5){
							defender.TargetPlayer = OffensivePlayers[0];
						}
						if(player.Y > LineOfScrimmage){
							defender.TargetPlayer = player;
						}
						break;
					default:
						defender.TargetPlayer = player;
						break;
					}}else{
						defender.TargetPlayer = player;
					}
					// The same display test as the offence's, in the other order, decides whether
					// the point is kept.
					RunDefender(defender, frame, offensivePlay);
					if(game.HomeTeam.CallPlays == true || game.AwayTeam.CallPlays == true || game.HomeTeam.CPURun == false || game.AwayTeam.CPURun == false || GameContext.CurrentLeague.LeagueType == FootballSim.Enums.LeagueType.Practice || GameContext.CurrentLeague.LeagueType == FootballSim.Enums.LeagueType.Career || game.GameType == FootballSim.Enums.GameType.BowlGame){
						if(GameContext.CurrentLeague.DisablePlayDisplay == false){
							if (frame == 1 || !ActionSequenceBuilder.NearlyEqual(defender.Velocity.X, 0f) || !ActionSequenceBuilder.NearlyEqual(defender.Velocity.Y, 0f)){
								var playerCoordinate = new PlayerCoordinate(){
									PlayerID = defender.PlayerID,
									HasBall = defender.PlayerID == player.PlayerID,
									X = Convert.ToInt16(defender.X),
									Y = Convert.ToInt16(defender.Y),
									Frame = Convert.ToInt16(frame)
								};
								playData.DefensiveTeam.Add(playerCoordinate);
							}
						}
					}
				}
				// Runs after every defender has moved. The first in slot order who touches the
				// carrier and wins PlayerTackled ends the play, and defenders after him are not
				// checked.
				foreach (var defender in DefensivePlayers){
					if (player.CollidesWith(defender) && PlayerTackled(game, defender, player, offensivePlay, defensivePlay)){
						// A flag here wipes the tackle: the play ends with the penalty spot and no
						// tackle stat.
						if(LookForPenalty(game, "Tackle resulted in zero play yards", "PreventPlayDisplay", (int)((player.Y - LineOfScrimmage) / 3d), playData)){ return; }
						if(SuppressStats == false){
							defender.GameStats.Tackles += 1;
							if(player.Y < LineOfScrimmage){
								defender.GameStats.TacklesForLoss += 1;
							}
						}
						tackled = true;
						tackler = defender;
						// Three in 200 on a tackle. LossOfYardage pushes the carrier back 0 to 6
						// units before the yards are counted.
						if (FumbleForced(game, defender, player, false)){
							playData.Fumble = true;
							tackler = defender;
							if(SuppressStats == false){
								defender.GameStats.ForcedFumbles += 1;
								player.GameStats.Fumbles += 1;
							}
							fumbled = true;
							LossOfYardage(game, player, playData);
						}
						break;
					}else{
						// A defender who does not make the tackle sheds his block when a roll of 1
						// to 100 is under his Strength (59 in 100 for Strength 60), so RunDefender
						// lets him move next frame.
						if(ActionSequenceBuilder.RandomInt(1, 100) < defender.Attributes.Strength){
							defender.EngagedInBlock = false;
						}
					}
				}
			}
		}
		// Three units make a yard, and the cast truncates toward zero. From a line of 150, Y 164
		// gives 14/3 = 4 yards and Y 146 gives -4/3 = -1 yard.
		var yards = (int)((Math.Min(300d, player.Y) - LineOfScrimmage) / 3d);
		// A scoring run or one reaching the line to gain under a yard is counted as 1. For
		// example, a line of 150, a line to gain of 151 and Y 152 give 0, which becomes 1.
		if(yards == 0){
			if(touchdown || player.Y >= FirstDownLine){
				yards = 1;
			}
		}
		// The zero-yard wording is only for a carrier just past the line. Zero or negative gains
		// behind it use the second set of messages. Without a touchdown or sideline the loop ended
		// on a tackle, so tackler is set.
		if(yards == 0 && player.Y > LineOfScrimmage){
			if(outOfBounds){
				UpdateEndOfPlayData(game, String.Format("{0} is tackled for zero yards.", player.ShortName), true, playData, yards, false);
			}else if(!touchdown){
				UpdateEndOfPlayData(game, String.Format("{0} is stopped by {1} for zero yards.", player.ShortName, tackler.ShortName), true, playData, yards, false);
			}else{
				UpdateEndOfPlayData(game, String.Format("{0} is tackled for zero yards.", player.FullName), true, playData, yards, false);
			}
		}else{
			if(outOfBounds){
				UpdateEndOfPlayData(game, String.Format("{0} is tackled by the secondary for {1} yards.", player.ShortName, yards), true, playData, yards, false);
			}else if(!touchdown){
				UpdateEndOfPlayData(game, String.Format("{0} is brought down by {2} for {1} yards.", player.ShortName, yards, tackler.ShortName), true, playData, yards, false);
			}else{
				UpdateEndOfPlayData(game, String.Format("{0} runs {1} yards for a touchdown.", player.FullName, yards), true, playData, yards, false);
			}
		}
		// A touchdown leaves the line at 300 for LookForTouchDownScenario to read.
		if(touchdown){
			LineOfScrimmage = 300;
		}else{
			AdvanceToNewSpot(yards);
		}
		// Runs of 50 yards or more go to the league highlights when play display is on and the
		// game is not regular, exhibition or senior bowl.
		if(!GameContext.CurrentLeague.DisablePlayDisplay && yards >= 50 && game.GameType != FootballSim.Enums.GameType.Regular && game.GameType != FootballSim.Enums.GameType.Exhibition && game.GameType != FootballSim.Enums.GameType.SeniorBowl) { GameContext.CurrentLeague.GameHighlights.Add(playData); }
		// Both branches add the same rushing stats. Rush20 and Rush40 count gains over 20 and over
		// 40, so 21 and 41 upwards. Only a tackled or out-of-bounds run can fumble.
		if (!touchdown){
			if(SuppressStats == false){
				player.GameStats.RushingAttempts += 1;
				player.GameStats.RushingYards += yards;
				if (yards > 20){
					player.GameStats.Rush20 += 1;
				}
				if (yards > 40){
					player.GameStats.Rush40 += 1;
				}
				if (yards > player.GameStats.LongestRun){
					player.GameStats.LongestRun = yards;
				}
			}
			if (fumbled){
				// Fumble
				var players = OffensivePlayers.Concat(DefensivePlayers);
				// The recoverer is drawn evenly from all 22 players on the field with Endurance
				// above 0.
				var eligiblePlayers = players.Where(p => p.Endurance > 0).ToList();
				var recoverer = eligiblePlayers[ActionSequenceBuilder.RandomInt(0, eligiblePlayers.Count - 1)];
				if(SuppressStats == false){
					recoverer.GameStats.RecoveredFumbles += 1;
				}
				playData.Fumble = true;
				if(GameContext.CurrentLeague.DisablePlayDisplay == false){
				// Points are kept only for moving players, so each side's last recorded frame can
				// differ. The ball is marked on each side's own last frame.
				var lastDefensiveFrame = playData.DefensiveTeam.Max(c => (int?)c.Frame) ?? 0;
				var lastOffensiveFrame = playData.OffensiveTeam.Max(c => (int?)c.Frame) ?? 0;
				foreach (var coordinate in playData.DefensiveTeam.Where(c => c.Frame == lastDefensiveFrame)){
					coordinate.HasBall = coordinate.PlayerID == recoverer.PlayerID;
				}
				foreach (var coordinate in playData.OffensiveTeam.Where(c => c.Frame == lastOffensiveFrame)){
					coordinate.HasBall = coordinate.PlayerID == recoverer.PlayerID;
				}
				}
				// An offensive recovery only adds a description and play goes on. A defensive one
				// counts FumblesLost and switches the teams only when stats are not suppressed,
				// then returns before the checks at the end.
				if (OffensivePlayers.Contains(recoverer)){
					AddPlayDescription(game, String.Format("{0} fumbles but the Offense recovers the ball.", player.ShortName, recoverer.ShortName), playData);
				}else{
					if(SuppressStats == false){
						player.GameStats.FumblesLost += 1;
						SwitchOffensiveAndDefensiveTeams(game);
					}
					DisplayTurnover(game, recoverer, "{0} fumbles but the Defense recovers the ball.", playData);
					return;
				}
			}
		}else{
			if(SuppressStats == false){
				player.GameStats.RushingAttempts += 1;
				player.GameStats.RushingYards += yards;
				if (yards > 20){
					player.GameStats.Rush20 += 1;
				}
				if (yards > 40){
					player.GameStats.Rush40 += 1;
				}
				if (yards > player.GameStats.LongestRun){
					player.GameStats.LongestRun = yards;
				}
			}
		}
		// Every path that has not returned ends here. After a touchdown the line is 300, so
		// CheckForGameplayImprovements gets the yards unchanged; otherwise it gets yards plus 300
		// minus the new line.
		LookForTouchDownScenario(game, playData);
		CheckForGameplayImprovements(game, offensivePlay.Type, player, yards - (LineOfScrimmage - 300), tackler, playData);
	}
}
