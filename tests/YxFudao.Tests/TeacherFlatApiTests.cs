using Xunit;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.UtilityHelper;
using ErrorCode = YxFudao_PC.SynerelApi.ErrorCode;

namespace YxFudao.Tests
{
    // The teacher service's requests (TeacherFlatApi) against the local backend.
    [Collection("backend")]
    public class TeacherFlatApiTests
    {
        private readonly Backend backend;
        public TeacherFlatApiTests(Backend backend) { this.backend = backend; }

        [Fact]
        public void GetKnowledgeChange_ReadsTheCoursesKnowledgePointByItsKey()
        {
            Session.Login("teacher1", "teacher123", UserType.teacher);
            var added = TeacherFlatApi.PostAddKonwledge("c-knowledge", new AddKonwledgePoint { courseId = "c-knowledge", name = "勾股定理", type = 1, currentPlan = 40 });
            string key = JsonHelper.DeserializeJsonObj<AddKonwledgePointResponseData>(added.data.ToString()).key;

            var change = TeacherFlatApi.GetKnowledgeChange(new KnowledgeChange { courseId = "c-knowledge", key = key });
            Assert.Equal(ErrorCode.SUCCESS, change.CurrentErrorType);
            Assert.Equal("勾股定理", ((KnowledgeChangeResponseData)change.finaleObj).name);
        }
    }
}
