namespace quaberia
{

	/// <summary>
	/// An extended class of ContentCommon class.<br>
	/// 
	/// An object of this defines the column widths of table(cd)
	/// 
	/// </summary>
	public class LatexSettings : FormulaSettings
	{

		/// <summary>
		/// 左端の列の幅
		/// </summary>
		private string titleWidth = "25%";

		/// <summary>
		/// その他の列の幅
		/// </summary>
		private string internalWidth = "14%";
		/// <summary>
		/// Gets width of leftmost column in the table.
		/// </summary>
		/// <returns> width of leftmost column in the table </returns>
		public override string jC()
		{
			// Default widths are 25% for the leftmost column and 14% for the others, held as
			// strings and not parsed here.
			return titleWidth;
		}

		/// <summary>
		/// Sets width of leftmost column in the table.
		/// </summary>
		/// <param name="n5"> width of leftmost column in the table </param>
		public override void kC(string n5)
		{
			titleWidth = n5;
		}

		/// <summary>
		/// Gets width of the other cells in the table.
		/// </summary>
		/// <returns> width of the other cells in the table </returns>
		public override string Ix()
		{
			return internalWidth;
		}

		/// <summary>
		/// Sets width of the other cells in the table.
		/// </summary>
		/// <param name="e2"> width of the other cells in the table </param>
		public override void Jx(string e2)
		{
			internalWidth = e2;
		}
	}
}
