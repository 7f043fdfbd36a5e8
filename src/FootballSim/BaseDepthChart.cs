/*
 * Holds one team's lineup as a set of slots, each storing a PlayerID, with 0 meaning the slot is
 * empty. Reset fills the empty slots from a Team's active, non-redshirted players, best
 * PlayerValue first, and leaves any slot that is already filled untouched, so a full rebuild needs
 * the slots zeroed first. The slots are protobuf-net members, so the chart can be saved and loaded
 * with the rest of the game state.
 */
using System;
using System.Linq;
using ProtoBuf;

namespace FootballSim
{
    [Serializable]
    [ProtoContract]
    public class BaseDepthChart
    {
        /// <summary>
        /// Protobuf-net identifies each slot in saved data by its ProtoMember number rather than
        /// its name, so renumbering or reusing a number makes previously saved charts load into the
        /// wrong slots, and a new slot needs a fresh number.
        /// </summary>
        [ProtoMember(1)]
        public int DC_QB1 { get; set; }
        [ProtoMember(2)]
        public int DC_QB2 { get; set; }
        [ProtoMember(3)]
        public int DC_RB1 { get; set; }
        [ProtoMember(4)]
        public int DC_RB2 { get; set; }
        [ProtoMember(5)]
        public int DC_FB { get; set; }
        [ProtoMember(6)]
        public int DC_TE1 { get; set; }
        [ProtoMember(7)]
        public int DC_TE2 { get; set; }
        [ProtoMember(8)]
        public int DC_WR1 { get; set; }
        [ProtoMember(9)]
        public int DC_WR2 { get; set; }	
        [ProtoMember(10)]
        public int DC_WR3 { get; set; }
        [ProtoMember(11)]
        public int DC_LT { get; set; }
        [ProtoMember(12)]
        public int DC_LG { get; set; }
        [ProtoMember(13)]
        public int DC_C { get; set; }
        [ProtoMember(14)]
        public int DC_RG { get; set; }
        [ProtoMember(15)]
        public int DC_RT { get; set; }
        [ProtoMember(16)]
        public int DC_K { get; set; }
        [ProtoMember(17)]
        public int DC_P { get; set; }
        /// <summary>
        /// The kick return slots are declared here, but they are the last ones Reset fills, so they
        /// only receive WR, RB, CB or FS players left over once every position slot that player
        /// could take is already full.
        /// </summary>
        [ProtoMember(18)]
        public int DC_KR1 { get; set; }
        [ProtoMember(19)]
        public int DC_KR2 { get; set; }
        [ProtoMember(20)]
        public int DC_DT1 { get; set; }
        [ProtoMember(21)]
        public int DC_DT2 { get; set; }
        [ProtoMember(22)]
        public int DC_DE1 { get; set; }
        [ProtoMember(23)]
        public int DC_DE2 { get; set; }
        [ProtoMember(24)]
        public int DC_LB1 { get; set; }
        [ProtoMember(25)]
        public int DC_LB2 { get; set; }
        [ProtoMember(26)]
        public int DC_LB3 { get; set; }
        [ProtoMember(27)]
        public int DC_LB4 { get; set; }
        [ProtoMember(28)]
        public int DC_CB1 { get; set; }
        [ProtoMember(29)]
        public int DC_CB2 { get; set; }
        [ProtoMember(30)]
        public int DC_FS { get; set; }
        [ProtoMember(31)]
        public int DC_SS { get; set; }
        /// <summary>
        /// Nickel slots accept a CB or an FS, but Reset checks them after CB1, CB2 and FS, so, for
        /// example, the third-best CB or the second-best FS ends up here.
        /// </summary>
        [ProtoMember(32)]
        public int DC_NB1 { get; set; }
        [ProtoMember(33)]
        public int DC_NB2 { get; set; }

        /// <summary>
        /// Fills only slots that are currently 0 and never clears one. A player whose position has
        /// no empty slot left is not placed, and with no eligible players the chart is unchanged.
        /// </summary>
        public void Reset(Team t)
        {
            // Players are taken from highest PlayerValue down, so within a position the best
            // player gets slot 1, the next gets slot 2, and so on. A player who already holds a
            // slot is skipped.
            var placed = typeof(BaseDepthChart).GetProperties().Where(a => a.Name.StartsWith("DC_")).Select(a => (int)a.GetValue(this)).ToList();
            // The placed list is read once, before the loop, via reflection over the DC_
            // properties. Players assigned during this loop are kept out of a second slot by the
            // else-if chain instead.
            foreach (var pl in t.ActivePlayers.Where(a => !a.CurrentlyRedshirted && !placed.Contains(a.PlayerID)).OrderByDescending(a => a.PlayerValue))
            {
                // Each player takes at most one slot: the first empty slot in this chain whose
                // position matches. Chain order decides between slots that share a position: the
                // best T fills LT, and because LG needs a G, the next T falls through to RT, while
                // guards fill LG then RG the same way. Four WRs valued 90, 80, 70 and 60 go to
                // WR1, WR2 and WR3, and the 60 goes to KR1 if it is empty.
                if (DC_QB1 == 0 && pl.Position == Enums.Position.QB)
                    DC_QB1 = pl.PlayerID;
                else if (DC_QB2 == 0 && pl.Position == Enums.Position.QB)
                    DC_QB2 = pl.PlayerID;
                else if (DC_RB1 == 0 && pl.Position == Enums.Position.RB)
                    DC_RB1 = pl.PlayerID;
                else if (DC_RB2 == 0 && pl.Position == Enums.Position.RB)
                    DC_RB2 = pl.PlayerID;
                else if (DC_FB == 0 && pl.Position == Enums.Position.FB)
                    DC_FB = pl.PlayerID;
                else if (DC_TE1 == 0 && pl.Position == Enums.Position.TE)
                    DC_TE1 = pl.PlayerID;
                else if (DC_TE2 == 0 && pl.Position == Enums.Position.TE)
                    DC_TE2 = pl.PlayerID;
                else if (DC_WR1 == 0 && pl.Position == Enums.Position.WR)
                    DC_WR1 = pl.PlayerID;
                else if (DC_WR2 == 0 && pl.Position == Enums.Position.WR)
                    DC_WR2 = pl.PlayerID;
                else if (DC_WR3 == 0 && pl.Position == Enums.Position.WR)
                    DC_WR3 = pl.PlayerID;
                else if (DC_LT == 0 && pl.Position == Enums.Position.T)
                    DC_LT = pl.PlayerID;
                else if (DC_LG == 0 && pl.Position == Enums.Position.G)
                    DC_LG = pl.PlayerID;
                else if (DC_C == 0 && pl.Position == Enums.Position.C)
                    DC_C = pl.PlayerID;
                else if (DC_RG == 0 && pl.Position == Enums.Position.G)
                    DC_RG = pl.PlayerID;
                else if (DC_RT == 0 && pl.Position == Enums.Position.T)
                    DC_RT = pl.PlayerID;
                else if (DC_K == 0 && pl.Position == Enums.Position.K)
                    DC_K = pl.PlayerID;
                else if (DC_P == 0 && pl.Position == Enums.Position.P)
                    DC_P = pl.PlayerID;
                else if (DC_DT1 == 0 && pl.Position == Enums.Position.DT)
                    DC_DT1 = pl.PlayerID;
                else if (DC_DT2 == 0 && pl.Position == Enums.Position.DT)
                    DC_DT2 = pl.PlayerID;
                else if (DC_DE1 == 0 && pl.Position == Enums.Position.DE)
                    DC_DE1 = pl.PlayerID;
                else if (DC_DE2 == 0 && pl.Position == Enums.Position.DE)
                    DC_DE2 = pl.PlayerID;
                else if (DC_LB1 == 0 && pl.Position == Enums.Position.LB)
                    DC_LB1 = pl.PlayerID;
                else if (DC_LB2 == 0 && pl.Position == Enums.Position.LB)
                    DC_LB2 = pl.PlayerID;
                else if (DC_LB3 == 0 && pl.Position == Enums.Position.LB)
                    DC_LB3 = pl.PlayerID;
                else if (DC_LB4 == 0 && pl.Position == Enums.Position.LB)
                    DC_LB4 = pl.PlayerID;
                else if (DC_CB1 == 0 && pl.Position == Enums.Position.CB)
                    DC_CB1 = pl.PlayerID;
                else if (DC_CB2 == 0 && pl.Position == Enums.Position.CB)
                    DC_CB2 = pl.PlayerID;
                else if (DC_FS == 0 && pl.Position == Enums.Position.FS)
                    DC_FS = pl.PlayerID;
                else if (DC_SS == 0 && pl.Position == Enums.Position.SS)
                    DC_SS = pl.PlayerID;
                else if (DC_NB1 == 0 && (pl.Position == Enums.Position.CB || pl.Position == Enums.Position.FS))
                    DC_NB1 = pl.PlayerID;
                else if (DC_NB2 == 0 && (pl.Position == Enums.Position.CB || pl.Position == Enums.Position.FS))
                    DC_NB2 = pl.PlayerID;
                else if (DC_KR1 == 0 && (pl.Position == Enums.Position.WR || pl.Position == Enums.Position.RB || pl.Position == Enums.Position.CB || pl.Position == Enums.Position.FS))
                    DC_KR1 = pl.PlayerID;
                else if (DC_KR2 == 0 && (pl.Position == Enums.Position.WR || pl.Position == Enums.Position.RB || pl.Position == Enums.Position.CB || pl.Position == Enums.Position.FS))
                    DC_KR2 = pl.PlayerID;
            }
        }
    }
}
