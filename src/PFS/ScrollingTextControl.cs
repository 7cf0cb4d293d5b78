/*
 * Draws one line of text that moves horizontally across the control and can be clicked. A 25 ms
 * WinForms timer invalidates the area around where the text was last drawn. Each paint advances
 * the position through Scrollo, then draws the background, border and text. It then stores the new
 * text bounds and checks the cursor against them in GenerateReg, which sets a hand cursor and can
 * pause scrolling. A click raises the registered TextClickHandler chain only while that hand
 * cursor is showing, and all settings go through Get/Set method pairs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace PFS
{
	/// <summary>
	/// Control that scrolls a line of clickable text.
	/// </summary>
	[DefaultEvent("TextClicked")]
	[ToolboxBitmap(typeof(ScrollingTextControl), "ScrollingText.bmp")]
	public sealed class ScrollingTextControl : Control
	{
        public delegate void TextClickHandler(object sender, EventArgs e);
		private System.Windows.Forms.Timer _scrollTimer; //To scroll the text
		private string _text = StringTable.GetString(805533137);
		private float _textX = 0.0F; //Initial x to draw text
		private float _textY = 0.0F; //Initial y to draw text 
		private LogTextAlignment _direction = LogTextAlignment.RightToLeft; //Initial direction
		private bool _showBorder = true; //Denotes whether a border is drawn
		private int _scrollAmount = 2; //Pixels to scroll
		private bool _checkHovering; //Determines whether scrolling pauses while the mouse is over the text
		private bool _scroll = true; //Determines whether to pause scrolling
		private System.Drawing.Brush _gradBrush; //Brush for linear gradient text
		private Brush _bgGradientBrush; //Brush for linear gradient background
		private Color _borderColor = System.Drawing.Color.Black; //Initial border color
		/// <summary>
		/// Replaced at the end of every DrawText, and inflated in place by each timer tick to form
		/// the area to repaint.
		/// </summary>
		private RectangleF _bounds; //Boundaries around the text

        /// <summary>
        /// Handler chain changed only through the compare-exchange loops in AddTextClickHandler and
        /// RemoveTextClickHandler.
        /// </summary>
        private TextClickHandler _textClicked;
        private LogDisplayMode _verticalTextAlignment = LogDisplayMode.MiddleCenter; //Initial vertical alignment
        /// <summary>
        /// Read and flipped only in Reverse mode; it keeps its last value when the direction
        /// changes.
        /// </summary>
        private LogTextAlignment _scrollOrientation = LogTextAlignment.LeftToRight; //Initial direction when bouncing

		public ScrollingTextControl()
		{
            MakeScrollingtext();

			// Double buffering plus AllPaintingInWmPaint and UserPaint keep the moving text from
			// flickering, and ResizeRedraw repaints the whole control on resize.
			DoubleBuffered = true;
			SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.ResizeRedraw, true);
			SetStyle(ControlStyles.DoubleBuffer, true);

			_scrollTimer = new System.Windows.Forms.Timer();
			// At 25 ms with the default 2-pixel step, the text moves at most 40 ticks × 2 = 80
			// pixels a second.
			_scrollTimer.Interval = 25;
			_scrollTimer.Enabled = true;
			_scrollTimer.Tick += new System.EventHandler(Scroller_Tick);
		}

		/// <summary>
		/// The brushes given to SetTextBrush and SetBackgroundBrush are disposed here, so the
		/// control owns them once they are set.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
                if (_gradBrush != null)
					this._gradBrush.Dispose();
				if (_bgGradientBrush != null)
					this._bgGradientBrush.Dispose();
				if (_scrollTimer != null)
					this._scrollTimer.Dispose();
			}

			base.Dispose(disposing);
		}
		
		#region Event Handling
        private void MakeScrollingtext()
		{
            // set defaults
			this.Name = StringTable.GetString(805480092);
			this.Size = new System.Drawing.Size(216,40);
            Click += new System.EventHandler(ScrollingText_Click);
		}

		/// <summary>
		/// Inflating by 10 by 5 makes the repainted area cover the old text plus more than one
		/// scroll step, and Update paints it at once. Because DrawText resets _bounds on each
		/// paint, the growth does not build up across painted ticks.
		/// </summary>
		private void Scroller_Tick(object sender, System.EventArgs e)
		{
			//Update the scrolling
			_bounds.Inflate(10.0F, 5.0F);
			using (Region rgn = new Region(_bounds))
				this.Invalidate(rgn);
			this.Update();
		}
		#endregion

		#region Drawing
		protected override void OnPaint(PaintEventArgs e)
		{
			DrawText(e.Graphics);
			// base.OnPaint raises the Paint event after the text is drawn, so subscribers draw on
			// top.
			base.OnPaint (e);
		}
        /// <summary>
        /// Every call advances the position while _scroll is true, so calling this outside a paint
        /// also moves the text.
        /// </summary>
        public void DrawText(Graphics g)
		{
            // get size of text to draw
			SizeF sz = g.MeasureString(_text, Font);

            if (_scroll)
                Scrollo(sz); //Actual calculation to scroll text

            // draw gradient background if specified
            if(_bgGradientBrush != null)
                g.FillRectangle(_bgGradientBrush, 0, 0, ClientSize.Width, ClientSize.Height);
			else
                g.Clear(BackColor);

            // border
			if(_showBorder) 
			{
				// Since the timer invalidates only the text area, a border change shows where that
				// area overlaps or on the next full repaint.
				using (Pen borderPen = new Pen(this._borderColor))
					g.DrawRectangle(borderPen, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
			}

            // draw text
			if (_gradBrush == null)
			{    
                // normal coloured text
				using (Brush tempBrush = new SolidBrush(ForeColor))
					g.DrawString(_text, Font, tempBrush, _textX, _textY);
			}
			else
                // gradient text
                g.DrawString(_text, Font, _gradBrush, _textX, _textY);

            // calc surface area of text, to create a region for hover event
			this._bounds = new RectangleF(_textX, _textY, sz.Width, sz.Height);
	
            GenerateReg(this._bounds); //Creates the clickable zone		
		}
		#endregion

		#region Scrolling
        /// <summary>
        /// RightToLeft example: with the control 216 wide and the text 100 wide, x drops 2 per call
        /// until it is below -100, then jumps to 215. LeftToRight mirrors this, wrapping to -100
        /// once x passes 216.
        /// </summary>
        private void Scrollo(SizeF textSize)
		{
		    switch (_direction)
		    {
                case LogTextAlignment.RightToLeft:
                    if (_textX < (-1 * textSize.Width))
                        _textX = this.ClientSize.Width - 1;
                    else
                        _textX -= _scrollAmount;
                    break;

                case LogTextAlignment.LeftToRight:
                    if (_textX > this.ClientSize.Width)
                        _textX = (-1 * textSize.Width);
                    else
                        _textX += _scrollAmount;
				    break;

                // Reverse bounces between x 0 and ClientSize.Width minus the text width; the call
                // that flips _scrollOrientation does not move the text.
                case LogTextAlignment.Reverse:
                    if (_scrollOrientation == LogTextAlignment.RightToLeft)
                    {
                        if (_textX < 0)
                            _scrollOrientation = LogTextAlignment.LeftToRight;
                        else
                            _textX -= _scrollAmount;
                    }
                    else if (_scrollOrientation == LogTextAlignment.LeftToRight)
                    {
                        if (_textX > (this.ClientSize.Width - textSize.Width))
                            _scrollOrientation = LogTextAlignment.RightToLeft;
                        else
                            _textX += _scrollAmount;
                    }
                    break;
            }

		    // Only recomputed while scrolling, so an alignment change made during a hover pause
		    // takes effect on resume. MiddleCenter uses integer halving of the height: for a
		    // height of 40 and a text height of 15, y is 20 - 7.5 = 12.5.
		    switch (_verticalTextAlignment)
		    {
                case LogDisplayMode.TopCenter:
                    this._textY = 2;
                    break;

                case LogDisplayMode.MiddleCenter:
                    this._textY = ((this.ClientSize.Height / 2) - (textSize.Height / 2));
                    break;

                case LogDisplayMode.BottomCenter:
                    this._textY = (this.ClientSize.Height - textSize.Height);
                    break;
            }
		}


		/// <summary>
		/// Cursor.Position is in screen coordinates, so it is converted to client coordinates
		/// before the test. Hover is only checked during paints, so it updates at the timer rate.
		/// </summary>
		private void GenerateReg(RectangleF rect)
		{
            // see if mouse is in text zone
			Point cp = this.PointToClient(Cursor.Position);
			if (rect.Contains(cp))
			{
                if (_checkHovering)
                    _scroll = false;

				Cursor = Cursors.Hand;
			}
            else
            {
                this._scroll = true;
                Cursor = Cursors.Default;
            }
		}
		#endregion

		#region Events Handling
		/// <summary>
		/// The hand cursor is set only when the last paint found the mouse over the text.
		/// </summary>
		private void ScrollingText_Click(object sender, System.EventArgs e)
		{		
			//Only fires when the mouse cursor is in the same shape as a Hand
            if (Cursor == Cursors.Hand)
			    fireClic(this, new EventArgs());
		}
		
		/// <summary>
		/// Reads the chain, combines it, and swaps it in only if no other thread changed it
		/// meanwhile; otherwise it retries with the newer chain.
		/// </summary>
		public void AddTextClickHandler(TextClickHandler value)
		{
			TextClickHandler TextEvent = _textClicked;
			TextClickHandler n;
			do
			{
				n = TextEvent;
				TextClickHandler v = (TextClickHandler) Delegate.Combine(n, value);
				TextEvent = System.Threading.Interlocked.CompareExchange(ref _textClicked, v, n);
			} while (TextEvent != n);
		}
		/// <summary>
		/// Same retry loop as AddTextClickHandler; removing a handler that is not in the chain
		/// leaves it unchanged.
		/// </summary>
		public void RemoveTextClickHandler(TextClickHandler value)
		{
			TextClickHandler TextEvent = _textClicked;
			TextClickHandler n;
			do
			{
				n = TextEvent;
                TextClickHandler v = (TextClickHandler)Delegate.Remove(n, value);
				TextEvent = System.Threading.Interlocked.CompareExchange(ref _textClicked, v, n);
			} while (TextEvent != n);
		}
		private void fireClic(object sender, EventArgs e)
		{
			// Copying to a local means a concurrent removal between the null check and the call
			// cannot leave a null to invoke.
			var n = _textClicked;
			if(n != null)
				n(sender, e);
		}
		#endregion

		#region Properties and Methods
		public void SetScrollInterval(int value) 
		{
			// Milliseconds between ticks; Timer rejects values of 0 or less.
			_scrollTimer.Interval = value;
		}
		public int GetScrollInterval() 
		{
			return _scrollTimer.Interval;
		}

		public void SetScrollSpeed(int value) 
		{
			// Pixels moved per tick in every scroll direction.
			_scrollAmount = value;
		}
		public int GetScrollSpeed() 
		{
			return _scrollAmount;
		}

		public void SetDisplayText(string value) 
		{
			// Invalidate plus Update repaint at once, which also advances the text one step.
			_text = value;
			Invalidate();
			Update();
		}
		public string GetDisplayText() 
		{
			return _text;
		}

		public void SetScrollDirection(LogTextAlignment value) 
		{
			// The current position is kept, so the new direction starts from wherever the text is.
			_direction = value;
		}
		public LogTextAlignment GetScrollDirection() 
		{
			return _direction;
		}

        public void SetVerticalAlignment(LogDisplayMode value)
		{
            _verticalTextAlignment = value;
		}
        public LogDisplayMode GetVerticalAlignment()
		{
            return _verticalTextAlignment;
		}

		public void SetShowBorder(bool value) 
		{
			_showBorder = value;
		}
		public bool GetShowBorder() 
		{
			return _showBorder;
		}

		public void SetBorderColor(Color value) 
		{
			_borderColor = value;
		}
		public Color GetBorderColor() 
		{
			return _borderColor;
		}

		public void SetPauseOnHover(bool value) 
		{
			_checkHovering = value;
		}
		public bool GetPauseOnHover() 
		{
			return _checkHovering;
		}

		public void SetTextBrush(System.Drawing.Brush value) 
		{
			_gradBrush = value;
		}
		public System.Drawing.Brush GetTextBrush() 
		{
			return _gradBrush ;
		}

		public void SetBackgroundBrush(Brush value) 
		{
			_bgGradientBrush = value;
		}
		public Brush GetBackgroundBrush() 
		{
			return _bgGradientBrush ;
		}
        #endregion
	}
}
