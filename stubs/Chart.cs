// A small working replacement for the chart library, which can't be had here: only the members
// that the project calls. The chart works out each bar's share of its stack from the items and
// writes its legend and bars as text in place of drawing them.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Media;
using Telerik.Windows.Controls.Charting;

namespace Telerik.Windows.Controls
{
    /// <summary>
    /// Empty in this stub, while Telerik's ViewModelBase implements property-change notification.
    /// </summary>
    public abstract class ViewModelBase
    {
    }

    public class RadChart : FrameworkElement
    {
        public IEnumerable ItemsSource { get; set; }

        public List<SeriesMapping> SeriesMappings { get; } = new List<SeriesMapping>();

        public ChartDefaultView DefaultView { get; set; }

        /// <summary>
        /// Writes the legend's items, then a line for each category with its bars' tooltips in series order.
        /// </summary>
        public override void Show(TextWriter screen)
        {
            if (this.DefaultView.ChartLegend.Name == this.DefaultView.ChartArea.LegendName)
            {
                foreach (SeriesMapping mapping in this.SeriesMappings.Where(mapping => mapping.SeriesDefinition.LegendDisplayMode == LegendDisplayMode.SeriesLabel))
                {
                    screen.WriteLine("Legend: {0} {1}", mapping.LegendLabel, mapping.SeriesDefinition.Appearance.Fill);
                }
            }
            var points = this.SeriesMappings.SelectMany(mapping => this.ItemsSource.Cast<IEnumerable>().ElementAt(mapping.CollectionIndex).Cast<object>()
                .Select(item => new { Mapping = mapping, Category = Read(mapping, item, DataPointMember.XCategory), Value = (double)Read(mapping, item, DataPointMember.YValue) }));
            foreach (var category in points.GroupBy(point => point.Category))
            {
                screen.WriteLine("{0}: {1}", category.Key, string.Join(" | ", category.Select(point =>
                {
                    StackedBar100SeriesDefinition definition = point.Mapping.SeriesDefinition;
                    double sum = category.Where(other => other.Mapping.SeriesDefinition.StackGroupName == definition.StackGroupName).Sum(other => other.Value);
                    double share = sum == 0 ? 0 : point.Value / sum * 100;
                    // Only the #STPERCENT{format} and #SERIESLABEL tokens are filled in, so any
                    // other Telerik tooltip token stays as written. ShowItemLabels is never read,
                    // so no item labels appear, unlike Telerik, which shows them when it is set.
                    return definition.ShowItemToolTips
                        ? Regex.Replace(definition.ItemToolTipFormat, @"#STPERCENT\{(.*?)\}", format => share.ToString(format.Groups[1].Value)).Replace("#SERIESLABEL", point.Mapping.LegendLabel)
                        : "";
                })));
            }
        }

        private static object Read(SeriesMapping mapping, object item, DataPointMember member)
        {
            return item.GetType().GetProperty(mapping.ItemMappings.First(itemMapping => itemMapping.DataPointMember == member).FieldName).GetValue(item);
        }
    }
}

namespace Telerik.Windows.Controls.Charting
{
    public class ChartDefaultView
    {
        public ChartArea ChartArea { get; set; }

        public ChartLegend ChartLegend { get; set; }
    }

    public class ChartArea
    {
        public string LegendName { get; set; }

        public ZoomScrollSettings ZoomScrollSettingsX { get; set; }
    }

    public class ZoomScrollSettings
    {
    }

    public class ChartLegend
    {
        public string Name { get; set; }
    }

    public class SeriesMapping
    {
        public int CollectionIndex { get; set; }

        /// <summary>
        /// Typed as the stacked 100% bar definition only, where Telerik's SeriesMapping accepts any
        /// series definition.
        /// </summary>
        public StackedBar100SeriesDefinition SeriesDefinition { get; set; }

        public string LegendLabel { get; set; }

        public List<ItemMapping> ItemMappings { get; } = new List<ItemMapping>();
    }

    public class ItemMapping
    {
        public ItemMapping(string fieldName, DataPointMember dataPointMember)
        {
            this.FieldName = fieldName;
            this.DataPointMember = dataPointMember;
        }

        public string FieldName { get; set; }

        public DataPointMember DataPointMember { get; set; }
    }

    public enum DataPointMember
    {
        YValue,
        XCategory
    }

    public enum LegendDisplayMode
    {
        None,
        SeriesLabel
    }

    public class StackedBar100SeriesDefinition
    {
        public SeriesAppearanceSettings Appearance { get; } = new SeriesAppearanceSettings();

        public string StackGroupName { get; set; }

        public bool ShowItemLabels { get; set; }

        public bool ShowItemToolTips { get; set; }

        public string ItemToolTipFormat { get; set; }

        public LegendDisplayMode LegendDisplayMode { get; set; }
    }

    public class SeriesAppearanceSettings
    {
        public Brush Fill { get; set; }
    }
}
