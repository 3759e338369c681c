// Stand-in for the UWP app page that hosts a demo: it does the page's part and no more. It creates
// a TextBlock, creates the demo on it, calls RunAll and writes the block's Text to the console.
using System;
using System.Diagnostics;
using Windows.UI.Xaml.Controls;

namespace com.galvenex.EnumMetadata.Demo
{
    public static class MainPage
    {
        public static void Main()
        {
            // Debug.WriteLine output, which the page's debugger would show, goes to the console too.
            Trace.Listeners.Add(new ConsoleTraceListener());

            var textBlock = new TextBlock();
            new EnumMetadataDemo(textBlock).RunAll();
            Console.WriteLine(textBlock.Text);
        }
    }
}
