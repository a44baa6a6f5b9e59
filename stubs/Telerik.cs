// Stand-in for the Telerik.Windows diagram library, which no registry serves.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;
using Telerik.Windows.Diagrams.Core;

namespace Telerik.Windows.Controls
{
    public class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string name) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
    }

    public class DelegateCommand : ICommand
    {
        private readonly Action<object> execute;
        public DelegateCommand(Action<object> execute) => this.execute = execute;
        public event EventHandler CanExecuteChanged;
        /// <summary>
        /// Always true in this stub, unlike Telerik's DelegateCommand, which can take a can-execute
        /// predicate.
        /// </summary>
        public bool CanExecute(object parameter) => true;
        public void Execute(object parameter) => execute(parameter);
    }

    public class RadDiagram
    {
        public object GraphSource { get; set; }
        public ServiceLocator ServiceLocator { get; } = new ServiceLocator();
    }
}

namespace Telerik.Windows.Diagrams.Core
{
    public interface IUndoRedoService { }

    public class ServiceLocator
    {
        private readonly UndoRedoService undoRedo = new UndoRedoService();
        /// <summary>
        /// Any requested type gets the single undo/redo service cast to it, or null if it doesn't
        /// fit, unlike Telerik, whose locator returns the service registered for that type.
        /// </summary>
        public T GetService<T>() where T : class => undoRedo as T;
    }

    public class UndoableDelegateCommand
    {
        public readonly Action<object> Execute, Undo;
        public UndoableDelegateCommand(string name, Action<object> execute, Action<object> undo) { Execute = execute; Undo = undo; }
    }

    public class UndoRedoService : IUndoRedoService
    {
        private readonly Stack<UndoableDelegateCommand> undoStack = new Stack<UndoableDelegateCommand>(), redoStack = new Stack<UndoableDelegateCommand>();
        public void ExecuteCommand(UndoableDelegateCommand command) { command.Execute(null); undoStack.Push(command); redoStack.Clear(); }
        public void Undo() { var command = undoStack.Pop(); command.Undo(null); redoStack.Push(command); }
        public void Redo() { var command = redoStack.Pop(); command.Execute(null); undoStack.Push(command); }
    }
}

namespace Telerik.Windows.Controls.Diagrams.Extensions.ViewModels
{
    public class NodeViewModelBase
    {
        public object Content { get; set; }
        public System.Windows.Point Position { get; set; }
    }

    public class LinkViewModelBase<T> { }

    public class ObservableGraphSourceBase<TNode, TLink>
    {
        public List<TNode> InternalItems { get; } = new List<TNode>();
        public void AddNode(TNode node) => InternalItems.Add(node);
        public void RemoveItem(TNode node) => InternalItems.Remove(node);
        public void Clear() => InternalItems.Clear();
    }
}
