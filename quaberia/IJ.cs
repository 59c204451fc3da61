/*
 * Hands out increasing counter values as strings, starting at "1".
 */
using System;

namespace quaberia
{
	public class IJ
	{
		private int counter;

		public virtual string hH()
		{
			counter++;
			return Convert.ToString(counter);
		}
	}

}
