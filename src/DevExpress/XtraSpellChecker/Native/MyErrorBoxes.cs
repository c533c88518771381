/*
 * Holds the position, length, text hash and bounds of each spelling error box, and walks a list of
 * them forward with a cursor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.XtraSpellChecker.Native {
	public class ErrorBox {
		public ErrorBox(int lineOffset, int offset, int lineIndex, int length, int hash, Rectangle bounds, bool isPartial) {
			this.LineOffset = lineOffset;
			this.CharOffset = offset;
			this.LineIndex = lineIndex;
			this.Length = length;
			this.TextHash = hash;
			this.Bounds = bounds;
			this.IsPartial = isPartial;
		}
		public ErrorBox(int lineOffset, int offset, int lineIndex, int length, int hash, Rectangle bounds):this(lineOffset, offset, lineIndex, length, hash, bounds, false) {
	
		}
		public ErrorBox() {
		}
		public int LineOffset { get; set; }
		public int LineIndex { get; set; }
		public int Length { get; set; }
		public int CharOffset { get; set; }
		public int TextHash { get; set; }
		public Rectangle Bounds { get; set; }
		public bool IsPartial { get; set; }
		/// <summary>
		/// Equality ignores IsPartial, so a partial box and a full box with the same values are
		/// equal. The hash is TextHash alone, which equal boxes always share.
		/// </summary>
		public override bool Equals(object obj) {
			ErrorBox boxTo = obj as ErrorBox;
			if(boxTo == null) return false;
			return (LineOffset == boxTo.LineOffset &&
				CharOffset == boxTo.CharOffset &&
				LineIndex == boxTo.LineIndex &&
				Length == boxTo.Length &&
				TextHash == boxTo.TextHash &&
				Bounds == boxTo.Bounds);
		}
		public override int GetHashCode() {
			return TextHash;
		}
	}
	public class ErrorBoxIterator {
		readonly List<ErrorBox> boxes;
		int boxIndex = 0;
		public ErrorBoxIterator(List<ErrorBox> boxes) {
			this.boxes	= boxes;
		}
		public ErrorBox Current {
			get{
				// Past the end the cursor returns null instead of throwing.
				if(boxIndex >= boxes.Count){
					return null;
				}
				return boxes[boxIndex];
			}
		}
		public bool MoveNext(){
			this.boxIndex ++;
			return !IsEnd();
		 }
		public bool IsEnd(){
			return boxIndex >= boxes.Count;
		}
		public bool MoveToLine(int lineIndex){
			// Moves forward only, while the box's LineOffset is below the target, and never moves
			// back. On a list ordered by that field it stops at the first box at or past the
			// target, and it returns false once the list runs out.
			while(!IsEnd() && boxes[boxIndex].LineOffset < lineIndex){
				boxIndex ++;
			}
			return !IsEnd();
		}
		public bool MoveToOffset(int offset){
			while(!IsEnd() && boxes[boxIndex].CharOffset < offset){
				boxIndex ++;
			}
			return !IsEnd();
		}
	}
}
