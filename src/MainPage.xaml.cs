/*
 * Shows a RadChart with two 100% stacked bar series fed by the view model's nested lists. The
 * constructor adds the series mappings before it sets ItemsSource, and each mapping's
 * CollectionIndex picks which inner list feeds that series.
 */
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Charting;

namespace LIB_LegendIssue
{
    public partial class MainPage : UserControl
    {
        public MainPage()
        {
            InitializeComponent();
            // Mappings are added before ItemsSource is assigned, so the data is bound through
            // these series mappings.
            CreateChart();
            this.RadChart1.ItemsSource = new ExampleViewModel().Data;
        }

        public void CreateChart()
        {

            SeriesMapping serie = new SeriesMapping();
            StackedBar100SeriesDefinition definition = new StackedBar100SeriesDefinition();
            definition.Appearance.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 131, 255, 116));
            definition.StackGroupName = "Stack1";
            // Index 0 takes the first inner list of ItemsSource, the one with values i*10.
            serie.CollectionIndex = 0;
            definition.ShowItemLabels = false;
            definition.ShowItemToolTips = true;
            // Both series share "Stack1", so each category stacks to 100%; for category "3", 30 of
            // 45 shows 66.67 and 15 shows 33.33.
            definition.ItemToolTipFormat = "#STPERCENT{F2}%  #SERIESLABEL";
            definition.LegendDisplayMode = LegendDisplayMode.SeriesLabel;
            serie.SeriesDefinition = definition;
            serie.LegendLabel = "Success";
            // These property names must match the YValue and XCAT members of Stats.
            serie.ItemMappings.Add(new ItemMapping("YValue", DataPointMember.YValue));
            serie.ItemMappings.Add(new ItemMapping("XCAT", DataPointMember.XCategory));
            RadChart1.SeriesMappings.Add(serie);

            SeriesMapping serie2 = new SeriesMapping();
            StackedBar100SeriesDefinition definition2 = new StackedBar100SeriesDefinition();
            definition2.Appearance.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 116, 116));
            definition2.StackGroupName = "Stack1";
            // Index 1 binds the second inner list, with values i*5.
            serie2.CollectionIndex = 1;
            definition2.ShowItemLabels = false;
            definition2.ShowItemToolTips = true;
            definition2.ItemToolTipFormat = "#STPERCENT{F2}%  #SERIESLABEL";
            definition2.LegendDisplayMode = LegendDisplayMode.SeriesLabel;
            serie2.SeriesDefinition = definition2;
            serie2.LegendLabel = "F";
            serie2.ItemMappings.Add(new ItemMapping("YValue", DataPointMember.YValue));
            serie2.ItemMappings.Add(new ItemMapping("XCAT", DataPointMember.XCategory));
            RadChart1.SeriesMappings.Add(serie2);

        }
    }
}
