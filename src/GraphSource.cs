/*
 * Graph source of MyNode items; DeepCopy builds a separate graph whose nodes are new objects
 * holding each source node's Content and Position.
 */
using Telerik.Windows.Controls.Diagrams.Extensions.ViewModels;

namespace Diagrams_WPF_Custom_Link.ViewModels
{
    public class GraphSource : ObservableGraphSourceBase<MyNode, LinkViewModelBase<MyNode>>
    {
        public static GraphSource DeepCopy(GraphSource source)
        {
            var copy = new GraphSource();
            foreach (var node in source.InternalItems)
            {
                // New nodes are created, so edits to the copy's nodes leave the source's nodes
                // untouched.
                copy.AddNode(new MyNode { Content = node.Content, Position = node.Position });
            }
            return copy;
        }
    }
}
