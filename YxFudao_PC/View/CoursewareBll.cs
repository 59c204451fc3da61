// Stands in for the missing CoursewareBll of YxFudao_PC.View (written from its callers:
// CoursewarePresenter2 and View.ResourceItem load an online courseware as page structures,
// then as LessonImgMeta pages).
using System.Collections.Generic;
using YxFudao_PC.SynerelApi;

namespace YxFudao_PC.View
{
    public class CoursewareBll
    {
        /// <summary>
        /// Fetches the courseware's detail (GET /v3/online-coursewares/{id}) and builds its page
        /// structures, with page images saved under saveRootPath with extension imgExtension.
        /// An empty list when the request fails.
        /// </summary>
        public static List<CoursewareStruct> GetCoursewareStructs(string coursewareId, string saveRootPath, string imgExtension = ".jpg")
        {
            HttpResponseResult result = TeacherFlatApi.GetOnlineCourseWareDetailById_v3(coursewareId);
            ResCoursewareModel model = result == null ? null : result.finaleObj as ResCoursewareModel;
            if (result == null || result.CurrentErrorType != ErrorCode.SUCCESS || model == null)
            {
                TalveLix.Log.LogManager.WriteError(string.Format("CoursewareBll.GetCoursewareStructs({0}) failed", coursewareId));
                return new List<CoursewareStruct>();
            }
            return model.GenerateCoursewareStructs(saveRootPath, imgExtension);
        }

        /// <summary>The pages (LessonImgMeta) of the structures, in order.</summary>
        public static List<LessonImgMeta> ParseListFromCoursewareStruct(List<CoursewareStruct> coursewareStructs)
        {
            return ResCoursewareModel.ParseListFromCoursewareStruct(coursewareStructs);
        }
    }
}
