/*
 * Logs in as teacher1, adds a knowledge point to course c-knowledge through TeacherFlatApi, takes
 * its key from the add answer's JSON data, and reads the point back by course and key with
 * GetKnowledgeChange. The second test moves the point's progress with EditKnowledgeProgress before
 * that read and checks that the name is unchanged. Both tests run in the "backend" collection,
 * whose Backend fixture is injected but not otherwise used here.
 */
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
            // The add answer carries its data as untyped JSON, so it is turned into text and
            // parsed again to get the key that the later calls use to address the point.
            string key = JsonHelper.DeserializeJsonObj<AddKonwledgePointResponseData>(added.data.ToString()).key;

            var change = TeacherFlatApi.GetKnowledgeChange(new KnowledgeChange { courseId = "c-knowledge", key = key });
            Assert.Equal(ErrorCode.SUCCESS, change.CurrentErrorType);
            Assert.Equal("勾股定理", ((KnowledgeChangeResponseData)change.finaleObj).name);
        }

        [Fact]
        public void EditKnowledgeProgress_KeepsTheCoursesKnowledgePoint()
        {
            Session.Login("teacher1", "teacher123", UserType.teacher);
            var added = TeacherFlatApi.PostAddKonwledge("c-knowledge", new AddKonwledgePoint { courseId = "c-knowledge", name = "一元二次方程", type = 1, currentPlan = 40 });
            string key = JsonHelper.DeserializeJsonObj<AddKonwledgePointResponseData>(added.data.ToString()).key;

            // The progress change goes to the same course and key, so the read after it addresses
            // the very point just edited.
            Assert.Equal(ErrorCode.SUCCESS, TeacherFlatApi.EditKnowledgeProgress("c-knowledge", "L3", key).CurrentErrorType);
            var change = TeacherFlatApi.GetKnowledgeChange(new KnowledgeChange { courseId = "c-knowledge", key = key });
            Assert.Equal("一元二次方程", ((KnowledgeChangeResponseData)change.finaleObj).name);
        }
    }
}
