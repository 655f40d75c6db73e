internal sealed class TextSpanLengthWriter : EditCommandBase {
        
        private IDocument document;
        
        private int position;
        
        private string text;
        
        public void SetTextAt() {
            this.document.GetUndoStack().Enabled = false;
            this.document.Insert(this.position,this.text);
            this.document.GetUndoStack().Enabled = true;
        }
        
        public void SetLengthAt() {
            this.document.GetUndoStack().Enabled = false;
            this.document.Remove(this.position,this.text.Length);
            this.document.GetUndoStack().Enabled = true;
        }
}
