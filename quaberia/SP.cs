namespace quaberia
{

	/// <summary>
	/// A class for calculating the size required to create label(vector symbol or sequence symbol) bounding box.
	/// </summary>
	public class SP
	{

		/// <summary>
		/// OSI data obtained from model
		/// </summary>
		private string osiData;

		/// <summary>
		/// x-coordinate data of the upper left range.
		/// </summary>
		private double rangeMinX;

		/// <summary>
		/// y-coordinate data of the upper left range.
		/// </summary>
		private double rangeMinY;

		/// <summary>
		/// x-coordinate data of the bottom right range.
		/// </summary>
		private double rangeMaxX;

		/// <summary>
		/// y-coordinate data known at the bottom right range.
		/// </summary>
		private double rangeMaxY;

		/// <summary>
		/// Construction of SP
		/// </summary>
		/// <param name="FX">  OSI information data </param>
		public SP(string FX)
		{
			// The stored range is a plain box: min is the upper-left corner and max the
			// bottom-right, and the setters neither check nor order the values.
			osiData = FX;
		}
		/// <summary>
		/// Return the string value of OSI_data.
		/// </summary>
		/// <returns> returned OSI data. </returns>
		public virtual string hE()
		{
			return osiData;
		}

		/// <summary>
		/// Return the value of range_min_x.
		/// </summary>
		/// <returns> returned upper left range's x value. </returns>
		public virtual double CU()
		{
			return rangeMinX;
		}

		/// <summary>
		/// Set the value of range_min_x.
		/// </summary>
		/// <param name="_x">  upper left range's x value. </param>
		public virtual void DU(double _x)
		{
			// Coordinates are doubles and can be set independently; a min greater than max is not
			// rejected.
			rangeMinX = _x;
		}

		/// <summary>
		/// Return the value of range_min_y.
		/// </summary>
		/// <returns> returned upper left range's y value. </returns>
		public virtual double EU()
		{
			return rangeMinY;
		}

		/// <summary>
		/// Set the value of range_min_y.
		/// </summary>
		/// <param name="_y">  upper left range's y value. </param>
		public virtual void FU(double _y)
		{
			rangeMinY = _y;
		}

		/// <summary>
		/// Return the value of range_max_x.
		/// </summary>
		/// <returns> returned bottom right range's x value. </returns>
		public virtual double SW()
		{
			return rangeMaxX;
		}

		/// <summary>
		/// Set the value of range_max_x.
		/// </summary>
		/// <param name="_x1">  bottom right range's x value. </param>
		public virtual void TW(double _x1)
		{
			rangeMaxX = _x1;
		}

		/// <summary>
		/// Return the value of range_max_y.
		/// </summary>
		/// <returns> returned bottom right range's y value. </returns>
		public virtual double UW()
		{
			return rangeMaxY;
		}

		/// <summary>
		/// Set the value of range_max_y.
		/// </summary>
		/// <param name="_y1">  bottom right range's y value.  </param>
		public virtual void VW(double _y1)
		{
			rangeMaxY = _y1;
		}
	}
}
