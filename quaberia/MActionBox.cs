/*
 * Lays out an action element by building a box for just one of its children. For "toggle" that is
 * the child at the index read from kv(); for any other non-null action type it is the first child.
 * The stretch calls then pass through to that one box, and CanBreak returns false.
 */
using System;

namespace quaberia
{
	/// <summary>
	/// レイアウトを表すためのコンテナ
	/// </summary>
	public class MActionBox : LayoutBox
	{
		private bool hasChild;		// 表示中の子がfTで追加されたか

		public MActionBox(MathMLElement E1, LayoutBox raa) : base(E1, raa)
		{
		}

		/// <summary> 内部オブジェクトを作成する
		/// </summary>
		public override void
		BuildChildren()
		{
			var element	= (ActionElement)GetElement();
			MathLayoutManager container	= GetLayout();			// 格納場所

			string actionType	= element.iv();

			// selectionのテスト
			if("toggle".Equals(actionType))
			{
				int selectedIndex	= FN.QR(element.kv(), 0);	// 現在表示状態にあるノード
				XP candidates	= element.us();		// 候補のリスト

				if(candidates != null && candidates.size() > 0)
				{
					// はみ出ないようにする
					if(selectedIndex > candidates.size() - 1)	selectedIndex	= candidates.size() - 1;
					if(selectedIndex < 0)	selectedIndex	= 0;

					var nextNode	= (MathMLElement)candidates.get(selectedIndex);	// 次に表示すべきノード

					var child	= BoxFactory.CreateBox(nextNode, this);

					container.zT().add(child);
					hasChild	= true;

					return;
				}
			}
			else if(actionType != null)
			{
				// selectionのテスト(ver 1.01-)
				XP candidates	= element.us();		// 候補のリスト

				if(candidates != null && candidates.size() > 0)
				{
					var nextNode	= (MathMLElement)candidates.get(0);	// 次に表示すべきノード

					var child	= BoxFactory.CreateBox(nextNode, this);

					container.zT().add(child);
					hasChild	= true;

					return;
				}
			}
		}

		#region "HOが実装すべきメソッド"

		//
		//   HOが実装すべきメソッドです。
		//

		/// <summary> この行が全ての文字が同じ高さの文字からだけで構成されるなら、
		/// そうでない場合より一段詰めて表示します。
		/// trueを返す行は supなら基線は下がります。subなら基線は上がります。
		/// </summary>
		public override bool
		StretchesVertically()
		{
			var container	= GetLayout();		// 格納場所
			// hasChild stays false when the action type is null or there are no candidates, so
			// this returns false and StretchToHeight does nothing rather than reading a first box
			// that was never added.
			if(!hasChild)	return false;
			var first	= (LayoutBox)container.zT().get(0);

			return	first.StretchesVertically();
		}

		public override void StretchToHeight(int aba)
		{
			if(!hasChild)	return;
			MathLayoutManager container	= GetLayout();		// 格納場所
			var first	= (LayoutBox)container.zT().get(0);

			first.StretchToHeight(aba);
		}


		public override bool CanBreak(int bba, int cba)
		{
			return false;
		}

		#endregion
	}
}
