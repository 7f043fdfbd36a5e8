using System.Collections.Generic;
using System.Linq;

namespace FootballSim
{
    public partial class Formation
    {
        /// <summary>The same formation with a depth chart of its own: the labels kept, no player placed.</summary>
        public Formation Copy()
        {
            var chart = new FormationDepthChart();
            foreach (var property in typeof(FormationDepthChart).GetProperties().Where(a => a.PropertyType == typeof(List<DepthChartSlot>)))
            {
                var slots = (List<DepthChartSlot>)property.GetValue(DepthChart);
                property.SetValue(chart, slots.Select(a => new DepthChartSlot { SlotLabel = a.SlotLabel }).ToList());
            }
            return new Formation { Name = Name, Type = Type, SlotPositions = SlotPositions, DepthChart = chart };
        }
    }
}
