/*
 * Resource categories, with NONE as zero for no resource.
 */
namespace TalveLix.Models
{
	public enum ResourceType {
		NONE = 0,
		DOCUMENT = 1,
		PICTURE = 2,
		ONLINEJIANGYI = 3
}
}
