/*
 * Sets up the main window: the view model becomes the data context, and the diagram's undo/redo
 * service becomes the add button's command parameter.
 */
using System.Windows;
using Diagrams_WPF_Custom_Link.ViewModels;
using Telerik.Windows.Diagrams.Core;

namespace Diagrams_WPF_Custom_Link
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            this.InitializeComponent();
            this.DataContext = new MainViewModel();
            this.addButton.CommandParameter = this.diagram.ServiceLocator.GetService<IUndoRedoService>();
        }
    }
}
