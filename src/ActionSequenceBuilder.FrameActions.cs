/*
 * Maps a path's frame name to the fixed list of actions a player takes on it, and gives each
 * action the next number from a counter the caller owns. PlacePlayer starts that counter at 1 and
 * lets GetAlignmentActions use it first, then passes it here. Frame actions therefore carry on the
 * numbering after the alignment and sit after it in the player's action list. A name with no
 * matching case returns an empty list and leaves the counter unchanged; this includes the empty
 * string PlacePlayer passes for a null path. Many cases come in pairs whose actions differ only in
 * the sign of the fifth constructor argument.
 */
using System;
using System.Collections.Generic;
using Action = FootballSim.Action;

public static partial class ActionSequenceBuilder
{
    /// <summary>
    /// The counter is passed by ref so the caller sees how far it moved; each action takes the
    /// current value and moves it on by one. Example: entering "10.frame_2" with counter 4 gives
    /// actions numbered 4 and 5, and the counter returns as 6.
    /// </summary>
    private static IEnumerable<Action> GetFrameActions(string frameName, ref int counter)
    {
        // A new list is built on every call, so a name that matches nothing still returns an empty
        // list rather than null.
        List<Action> actions = new List<Action>();

        // Matching is exact and case-sensitive on the whole string, so "28.frame_23" and
        // "28a.frame_56" are separate cases. Every action built here passes false as its first
        // argument. The label "0" always uses the six-argument form, and "0a" uses only the
        // three-argument form.
        switch (frameName)
        {
            case "9.frame_1":
                {
                    actions.Add(new Action(false, "0", counter++, 0, 0.0f, -10.0f));
                    break;
                }
            // From here through "21.frame_8", each two-action case adds a "0" action and then a
            // "0a" action. The "0a" action is always second, so its number is one higher than the
            // first.
            case "10.frame_2":
                {
                    actions.Add(new Action(false, "0", counter++, 0, 0.0f, -12.0f));
                    actions.Add(new Action(false, "0a", counter++, 3));
                    break;
                }
            // Across "10.frame_2", "13.frame_3" and "pitching_13.frame_4", the sixth argument
            // steps -12, -15, -18 while the "0a" value steps 3, 5, 7.
            case "13.frame_3":
                {
                    actions.Add(new Action(false, "0", counter++, 0, 0.0f, -15.0f));
                    actions.Add(new Action(false, "0a", counter++, 5));
                    break;
                }
            case "pitching_13.frame_4":
                {
                    actions.Add(new Action(false, "0", counter++, 0, 0.0f, -18.0f));
                    actions.Add(new Action(false, "0a", counter++, 7));
                    break;
                }
            // This is the only case before "22.frame_9" whose sixth argument is positive.
            case "54.frame_5":
                {
                    actions.Add(new Action(false, "0", counter++, 0, 0.0f, 6.0f));
                    actions.Add(new Action(false, "0a", counter++, 3));
                    break;
                }
            case "pitching_54.frame_6":
                {
                    actions.Add(new Action(false, "0", counter++, 0, 0.0f, -9.0f));
                    actions.Add(new Action(false, "0a", counter++, 3));
                    break;
                }
            case "pitching_57.frame_7":
                {
                    actions.Add(new Action(false, "0", counter++, 0, 0.0f, -7.0f));
                    actions.Add(new Action(false, "0a", counter++, 3));
                    break;
                }
            case "21.frame_8":
                {
                    actions.Add(new Action(false, "0", counter++, 0, 0.0f, -6.0f));
                    actions.Add(new Action(false, "0a", counter++, 5));
                    break;
                }
            // This case and "19.frame_10" differ only in the fifth argument, -5 against 5, so a
            // change to one side usually belongs on the other too.
            case "22.frame_9":
                {
                    actions.Add(new Action(false, "0", counter++, 0, -5.0f, 6.0f));
                    break;
                }
            case "19.frame_10":
                {
                    actions.Add(new Action(false, "0", counter++, 0, 5.0f, 6.0f));
                    break;
                }
            case "20.frame_11":
                {
                    actions.Add(new Action(false, "0", counter++, 0, 0.0f, 6.0f));
                    break;
                }
            case "18.frame_12":
                {
                    actions.Add(new Action(false, "0", counter++, 0, 0.0f, 3.0f));
                    break;
                }
            // The two actions are numbered in the order they are added. "146.frame_14" repeats
            // them with each fifth argument negated: -3 and -30 become 3 and 30.
            case "147.frame_13":
                {
                    actions.Add(new Action(false, "0", counter++, 0, -3.0f, -3.0f));
                    actions.Add(new Action(false, "0", counter++, 0, -30.0f, 10.0f));
                    break;
                }
            case "146.frame_14":
                {
                    actions.Add(new Action(false, "0", counter++, 0, 3.0f, -3.0f));
                    actions.Add(new Action(false, "0", counter++, 0, 30.0f, 10.0f));
                    break;
                }
            // This case pairs with "launch_144.frame_16", which uses 30 where this one uses -30.
            case "launch_145.frame_15":
                {
                    actions.Add(new Action(false, "0", counter++, 0, -30.0f, 6.0f));
                    break;
                }
            case "launch_144.frame_16":
                {
                    actions.Add(new Action(false, "0", counter++, 0, 30.0f, 6.0f));
                    break;
                }
            // Cases "26.frame_17" to "34.frame_28" share one shape: a first action with fifth
            // argument 0 and sixth 18, 30 or 35, then one with fifth argument ±15 and sixth 0. The
            // sign of that 15 is what separates the groups of three.
            case "26.frame_17":
                {
                    actions.Add(new Action(false, "0", counter++, 0, 0.0f, 18.0f));
                    actions.Add(new Action(false, "0", counter++, 0, -15.0f, 0.0f));
                    break;
                }
            case "25.frame_18":
                {
                    actions.Add(new Action(false, "0", counter++, 0, 0.0f, 30.0f));
                    actions.Add(new Action(false, "0", counter++, 0, -15.0f, 0.0f));
                    break;
                }
            case "37.frame_19":
                {
                    actions.Add(new Action(false, "0", counter++, 0, 0.0f, 35.0f));
                    actions.Add(new Action(false, "0", counter++, 0, -15.0f, 0.0f));
                    break;
                }
            case "31.frame_20":
                {
                    actions.Add(new Action(false, "0", counter++, 0, 0.0f, 18.0f));
                    actions.Add(new Action(false, "0", counter++, 0, 15.0f, 0.0f));
                    break;
                }
            case "38.frame_21":
                {
                    actions.Add(new Action(false, "0", counter++, 0, 0.0f, 30.0f));
                    actions.Add(new Action(false, "0", counter++, 0, 15.0f, 0.0f));
                    break;
                }
            case "39.frame_22":
                {
                    actions.Add(new Action(false, "0", counter++, 0, 0.0f, 35.0f));
                    actions.Add(new Action(false, "0", counter++, 0, 15.0f, 0.0f));
                    break;
                }
            // These three give the same arguments as "31.frame_20", "38.frame_21" and
            // "39.frame_22", so their lists differ only in the numbers the counter hands out.
            case "28.frame_23":
                {
                    actions.Add(new Action(false, "0", counter++, 0, 0.0f, 18.0f));
                    actions.Add(new Action(false, "0", counter++, 0, 15.0f, 0.0f));
                    break;
                }
            case "29.frame_24":
                {
                    actions.Add(new Action(false, "0", counter++, 0, 0.0f, 30.0f));
                    actions.Add(new Action(false, "0", counter++, 0, 15.0f, 0.0f));
                    break;
                }
            case "30.frame_25":
                {
                    actions.Add(new Action(false, "0", counter++, 0, 0.0f, 35.0f));
                    actions.Add(new Action(false, "0", counter++, 0, 15.0f, 0.0f));
                    break;
                }
            case "40.frame_26":
                {
                    actions.Add(new Action(false, "0", counter++, 0, 0.0f, 18.0f));
                    actions.Add(new Action(false, "0", counter++, 0, -15.0f, 0.0f));
                    break;
                }
            case "32.frame_27":
                {
                    actions.Add(new Action(false, "0", counter++, 0, 0.0f, 30.0f));
                    actions.Add(new Action(false, "0", counter++, 0, -15.0f, 0.0f));
                    break;
                }
            case "34.frame_28":
                {
                    actions.Add(new Action(false, "0", counter++, 0, 0.0f, 35.0f));
                    actions.Add(new Action(false, "0", counter++, 0, -15.0f, 0.0f));
                    break;
                }
            // This case pairs with "36.frame_30", which changes only the second action's fifth
            // argument from -15 to 15.
            case "35.frame_29":
                {
                    actions.Add(new Action(false, "0", counter++, 0, 0.0f, 30.0f));
                    actions.Add(new Action(false, "0", counter++, 0, -15.0f, 15.0f));
                    break;
                }
            case "36.frame_30":
                {
                    actions.Add(new Action(false, "0", counter++, 0, 0.0f, 30.0f));
                    actions.Add(new Action(false, "0", counter++, 0, 15.0f, 15.0f));
                    break;
                }
            // This case builds the same arguments as "36.frame_30".
            case "pitch_43.frame_31":
                {
                    actions.Add(new Action(false, "0", counter++, 0, 0.0f, 30.0f));
                    actions.Add(new Action(false, "0", counter++, 0, 15.0f, 15.0f));
                    break;
                }
            case "pitch_44.frame_32":
                {
                    actions.Add(new Action(false, "0", counter++, 0, 0.0f, 30.0f));
                    actions.Add(new Action(false, "0", counter++, 0, 0.0f, 15.0f));
                    break;
                }
            // Both actions change sign against "pitch_41.frame_34": 15 becomes -15 in each.
            case "pitch_42.frame_33":
                {
                    actions.Add(new Action(false, "0", counter++, 0, 15.0f, 30.0f));
                    actions.Add(new Action(false, "0", counter++, 0, 15.0f, 15.0f));
                    break;
                }
            case "pitch_41.frame_34":
                {
                    actions.Add(new Action(false, "0", counter++, 0, -15.0f, 30.0f));
                    actions.Add(new Action(false, "0", counter++, 0, -15.0f, 15.0f));
                    break;
                }
            // This case pairs with "pitch_39.frame_36", which uses 15 where this one uses -15 in
            // the second action.
            case "pitch_40.frame_35":
                {
                    actions.Add(new Action(false, "0", counter++, 0, 0.0f, 15.0f));
                    actions.Add(new Action(false, "0", counter++, 0, -15.0f, 15.0f));
                    break;
                }
            case "pitch_39.frame_36":
                {
                    actions.Add(new Action(false, "0", counter++, 0, 0.0f, 15.0f));
                    actions.Add(new Action(false, "0", counter++, 0, 15.0f, 15.0f));
                    break;
                }
            // This case pairs with "pitch_46.frame_38", which changes the second action's 10 to
            // -10.
            case "pitch_45.frame_37":
                {
                    actions.Add(new Action(false, "0", counter++, 0, 0.0f, 15.0f));
                    actions.Add(new Action(false, "0", counter++, 0, 10.0f, 10.0f));
                    break;
                }
            case "pitch_46.frame_38":
                {
                    actions.Add(new Action(false, "0", counter++, 0, 0.0f, 15.0f));
                    actions.Add(new Action(false, "0", counter++, 0, -10.0f, 10.0f));
                    break;
                }
            // This case builds the same arguments as "35.frame_29".
            case "pitch_48.frame_40":
                {
                    actions.Add(new Action(false, "0", counter++, 0, 0.0f, 30.0f));
                    actions.Add(new Action(false, "0", counter++, 0, -15.0f, 15.0f));
                    break;
                }
            // Every fifth argument is negated in "pitch_50.frame_45": 45 and 10 become -45 and
            // -10.
            case "pitch_53.frame_44":
                {
                    actions.Add(new Action(false, "0", counter++, 0, 45.0f, 15.0f));
                    actions.Add(new Action(false, "0", counter++, 0, 10.0f, 5.0f));
                    break;
                }
            case "pitch_50.frame_45":
                {
                    actions.Add(new Action(false, "0", counter++, 0, -45.0f, 15.0f));
                    actions.Add(new Action(false, "0", counter++, 0, -10.0f, 5.0f));
                    break;
                }
            // Three actions: two "0" actions, then a closing "0a". Entering with counter 1, they
            // take 1, 2 and 3 and leave the counter at 4. "pitch_53a.frame_47" negates the fifth
            // arguments.
            case "pitch_48a.frame_46":
                {
                    actions.Add(new Action(false, "0", counter++, 0, -5.0f, 10.0f));
                    actions.Add(new Action(false, "0", counter++, 0, -30.0f, 10.0f));
                    actions.Add(new Action(false, "0a", counter++, 3));
                    break;
                }
            case "pitch_53a.frame_47":
                {
                    actions.Add(new Action(false, "0", counter++, 0, 5.0f, 10.0f));
                    actions.Add(new Action(false, "0", counter++, 0, 30.0f, 10.0f));
                    actions.Add(new Action(false, "0a", counter++, 3));
                    break;
                }
            // Four actions, the most any case adds. Entering with counter 2, they take 2 to 5 and
            // leave it at 6. Against "pitch_53b.frame_49", only the middle "0" action's fifth
            // argument changes sign.
            case "pitch_48b.frame_48":
                {
                    actions.Add(new Action(false, "0", counter++, 0, 0.0f, 15.0f));
                    actions.Add(new Action(false, "0", counter++, 0, 15.0f, 0.0f));
                    actions.Add(new Action(false, "0", counter++, 0, 0.0f, -5.0f));
                    actions.Add(new Action(false, "0a", counter++, 3));
                    break;
                }
            case "pitch_53b.frame_49":
                {
                    actions.Add(new Action(false, "0", counter++, 0, 0.0f, 15.0f));
                    actions.Add(new Action(false, "0", counter++, 0, -15.0f, 0.0f));
                    actions.Add(new Action(false, "0", counter++, 0, 0.0f, -5.0f));
                    actions.Add(new Action(false, "0a", counter++, 3));
                    break;
                }
            // This case pairs with "pitch_51c.frame_51", which uses -5 for the second action's
            // fifth argument.
            case "pitch_48c.frame_50":
                {
                    actions.Add(new Action(false, "0", counter++, 0, 0.0f, 20.0f));
                    actions.Add(new Action(false, "0", counter++, 0, 5.0f, -12.0f));
                    actions.Add(new Action(false, "0a", counter++, 3));
                    break;
                }
            case "pitch_51c.frame_51":
                {
                    actions.Add(new Action(false, "0", counter++, 0, 0.0f, 20.0f));
                    actions.Add(new Action(false, "0", counter++, 0, -5.0f, -12.0f));
                    actions.Add(new Action(false, "0a", counter++, 3));
                    break;
                }
            // A single action, so the counter moves on by exactly one.
            case "56.frame_52":
                {
                    actions.Add(new Action(false, "0", counter++, 0, 0.0f, 15.0f));
                    break;
                }
            // From here on, a "0" action's fourth argument is sometimes 3 or 5; every earlier "0"
            // action passes 0. This case pairs with "62.frame_54", which uses 8 instead of -8.
            case "63.frame_53":
                {
                    actions.Add(new Action(false, "0", counter++, 3, -8.0f, 15.0f));
                    break;
                }
            case "62.frame_54":
                {
                    actions.Add(new Action(false, "0", counter++, 3, 8.0f, 15.0f));
                    break;
                }
            // This case pairs with "28a.frame_56", which uses 12 instead of -12 for the fifth
            // argument.
            case "27.frame_55":
                {
                    actions.Add(new Action(false, "0", counter++, 5, -12.0f, 12.0f));
                    break;
                }
            case "28a.frame_56":
                {
                    actions.Add(new Action(false, "0", counter++, 5, 12.0f, 12.0f));
                    break;
                }
            // Both fifth arguments are negated in "30.frame_58", while the sixth arguments stay
            // the same.
            case "29.frame_57":
                {
                    actions.Add(new Action(false, "0", counter++, 0, -5.0f, -7.0f));
                    actions.Add(new Action(false, "0", counter++, 0, -12.0f, 12.0f));
                    break;
                }
            case "30.frame_58":
                {
                    actions.Add(new Action(false, "0", counter++, 0, 5.0f, -7.0f));
                    actions.Add(new Action(false, "0", counter++, 0, 12.0f, 12.0f));
                    break;
                }
            // The first action passes 3 as its fourth argument and the second passes 0.
            // "32.frame_60" negates the fifth arguments, and "33.frame_63" and "36.frame_64"
            // repeat the pattern with 18 in place of 15.
            case "31.frame_59":
                {
                    actions.Add(new Action(false, "0", counter++, 3, -15.0f, 0.0f));
                    actions.Add(new Action(false, "0", counter++, 0, -9.0f, 9.0f));
                    break;
                }
            case "32.frame_60":
                {
                    actions.Add(new Action(false, "0", counter++, 3, 15.0f, 0.0f));
                    actions.Add(new Action(false, "0", counter++, 0, 9.0f, 9.0f));
                    break;
                }
            // This case pairs with "35.frame_62", which flips the sign of each fifth argument: -10
            // and -25 become 10 and 25.
            case "34.frame_61":
                {
                    actions.Add(new Action(false, "0", counter++, 0, -10.0f, -12.0f));
                    actions.Add(new Action(false, "0", counter++, 0, -25.0f, 20.0f));
                    break;
                }
            case "35.frame_62":
                {
                    actions.Add(new Action(false, "0", counter++, 0, 10.0f, -12.0f));
                    actions.Add(new Action(false, "0", counter++, 0, 25.0f, 20.0f));
                    break;
                }
            case "33.frame_63":
                {
                    actions.Add(new Action(false, "0", counter++, 3, -18.0f, 0.0f));
                    actions.Add(new Action(false, "0", counter++, 0, -9.0f, 9.0f));
                    break;
                }
            case "36.frame_64":
                {
                    actions.Add(new Action(false, "0", counter++, 3, 18.0f, 0.0f));
                    actions.Add(new Action(false, "0", counter++, 0, 9.0f, 9.0f));
                    break;
                }
            // Three "0" actions with no closing "0a". "38.frame_66" uses 36, 30 and 15 where this
            // case uses their negatives.
            case "37.frame_65":
                {
                    actions.Add(new Action(false, "0", counter++, 0, -36.0f, -15.0f));
                    actions.Add(new Action(false, "0", counter++, 0, -30.0f, 0.0f));
                    actions.Add(new Action(false, "0", counter++, 0, -15.0f, 15.0f));
                    break;
                }
            case "38.frame_66":
                {
                    actions.Add(new Action(false, "0", counter++, 0, 36.0f, -15.0f));
                    actions.Add(new Action(false, "0", counter++, 0, 30.0f, 0.0f));
                    actions.Add(new Action(false, "0", counter++, 0, 15.0f, 15.0f));
                    break;
                }
            // Here the action whose fourth argument is 5 comes first and the one with 0 second.
            // "24.frame_68" negates both fifth arguments.
            case "23.frame_67":
                {
                    actions.Add(new Action(false, "0", counter++, 5, 3.0f, 3.0f));
                    actions.Add(new Action(false, "0", counter++, 0, -9.0f, 15.0f));
                    break;
                }
            case "24.frame_68":
                {
                    actions.Add(new Action(false, "0", counter++, 5, -3.0f, 3.0f));
                    actions.Add(new Action(false, "0", counter++, 0, 9.0f, 15.0f));
                    break;
                }
        }

        // When no case matched, the list is returned empty. PlacePlayer copies its items into the
        // player's actions with AddRange.
        return actions;
    }
}
