/*
 * Records edits on an undo stack, and Undo and Redo move entries between the undo and redo stacks,
 * raising matching events. Record wraps each change, plus a caret position record when Document is
 * set, in a batch, so that both become one CompositeCommand. BeginBatch and EndBatch nest,
 * counting pushes only at the outermost level. Undo, Redo and Clear refuse to run while a batch is
 * open. While Enabled is false, Record does nothing.
 */
using System;
using System.Collections.Generic; 
using System.Runtime.CompilerServices;

sealed class UndoManager
{ 
	public UndoManager()
	{}       

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddUndoChangedHandler(EventHandler value)
    {
	    this.undoChanged += value; 
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveUndoChangedHandler(EventHandler value)
    {
	    this.undoChanged -= value; 
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddRedoChangedHandler(EventHandler value)
    {
	    this.redoChanged += value; 
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveRedoChangedHandler(EventHandler value)
    {
	    this.redoChanged -= value; 
    }
     
	/// <summary>Whether edits are recorded; the edit records turn it off while they replay.</summary>
	public bool Enabled
	{
		get { return this.isRecording; }
		set { this.isRecording = value; }
	}

	public bool CanUndo()
	{
		return this.undoStack.Count > 0; 
	}

	public bool CanRedo()
	{
		return this.redoStack.Count > 0; 
	}

	public int UndoCount()
	{
		return undoStack.Count; 
	}

	public int RedoCount()
	{
		return redoStack.Count; 
	}

    public void BeginBatch() 
    {
        // The count restarts only when the outermost batch opens, so nested batches add to one
        // total.
        if (this.batchDepth == 0)
        {
            this.batchCount = 0;  
        }

        this.batchDepth++;
    }

    public void EndBatch()
    {
        if (this.batchDepth == 0)
        {
            throw new System.InvalidOperationException(StringDecoder.Lookup(1450697693)); 
        }
                
        this.batchDepth--; 
                            
        // Entries are merged only when the outermost batch closes with more than one push; a
        // single entry stays as pushed.
        if (this.batchDepth == 0 && this.batchCount > 1)
        {
            this.undoStack.Push(new CompositeCommand(undoStack, this.batchCount)); 
        }
    }

    public void RequireNotBatching()
    {
        if (this.batchDepth != 0)
        {
            // Depth is reset before throwing so the manager is not left stuck in a batch.
            this.batchDepth = 0;
            throw new System.InvalidOperationException("SessionHistory committing bug!");
        } 
    }

	public void Undo()
	{
        this.RequireNotBatching(); 

		if (this.undoStack.Count > 0)
		{
		    EditCommandBase i = this.undoStack.Pop();
			// The command moves to the redo stack before its Undo runs.
			this.redoStack.Push(i); 
			i.Undo();
            this.RaiseUndoChanged();
        } 
	}

	public void Redo()
	{
        this.RequireNotBatching(); 

		if (this.redoStack.Count > 0)
		{
		    EditCommandBase i = this.redoStack.Pop();
			this.undoStack.Push(i);
			i.Redo();
            this.RaiseRedoChanged();
        }   
	}

    public void Record(EditCommandBase change)
    {
        if (change == null)
        {
            throw new System.ArgumentNullException(StringDecoder.Lookup(1450697330));
        }

        // When recording is off, nothing is pushed and the redo stack is kept.
        if (!this.isRecording)
        {
	        return;
        }

        this.BeginBatch();
        
        this.undoStack.Push(change); 
        this.batchCount++;  

        if (this.Document != null)   
        {
            // The caret position at record time is pushed on top of the change, in the same batch.
            this.undoStack.Push(new ViewStateRecord(this, Document.GetEditorPanel().GetController().GetPosition())); 
            this.batchCount++;
        } 

        this.EndBatch();

        // Any newly recorded edit discards the redo history.
        this.ClearRedo(); 
    }

    public void ClearRedo()
    {
	    this.redoStack.Clear();
    }
     
	public void Clear()
	{
        this.RequireNotBatching(); 
		this.undoStack.Clear();			
		this.redoStack.Clear();
        this.batchCount = 0; 
	}

    protected void RaiseUndoChanged()
    {
        if (this.undoChanged != null)
        {
            // Handlers receive null for both sender and arguments.
            this.undoChanged(null, null);
        }
    }

    protected void RaiseRedoChanged()
    {
        if (this.redoChanged != null)
        {
            this.redoChanged(null, null);
        }
    }


	private System.Collections.Generic.Stack<EditCommandBase> undoStack = new System.Collections.Generic.Stack<EditCommandBase>();
	private System.Collections.Generic.Stack<EditCommandBase> redoStack = new System.Collections.Generic.Stack<EditCommandBase>();  
    private System.EventHandler undoChanged;
    private System.EventHandler redoChanged;
	public EditorHost Document = null; 
	internal bool isRecording = true;
    private int batchDepth = 0; 
    private int batchCount = 0;     

    private sealed class ViewStateRecord : EditCommandBase
    {   
        private UndoManager owner;
        private TextPosition position;
        private TextPosition redoPosition;

        public ViewStateRecord(UndoManager owner, TextPosition caret)
        {
            this.owner = owner;
            this.position = caret;
        }

        public override void Undo()
        {
            EditorController caret = this.owner.Document.GetEditorPanel().GetController();
            // The caret at undo time is saved so Redo can put it back.
            this.redoPosition = caret.GetPosition();
            caret.SetPosition(this.position);
        }

        public override void Redo()
        {
            this.owner.Document.GetEditorPanel().GetController().SetPosition(this.redoPosition);
        }
    }
}
