/*
 * Groups IRefreshable elements under one name and passes calls on to them. Apply runs the children
 * in the order they were added, while RestorePosition runs them in reverse, so the last child
 * applied is the first one restored. ToString gives the name followed by each child's description,
 * one per line, while GetDescription gives only the name.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

sealed class CompositeNode : IRefreshable {
    private readonly String name;
    private readonly LinkedList<IRefreshable> listOfElements = new LinkedList<IRefreshable>();
    public CompositeNode(String name) {
        this.name = name;
    }
    public void AddChild(IRefreshable element) {
        this.listOfElements.AddLast(element);
    }
    public void Apply() {
        LinkedListNode<IRefreshable> current = this.listOfElements.First;
        while (current != null) {
            current.Value.Apply();
            current = current.Next;
        }
    }
    public void RestorePosition() {
        // Walking from Last to First undoes the children in the opposite order to Apply.
        LinkedListNode<IRefreshable> current = this.listOfElements.Last;
        while (current != null) {
            current.Value.RestorePosition();
            current = current.Previous;
        }
    }
    public override String ToString() {
        String info = this.name;
        foreach (IRefreshable element in this.listOfElements) {
            info = info + Environment.NewLine + element.GetDescription();
        }
        return info;
    }
    public String GetDescription() {
        return this.name;
    }
}
