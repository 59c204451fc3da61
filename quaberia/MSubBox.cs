/*
 * Places a base, held in sup as child 0, and its subscript, child 1. Horizontal places depend on
 * direction and on the large-operator and italic tests. The vertical place comes from the static
 * kU, which MSubsupBox also calls. Baseline, axis and stretching come from the base.
 */
using System;

namespace quaberia
{
	public class MSubBox : LayoutBox
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="parent">
		/// 親コンテナ
		/// </param>
		/// <param name="child">
		/// 子コンテナ
		/// </param>
		public MSubBox(MathMLElement parent, LayoutBox child) : base(parent, child)
		{
		}

		/// <summary>
		/// 要素配置決定
		/// </summary>
		public override void PlaceChildren()
		{
			SubscriptElement op						= (SubscriptElement) GetElement();
			MathLayoutManager children                 = GetLayout();                             // 子リスト
			// Ix() goes to kU as display and Ex() as the shift.
			String myDisplay			= op.Ix();


			String oya = op.Ex();

			LayoutBox sup = (LayoutBox) children.zT().get(0);
			LayoutBox sub = (LayoutBox) children.zT().get(1);

			// 上側要素の配置設定
			PrepareScriptBase(sup);
			sup.FU(0);

			// 下側要素の配置設定
			sub.FU(0);




			bool b = MathMLElement.IsTextStyleLargeOperator(sup.GetElement());
			int vc;
			// In rtl the subscript sits before the base, overlapping by vc: with sub Ou 15 and vc
			// 10 the base goes to 5, and when vc is at least sub Ou the base stays at 0 and the
			// subscript starts at vc - Ou.
			if ("rtl".Equals(Direction())) {
				vc = 0;
				if(b){
					vc = (int)(sup.Pu()*0.25);
				}
				if(sub.Ou()-vc>0){
					sub.DU(0);
					sup.DU(sub.Ou()-vc);
				}else{
					sup.DU(0);
					sub.DU(vc-sub.Ou());
				}

			} else {
				sup.DU(0);
				sub.DU(sup.Ou());
				if(b){
					sub.DU(sub.CU()-(int)(sup.Pu()*0.25));
				}
			}

			// Italic bases pull the subscript back by 0.15 of the base's Pu() in ltr only, e.g. 6
			// for Pu 40.
			bool bc = IsItalic(sup.GetElement());
			 if(bc&&"ltr".Equals(Direction())){
			 	sub.DU(sub.CU()-(int)(sup.Pu()*0.15));
			 }

			kU(sup, sub, oya, myDisplay);
		}

		/// <summary>
		/// 要素合計上側幅を求める
		/// </summary>
		public override void FindBaseline()
		{
			MathLayoutManager children = GetLayout(); // 子リスト
			LayoutBox base1 = (LayoutBox)children.zT().get(0);

			// LT is set here as well, to the new IT(), or to ET() when the base has no baseline.
			if(base1.IT()!=BoxFactory.Unset){
				children.JT(base1.EU()+base1.IT());
				children.LT(children.IT());
			}else{
				children.LT(children.ET());
			}
		}

		/// <summary>
		/// 要素合計下側幅を求める
		/// </summary>
		public override void FindAxis()
		{
			base.FindAxis();
			MathLayoutManager children = GetLayout();	// 子リスト
			LayoutBox base1 = (LayoutBox)children.zT().get(0);

			if(base1.GT()!=BoxFactory.Unset){
				children.HT(base1.EU()+base1.GT());
			}
		}

		/// <summary>
		/// 要素合計幅を求める
		/// </summary>
		public override void FindSuperscriptLine()
		{
			MathLayoutManager children = GetLayout();	// 子リスト


			if (children.IT() != BoxFactory.Unset) {
				children.LT(children.IT());
			} else {
				children.LT(children.ET());
			}
		}

		/// <summary>
		/// 下側要素の垂直位置の補正
		/// </summary>
		public static void kU(LayoutBox upper, LayoutBox sub, string shift, string display)
		{
			bool isSpecial = MathMLElement.IsTextStyleLargeOperator(upper.GetElement());
			int offset = 0;
			if (!isSpecial)
			{
				offset = (int) (M.dv(display, sub.Pu()) * 0.2);
			}

			int myY = 0;     // 垂直オフセット
			if (shift != null)
			{
				myY = (int) M.dv(shift, sub.GetElement().Tw().rI());
			}


			// BoxFactory.Unset marks an unset IT(), so Pu() is used instead.
			if (upper.IT() != BoxFactory.Unset)
			{
				// Example: base EU 0 and IT 30, subscript GT 8 and no shift give FU 22, and an
				// offset of 4 then makes it 18.
				sub.FU(upper.EU() + upper.IT() - sub.GT() + myY);
			}
			else
			{
				sub.FU(upper.EU() + upper.Pu() - sub.GT() + myY);
			}

			if (!isSpecial)
			{
				sub.FU(sub.EU() - offset);
			}
		}

		public override bool StretchesVertically()
		{
			MathLayoutManager children = GetLayout();
			LayoutBox first = (LayoutBox)children.zT().get(0);
			return first.StretchesVertically();
		}

		public override void StretchToHeight(int aba)
		{
			MathLayoutManager children = GetLayout();
			LayoutBox first = (LayoutBox)children.zT().get(0);
			first.StretchToHeight(aba);
		}
	}
}
