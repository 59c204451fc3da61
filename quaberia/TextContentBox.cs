/*
 * Lays out a text node as a row of measured TextRun items, and can split the node for line
 * breaking. BuildChildren measures each run of the node and adds it to the layout list.
 * PlaceChildren sets the runs side by side and lines them up on a shared top. UV says whether the
 * text has a space or sentence mark inside it. XV cuts the node at a width and moves the runs past
 * the cut into a new box for a new text node.
 */
using System;
namespace quaberia {
	public class TextContentBox : LayoutBox {
		public TextContentBox(MathMLElement E1, LayoutBox raa) : base(E1, raa) {
		}
		public override void BuildChildren() {
			TextNode element = (TextNode)GetElement();
			XP items = element.dD();
			for (int index = 0; index < items.size(); index++) {
				TextRun item = (TextRun)items.get(index);
				QuabeRiaCanvas.MeasureTextRun(item);
				GetLayout().dD().add(item);
			}
		}
		public override void LayOutChildren() {
		}
		public override void PlaceChildren() {
			MathLayoutManager row = GetLayout();
			int x = 0;
			// Both start at BoxFactory.Unset and grow to the largest cX()+eX() and cX()+KT() over
			// all runs.
			int maxTop = BoxFactory.Unset;
			int maxBottom = BoxFactory.Unset;
			for (int index = 0; index < row.dD().size(); index++) {
				TextRun item = (TextRun)row.dD().get(index);
				item.DU(x);
				x += item.Ou();
				if (item.cX() + item.eX() > maxTop) {
					maxTop = item.cX() + item.eX();
				}
				if (item.cX() + item.KT() > maxBottom) {
					maxBottom = item.cX() + item.KT();
				}
				// DT is called on every pass, so when the loop ends it holds x past the last run,
				// which is the sum of all Ou() values.
				row.DT(x);
			}
			for (int index = 0; index < row.dD().size(); index++) {
				TextRun item = (TextRun)row.dD().get(index);
				// Each run gets FU of maxTop minus its own cX()+eX(); for example, sums of 10 and
				// 14 give 4 and 0, so both runs line up on the larger value.
				item.FU(maxTop - (item.cX() + item.eX()));
				if (item.EU() + item.Pu() > row.ET()) {
					row.FT(item.EU() + item.Pu());
				}
			}
			// minY starts from row.ET() and falls to the smallest EU() among the runs; when it is
			// not zero, every run gets FU(EU() - minY).
			int minY = row.ET();
			for (int index = 0; index < row.dD().size(); index++) {
				TextRun item = (TextRun)row.dD().get(index);
				if (item.EU() < minY) {
					minY = item.EU();
				}
			}
			if (minY != 0) {
				for (int index = 0; index < row.dD().size(); index++) {
					TextRun item = (TextRun)row.dD().get(index);
					item.FU(item.EU() - minY);
				}
			}
			row.JT(maxTop - minY);
			row.LT(maxBottom);
		}
		public override void FindSuperscriptLine() {
		}
		public virtual bool UV(int bba) {
			TextNode element = (TextNode)GetElement();
			string text = element.kq();
			return HasInnerSeparator(text);
		}
		/// <summary>
		/// Leading and trailing space, '.', '!' and '?' are stripped one character kind at a time
		/// in that order, and any of these left in the text counts as a break point. For example,
		/// "Hi." gives false, "Hi there." gives true, and "a ." gives true because its space is
		/// only exposed after the dot is removed.
		/// </summary>
		private bool HasInnerSeparator(string text) {
			text = TrimSeparator(text, " ");
			text = TrimSeparator(text, ".");
			text = TrimSeparator(text, "!");
			text = TrimSeparator(text, "?");
			return text.IndexOf(" ", StringComparison.Ordinal) > -1 || text.IndexOf(".", StringComparison.Ordinal) > -1 || text.IndexOf("!", StringComparison.Ordinal) > -1 || text.IndexOf("?", StringComparison.Ordinal) > -1;
		}
		private string TrimSeparator(string text, string separator) {
			while (text.IndexOf(separator, StringComparison.Ordinal) == 0) {
				text = text.Substring(1);
			}
			while (text.Length > 0 && text.IndexOf(separator, StringComparison.Ordinal) == text.Length - 1) {
				text = text.Substring(0, text.Length - 1);
			}
			return text;
		}
		public TextContentBox XV(int bba) {
			MathLayoutManager row = GetLayout();
			XP items = row.dD();
			TextNode element = (TextNode)GetElement();
			string fullText = element.kq();
			TextRun splitItem = null;
			bool canSplit = false;
			int splitIndex = 0;
			string headText = "";
			// Runs are walked until the first one whose CU()+Ou() exceeds bba, and the text of the
			// runs before it collects in headText.
			for (int index = 0; index < items.size(); index++) {
				TextRun item = (TextRun)items.get(index);
				if (item.CU() + item.Ou() > bba) {
					splitIndex = index;
					splitItem = item;
					canSplit = HasInnerSeparator(item.kq());
					break;
				} else {
					headText += item.kq();
				}
			}
			// When no run crosses bba, nothing needs splitting.
			if (splitItem == null) {
				return null;
			}
			string firstPart = "";
			string restPart = splitItem.kq();
			// Only a crossing run with an inner separator is cut; otherwise firstPart stays empty
			// and the whole crossing run goes to the tail.
			if (canSplit) {
				string itemText = splitItem.kq();
				firstPart = FindSplitText(splitItem, bba - splitItem.CU());
				restPart = itemText.Substring(firstPart.Length);
				// A cut that keeps the whole run leaves nothing to move, so no tail box is made.
				if (restPart.Length == 0) {
					return null;
				}
				firstPart = WJ.dL(firstPart);
				restPart = WJ.cL(restPart);
				TextRun firstItem = FontLoader.createTextRun(firstPart, splitItem.cP(), element.Tw());
				TextRun secondItem = FontLoader.createTextRun(restPart, splitItem.cP(), element.Tw());
				QuabeRiaCanvas.MeasureTextRun(firstItem);
				QuabeRiaCanvas.MeasureTextRun(secondItem);
				items.remove(splitIndex);
				int insertAt = splitIndex;
				// The second part is inserted first, so the first part ends up ahead of it at
				// splitIndex.
				items.add(insertAt, secondItem);
				items.add(insertAt, firstItem);
			}
			headText += firstPart;
			// The tail is whatever of the node's full text lies past headText's length.
			string tailText = fullText.Substring(headText.Length);
			headText = WJ.eL(headText);
			tailText = WJ.eL(tailText);
			if (tailText.Length == 0) {
				return null;
			}
			TextNode tailElement = MathMLTranslator.mr(element.GetParent(), tailText);
			element.Jv(tailElement);
			TextContentBox tailBox = (TextContentBox)BoxFactory.CreateBox(tailElement, GetParent());
			element.cD(headText);
			// count is fixed before the loop, and each step takes the run at splitIndex + 1, so
			// every run after the one at splitIndex moves to the tail box in order.
			for (int count = row.dD().size(), index = splitIndex + 1; index < count; index++) {
				TextRun moved = (TextRun)row.dD().get(splitIndex + 1);
				row.dD().remove(splitIndex + 1);
				tailBox.GetLayout().dD().add(moved);
			}
			TextRun lastItem = (TextRun)row.dD().get(splitIndex);
			// DT gets the right edge, CU()+Ou(), of the run now at splitIndex.
			row.DT(lastItem.CU() + lastItem.Ou());
			SetDirty(true);
			tailBox.MeasureWidth();
			return tailBox;
		}
		private string FindSplitText(TextRun item, int width) {
			TextNode element = (TextNode)GetElement();
			string text = item.kq();
			// The scan starts at the text length scaled by width over this box's Ou(). For
			// example, 20 characters with width 50 and Ou() 100 give 10, and the scan looks
			// forward from there for the first space or sentence mark.
			int position = text.Length * width / Ou();
			bool found = false;
			for (int index = position; index < text.Length; index++) {
				char ch = text[index];
				switch (ch) {
				case ' ':
				case '.':
				case '!':
				case '?':
					position = index;
					found = true;
					break;
				}
				if (found) {
					break;
				}
			}
			// With no mark, or a mark at index 0, the whole text comes back, and XV then finds an
			// empty rest and returns null. Otherwise the cut stops before the mark, so the mark
			// begins the rest.
			if (position == 0 || !found) {
				return text;
			}
			return text.Substring(0, position);
		}
		public override string GetText() {
			TextNode element = (TextNode)GetElement();
			return element.kq();
		}
	}
}
