/*
 * Builds a string by appending to the constructor's value; ex returns the accumulated text.
 */
using System;
namespace quaberia
{
	public class AQ
	{
		
		private System.String text = "";
		
		public AQ(System.String val)
		{
			text = val;
		}
		
		public void append(System.String val)
		{
			text += val;
		}
		
		public System.String ex()
		{
			return text;
		}
	}
}
