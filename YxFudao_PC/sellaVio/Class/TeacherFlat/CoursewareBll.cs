/*
 * Static helpers that fetch a courseware's detail from TeacherFlatApi by its id, and that turn the
 * online detail into a list of image metadata.
 */
using System;
using System.Collections.Generic;

namespace sellaVio.Class.TeacherFlat
{
    public class CoursewareBll
    {
        public static OnlineCoursewareDetail GetOnlineCourseWareDetail(Courseware cwitem)
        {
            OnlineCoursewareDetail rtnobj = new OnlineCoursewareDetail();
            // With no courseware or id, an object with an empty id and empty question lists is
            // returned without a request, so callers can iterate without null checks.
            if (cwitem == null || string.IsNullOrEmpty(cwitem.id))
            {
                rtnobj.id = "";
                rtnobj.practiceLessonQuestions = new  List<WithinLessonQuestion>();
                rtnobj.withinLessonQuestions = new List<WithinLessonQuestion>() ;
                return rtnobj;
            }

            var httpres = TeacherFlatApi.GetOnlineCourseWareDetailById(cwitem.id);
            if(httpres.CurrentErrorType == HttpResponse.HttpRequestState.Success)
            {
                // Assumes finaleObj holds an OnlineCoursewareDetail; any other type makes this
                // cast throw InvalidCastException.
                return (OnlineCoursewareDetail)httpres.finaleObj;
            }
            // A failed request returns a new object whose fields are not filled in here.
            return rtnobj;
        }

        public static CoursewareDetail GetCoursewareDetail(Courseware cwitem , CourseWareContentType contenttype = CourseWareContentType.PIC)
        {
            CoursewareDetail rtnobj = new CoursewareDetail();
            if (cwitem == null || string.IsNullOrEmpty(cwitem.id))
            {
                rtnobj.id = "";
                rtnobj.knowledgePoints = new List<KnowledgePoint>();

                return rtnobj;
            }

            // The content type, PIC unless given, is passed straight to the request.
            var httpres = TeacherFlatApi.GetCourseWareDetailById(cwitem.id , contenttype);
            if (httpres.CurrentErrorType == HttpResponse.HttpRequestState.Success)
            {
                return (CoursewareDetail)httpres.finaleObj;
            }
            return rtnobj;
        }

        public static List<LessonImgMeta> GetImageMetaListFromCourseware(Courseware cwitem, string saverootpath, string imgext)
        {
            // Has no null handling of its own; it relies on GetOnlineCourseWareDetail always
            // returning an object.
            OnlineCoursewareDetail tempdetail = GetOnlineCourseWareDetail(cwitem);
            List<LessonImgMeta> rtnlist = tempdetail.GenerateImageMetaList(saverootpath, imgext);

            return rtnlist;
        }

        /// <summary>
        /// The file time is reduced modulo int.MaxValue so the seed fits in an int.
        /// </summary>
        public static System.Random curRandom = new Random((int)(DateTime.Now.ToFileTime() % int.MaxValue) );

    }
}
