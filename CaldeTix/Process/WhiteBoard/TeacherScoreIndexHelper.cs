/*
 * Keeps one timing and score record per whiteboard image index and reports each sent image, with
 * its analysis times and score, to the server. AddNewScoreModel opens a record and closes the
 * previous index if it was still open. UpLoadInsertImgMeta makes sure a local copy of the image
 * exists, then posts the picture on a background thread. A teacher's successful post stores the
 * returned picture id, raises ImgUploadDelegateHandler and tries both patch posts. Those patch
 * posts run on Task.Run and read the shared dictionary by index when they run. The static
 * PostUsedCourseware is separate and reports used coursewares.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using TalveLix.Api;
using TalveLix.Http;
using TalveLix.Models;
using TalveLix.Util;
using CaldeTix.Process.Common.Config;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.UtilityHelper;
using YxFudao_PC.Model;
using YxFudao_PC.View.ClassRoom_new;
using UserType = FenvaTix.Core.CoreApi.AppUserType;
using ResourceType = YxFudao_PC.SynerelApi.ResourceType;

namespace CaldeTix.Process.WhiteBoard
{
    /// <summary>
    /// 作用暂存语音分析计时的开始/结束时间信息，右下角提示信息展示
    /// 助手功能存储计时信息
    /// </summary>
    public class TeacherScoreIndexHelper
    {
        /// <summary>
        /// The handler is invoked inside the BackgroundWorker's DoWork, so it runs on a pool thread
        /// rather than the UI thread. It receives the server's picture id as its questionid
        /// argument, and only after a teacher's successful picture post.
        /// </summary>
        public delegate void ImgUploadDelegate(LessonImgMeta meta, string questionid = "");
        public ImgUploadDelegate ImgUploadDelegateHandler;

        /// <summary>
        /// 计数器从1开始计数，1表示第一个图片计数器
        /// </summary>
        private Dictionary<int, ScoreIndexHintModel> scoreHintModelDic;


        /// <summary>
        /// Chooses between the teacher and student APIs for picture posts and turns the patch posts
        /// into no-ops for non-teachers. The Teacher default is always overwritten by the
        /// constructor.
        /// </summary>
        UserType curUserType = UserType.Teacher;

        public TeacherScoreIndexHelper(UserType utype)
        {
            scoreHintModelDic = new Dictionary<int, ScoreIndexHintModel>();
            curUserType = utype;
        }
        /// <summary>
        /// Swaps in a new dictionary rather than clearing the old one, so every later lookup of an
        /// earlier index finds nothing until AddNewScoreModel is called for it again.
        /// </summary>
        public void Reset()
        {
            scoreHintModelDic = new Dictionary<int, ScoreIndexHintModel>();
        }
        /// <summary>
        /// 每次发送图片都需要先增加一个新index对象
        /// </summary>
        /// <returns></returns>
        public ScoreIndexHintModel AddNewScoreModel(int indexItem)
        {
            // curImgSendTime and startTime come from two separate DateTime.Now reads, so they can
            // differ slightly. curImgSendTime later becomes the upload's sendTime.
            ScoreIndexHintModel newItemModel = new ScoreIndexHintModel();
            newItemModel.index = indexItem;
            newItemModel.curImgSendTime = DateTime.Now;
            newItemModel.startTime = TimeHelper.GetTimeStampMs(DateTime.Now);

            // Adding an index that already exists replaces its record, which drops any pictureid
            // and times stored on the old model.
            if (!scoreHintModelDic.ContainsKey(indexItem))
            {
                scoreHintModelDic.Add(indexItem, newItemModel);
            }
            else
            {
                scoreHintModelDic[indexItem] = newItemModel;
            }
            //创建时有可能是上一个处于获取答案中状态
            if (scoreHintModelDic.ContainsKey(indexItem - 1) && scoreHintModelDic[indexItem - 1].endTime <= scoreHintModelDic[indexItem - 1].startTime)
            {
                // The previous index counts as still open while its endTime is not after its
                // startTime. For example, previous start 1000 and new start 5000 give previous end
                // 5000. The time post that follows only goes out for a teacher and when the
                // model's CanPostTimeInfo allows it.
                scoreHintModelDic[indexItem - 1].endTime = newItemModel.startTime;
                //防止“获取答案中”时用户意外关闭,此时需强制将其结束时间加进去
                PostCurIndexModelResoleTimeInfo(indexItem - 1);
            }
            return newItemModel;
        }
        /// <summary>
        /// Returns null for an index that was never added or was cleared by Reset.
        /// </summary>
        public ScoreIndexHintModel GetTargetModel(int index)
        {
            if (scoreHintModelDic.ContainsKey(index))
            {
                return scoreHintModelDic[index];
            }
            return null;
        }
        /// <summary>
        /// 获取本地保存图片信息上报,异步执行,不影响接下来图信息的切换发送
        /// </summary>
        /// <param name="meta"></param>
        /// <param name="indexItem"></param>
        public void UpLoadInsertImgMeta(LessonImgMeta meta, int indexItem)
        {
            // Without a prior AddNewScoreModel for the same index nothing is saved or posted, and
            // no error is raised.
            if (!scoreHintModelDic.ContainsKey(indexItem))
            {
                return;
            }
            ScoreIndexHintModel curScoreModel = scoreHintModelDic[indexItem];
            if (curScoreModel == null)
            {
                return;
            }
            // The meta's path is taken only when the record has no path yet, so a path set earlier
            // is kept.
            if (string.IsNullOrEmpty(curScoreModel.localSavePath))
            {
                curScoreModel.localSavePath = meta.m_sLocalSaveFullPath;
            }
            // When the file is missing, the image is written to a new GUID-named .jpg under the
            // data root. Xbz2 images use the answer image, web images with insert info use their
            // source image, and every other type uses GetImage(true).
            if (!System.IO.File.Exists(curScoreModel.localSavePath))
            {
                curScoreModel.localSavePath = System.IO.Path.Combine(Global.GetDataRootPath(), System.Guid.NewGuid().ToString() + ".jpg");

                WhiteBoardDll.InsertImageMeta curInsertImgInfo = meta.insertImgMeta;
                if (meta.m_eImgType == LessonImgType.Xbz2) //二笨猪的答案内容
                {
                    FileHelper.SafetySaveImg(meta.GetXbAnswerImage(false), curScoreModel.localSavePath);
                }
                else if (meta.m_eImgType == LessonImgType.AbsolutelyFromWeb && curInsertImgInfo != null)
                {
                    FileHelper.SafetySaveImg(curInsertImgInfo.srcImg, curScoreModel.localSavePath);
                }
                else
                {
                    FileHelper.SafetySaveImg(meta.GetImage(true), curScoreModel.localSavePath);
                }
            }
            // Re-checks the file after the save attempt. If it still does not exist, no upload
            // happens at all.
            if (System.IO.File.Exists(curScoreModel.localSavePath))
            {
                // Each call creates its own worker. The lambda captures meta, curScoreModel and
                // indexItem, so later changes to the dictionary do not swap the record being
                // filled in here.
                BackgroundWorker bgworker = new BackgroundWorker();
                bgworker.DoWork += (s, args) =>
                {
                    //附加参数构建过程在任务中进行
                    UsedPictureInfo postParam = new UsedPictureInfo();
                    postParam.quavirixId = Global.GetRoomInfo().lessonInfo.lessonId;
                    postParam.sendTime = TimeHelper.GetTimeStampMs(curScoreModel.curImgSendTime);
                    // The first branch that matches sets pictureFrom, so order matters. A Xbz2
                    // image that carries a questionObj takes the question branch, not code 10.
                    // Question type 1 gives pictureFrom 1 with categoryId, type 2 gives 2, and
                    // type 3 gives 6 with paper and exam ids. Any other question type leaves
                    // pictureFrom at its default.
                    if (meta.m_eImgType == LessonImgType.四种分析网格图) //成绩诊断
                    {
                        postParam.pictureFrom = 3;
                        postParam.key = meta.key;
                        postParam.id = meta.originId;
                    }
                    else if (meta.m_eImgType == LessonImgType.AbsolutelyFromWeb)//网络路径的图片,视频或音频
                    {
                        postParam.pictureFrom = 4;
                        postParam.url = meta.m_sUrl;
                    }
                    else if (meta.questionObj != null)
                    {
                        postParam.questionId = meta.questionObj.id;
                        postParam.id = meta.originId;
                        postParam.key = meta.key;
                        if (meta.questionObj.type == 1) //客观题
                        {
                            postParam.pictureFrom = 1;
                            postParam.type = 1;
                            postParam.categoryId = meta.categoryId;
                        }
                        else if (meta.questionObj.type == 2)//主观题
                        {
                            postParam.pictureFrom = 2;
                            postParam.type = 2;
                        }
                        else if (meta.questionObj.type == 3) //试卷
                        {
                            postParam.pictureFrom = 6;
                            postParam.paperId = meta.questionObj.ixlanoQuestion.paperId;
                            postParam.examId = meta.questionObj.ixlanoQuestion.examId;
                        }
                    }
                    else if (meta.m_eImgType == LessonImgType.ObjectiveQuestionBank) //课堂目标
                    {
                        postParam.pictureFrom = 7;
                        // Null or empty strings are sent as "" rather than null.
                        postParam.categoryName = string.IsNullOrEmpty(meta.CategoryStr) ? "" : meta.CategoryStr;
                        postParam.categoryKnowledgeName = string.IsNullOrEmpty(meta.ShowTitle) ? "" : meta.ShowTitle;
                        postParam.url = string.IsNullOrEmpty(meta.m_sUrl) ? "" : meta.m_sUrl;
                    }
                    else if (meta.m_eImgType == LessonImgType.SwCheckinIllustration)//上午打卡
                    {
                        postParam.pictureFrom = 8;
                        postParam.targetId = meta.originId;
                        postParam.targetName = string.IsNullOrEmpty(meta.ShowTitle) ? "" : meta.ShowTitle;
                        postParam.targetImage = string.IsNullOrEmpty(meta.m_sUrl) ? "" : meta.m_sUrl;
                    }
                    else if (meta.m_eImgType == LessonImgType.SwSummaryIllustration)//上午课堂总结
                    {
                        postParam.pictureFrom = 9;
                        postParam.summaryId = meta.originId;
                        postParam.summaryName = string.IsNullOrEmpty(meta.ShowTitle) ? "" : meta.ShowTitle;
                        postParam.summaryImage = string.IsNullOrEmpty(meta.m_sUrl) ? "" : meta.m_sUrl;
                    }
                    else if (meta.m_eImgType == LessonImgType.网页 || meta.m_eImgType == LessonImgType.Img || meta.m_eImgType == LessonImgType.Video
                                 || meta.m_eImgType == LessonImgType.Xbz2)//来自于课件中的情况
                    {
                        // Courseware images carry their resource identifiers (courseware, uId,
                        // link name, question, exam and paper) instead of a picture key.
                        postParam.pictureFrom = 10;
                        postParam.questionType = meta.questionType;
                        //courseware_id + question_id + exam_id + paper_id;资源ID
                        postParam.coursewareId = meta.coursewareId;
                        postParam.uId = meta.uId;
                        postParam.linkName = meta.linkName;
                        postParam.questionId = meta.questionId;
                        postParam.examId = meta.examId;
                        postParam.paperId = meta.paperId;

                    }
                    // User types other than teacher, student or parent get no picture post.
                    if (curUserType == UserType.Teacher)
                    {
                        ProcessResult respMsg2 = TeacherApi.Instance.PostUsedPic(postParam);
                        if (respMsg2.Code == ResultCode.Sucess)
                        {
                            // The exact runtime type must be InfoModePicture; a derived type would
                            // not match.
                            if (typeof(InfoModePicture) == respMsg2.AttachData.GetType())
                            {
                                InfoModePicture curPicInfo = ((InfoModePicture)respMsg2.AttachData);
                                curScoreModel.pictureid = curPicInfo.id;
                                if (ImgUploadDelegateHandler != null)
                                {
                                    ImgUploadDelegateHandler(meta, curScoreModel.pictureid);
                                }
                                // With the picture id now stored, both the time-info and the score
                                // patch are attempted. Each still checks its own Can... condition
                                // on the model.
                                PostCurIndexModelResoleTimeInfo(indexItem);
                                PostCurIndexModelScoreVal(indexItem);
                            }
                        }
                    }
                    else if(curUserType == UserType.Student || curUserType == UserType.Parent)
                    {
                        // Students and parents only record the picture id: no delegate call and no
                        // patch posts.
                        ProcessResult respMsg2 = StudentApi.Instance.PostUsedPic(postParam);
                        if (respMsg2.Code == ResultCode.Sucess)
                        {
                            if (typeof(InfoModePicture) == respMsg2.AttachData.GetType())
                            {
                                InfoModePicture curPicInfo = ((InfoModePicture)respMsg2.AttachData);
                                curScoreModel.pictureid = curPicInfo.id;
                            }
                        }
                    }
                };
                bgworker.RunWorkerAsync();//悄悄在后台偷偷用起来
            }
        }

        //异步执行,如果在进入下一个图片时状态已完结或上报结束,则尝试提交
        public void PostCurIndexModelResoleTimeInfo(int index)
        {
            //非老师角色，不上报，不上报
            if(curUserType != UserType.Teacher)
            {
                // Only teachers report analysis times.
                return;
            }
            if (!scoreHintModelDic.ContainsKey(index))
            {
                return;
            }
            if (scoreHintModelDic[index] == null)
            {
                return;
            }
            //不满足条件还不能发送分析时间信息
            if (!scoreHintModelDic[index].CanPostTimeInfo())
            {
                return;
            }
            //异步任务发送结束时间
            Task.Run(() =>
            {
                // The record is looked up again inside the task, so the task reads whatever model
                // is stored under the index when it runs. Score 0 and an empty mark are sent with
                // the times.
                CollectPicInfo curPostInfo = scoreHintModelDic[index].GetCollectPicInfo();
                ProcessResult respMsg2 = TeacherApi.Instance.PatchCollectPicInfo(curPostInfo.picId,
                                                                                curPostInfo.resolveStartTime,
                                                                                curPostInfo.resolveEndTime, 0, "");
                if (respMsg2.Code == ResultCode.Sucess)
                {
                    // The flag is set only on success. A failed post leaves it unset, so a later
                    // call can try again.
                    scoreHintModelDic[index].hasPostTimeInfo = true;
                }
            });
        }

        //异步执行,如果在进入下一个图片时状态已完结或上报结束,则尝试提交
        public void PostCurIndexModelScoreVal(int index)
        {
            //非老师角色，不上报，不上报
            if (curUserType != UserType.Teacher)
            {
                // Only teachers report scores.
                return;
            }
            if (!scoreHintModelDic.ContainsKey(index))
            {
                return;
            }
            if (scoreHintModelDic[index] == null)
            {
                return;
            }
            //不满足条件还不能发送
            if (!scoreHintModelDic[index].CanPostSocreVal())
            {
                return;
            }
            //异步任务发送得分率和
            Task.Run(() =>
            {
                // Sends the same start and end times together with the teacher's score and mark
                // taken from the model's CollectPicInfo.
                CollectPicInfo curPostInfo = scoreHintModelDic[index].GetCollectPicInfo();
                ProcessResult respMsg2 = TeacherApi.Instance.PatchCollectPicInfo(curPostInfo.picId, curPostInfo.resolveStartTime,
                                                                                curPostInfo.resolveEndTime, curPostInfo.teacherGiveScore, curPostInfo.teacherMark);
                if (respMsg2.Code == ResultCode.Sucess)
                {
                    // On success this sets hasPostTimeInfo, the same flag the time-info post sets.
                    scoreHintModelDic[index].hasPostTimeInfo = true;
                }
            });
        }

        /// <summary>
        /// Runs the request synchronously on the caller's thread and ignores the response. Resource
        /// types other than the server's documents and pictures and the teacher's coursewares are not
        /// reported.
        /// </summary>
        public static void PostUsedCourseware(ResItemData resItem)
        {
            // For documents and pictures, realResObj is cast with as to TeacherResource and
            // reported as type 1 with its url, with false as the first argument.
            CoursewareInfo usedInfo = new CoursewareInfo();
            if (resItem.resType == ResourceType.DOCUMENT || resItem.resType == ResourceType.PICTURE)//服务器端本年度推荐资源
            {
                TeacherResource serverRes = resItem.realResObj as TeacherResource;
                usedInfo.id = serverRes.id;
                usedInfo.type = 1;
                usedInfo.name = serverRes.title;
                usedInfo.url = serverRes.url;
                //老师上报服务器端本年度推荐资源课件
                TeacherApi.Instance.PostUsedCourseware(false,
                                            Global.GetRoomInfo().lessonInfo.lessonId, new List<CoursewareInfo>() { usedInfo });
            }
            else if(resItem.resType == ResourceType.ONLINEJIANGYI)
            {
                // Online courseware is cast to Courseware and reported as type 2 with no url, with
                // true as the first argument.
                Courseware userCourseware = (resItem.realResObj as Courseware);
                usedInfo.type = 2;
                usedInfo.id = userCourseware.id;
                usedInfo.name = userCourseware.name;
                //老师上报个人资源课件
                TeacherApi.Instance.PostUsedCourseware(true,
                                            Global.GetRoomInfo().lessonInfo.lessonId, new List<CoursewareInfo>() { usedInfo });
            }
        }
    }
}
