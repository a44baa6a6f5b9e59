/*
 * View model that holds the graph bound to a diagram and offers add, clear and load commands, each
 * run through the diagram's undo/redo service so it can be undone. Add expects the service itself
 * as its parameter, while Clear and Load expect a RadDiagram and fetch its service. Clear saves a
 * deep copy of the graph in myLocalSource, and Load later swaps that copy in as Source.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;

using Telerik.Windows.Controls;
using Telerik.Windows.Diagrams.Core;

using Telerik.Windows.Controls.Diagrams.Extensions.ViewModels;

namespace Diagrams_WPF_Custom_Link.ViewModels
{
    public class MainViewModel : ViewModelBase
    {
        /// <summary>
        /// Snapshot saved by the last clear, and null until one runs, so Load does nothing before
        /// the first clear.
        /// </summary>
        private GraphSource myLocalSource;
        private GraphSource source;
        private ICommand addCommand;
        private ICommand clearCommand;
        private ICommand loadCommand;

        public MainViewModel()
        {
            this.Source = new GraphSource();
            this.AddCommand = new DelegateCommand(ExecuteAddCommand);
            this.ClearCommand = new DelegateCommand(this.ClearDiagram);
            this.LoadCommand = new DelegateCommand(this.LoadDiagram);
        }

        public ICommand AddCommand
        {
            get { return addCommand; }
            set { addCommand = value; }
        }

        public ICommand ClearCommand
        {
            get { return clearCommand; }
            set { clearCommand = value; }
        }

        public ICommand LoadCommand
        {
            get { return loadCommand; }
            set { loadCommand = value; }
        }

        public GraphSource Source
        {
            get
            {
                return this.source;
            }
            set
            {
                // Raising the change only for a different object keeps the diagram from re-binding
                // when the same graph is assigned again.
                if (this.source != value)
                {
                    this.source = value;
                    this.OnPropertyChanged("Source");
                }
            }
        }

        private void LoadDiagram(object obj)
        {
            var diagram = obj as RadDiagram;
            // Nothing happens unless the parameter is a RadDiagram whose service is an
            // UndoRedoService.
            var service = diagram != null ? diagram.ServiceLocator.GetService<IUndoRedoService>() as UndoRedoService : null;
            if (service != null)
            {
                if (myLocalSource == null) return;
                // Captured before the swap so that undo puts back the exact graph object that Load
                // replaced.
                var previous = this.Source;
                service.ExecuteCommand(new UndoableDelegateCommand("LoadCommand", o => this.Source = myLocalSource, o => this.Source = previous));
            }
        }

        private void ClearDiagram(object obj)
        {
            var diagram = obj as RadDiagram;
            var service = diagram != null ? diagram.ServiceLocator.GetService<IUndoRedoService>() as UndoRedoService : null;
            if (service != null)
            {
                // The nodes are listed before the clear runs, so undo can add the same instances
                // back to the emptied source.
                var nodes = new List<MyNode>(this.Source.InternalItems);
                service.ExecuteCommand(new UndoableDelegateCommand("ClearCommand", o =>
                {
                    // The copy is taken inside the do action, so each clear (and each redo of it)
                    // overwrites the snapshot that Load restores.
                    myLocalSource = GraphSource.DeepCopy(this.Source);
                    this.Source.Clear();
                }, o => nodes.ForEach(this.Source.AddNode)));
            }
        }

        private void ExecuteAddCommand(object obj)
        {
            // Unlike Clear and Load, this command takes the undo/redo service directly.
            var service = obj as UndoRedoService;
            if (service != null)
            {
                // The node is made once, so redo adds and undo removes the same instance.
                var node = new MyNode { Content = "New Node", Position = new Point(50, 50) };
                service.ExecuteCommand(new UndoableDelegateCommand("AddCommand",
                        o => this.Source.AddNode(node), o => this.Source.RemoveItem(node)));
            }
        }
    }
}
