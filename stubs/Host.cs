// The hosting page's part, in place of the web page that loads the plug-in: runs the application with the console as the screen.
namespace LIB_LegendIssue
{
    public static class Host
    {
        public static void Main()
        {
            new App().Run(System.Console.Out);
        }
    }
}
