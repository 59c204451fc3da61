using System;

namespace quaberia
{
	/// <summary>
	/// The exception FontLoader throws when a font configuration file cannot be
	/// read; it carries the original exception.
	/// </summary>
	public class FontConfigurationException : Exception
	{
		public FontConfigurationException(Exception cause) : base(cause == null ? "Font configuration could not be read" : "Font configuration could not be read: " + cause.Message, cause)
		{
		}
	}
}
