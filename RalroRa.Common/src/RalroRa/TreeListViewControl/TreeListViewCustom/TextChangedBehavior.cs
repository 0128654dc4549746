namespace RalroRa.TreeListViewControl.TreeListViewCustom
{
    /// <summary>
    /// Behaviour of the tree list view's text boxes; the preloader makes one so that the control is loaded before any XAML names it.
    /// </summary>
    public class TextChangedBehavior
    {
    }
}
