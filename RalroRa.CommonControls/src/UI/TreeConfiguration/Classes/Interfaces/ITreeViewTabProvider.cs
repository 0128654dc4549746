namespace RalroRa.CommonControls.UI.TreeConfiguration.Classes.Interfaces
{
    /// <summary>
    /// A tab of a settings tree node.
    /// </summary>
    public interface ITreeViewTabProvider
    {
    }
}
