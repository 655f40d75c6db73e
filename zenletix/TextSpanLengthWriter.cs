/// <summary>
/// Undoable command for text taken out at a position: Undo inserts the stored text back there, and
/// Redo removes text.Length characters from the same position.
/// </summary>
internal sealed class TextSpanLengthWriter : EditCommandBase {
        
        private IDocument document;
        
        private int position;
        
        private string text;
        
        public TextSpanLengthWriter(IDocument document, int position, string text) {
            this.document = document;
            this.position = position;
            this.text = text;
        }
        
        public override void Undo() {
            // Undo recording is switched off around the edit so replaying this command does not
            // push a new one.
            this.document.GetUndoStack().Enabled = false;
            this.document.Insert(this.position,this.text);
            this.document.GetUndoStack().Enabled = true;
        }
        
        public override void Redo() {
            this.document.GetUndoStack().Enabled = false;
            this.document.Remove(this.position,this.text.Length);
            this.document.GetUndoStack().Enabled = true;
        }
}
