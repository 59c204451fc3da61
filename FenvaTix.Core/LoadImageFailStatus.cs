/*
 * Carries why an image load failed and a description, which is empty unless set.
 */
namespace FenvaTix.Core
{
    public class LoadImageFailStatus
    {
        public LoadImageFailReason StatusCode;
        public string StatusDescription = string.Empty;
    }
}
