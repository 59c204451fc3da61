/*
 * Tracks one scoring record per picture index in a class. When a new index starts, the record of
 * the previous index is closed, and its time span is posted. UpLoadInsertImgMeta makes sure a
 * local image exists for the index, then on a background worker reports the picture to the server
 * to get a picture id. For teachers it then raises ImgUploadDelegateCallBack and posts the time
 * and score data. Time and score posts run only for the teacher role given to the constructor.
 * They set success flags on the model, and CheckAllAndUploadAgain retries whatever is not yet
 * flagged. Models in scoreHintModelDic are read and changed both by callers and by background
 * workers.
 */
using System;
using System.Collections.Generic;
using sellaVio.Class.TeacherFlat;
using System.ComponentModel;
using System.IO;
using Fudaocmd;
using System.Windows.Forms;
using sellaVio.Class.SystemSetting;
using Fudaocmd.Dto;
using sellaVio.Class.Global;
using sellaVio.Class.KsUpload;

namespace sellaVio.Class
{
    public class TeacherScoreDataManager
    {
        /// <summary>
        /// Raised with the picture id the server returned, or with a random id in local test mode.
        /// </summary>
        public delegate void ImgUploadDelegate(LessonImgMeta meta, string questionid = "");
        private ImgUploadDelegate imgUploadHandler;
        public event ImgUploadDelegate ImgUploadDelegateCallBack
        {
            add { imgUploadHandler += value; }
            remove { imgUploadHandler -= value; }
        }




        // 当前身份，默认老师端
        private UserType curUserType = UserType.teacher;
        /// <summary>
        /// One model per picture index. Adding an index again replaces its model.
        /// </summary>
        Dictionary<int, ScoreIndexHintModel> scoreHintModelDic;

        public TeacherScoreDataManager(UserType utype)
        {
            scoreHintModelDic = new Dictionary<int, ScoreIndexHintModel>();
            curUserType = utype;
        }

        /// <summary>
        /// Gives a new, empty dictionary. Workers still running keep updating the old models, which
        /// are no longer reachable here.
        /// </summary>
        public void Reset()
        {
            scoreHintModelDic = new Dictionary<int, ScoreIndexHintModel>();
        }

        /// <summary>
        /// 设置当前评分的index，为新的index
        /// </summary>
        public ScoreIndexHintModel AddNewScoreModel(int indexItem)
        {
            ScoreIndexHintModel curscoreModel = new ScoreIndexHintModel();
            curscoreModel.index = indexItem;
            curscoreModel.curImgSendTime = DateTime.Now;
            // Milliseconds since the class began, cast to int. Ninety seconds into the class gives
            // 90000.
            curscoreModel.startTime = (int)(TimeHelper.GetTwoTimeDiffMS(Global.CurrentFudaoData.beginTime, DateTime.Now));

            // A repeated index replaces the old model, losing its pictureid, end time and post
            // flags.
            if (!scoreHintModelDic.ContainsKey(indexItem))
            {
                scoreHintModelDic.Add(indexItem, curscoreModel);
            }
            else
            {
                scoreHintModelDic[indexItem] = curscoreModel;
            }

            // The previous index is closed only while its endTime is not after its startTime. For
            // example, index 3 with start 60000 and end 0, followed by index 4 starting at 90000,
            // gets end 90000 and its time is posted in the background.
            if (scoreHintModelDic.ContainsKey(indexItem - 1) && scoreHintModelDic[indexItem - 1].endTime <= scoreHintModelDic[indexItem - 1].startTime)
            {
                scoreHintModelDic[indexItem - 1].endTime = curscoreModel.startTime;
                //当前上张图片的评分结束时态
                PostCurIndexModelResoleTimeInfo(indexItem - 1);
            }

            return curscoreModel;
        }
        /// <summary>
        /// 根据index获取对应的评分model
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public ScoreIndexHintModel GetTargetModel(int index)
        {
            // Returns null for unknown indexes.
            if (scoreHintModelDic.ContainsKey(index))
            {
                return scoreHintModelDic[index];
            }
            return null;

        }

        /// <summary>
        /// 上传图片信息
        /// </summary>
        /// <param name="meta"></param>
        /// <param name="indexItem"></param>
        /// <param name="utype"></param>
        public void UpLoadInsertImgMeta(LessonImgMeta meta, int indexItem, UserType utype)
        {

            // AddNewScoreModel must have been called for this index first; otherwise nothing
            // happens.
            if (!scoreHintModelDic.ContainsKey(indexItem))
            {
                return;
            }

            ScoreIndexHintModel curScoreModel = scoreHintModelDic[indexItem];
            if (curScoreModel == null)
            {
                return;
            }

            // The first call takes the meta's path. Later calls keep the stored path.
            if (string.IsNullOrEmpty(curScoreModel.localSavePath))
            {
                curScoreModel.localSavePath = meta.m_sLocalSaveFullPath;
            }

            // If the file is missing, the image is saved as a new GUID-named jpg in the temp
            // folder. The image source depends on the picture type.
            if (!File.Exists(curScoreModel.localSavePath))
            {
                curScoreModel.localSavePath = Path.Combine(SysSettingBll.g_TmpdataRootPath, Guid.NewGuid().ToString() + ".jpg");
                if (meta.m_eImgType == LessonImgType.PerfectAnswer)
                {
                    FileHelper.SafetySaveImg(meta.GetXbAnswerImage(false), curScoreModel.localSavePath);
                }
                else if (meta.m_eImgType == LessonImgType.InsertImg && meta.insertImgMeta != null)
                {
                    FileHelper.SafetySaveImg(meta.insertImgMeta.srcImg, curScoreModel.localSavePath);
                }
                else
                {
                    FileHelper.SafetySaveImg(meta.GetImage(true), curScoreModel.localSavePath);
                }
            }





            // The upload runs only if an image file now exists.
            if (File.Exists(curScoreModel.localSavePath))
            {
                string imgurl = "";



                BackgroundWorker uploadJob = new BackgroundWorker();
                // Runs on a BackgroundWorker thread and reads meta and curScoreModel there. The
                // session id and the send time in ms are always filled in.
                uploadJob.DoWork += ((object s, DoWorkEventArgs args) =>
                {

                    UsedPictureInfo uinfo = new UsedPictureInfo();
                    uinfo.quavirixId = Global.getSessionID();
                    uinfo.sendTime = TimeHelper.GetTimeStampMs(curScoreModel.curImgSendTime);
                    // pictureFrom is 3 for knowledge points, 4 for inserted images, and 1, 2 or 6
                    // for question types 1, 2 and 3. Other cases leave it unset.
                    if (meta.m_eImgType == LessonImgType.KnowledgePoint)
                    {
                        uinfo.pictureFrom = 3;
                        uinfo.key = meta.key;
                        if (meta.difineKnowledgeCardsObj.type == 1)
                        {
                            uinfo.type = 1;
                        }
                        else if (meta.difineKnowledgeCardsObj.type == 2)
                        {
                            uinfo.type = 2;
                        }

                        uinfo.id = meta.originId;

                    }
                    else if (meta.m_eImgType == LessonImgType.InsertImg)
                    {
                        uinfo.pictureFrom = 4;
                        string fileKey = "";
                        // Only inserted images have their file uploaded here. The returned URL is
                        // sent in place of a key and id.
                        KsManagerBll.UploadFileAndGetUrl(curScoreModel.localSavePath, ref imgurl, ref fileKey);
                        uinfo.url = imgurl;

                    }
                    else if (meta.questionObj != null)
                    {
                        uinfo.questionId = meta.questionObj.id;
                        uinfo.id = meta.originId;
                        uinfo.key = meta.key;

                        if (meta.questionObj.type == 1)
                        {
                            uinfo.pictureFrom = 1;
                            uinfo.type = 1;
                        }
                        else if (meta.questionObj.type == 2)
                        {
                            uinfo.pictureFrom = 2;
                            uinfo.type = 2;
                        }
                        else if (meta.questionObj.type == 3)
                        {
                            uinfo.pictureFrom = 6;
                            uinfo.paperId = meta.questionObj.ixlanoQuestion.paperId;
                            uinfo.examId = meta.questionObj.ixlanoQuestion.examId;
                        }
                    }

                    // In local test mode a random GUID serves as the picture id, and no server
                    // call or time and score post is made.
                    if (Global.IsLocalTest)
                    {
                        curScoreModel.pictureid = Guid.NewGuid().ToString();
                        if (utype == UserType.teacher && imgUploadHandler != null)
                        {
                            imgUploadHandler(meta, curScoreModel.pictureid);
                        }
                        return;
                    }


                    // Teacher path: after the server returns an InfoModePicture, the handler runs,
                    // then time and score are posted synchronously on this worker thread.
                    if (utype == UserType.teacher)
                    {
                        HttpResponseResult pic_response = TeacherFlatApi.PostUsedPic(uinfo);
                        if (pic_response.CurrentErrorType == EnumHttpResponseErrorType.NO_ERROR && pic_response.finaleObj.GetType() == (typeof(InfoModePicture)))
                        {
                            InfoModePicture pic = (InfoModePicture)pic_response.finaleObj;
                            curScoreModel.pictureid = pic.id;

                            if (imgUploadHandler != null)
                            {
                                imgUploadHandler(meta, curScoreModel.pictureid);
                            }
                            PostCurIndexModelResoleTimeInfo(indexItem, false);
                            PostCurIndexModelScoreVal(indexItem, false);
                        }
                    }
                    else if (utype == UserType.student || utype == UserType.parent)
                    {
                        // Student and parent path: only the picture id is stored. No handler is
                        // raised and nothing is posted.
                        HttpResponseResult pic_response = FudaoBeApi.PostUsedPicture(uinfo);
                        if (pic_response.CurrentErrorType == EnumHttpResponseErrorType.NO_ERROR && pic_response.finaleObj.GetType() == (typeof(InfoModePicture)))
                        {
                            InfoModePicture pic = (InfoModePicture)pic_response.finaleObj;
                            curScoreModel.pictureid = pic.id;
                        }
                    }
                });
                uploadJob.RunWorkerAsync();
            }
        }



        /// <summary>
        /// 提交指定index下的时长数据
        /// </summary>
        public void PostCurIndexModelResoleTimeInfo(int index, bool usebg = true)
        {
            // Time data is posted only by the teacher role given to the constructor.
            if (this.curUserType != UserType.teacher)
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


            // The model's CanPostTimeInfo decides whether the data is ready to send.
            if (!scoreHintModelDic[index].CanPostTimeInfo())
            {
                return;
            }
            // Built before the background job, so the job sends the values from this moment.
            CollectPicInfo resolvePicTime = scoreHintModelDic[index].GetCollectPicInfo();
            ScoreIndexHintModel timeModel = scoreHintModelDic[index];

            // With usebg the caller returns at once. Without it, the caller waits for the HTTP
            // call.
            if (usebg)
            {
                BackgroundWorker timeJob = new BackgroundWorker();
                timeJob.DoWork += ((object s, DoWorkEventArgs r) =>
                {
                    HttpResponseResult hr = TeacherFlatApi.PatchCollectTime(resolvePicTime);
                    if (hr.CurrentErrorType == EnumHttpResponseErrorType.NO_ERROR)
                    {
                        // The flag is set only on NO_ERROR, so a failed post is retried by
                        // CheckAllAndUploadAgain.
                        timeModel.hasPostTimeInfo = true;
                    }
                }
                );
                timeJob.RunWorkerAsync();
            }
            else
            {
                HttpResponseResult hr = TeacherFlatApi.PatchCollectTime(resolvePicTime);
                if (hr.CurrentErrorType == EnumHttpResponseErrorType.NO_ERROR)
                {
                    scoreHintModelDic[index].hasPostTimeInfo = true;
                }

            }


        }
        /// <summary>
        /// 提交index对应下所有数据中，需要更新的score数据
        /// </summary>
        public void PostCurIndexModelScoreVal(int index, bool usebg = true)
        {

            // Score data, like time data, is posted only for the teacher role.
            if (this.curUserType != UserType.teacher)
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


            // The model's CanPostSocreVal decides whether there is score data to send.
            if (!scoreHintModelDic[index].CanPostSocreVal())
            {
                return;
            }

            CollectPicInfo picinfo = scoreHintModelDic[index].GetCollectPicInfo();
            ScoreIndexHintModel scoreModel = scoreHintModelDic[index];

            if (usebg)
            {
                BackgroundWorker backJob = new BackgroundWorker();
                backJob.DoWork += ((object s, DoWorkEventArgs r) =>
                {
                    HttpResponseResult hr = TeacherFlatApi.PatchCollectPicInfo(picinfo);
                    if (hr.CurrentErrorType == EnumHttpResponseErrorType.NO_ERROR)
                    {
                        // As for time data, only a NO_ERROR reply marks the score as posted.
                        scoreModel.hasPostScoreInfo = true;
                    }


                }
                  );
                backJob.RunWorkerAsync();
            }
            else
            {
                HttpResponseResult hr = TeacherFlatApi.PatchCollectPicInfo(picinfo);
                if (hr.CurrentErrorType == EnumHttpResponseErrorType.NO_ERROR)
                {
                    scoreHintModelDic[index].hasPostScoreInfo = true;
                }

            }

        }
        /// <summary>
        /// 检测已有的model中未提交成功的数据，并重新提交
        /// </summary>
        public void CheckAllAndUploadAgain()
        {
            // Retries synchronously, so the caller waits for each HTTP call. Only model fields
            // change, so the set of keys stays the same while it is being enumerated.
            foreach (int key in scoreHintModelDic.Keys)
            {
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
    }
}
