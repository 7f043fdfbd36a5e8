using System;
using System.Diagnostics;
using System.Linq;
using FootballSim.Enums;
using Xunit;
using Xunit.Abstractions;

namespace FootballSim.Tests
{
    [Collection("League")]
    public class EngineTests
    {
        private readonly ITestOutputHelper output;
        public EngineTests(ITestOutputHelper output) { this.output = output; }
        static void Log(string f, params object[] a) { System.IO.File.AppendAllText("/tmp/smoke.log", string.Format(f, a) + "\n"); }

        [Fact]
        public void Smoke()
        {
            for (int i = 0; i < 20; i++)
            {
                var league = GameSetup.Create();
                var game = GameSetup.RegularGame(league);
                var sw = Stopwatch.StartNew();
                GameResultProcessor.PlayGame(game);
                Log("{0}-{1} OT={2} plays={3} ms={4}", game.HomeScore, game.AwayScore, game.Overtime, game.GamePlayData.Count, sw.ElapsedMilliseconds);
                if (i == 0) foreach (var p in game.GamePlayData) Log("Q{0} {1} {2}&{3} @{4} {5} | {6}", p.Quarter, p.TimeLeft, p.Down, p.Distance, p.Spot, p.OffensivePlayName, p.Description);
            }
        }
    }
}
