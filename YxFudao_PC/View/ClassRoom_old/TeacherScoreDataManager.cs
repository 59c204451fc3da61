/*
 * Keeps one ScoreIndexHintModel per image index and reports each image's use, time and score data
 * to the server. AddNewScoreModel opens a record for an index and closes the previous index's
 * record; UpLoadInsertImgMeta then makes sure a local image file exists, posts it on a
 * BackgroundWorker, stores the returned picture id and, for teachers, fires
 * ImgUploadDelegateCallBack and posts time and score data. Each post sets its model flag only on
 * success, and CheckAllAndUploadAgain retries every record whose flag is still false. Models are
 * changed both on the caller's thread and on worker threads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.UtilityHelper;

namespace YxFudao_PC.View.ClassRoom_old
{
    public class TeacherScoreDataManager
    {
        /// <summary>
        /// Gates the teacher-only posts in PostCurIndexModelResoleTimeInfo and
        /// PostCurIndexModelScoreVal; UpLoadInsertImgMeta branches on its own utype argument
        /// instead.
        /// </summary>
        private UserType curUserType = UserType.teacher;
        /// <summary>
        /// 图片上传回调
        /// </summary>
        public event ImgUploadDelegate ImgUploadDelegateCallBack;
        /// <summary>
        /// Keyed by image index; adding an existing index replaces its record.
        /// </summary>
        private Dictionary<int, ScoreIndexHintModel> scoreHintModelDic;
        public TeacherScoreDataManager(UserType utype)
        {
            scoreHintModelDic = new Dictionary<int, ScoreIndexHintModel>();
            curUserType = utype;
        }
        /// <summary>
        /// 重置
        /// </summary>
        public void Reset()
        {
            // Workers still running keep references to the old models and update those, not the
            // new dictionary.
            scoreHintModelDic = new Dictionary<int, ScoreIndexHintModel>();
        }
        /// <summary>
        /// 创建一个新的record数据记录
        /// </summary>
        /// <param name="indexItem"></param>
        /// <returns></returns>
        public ScoreIndexHintModel AddNewScoreModel(int indexItem)
        {
            ScoreIndexHintModel _scoreHintModel = new ScoreIndexHintModel();
            _scoreHintModel.index = indexItem;
            _scoreHintModel.curImgSendTime = DateTime.Now;
            _scoreHintModel.startTime = TimeHelper.GetTimeStampMs(DateTime.Now);
            if (!scoreHintModelDic.ContainsKey(indexItem))
            {
                scoreHintModelDic.Add(indexItem, _scoreHintModel);
            }
            else
            {
                scoreHintModelDic[indexItem] = _scoreHintModel;
            }
            // The previous index counts as open while its endTime is not after its startTime;
            // adding index 5 at time T sets index 4's endTime to T and tries to post its time data
            // in the background. Only index - 1 is checked, so skipping indexes leaves earlier
            // records open.
            if (scoreHintModelDic.ContainsKey(indexItem - 1) && (scoreHintModelDic[indexItem - 1].endTime <= scoreHintModelDic[indexItem - 1].startTime))
            {
                scoreHintModelDic[indexItem - 1].endTime = _scoreHintModel.startTime;
                PostCurIndexModelResoleTimeInfo(indexItem - 1);
            }
            return _scoreHintModel;
        }
        /// <summary>
        /// 获取指定目标scoreModel
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public ScoreIndexHintModel GetTargetModel(int index)
        {
            if (scoreHintModelDic.ContainsKey(index))
            {
                return scoreHintModelDic[index];
            }
            return null;
        }
        /// <summary>
        /// 上传插图数据到服务器
        /// </summary>
        /// <param name="meta"></param>
        /// <param name="indexItem"></param>
        /// <param name="utype"></param>
        public void UpLoadInsertImgMeta(LessonImgMeta meta, int indexItem, UserType utype)
        {
            // Nothing is uploaded unless AddNewScoreModel has created a record for this index.
            if (!scoreHintModelDic.ContainsKey(indexItem))
            {

                return;
            }
            ScoreIndexHintModel curScoreModel = scoreHintModelDic[indexItem];
            if (curScoreModel == null)
            {
                return;
            }
            //使用meta中的路径
            if (string.IsNullOrEmpty(curScoreModel.localSavePath))
            {
                curScoreModel.localSavePath = meta.m_sLocalSaveFullPath;
            }
            //确认没有目标文件的时候会处理一下。
            if (!System.IO.File.Exists(curScoreModel.localSavePath))
            {
                curScoreModel.localSavePath = System.IO.Path.Combine(SysSettingBll.g_TmpdataRootPath, Guid.NewGuid().ToString() + ".jpg");
                if (meta.m_eImgType == LessonImgType.PerfectAnswer)
                {
                    YxFudao_PC.UtilityHelper.FileHelper.SafetySaveImg(meta.GetXbAnswerImage(), curScoreModel.localSavePath, true);
                }
                else if (meta.m_eImgType == LessonImgType.OneTestPaper && meta.insertImgMeta != null)
                {
                    YxFudao_PC.UtilityHelper.FileHelper.SafetySaveImg(meta.insertImgMeta.srcImg, curScoreModel.localSavePath, true);
                }
                else
                {
                    YxFudao_PC.UtilityHelper.FileHelper.SafetySaveImg(meta.GetImage(true), curScoreModel.localSavePath, true);
                }

            }
            // If the save did not produce a file, the method ends with no upload and no callback.
            if (System.IO.File.Exists(curScoreModel.localSavePath))
            {
                BackgroundWorker thdBef = new BackgroundWorker();
                thdBef.DoWork += (s, args) =>
                {
                    UsedPictureInfo meta_ToPatch = new UsedPictureInfo();
                    meta_ToPatch.quavirixId = Global.g_quavirixId;
                    // sendTime comes from curImgSendTime, set when AddNewScoreModel created the
                    // record.
                    meta_ToPatch.sendTime = TimeHelper.GetTimeStampMs(curScoreModel.curImgSendTime);
                    //准备数据。
                    if (meta.m_eImgType == LessonImgType.PdfImg)
                    {
                        meta_ToPatch.pictureFrom = 4;
                        meta_ToPatch.url = meta.m_sUrl;
                    }
                    else if (meta.m_eImgType == LessonImgType.Other || meta.m_eImgType == LessonImgType.Question ||
                       meta.m_eImgType == LessonImgType.Analysis || meta.m_eImgType == LessonImgType.PerfectAnswer)
                    {
                        meta_ToPatch.pictureFrom = 10;
                        meta_ToPatch.questionType = meta.questionType;
                        meta_ToPatch.coursewareId = meta.coursewareId;
                        meta_ToPatch.uId = meta.uId;
                        meta_ToPatch.linkName = meta.linkName;
                        meta_ToPatch.questionId = meta.questionId;
                        meta_ToPatch.examId = meta.examId;
                        meta_ToPatch.paperId = meta.paperId;
                    }

                    HttpResponseResult result;
                    // IsLocalTest skips the request and uses a random picture id; teachers still
                    // get the callback, but no time or score data is posted.
                    if (Global.IsLocalTest)
                    {
                        curScoreModel.pictureid = Guid.NewGuid().ToString();
                        if (utype == UserType.teacher)
                        {
                            if(ImgUploadDelegateCallBack != null)
                            {
                                ImgUploadDelegateCallBack(meta, curScoreModel.pictureid);
                            }
                        }
                    }
                    else
                    {
                        if (utype == UserType.teacher)
                        {
                            result = TeacherFlatApi.PostUsedPic(meta_ToPatch);
                            // The result must be exactly InfoModePicture; any other type or a
                            // failed request leaves pictureid unset and nothing else happens. The
                            // posts below pass usebg false because this already runs on a worker
                            // thread and can block.
                            if (result.CurrentErrorType == ErrorCode.SUCCESS)
                            {
                                if (typeof(InfoModePicture) == result.finaleObj.GetType())
                                {
                                    InfoModePicture infoModePicture = (InfoModePicture)result.finaleObj;
                                    curScoreModel.pictureid = infoModePicture.id;
                                    if (ImgUploadDelegateCallBack != null)
                                    {
                                        // The callback runs on the worker thread and receives the
                                        // picture id in its questionid parameter, so handlers that
                                        // touch controls must marshal to the UI thread.
                                        ImgUploadDelegateCallBack(meta, curScoreModel.pictureid);
                                    }
                                    PostCurIndexModelResoleTimeInfo(indexItem, false);
                                    PostCurIndexModelScoreVal(indexItem, false);
                                }
                            }
                        }
                        else if(utype == UserType.student || utype == UserType.parent)
                        {
                            // Students and parents only store the id: no callback and no time or
                            // score posts; any other user type does nothing.
                            result = FudaoBeApi.PostUsedPicture(meta_ToPatch);
                            if (result.CurrentErrorType == ErrorCode.SUCCESS)
                            {
                                if (typeof(InfoModePicture) == result.finaleObj.GetType())
                                {
                                    InfoModePicture infoModePicture = (InfoModePicture)result.finaleObj;
                                    curScoreModel.pictureid = infoModePicture.id;
                                }
                            }
                        }
                    }
                    
                };
                thdBef.RunWorkerAsync();
            }
        }
        /// <summary>
        /// 提交服务的时间数据。
        /// 教师端图片解析时间情况。
        /// 图片是滑动切换的方式，源图会复用。
        /// 创建新的会话以后。一个指定index，进行交互操作。
        /// </summary>
        /// <param name="index"></param>
        public void PostCurIndexModelResoleTimeInfo(int index, bool usebg = true)
        {
            // Returns silently for non-teacher users, unknown or null records, and records whose
            // CanPostTimeInfo is false; such records stay pending for CheckAllAndUploadAgain.
            if (curUserType != UserType.teacher)
            {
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
            //还不能提交数据。不能提交
            if (!scoreHintModelDic[index].CanPostTimeInfo())
            {
                return;
            }
            CollectPicInfo resolvePicTime = scoreHintModelDic[index].GetCollectPicInfo();
            ScoreIndexHintModel timeModel = scoreHintModelDic[index];
            // usebg true returns at once and sets hasPostTimeInfo later on a worker; false blocks
            // on the request. The flag is set only on success, so a failed post is retried by
            // CheckAllAndUploadAgain.
            if (usebg)
            {
                BackgroundWorker thdBef = new BackgroundWorker();
                thdBef.DoWork += (s, r) =>
                {
                    HttpResponseResult result = TeacherFlatApi.PatchCollectTime(resolvePicTime);
                    if (result.CurrentErrorType == ErrorCode.SUCCESS)
                    {
                        timeModel.hasPostTimeInfo = true;
                    }
                };
                thdBef.RunWorkerAsync();
            }
            else
            {
                HttpResponseResult result = TeacherFlatApi.PatchCollectTime(resolvePicTime);
                if (result.CurrentErrorType == ErrorCode.SUCCESS)
                {
                    scoreHintModelDic[index].hasPostTimeInfo = true;
                    return;
                }
            }

        }
        /// <summary>
        /// 提交Score数据。
        /// </summary>
        /// <param name="index"></param>
        public void PostCurIndexModelScoreVal(int index, bool usebg = true)
        {
            // Same gates and flow as PostCurIndexModelResoleTimeInfo, but checked with
            // CanPostSocreVal, sent through PatchCollectPicInfo and recorded in hasPostScoreInfo.
            if (curUserType != UserType.teacher)
            {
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
            //还不能提交数据。不能提交
            if (!scoreHintModelDic[index].CanPostSocreVal())
            {
                return;
            }
            CollectPicInfo picinfo = scoreHintModelDic[index].GetCollectPicInfo();
            ScoreIndexHintModel scoreModel = scoreHintModelDic[index];
            if (usebg)
            {
                BackgroundWorker thdBef = new BackgroundWorker();
                thdBef.DoWork += (s, r) =>
                {
                    HttpResponseResult result = TeacherFlatApi.PatchCollectPicInfo(picinfo);
                    if (result.CurrentErrorType == ErrorCode.SUCCESS)
                    {
                        scoreModel.hasPostScoreInfo = true;
                    }
                };
                thdBef.RunWorkerAsync();
            }
            else
            {
                HttpResponseResult result = TeacherFlatApi.PatchCollectPicInfo(picinfo);
                if (result.CurrentErrorType == ErrorCode.SUCCESS)
                {
                    scoreHintModelDic[index].hasPostScoreInfo = true;
                }
            }


        }
        /// <summary>
        /// 检查所有的标记数据是否正常，不正常重新提交
        /// </summary>
        public void CheckAllAndUploadAgain()
        {
            //对于没有插入pictureid的数据，提交以后会失败
            foreach (int key in scoreHintModelDic.Keys)
            {
                // Runs both posts synchronously for each pending record, so the caller blocks for
                // every request; records that still fail the CanPost checks are skipped and stay
                // pending. The posts change only model flags, not the dictionary's keys, so the
                // enumeration is not disturbed.
                if (!scoreHintModelDic[key].hasPostTimeInfo)
                {
                    PostCurIndexModelResoleTimeInfo(key, false);
                }
                if (!scoreHintModelDic[key].hasPostScoreInfo)
                {
                    PostCurIndexModelScoreVal(key, false);
                }
            }
        }
        /// <summary>
        /// 点击图片时回调给任课教师一份
        /// </summary>
        /// <param name="meta"></param>
        /// <param name="questionid"></param>
        public delegate void ImgUploadDelegate(LessonImgMeta meta, string questionid = "");
    }
}
