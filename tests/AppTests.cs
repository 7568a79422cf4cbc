/*
 * Runs the application and its page through the text-writing stubs and checks what reaches the
 * screen and standard error. One test runs the whole App, one swaps the chart's items and stack
 * groups on a page built alone, and one makes a queued dispatcher call throw. Deployment.Current
 * and the console's error writer are static and shared by every test in the process.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using LIB_LegendIssue;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Charting;
using Xunit;

public class AppTests
{
    [Fact]
    public void ThePageShowsTheLegendAndEachCategorysShares()
    {
        StringWriter screen = new StringWriter();
        new App().Run(screen);
        // Category 0 holds only zeros, so each stack's sum is 0 and both shares show as 0.00%.
        Assert.Equal("Legend: Success #FF83FF74\nLegend: F #FFFF7474\n0: 0.00%  Success | 0.00%  F\n"
            + string.Concat(Enumerable.Range(1, 10).Select(i => i + ": 66.67%  Success | 33.33%  F\n")), screen.ToString());
    }

    [Fact]
    public void SharesFollowTheItemsAndTheStackGroups()
    {
        MainPage page = new MainPage();
        RadChart chart = (RadChart)page.FindName("RadChart1");
        // In category a the series hold 1 and 3, so the shares are 1/4 = 25.00% and 3/4 = 75.00%.
        // In category b they hold 3 and 0, giving 100.00% and 0.00%.
        chart.ItemsSource = new List<List<Stats>> { new List<Stats> { new Stats(1, "a"), new Stats(3, "b") }, new List<Stats> { new Stats(3, "a"), new Stats(0, "b") } };
        StringWriter screen = new StringWriter();
        page.Show(screen);
        Assert.EndsWith("a: 25.00%  Success | 75.00%  F\nb: 100.00%  Success | 0.00%  F\n", screen.ToString());

        // Once each series is alone in its stack, each share is its own value over itself
        // (100.00%), except where the value is 0, which gives 0.00%.
        chart.SeriesMappings[1].SeriesDefinition.StackGroupName = "Stack2";
        chart.SeriesMappings[1].SeriesDefinition.LegendDisplayMode = LegendDisplayMode.None;
        screen = new StringWriter();
        page.Show(screen);
        Assert.Equal("Legend: Success #FF83FF74\na: 100.00%  Success | 100.00%  F\nb: 100.00%  Success | 0.00%  F\n", screen.ToString());
    }

    [Fact]
    public void AnErrorInAQueuedCallIsReportedToThePageAndTheRunGoesOn()
    {
        StringWriter error = new StringWriter();
        Console.SetError(error);
        App app = new App();
        app.Startup += (sender, e) => Deployment.Current.Dispatcher.BeginInvoke(() => throw new InvalidOperationException("say \"no\"\r\nnow"));
        StringWriter screen = new StringWriter();
        app.Run(screen);
        Assert.StartsWith("throw new Error(\"Unhandled Error in Silverlight Application say 'no'\\nnow", error.ToString());
        // Guard rethrows unless the handler sets Handled, so this screen output shows that App
        // handled the error.
        Assert.StartsWith("Legend: Success", screen.ToString());
    }
}
