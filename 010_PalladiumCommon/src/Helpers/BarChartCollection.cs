/*
 * Holds chart data: two identical observable lists of ChartPoint, which notify listeners when
 * points are added or removed, and the label/value point itself.
 */
using System.Collections.ObjectModel;

namespace Palladium.Common.Helpers
{
    public class BarChartCollection
    {
        public class PointsCollection : ObservableCollection<ChartPoint>
        {
            public PointsCollection() : base()
            { }
        }

        public class PointsCollectionBarChart : ObservableCollection<ChartPoint>
        {
            public PointsCollectionBarChart() : base()
            { }
        }

        public class ChartPoint
        {
            public string X { get; set; }
            public decimal? Y { get; set; }
            /// <summary>
            /// Y is nullable, but this constructor always sets a value, so only the setter can make
            /// it null.
            /// </summary>
            public ChartPoint(string chartLabel, decimal chartValue)
            {
                this.X = chartLabel;
                this.Y = chartValue;
            }
        }
    }
}
