using System;

namespace FootballSim
{
    /// <summary>
    /// One step of a player's part in a play. Parameter is the number of frames he holds before
    /// the step. A route step ("0", built by ActionSequenceBuilder.GetFrameActions) or a step with
    /// a hold is a shift by X, Y from where he stands when it starts; a step without a hold (a
    /// block or a move that the resolvers aim at a point) goes to the field point X, Y.
    /// </summary>
    [Serializable]
    public class Action
    {
        public Action(bool complete, string name, int id, int parameter) : this(complete, name, id, parameter, 0f, 0f)
        {
        }

        public Action(bool complete, string name, int id, int parameter, float x, float y)
        {
            Complete = complete;
            Name = name;
            Id = id;
            Parameter = parameter;
            X = x;
            Y = y;
        }

        public bool Complete { get; set; }
        public string Name { get; set; }
        public int Id { get; set; }
        public int Parameter { get; set; }
        public float X { get; set; }
        public float Y { get; set; }

        public bool IsShift
        {
            get { return Name == "0" || Parameter > 0; }
        }

        // Set when the player starts the step: the frames still to hold and the point he heads for.
        internal bool Started;
        internal int Hold;
        internal float TargetX;
        internal float TargetY;
    }
}
