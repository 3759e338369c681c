// Stand-in for UWP's Windows.UI.Xaml.Controls.TextBlock, which does not run on these machines:
// it holds only the Text that the demos set.
namespace Windows.UI.Xaml.Controls
{
    public class TextBlock
    {
        public string Text { get; set; }
    }
}
