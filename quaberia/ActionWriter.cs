/*
 * Declares ActionWriter as an ElementWriter that adds no members of its own.
 */
namespace quaberia
{
	public class ActionWriter:ElementWriter
	{
	}
}
