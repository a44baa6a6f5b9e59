/*
 * Tests MainViewModel's commands against a diagram whose locator hands out one UndoRedoService.
 * Adding goes through that service and can be undone and redone. Clearing empties the source and
 * is itself undoable. Loading replaces the source with copied nodes and can be undone.
 */
using System.Windows;
using Diagrams_WPF_Custom_Link.ViewModels;
using Telerik.Windows.Controls;
using Telerik.Windows.Diagrams.Core;
using Xunit;

public class MainViewModelTests
{
    private readonly MainViewModel model = new MainViewModel();
    private readonly RadDiagram diagram = new RadDiagram();
    private UndoRedoService Service => diagram.ServiceLocator.GetService<UndoRedoService>();

    [Fact]
    public void AddIsUndoable()
    {
        // Passing the diagram instead of the undo/redo service adds nothing, so the add command
        // needs the service as its parameter.
        model.AddCommand.Execute(diagram);
        Assert.Empty(model.Source.InternalItems);
        model.AddCommand.Execute(Service);
        var node = Assert.Single(model.Source.InternalItems);
        Assert.Equal("New Node", node.Content);
        Assert.Equal(new Point(50, 50), node.Position);
        model.ClearCommand.Execute(diagram);
        // The first Undo reverses the clear and the second reverses the add; Redo then re-runs the
        // add and restores the same node object.
        Service.Undo();
        Service.Undo();
        Assert.Empty(model.Source.InternalItems);
        Service.Redo();
        Assert.Same(node, Assert.Single(model.Source.InternalItems));
    }

    [Fact]
    public void ClearThenLoad()
    {
        model.LoadCommand.Execute(diagram);
        model.AddCommand.Execute(Service);
        var node = model.Source.InternalItems[0];
        model.ClearCommand.Execute(diagram);
        Assert.Empty(model.Source.InternalItems);
        // Loading after the clear gives a new node equal in content and position, not the original
        // object.
        model.LoadCommand.Execute(diagram);
        var copy = Assert.Single(model.Source.InternalItems);
        Assert.NotSame(node, copy);
        Assert.Equal(node.Content, copy.Content);
        Assert.Equal(node.Position, copy.Position);
        model.ClearCommand.Execute(diagram);
        model.ClearCommand.Execute(diagram);
        Service.Undo();
        Service.Undo();
        var graph = model.Source;
        Assert.Equal("New Node", Assert.Single(graph.InternalItems).Content);
        model.LoadCommand.Execute(diagram);
        // Undoing the load puts the previous source object back, not just equal contents.
        Service.Undo();
        Assert.Same(graph, model.Source);
    }
}
