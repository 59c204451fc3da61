/*
 * Checks two model readings: a MsgItem built with the image type splits its content into a file
 * name and an upload path, and a FavorateStatus is filled from JSON whose id is a string.
 */
using sellaVio.Class.TeacherFlat;
using Xunit;
using YxFudao_PC.Model;
using YxFudao_PC.UtilityHelper;

namespace YxFudao.Tests
{
    // The chat message model built with its type, and the favourite status read from the server's JSON.
    public class ChatAndFavouriteModelTests
    {
        [Fact]
        public void ImageMessageBuiltWithItsType_TakesNameAndUrlFromTheContent()
        {
            // The content is two Base64 parts joined by '#', the name first and the upload path
            // second; the item decodes both and shows a fixed label instead of the raw content.
            string content = Utility.ToBase64String("photo.png") + "#" + Utility.ToBase64String("fudao/im/photo.png");
            MsgItem item = new MsgItem("student1", "student1", "teacher1", content, "1700000000", MsgType.image);
            Assert.Equal(MsgType.image, item.MsgType);
            Assert.Equal("[图片]", item.m_ShowContent);
            Assert.Equal("photo.png", item.m_FileName);
            Assert.Equal("fudao/im/photo.png", item.m_sFileUploadUrl);
        }

        [Fact]
        public void FavouriteStatus_ReadsTheServersIdString()
        {
            FavorateStatus status = JsonHelper.DeserializeToObject<FavorateStatus>("{\"id\":\"R3\",\"isFavorite\":true}");
            Assert.Equal("R3", status.id.ToString());
            Assert.True(status.isFavorite);
        }
    }
}
