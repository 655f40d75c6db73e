/*
 * Turns mouse and focus events on an EditContext into caret moves, text selections and
 * drag-and-drop of selected text. AttachHandlers wires the handlers. MouseDown chooses between
 * placing the caret, extending with Shift, arming a drag inside a selection, or selecting a word
 * on a double click. MouseMove then either extends the selection through _AreaCreation or, once
 * the pointer has moved far enough, starts DoDragDrop. The handlers share state through the
 * selection's MouseState.Mode (0 after MouseUp, 2 during a click-drag, 1 for the line-based path)
 * and through the fields below, and word bounds kept in _aNew/_oPoint let a later drag grow the
 * selection by whole words.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

sealed class GridInteraction {
    /// <summary>
    /// Sentinel meaning no mouse-down is recorded; MouseUp and MouseLeave put _mouseDownPt back to
    /// it.
    /// </summary>
    private static readonly Point MouseUnknown = new Point( -1, -1 );

    private EditContext _artboard;
    private MouseButtons _mouseButton;
    /// <summary>
    /// Set by DoubleClick so the next MouseDown returns without acting; that MouseDown clears it,
    /// and so does any mouse move outside drag mode.
    /// </summary>
    private bool _fDoubleClick = false;
    /// <summary>
    /// Armed when the left button goes down on an active selection. A move of half the system drag
    /// size then starts a drag, while a Click with no such move collapses the selection at the
    /// pointer.
    /// </summary>
    private bool _fTextDrag = false;
    private Point _mouseDownPt = MouseUnknown;
    /// <summary>
    /// Where the last press landed; a Clicks == 2 press must lie within
    /// SystemInformation.DoubleClickSize of it to select a word.
    /// </summary>
    private Point _clickPt = MouseUnknown;
    /// <summary>
    /// True from a press inside the painter until MouseUp or MouseLeave; left-button moves extend
    /// the selection only while it is set.
    /// </summary>
    private bool _fCreateRect = false;
    /// <summary>
    /// True from just before DoDragDrop until the next mouse move; Click, DoubleClick and MouseDown
    /// do nothing meanwhile.
    /// </summary>
    private bool _fDragMode = false;
    /// <summary>
    /// _aNew and _oPoint hold the span chosen by a double click, or Empty after any other press.
    /// </summary>
    private TextPosition _aNew = TextPosition.Empty;
    private TextPosition _oPoint = TextPosition.Empty;

    public GridInteraction( EditContext artboard ) {
        _artboard = artboard;
    }

    /// <summary>
    /// Each call subscribes every handler again, so calling it twice would run each handler twice
    /// per event.
    /// </summary>
    public void AttachHandlers() {
        _artboard.Click += new EventHandler( Artboard_Click );
        _artboard.MouseMove += new MouseEventHandler( Artboard_MouseMove );
        _artboard.MouseDown += new MouseEventHandler( Artboard_MouseDown );
        _artboard.DoubleClick += new EventHandler( Artboard_DoubleClick );
        _artboard.MouseLeave += new EventHandler( Artboard_MouseLeave );
        _artboard.MouseUp += new MouseEventHandler( Artboard_MouseUp );
        _artboard.LostFocus += new EventHandler( Artboard_LostFocus );
        _artboard.AttachProcessHandler( new ProcessEventHandler( Artboard_TextRequested ) );
    }

    //********************************************************************
    private void Artboard_TextRequested( object sender, ClipboardEventArgs e ) {
        // Only supplies a label when none is set yet. The event location is in control
        // coordinates, so painter bounds are subtracted before the cell lookup.
        if( !e.HasLabel() ) {
            Point strLoc = e.GetLocation();

            Rectangle rc = _artboard.GetPainter().GetBounds();
            GridCell frame = _artboard.GetPainter().CellAt( strLoc.X - rc.X, strLoc.Y - rc.Y );
            if( frame != null && frame.IsFlagged() ) {
                StringBuilder sbDragText = new StringBuilder( frame.GetText() );
                int cNLs = 0;
                // Keeps at most ten lines. For a 12-line text, the tenth '\n' is found at index i,
                // everything after i is removed, and a line break plus a looked-up suffix are
                // appended.
                for( int i = 0; i < sbDragText.Length; i++ ) {
                    if( sbDragText[i] == '\n' ) {
                        cNLs++;
                        if( cNLs >= 10 ) {
                            sbDragText.Remove( i + 1, sbDragText.Length - i - 1 );
                            sbDragText.Append( Environment.NewLine );
                            sbDragText.Append( StringDecoder.Lookup( 1450704176 ) );
                            break;
                        }
                    }
                }
                // Both branches apply the same looked-up substitution before setting the label.
                sbDragText.Replace( StringDecoder.Lookup( 1450697282 ), StringDecoder.Lookup( 1450697290 ) );
                e.SetLabel( sbDragText.ToString() );
            }
            else {
                // Elsewhere, the first item of the owner with non-null text gives the label; if
                // none has text, the label stays unset.
                List<TextItem> artList = _artboard.GetDocument().GetItems().FindItems( e.GetOwner() );
                foreach( TextItem thisLayer in artList ) {
                    if( thisLayer.GetText() != null ) {
                        e.SetLabel( thisLayer.GetText().Replace( StringDecoder.Lookup( 1450697282 ), StringDecoder.Lookup( 1450697290 ) ) );
                        break;
                    }
                }
            }
        }
    }

    //********************************************************************
    void _UpdatePointerState() {
        bool fOutside;
        // An unfocused control counts as outside wherever the cursor is; otherwise the screen
        // cursor position is converted to client coordinates and tested.
        if( !_artboard.Focused )
            fOutside = true;
        else
            fOutside = !_artboard.ClientRectangle.Contains( _artboard.PointToClient( Cursor.Position ) );
        _artboard.SetPointerOutside( fOutside );
    }

    private void Artboard_LostFocus( object sender, EventArgs e ) {
        // BeginInvoke defers the check to the message loop, after this event returns, so Focused
        // is read once the focus change has settled.
        _artboard.BeginInvoke( new MethodInvoker( _UpdatePointerState ) );
    }

    void Artboard_MouseLeave( object sender, EventArgs e ) {
        _UpdatePointerState();
        // Leaving the control ends any click-drag selection.
        _fCreateRect = false;
        _mouseDownPt = MouseUnknown;
    }

    private void Artboard_MouseUp( object sender, MouseEventArgs e ) {
        // Mode 0 stops MouseMove's extension paths. _fTextDrag is left set, so a Click after a
        // press inside a selection can still collapse it.
        _artboard.GetSelection().MouseState.Mode = 0;
        _fCreateRect = false;
        _mouseDownPt = MouseUnknown;
    }

    void Artboard_Click( object sender, EventArgs e ) {
        Point mousePoint = _artboard.PointerLocation;
        // A click that ends a drag-and-drop is ignored.
        if( _fDragMode )
            return;

        // Reached when the press was inside an active selection but never moved far enough to
        // drag: the selection is dropped and the caret goes to the clicked text position.
        if( _fTextDrag && _artboard.GetPainter().GetBounds().Contains( mousePoint.X, mousePoint.Y ) ) {
            _artboard.GetSelection().Clear();
            TextPosition cp = _artboard.GetPainter().PositionAt( mousePoint.X - _artboard.GetPainter().GetBounds().X, mousePoint.Y - _artboard.GetPainter().GetBounds().Y );
            _artboard.GetCaret().SetPosition( cp );
            _artboard.Redraw();
        }
    }

    /// <summary>
    /// Selects the word, whitespace run, single punctuation char or quoted string at the caret,
    /// which the first press already placed at the pointer, and stores its bounds in _aNew/_oPoint.
    /// </summary>
    void _SelectWordAtPoint() {
        Point thisPt = _artboard.PointerLocation;

        // Deselect all selected objects
        _artboard.GetSelection().Clear();

        Rectangle rc = _artboard.GetPainter().GetBounds();
        // Outside the painter, it returns with the selection already cleared and no redraw.
        if( !rc.Contains( thisPt.X, thisPt.Y ) )
            return;

        GridCell area = _artboard.GetPainter().CellAt( thisPt.X - rc.X, thisPt.Y - rc.Y );
        // A flagged cell under the pointer is unflagged, which can change layout, so scroll ranges
        // are recomputed.
        if( area != null && area.IsFlagged() ) {
            area.SetFlag( false );
            _artboard.GetView().UpdateScrollRanges();
        }

        // With the caret at document end, no new bounds are computed and any earlier _aNew/_oPoint
        // are kept.
        if( _artboard.GetCaret().Offset() < _artboard.GetDocument().GetLength() ) {
            char curChar = _artboard.GetDocument().GetChar( _artboard.GetCaret().Offset() );
            if( curChar == '\"' ) {
                if( _artboard.GetCaret().Offset() < _artboard.GetDocument().GetLength() ) {
                    // For the text say "hi" now with the caret on the opening quote at 4, the
                    // search from 5 finds the closing quote at 7. eot becomes 8, so the selection
                    // 4..8 includes both quotes.
                    int eot = _FindFirstEqualChar( _artboard.GetDocument(), checked( _artboard.GetCaret().Offset() + 1 ), '\"' );
                    _aNew = _artboard.GetCaret().GetPosition();
                    // Without a closing quote, the search stops at the line end, and that end is
                    // still advanced by one while it lies inside the document.
                    if( eot > _artboard.GetCaret().Offset() && eot < _artboard.GetDocument().GetLength() )
                        eot = checked( eot + 1 );
                    _oPoint = _artboard.GetDocument().GetPosition( eot );
                }
            }
            else {
                // For "foo bar" with the caret at 5, the left bound is 4 and the right bound is 7,
                // so "bar" is selected.
                _aNew = _artboard.GetDocument().GetPosition( _FindTLOfWord( _artboard.GetDocument(), _artboard.GetCaret().Offset() ) );
                _oPoint = _artboard.GetDocument().GetPosition( _FindTROfWord( _artboard.GetDocument(), _artboard.GetCaret().Offset() ) );
            }
            // The caret lands on the right bound and the selection is extended from the left bound
            // to it.
            _artboard.GetCaret().SetPosition( _oPoint );

            _artboard.GetSelection().ExtendTo( _aNew, _oPoint );
        }

        // Forces the first range to exactly these bounds and anchors at the left one, so a later
        // extension grows from the word start.
        if( _artboard.GetSelection().GetRanges().Count > 0 ) {
            ISelection firstSelection = _artboard.GetSelection().GetRanges()[0];
            firstSelection.SetStart( _aNew );
            firstSelection.SetEnd( _oPoint );
            _artboard.GetSelection().SetAnchor( _aNew );
        }

        _artboard.Redraw();
        _artboard.Refresh();
    }

    /// <summary>
    /// Scans right from col for c and stops at the end of col's line; returns the match index, or
    /// the line end offset when there is none.
    /// </summary>
    private int _FindFirstEqualChar( IDocument Text, int col, char c ) {
        LineInfo curTileRun = Text.GetLine( Text.GetLineIndex( col ) );
        int psEnd = checked( curTileRun.GetOffset() + curTileRun.GetLength() );
        while( col < psEnd && Text.GetChar( col ) != c )
            col = checked( col + 1 );
        return col;
    }

    bool _IsWordChar( char c ) {
        return Char.IsLetterOrDigit( c ) || c == '_';
    }

    /// <summary>
    /// Left bound. Inside a whitespace run it moves to the run start. On a word char, or on
    /// whitespace right after a word, it moves to the word start. After a lone punctuation char it
    /// steps back one. Col 0 stays 0, and the line start is never passed.
    /// </summary>
    int _FindTLOfWord( IDocument Text, int col ) {
        LineInfo curTileRun = Text.GetLine( Text.GetLineIndex( col ) );

        if( col > 0 ) {
            if( Char.IsWhiteSpace( Text.GetChar( col - 1 ) ) && Char.IsWhiteSpace( Text.GetChar( col ) ) ) {
                while( col > curTileRun.GetOffset() && Char.IsWhiteSpace( Text.GetChar( col - 1 ) ) )
                    col--;
            }
            else if( _IsWordChar( Text.GetChar( col ) ) ||
                 ( col > 0 && Char.IsWhiteSpace( Text.GetChar( col ) ) && _IsWordChar( Text.GetChar( col - 1 ) ) ) ) {
                while( col > curTileRun.GetOffset() && _IsWordChar( Text.GetChar( col - 1 ) ) )
                    col--;
            }
            else if( col > 0 && !Char.IsWhiteSpace( Text.GetChar( col - 1 ) )
                 && !_IsWordChar( Text.GetChar( col - 1 ) ) ) {
                // Includes the punctuation char just before col.
                col = Math.Max( 0, col - 1 );
            }
        }

        return col;
    }

    int _FindTROfWord( IDocument Text, int col ) {
        LineInfo curTileRun = Text.GetLine( Text.GetLineIndex( col ) );
        int psEnd = checked( curTileRun.GetOffset() + curTileRun.GetLength() );
        // Clamps a col at the line end back onto the line's last character.
        col = Math.Min( col, checked( psEnd - 1 ) );
        // On a word char it advances past the word. Whitespace preceded by whitespace advances
        // past the run; whitespace after a non-space stays put. Anything else selects one char.
        if( _IsWordChar( Text.GetChar( col ) ) ) {
            while( col < psEnd && _IsWordChar( Text.GetChar( col ) ) )
                col = checked( col + 1 );
        }
        else if( Char.IsWhiteSpace( Text.GetChar( col ) ) ) {
            if( col > 0 && Char.IsWhiteSpace( Text.GetChar( col - 1 ) ) ) {
                while( col < psEnd && Char.IsWhiteSpace( Text.GetChar( col ) ) )
                    col = checked( col + 1 );
            }
        }
        else {
            // A punctuation char gives a span of exactly that character.
            col = Math.Max( 0, checked( col + 1 ) );
        }

        return col;
    }

    void Artboard_DoubleClick( object sender, EventArgs e ) {
        if( _fDragMode )
            return;
        // Mode 2 keeps MouseMove extending the selection, and _fDoubleClick makes the next
        // MouseDown return early.
        _artboard.GetSelection().MouseState.Mode = 2;
        _fDoubleClick = true;
    }

    private void Artboard_MouseMove( object sender, MouseEventArgs e ) {
        _artboard.PointerLocation = e.Location;
        int iState = _artboard.GetSelection().MouseState.Mode;
        // Mode 1 goes straight to _AreaCreation, so drag start and the double-click reset in
        // _CaretLocate are skipped.
        switch( iState ) {
            case 1:
                _AreaCreation();
                return;
        }

        _CaretLocate( sender, e );
    }

    void _CaretLocate( object sender, MouseEventArgs e ) {
        _artboard.SetPointerOutside( false );

        if( _fDragMode ) {
            // The first move after DoDragDrop returns only ends drag mode.
            _fDragMode = false;
        }
        else {
            _fDoubleClick = false;

            _artboard.PointerLocation = new Point( e.X, e.Y );

            if( _fTextDrag ) {
                // Half the system drag size on either axis; with a 4x4 drag size, moving 2 pixels
                // from the press point starts the drag.
                if( Math.Abs( _mouseDownPt.X - e.X ) >= SystemInformation.DragSize.Width / 2 || Math.Abs( _mouseDownPt.Y - e.Y ) >= SystemInformation.DragSize.Height / 2 ) {
                    _fTextDrag = false;

                    ISelection curLayer = _artboard.GetSelection().FindSelectionAt( _artboard.GetCaret().Offset() );
                    if( curLayer != null ) {
                        string strText = curLayer.GetText();
                        // Read-only text may only be copied, so Move is offered only when it can
                        // be changed.
                        bool fCopyOnly = ChangeTracker.IsReadOnly( _artboard.GetDocument(), curLayer );
                        if( strText != null && strText.Length > 0 ) {
                            DataObject obText = new DataObject();
                            // Carries the text as Unicode, with conversion allowed, plus the
                            // selection object itself.
                            obText.SetData( DataFormats.UnicodeText, true, strText );
                            obText.SetData( curLayer );
                            // Set before DoDragDrop, which does not return until the drop ends, so
                            // mouse events raised during the drag are ignored.
                            _fDragMode = true;
                            _artboard.DoDragDrop( obText, fCopyOnly ? DragDropEffects.Scroll | DragDropEffects.Copy : DragDropEffects.Scroll | DragDropEffects.Copy | DragDropEffects.Move );
                        }
                    }
                }
            }
            else {
                if( e.Button == MouseButtons.Left ) {
                    // Left-button drag after a press inside the painter: the selection follows the
                    // pointer.
                    if( _fCreateRect && _artboard.GetSelection().MouseState.Mode == 2 ) {
                        _AreaCreation();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Moves the caret to the pointer and grows the selection. After a double click it grows by
    /// whole words; otherwise it extends from the previous caret.
    /// </summary>
    void _AreaCreation() {
        Point curPt = _artboard.PointerLocation;
        Rectangle rc = _artboard.GetPainter().GetBounds();
        // X is clamped to 0, so a pointer left of the painter maps as if on its left edge; Y is
        // not clamped.
        TextPosition loc = _artboard.GetPainter().PositionAt( Math.Max( 0, curPt.X - rc.X ), curPt.Y - rc.Y );

        loc = _artboard.GetCaret().ClampPosition( loc );
        TextPosition oldEnd = _artboard.GetCaret().GetPosition();
        // In Mode 1 it always redraws, even when the caret position is unchanged.
        bool fDirty = !( oldEnd == loc ) || _artboard.GetSelection().MouseState.Mode == 1;
        if( fDirty ) {
            if( _artboard.GetSelection().MouseState.Mode == 1 ) {
                // Line mode: above the anchor line the caret goes to column 0, otherwise to the
                // selection's anchor for that line.
                if( loc.GetLine() < _artboard.GetSelection().GetAnchor().GetLine() ) {
                    _artboard.GetCaret().SetPosition( new TextPosition( 0, loc.GetLine() ) );
                }
                else {
                    _artboard.GetCaret().SetPosition( _artboard.GetSelection().GetLineAnchor( loc.GetLine() ) );
                }
            }
            else {
                _artboard.GetCaret().SetPosition( loc );
            }

            // Word extension. With the word at 4..7, a pointer at 5 keeps 4..7. A pointer at 1
            // moves the start to that word's left bound, and one at 12 moves the end to its right
            // bound.
            if( !_aNew.IsEmpty() && _artboard.GetSelection().GetRanges().Count > 0 && _artboard.GetSelection().MouseState.Mode == 2 ) {
                TextPosition StartCp = _artboard.GetSelection().IsAfter( _aNew, _oPoint ) ? _oPoint : _aNew;
                TextPosition EndCp = _artboard.GetSelection().IsAfter( _aNew, _oPoint ) ? _aNew : _oPoint;

                if( _artboard.GetSelection().IsAfter( EndCp, loc ) && _artboard.GetSelection().IsAfter( loc, StartCp ) ) {
                    _artboard.GetSelection().SetRange( StartCp, EndCp );
                }
                else if( !_artboard.GetSelection().IsAfter( loc, StartCp ) ) {
                    // Register gives the document offset that the boundary search works on.
                    int pEnd = _artboard.GetDocument().Register( loc );
                    StartCp = _artboard.GetDocument().GetPosition( _FindTLOfWord( _artboard.GetDocument(), pEnd ) );
                    _artboard.GetSelection().SetRange( StartCp, EndCp );
                }
                else {
                    int pEnd = _artboard.GetDocument().Register( loc );
                    EndCp = _artboard.GetDocument().GetPosition( _FindTROfWord( _artboard.GetDocument(), pEnd ) );
                    _artboard.GetSelection().SetRange( StartCp, EndCp );
                }
            }
            else {
                // Extends from the caret before the move to the caret after it.
                _artboard.GetSelection().ExtendTo( oldEnd, _artboard.GetCaret().GetPosition() );
            }
            _artboard.Redraw();
        }
    }

    void Artboard_MouseDown( object sender, MouseEventArgs e ) {
        _artboard.PointerLocation = e.Location;

        Point mousePt = e.Location;

        if( _fDragMode ) {
            return;
        }
        // The press right after a DoubleClick event is swallowed and clears the flag.
        if( _fDoubleClick ) {
            _fDoubleClick = false;
            return;
        }

        if( _artboard.GetPainter().GetBounds().Contains( mousePt.X, mousePt.Y ) ) {
            _fCreateRect = true;
            // Mode 2 makes later left-button moves extend the selection.
            _artboard.GetSelection().MouseState.Mode = 2;

            _mouseButton = e.Button;
            if( _mouseButton == MouseButtons.Left && e.Clicks == 2 ) {
                int xDisplacement = Math.Abs( _clickPt.X - e.X );
                int yDisplacement = Math.Abs( _clickPt.Y - e.Y );
                if( xDisplacement <= SystemInformation.DoubleClickSize.Width && yDisplacement <= SystemInformation.DoubleClickSize.Height ) {
                    _SelectWordAtPoint();

                    _clickPt = new Point( e.X, e.Y );
                    if( _artboard.GetSelection().MouseState.Mode == 1 ) {
                        if( !( _aNew.IsEmpty() || _oPoint.IsEmpty() || !( _artboard.GetSelection().GetRanges().Count > 0 ) ) ) {
                            _artboard.GetSelection().GetRanges()[0].SetStart( _aNew );
                            _artboard.GetSelection().GetRanges()[0].SetEnd( _oPoint );

                            _artboard.GetSelection().SetAnchor( _aNew );

                            _aNew = TextPosition.Empty;
                            _oPoint = TextPosition.Empty;
                        }
                    }
                    // Returns before _aNew/_oPoint are reset, so a drag that follows grows by
                    // words.
                    return;
                }
            }

            _aNew = TextPosition.Empty;
            _oPoint = TextPosition.Empty;
            _clickPt = _mouseDownPt = new Point( e.X, e.Y );

            if( _mouseButton == MouseButtons.Left ) {
                GridCell area = _artboard.GetPainter().CellAt( mousePt.X - _artboard.GetPainter().GetBounds().X, mousePt.Y - _artboard.GetPainter().GetBounds().Y );
                // Pressing on a flagged cell adds a range spanning the cell, without clearing
                // existing ranges, and arms a drag if a selection was already active.
                if( area != null && area.IsFlagged() ) {
                    if( _artboard.GetSelection().IsActive() ) {
                        _fTextDrag = true;
                    }

                    _artboard.GetSelection().AddSelection( new BoundedRange( _artboard.GetDocument(), new TextPosition( area.StartColumn(), area.StartLine() ), new TextPosition( area.EndColumn(), area.EndLine() ) ) );

                    _artboard.Focus();
                    return;
                }
                else if( ( Control.ModifierKeys & Keys.Shift ) == Keys.Shift ) {
                    _AreaCreation();
                }
                else {
                    TextPosition line = _artboard.GetPainter().PositionAt( mousePt.X - _artboard.GetPainter().GetBounds().X, mousePt.Y - _artboard.GetPainter().GetBounds().Y );
                    _fTextDrag = false;
                    int nLine = _artboard.GetDocument().Register( line );

                    // A press inside the active selection keeps it, pending a drag or a collapsing
                    // Click.
                    if( _artboard.GetSelection().IsActive() && _artboard.GetSelection().ContainsOffset( nLine ) ) {
                        _fTextDrag = true;
                    }
                    else {
                        _artboard.GetSelection().Clear();
                        if( mousePt.Y > 0 && mousePt.Y < _artboard.GetPainter().GetBounds().Height ) {
                            TextPosition curLine = new TextPosition();
                            curLine.SetLine( Math.Min( checked( _artboard.GetDocument().GetLineCount() - 1 ), line.GetLine() ) );
                            curLine.SetColumn( line.GetColumn() );
                            _artboard.GetCaret().SetPosition( curLine );
                            _artboard.Redraw();
                        }
                    }
                }
            }
            else if( _mouseButton == MouseButtons.Right ) {
                TextPosition line = _artboard.GetPainter().PositionAt( mousePt.X - _artboard.GetPainter().GetBounds().X, mousePt.Y - _artboard.GetPainter().GetBounds().Y );
                int nLine = _artboard.GetDocument().Register( line );

                // Right click keeps a selection it lands inside; elsewhere it moves the caret like
                // a left click but never arms a drag.
                if( !_artboard.GetSelection().IsActive() || !_artboard.GetSelection().ContainsOffset( nLine ) ) {
                    _artboard.GetSelection().Clear();
                    if( mousePt.Y > 0 && mousePt.Y < _artboard.GetPainter().GetBounds().Height ) {
                        TextPosition curLine = new TextPosition();
                        curLine.SetLine( Math.Min( checked( _artboard.GetDocument().GetLineCount() - 1 ), line.GetLine() ) );
                        curLine.SetColumn( line.GetColumn() );
                        _artboard.GetCaret().SetPosition( curLine );
                        _artboard.Redraw();
                    }
                }
            }
        }
        // Presses outside the painter only reach this focus call.
        _artboard.Focus();
    }
}
