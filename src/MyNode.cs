/*
 * Node view model that adds nothing to NodeViewModelBase.
 */
using Telerik.Windows.Controls.Diagrams.Extensions.ViewModels;

namespace Diagrams_WPF_Custom_Link.ViewModels
{
    public class MyNode : NodeViewModelBase
    {
    }
}
