/*
 * Builds the chart's source data: one outer list holding two lists of Stats, each with eleven
 * points whose categories are the strings "0" to "10".
 */
using System.Collections.Generic;
using Telerik.Windows.Controls;

namespace LIB_LegendIssue
{
    public class ExampleViewModel : ViewModelBase
    {
        private List<List<Stats>> data;

        public List<List<Stats>> Data
        {
            get { return this.data; }
            set
            {
                if (this.data != value)
                {
                    this.data = value; 
                }
            }
        }

        public ExampleViewModel()
        {

            List<Stats> l = new List<Stats>();
            List<Stats> l2 = new List<Stats>();

            List<List<Stats>> datas = new List<List<Stats>>();

            // The loop runs i from 0 through 10 inclusive, giving eleven points; i = 3 yields
            // value 30 here and 15 in the second list.
            for (int i = 0; i <= 10; i++)
            {
                l.Add(new Stats(i * 10, i.ToString()));
            }

            for (int i = 0; i <= 10; i++)
            {
                l2.Add(new Stats(i * 5, i.ToString()));
            }
            datas.Add(l);
            datas.Add(l2);
            this.Data = datas;

        }

    }
}
