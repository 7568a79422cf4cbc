/*
 * Plain data point for the chart: a numeric value and a category string, each held in a property
 * whose name the series item mappings use.
 */
namespace LIB_LegendIssue
{
    public class Stats
    {
        private double _yValue;
        private string _XCAT;
        public double YValue
        {
            get { return _yValue; }
            set
            {
                _yValue = value;
            }
        }
        public string XCAT
        {
            get { return _XCAT; }
            set
            {
                _XCAT = value;
            }
        }
        public Stats(double _yValue, string _XCAT)
        {
            YValue=_yValue;
            XCAT = _XCAT;
        }
    }
}
