/*
 * Before layout, turns a fenced element into plain operators. Absent fences become parentheses,
 * and a generated infix separator is inserted after each item except the last. Generated prefix
 * and postfix fence operators are placed at the two ends. Items are numbered across all child
 * lines, so separators follow one running index. FencedWriter recognises the generated fences and
 * leaves them out.
 */
using System;
using System.Windows.Forms;

namespace quaberia {
	public class FencedElement : RowElement {

		private String openText;

		private String closeText;

		private String separators;


		public FencedElement(IMathMLNode yZ) : base(yZ) {
		}


		public override void ApplyContext( StyleContext dZ ) {
			if (this.openText == null) {
				this.openText = "(";
			}
			if (this.closeText == null) {
				this.closeText = ")";
			}
			this.openText = WJ.eL(this.openText);
			this.closeText = WJ.eL(this.closeText);
			// Total item count over all lines, so that the last item gets no separator.
			int i = 0;
			XP xp = this.us();
			if (xp != null) {
				for (int j = 0; j < xp.size(); ++j) {
					LineElement na = (LineElement) xp.@get(j);
					i += na.us().size();
				}
			}
			int k = 0;
			if (xp != null) {
				for (int j = 0; j < xp.size(); ++j) {
					LineElement na = (LineElement) xp.@get(j);
					XP xp2 = na.us();
					if (xp2 != null) {
						for (int l = 0; l < xp2.size(); ++l) {
							String sv = this.separatorAt(k);
							// With separators ";," and items a, b, c, d: a gets ;, b and c get ,
							// and d gets none.
							if ((sv.Length > 0) && (k < i - 1)) {
								OperatorElement ga = MathMLTranslator.kr( na, sv );
								ga.ey( "infix" );
								ga.SetGenerated(true);
								na.InsertChild(ga, l + 1);
								// Step past the inserted operator so l keeps pointing at the
								// original items.
								++l;
							}
							++k;
						}
					}
				}
			}
			if (this.Nv().Length > 0) {
				OperatorElement ga = MathMLTranslator.kr( this, this.Nv() );
				ga.ey("prefix");
				ga.SetGenerated(true);
				if (xp == null) {
					this.AddChild(ga);
				} else {
					LineElement na = (LineElement) this.us().@get(0);
					na.InsertChild(ga, 0);
				}
			}
			if (this.Pv().Length > 0) {
				OperatorElement ga = MathMLTranslator.kr( this, this.Pv() );
				ga.ey("postfix");
				ga.SetGenerated(true);
				if (xp == null) {
					this.AddChild(ga);
				} else {
					int j = this.us().size();
					LineElement na = (LineElement) this.us().@get(j - 1);
					na.AddChild(ga);
				}
			}
			base.ApplyContext(dZ);
		}

		/// <summary>
		/// Null separators mean the comma default; past the end of the text, its last character is
		/// reused.
		/// </summary>
		private String separatorAt( int index ) {
			if (this.Rv() == null) {
				return ",";
			}
			String sv = this.Rv();
			if (sv.Length == 0) {
				return "";
			}
			if (index < sv.Length) {
				return String.Empty+sv[index];
			}
			return String.Empty+sv[sv.Length - 1];
		}

		public virtual String Nv() {
			return this.openText;
		}

		public virtual void Ov( String CZ ) {
			this.openText = CZ;
		}

		public virtual String Pv() {
			return this.closeText;
		}

		public virtual void Qv( String DZ ) {
			this.closeText = DZ;
		}

		public virtual String Rv() {
			return this.separators;
		}

		public virtual void Sv( String EZ ) {
			this.separators = EZ;
		}
	}
}
