/*
 * Keeps one ScoreIndexHintModel per page index and sends each page's picture record, display time
 * and score to the server. AddNewScoreModel opens a page's time window and closes the previous
 * page's window. UpLoadInsertImgMeta then saves the image locally if needed and posts it on a
 * background worker to get a picture id. The two PostCurIndexModel methods do nothing until a
 * model has that id, so the teacher upload path resends time and score once the id arrives.
 * CheckAllAndUploadAgain retries anything still unposted. Only a teacher manager sends time or
 * score.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.UtilityHelper;

namespace YxFudao_PC.View.ClassRoom_new
{
	public class TeacherScoreDataManager
	{
		/// <summary>
		/// Raised with the picture id once an image has one: for teachers after a successful
		/// upload, or with a local GUID in local-test mode.
		/// </summary>
		public delegate void ImgUploadDelegate(LessonImgMeta meta, string questionid = "");

		private ImgUploadDelegate imgUploadDelegateCallBack;

		private Dictionary<int, ScoreIndexHintModel> scoreHintModelDic;

		private UserType curUserType = UserType.teacher;

		public event ImgUploadDelegate ImgUploadDelegateCallBack
		{
			// Lock-free add: the combine is retried until no other thread has replaced the
			// delegate between the read and the swap. Remove works the same way.
			add
			{
				ImgUploadDelegate imgUploadDelegate = imgUploadDelegateCallBack;
				ImgUploadDelegate imgUploadDelegate2;
				do
				{
					imgUploadDelegate2 = imgUploadDelegate;
					ImgUploadDelegate value2 = (ImgUploadDelegate)Delegate.Combine(imgUploadDelegate2, value);
					imgUploadDelegate = Interlocked.CompareExchange(ref imgUploadDelegateCallBack, value2, imgUploadDelegate2);
				}
				while ((object)imgUploadDelegate != imgUploadDelegate2);
			}
			remove
			{
				ImgUploadDelegate imgUploadDelegate = imgUploadDelegateCallBack;
				ImgUploadDelegate imgUploadDelegate2;
				do
				{
					imgUploadDelegate2 = imgUploadDelegate;
					ImgUploadDelegate value2 = (ImgUploadDelegate)Delegate.Remove(imgUploadDelegate2, value);
					imgUploadDelegate = Interlocked.CompareExchange(ref imgUploadDelegateCallBack, value2, imgUploadDelegate2);
				}
				while ((object)imgUploadDelegate != imgUploadDelegate2);
			}
		}

		public TeacherScoreDataManager(UserType utype)
		{
			scoreHintModelDic = new Dictionary<int, ScoreIndexHintModel>();
			curUserType = utype;
		}

		/// <summary>
		/// Replaces the dictionary instead of clearing it. Workers already running still update the
		/// model objects they captured.
		/// </summary>
		public void Reset()
		{
			scoreHintModelDic = new Dictionary<int, ScoreIndexHintModel>();
		}

		/// <summary>
		/// A repeated index gets a fresh model, dropping any earlier picture id and score. If the
		/// previous index's window is still open (endTime &lt;= startTime), it is closed at this
		/// model's startTime and its time is posted. For example, page 2 starts at 400000 ms with
		/// endTime 0; adding page 3 at 412000 sets page 2's endTime to 412000. That post is skipped
		/// while page 2 has no picture id.
		/// </summary>
		public ScoreIndexHintModel AddNewScoreModel(int indexItem)
		{
			ScoreIndexHintModel scoreIndexHintModel = new ScoreIndexHintModel();
			scoreIndexHintModel.index = indexItem;
			scoreIndexHintModel.curImgSendTime = DateTime.Now;
			scoreIndexHintModel.startTime = TimeHelper.GetTimeStampMs(DateTime.Now);
			if (!scoreHintModelDic.ContainsKey(indexItem))
			{
				scoreHintModelDic.Add(indexItem, scoreIndexHintModel);
			}
			else
			{
				scoreHintModelDic[indexItem] = scoreIndexHintModel;
			}
			if (scoreHintModelDic.ContainsKey(indexItem - 1) && scoreHintModelDic[indexItem - 1].endTime <= scoreHintModelDic[indexItem - 1].startTime)
			{
				scoreHintModelDic[indexItem - 1].endTime = scoreIndexHintModel.startTime;
				PostCurIndexModelResoleTimeInfo(indexItem - 1);
			}
			return scoreIndexHintModel;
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

		public void UpLoadInsertImgMeta(LessonImgMeta meta, int indexItem, UserType utype)
		{
			// Nothing happens for an index not yet registered through AddNewScoreModel.
			if (!scoreHintModelDic.ContainsKey(indexItem))
			{
				return;
			}
			ScoreIndexHintModel curScoreModel = scoreHintModelDic[indexItem];
			if (curScoreModel == null)
			{
				return;
			}
			// The path comes from meta only the first time. If that file is missing, the image is
			// written again to the temp folder under a new GUID name, with the source chosen by
			// image type.
			if (string.IsNullOrEmpty(curScoreModel.localSavePath))
			{
				curScoreModel.localSavePath = meta.m_sLocalSaveFullPath;
			}
			if (!File.Exists(curScoreModel.localSavePath))
			{
				curScoreModel.localSavePath = Path.Combine(SysSettingBll.g_TmpdataRootPath, Guid.NewGuid().ToString() + ".jpg");
				if (meta.m_eImgType == LessonImgType.PerfectAnswer)
				{
					FileHelper.SafetySaveImg(meta.GetXbAnswerImage(), curScoreModel.localSavePath);
				}
				else if (meta.m_eImgType == LessonImgType.Other && meta.insertImgMeta != null)
				{
					FileHelper.SafetySaveImg(meta.insertImgMeta.srcImg, curScoreModel.localSavePath);
				}
				else
				{
					FileHelper.SafetySaveImg(meta.GetImage(), curScoreModel.localSavePath);
				}
			}
			// Only a model whose image file exists gets posted, and the request runs on a
			// BackgroundWorker so the caller is not blocked.
			if (File.Exists(curScoreModel.localSavePath))
			{
				BackgroundWorker backgroundWorker = new BackgroundWorker();
				backgroundWorker.DoWork += delegate
				{
					UsedPictureInfo usedPictureInfo = new UsedPictureInfo();
					usedPictureInfo.quavirixId = Global.g_quavirixId;
					usedPictureInfo.sendTime = TimeHelper.GetTimeStampMs(curScoreModel.curImgSendTime);
					// PdfImg and the question-like types set different pictureFrom codes and
					// fields. Any other type posts only the shared fields.
					if (meta.m_eImgType == LessonImgType.PdfImg)
					{
						usedPictureInfo.pictureFrom = 4;
						usedPictureInfo.url = meta.m_sUrl;
					}
					else if (meta.m_eImgType == LessonImgType.Other || meta.m_eImgType == LessonImgType.Question || meta.m_eImgType == LessonImgType.Analysis || meta.m_eImgType == LessonImgType.PerfectAnswer)
					{
						usedPictureInfo.pictureFrom = 10;
						usedPictureInfo.questionType = meta.questionType;
						usedPictureInfo.coursewareId = meta.coursewareId;
						usedPictureInfo.uId = meta.uId;
						usedPictureInfo.linkName = meta.linkName;
						usedPictureInfo.questionId = meta.questionId;
						usedPictureInfo.examId = meta.examId;
						usedPictureInfo.paperId = meta.paperId;
					}
					if (Global.IsLocalTest)
					{
						curScoreModel.pictureid = Guid.NewGuid().ToString();
						if (utype == UserType.teacher && imgUploadDelegateCallBack != null)
						{
							imgUploadDelegateCallBack(meta, curScoreModel.pictureid);
						}
					}
					else
					{
						if (utype == UserType.teacher)
						{
							HttpResponseResult httpResponseResult = TeacherFlatApi.PostUsedPic(usedPictureInfo);
							// The result type must be exactly InfoModePicture; because GetType is
							// compared, a subclass fails the check.
							if (httpResponseResult.CurrentErrorType == ErrorCode.SUCCESS && typeof(InfoModePicture) == httpResponseResult.finaleObj.GetType())
							{
								InfoModePicture infoModePicture = (InfoModePicture)httpResponseResult.finaleObj;
								curScoreModel.pictureid = infoModePicture.id;
								if (imgUploadDelegateCallBack != null)
								{
									imgUploadDelegateCallBack(meta, curScoreModel.pictureid);
								}
								// These posts run synchronously because this code is already on
								// the worker thread, and the picture id they need has just been
								// set.
								PostCurIndexModelResoleTimeInfo(indexItem, usebg: false);
								PostCurIndexModelScoreVal(indexItem, usebg: false);
							}
						}
						else if (utype == UserType.student || utype == UserType.parent)
						{
							// Students and parents only record the picture id and send no time or
							// score.
							HttpResponseResult httpResponseResult2 = FudaoBeApi.PostUsedPicture(usedPictureInfo);
							if (httpResponseResult2.CurrentErrorType == ErrorCode.SUCCESS && typeof(InfoModePicture) == httpResponseResult2.finaleObj.GetType())
							{
								InfoModePicture infoModePicture2 = (InfoModePicture)httpResponseResult2.finaleObj;
								curScoreModel.pictureid = infoModePicture2.id;
							}
						}
					}
				};
				backgroundWorker.RunWorkerAsync();
			}
		}

		/// <summary>
		/// Returns unless this is a teacher's manager and the model passes CanPostTimeInfo. With
		/// usebg, the patch runs on a BackgroundWorker and marks the captured model; otherwise it
		/// blocks the caller. hasPostTimeInfo is set only on SUCCESS, so failed posts stay eligible
		/// for CheckAllAndUploadAgain.
		/// </summary>
		public void PostCurIndexModelResoleTimeInfo(int index, bool usebg = true)
		{
			if (curUserType != UserType.teacher || !scoreHintModelDic.ContainsKey(index) || scoreHintModelDic[index] == null || !scoreHintModelDic[index].CanPostTimeInfo())
			{
				return;
			}
			CollectPicInfo resolvePicTime = scoreHintModelDic[index].GetCollectPicInfo();
			ScoreIndexHintModel timeModel = scoreHintModelDic[index];
			if (usebg)
			{
				BackgroundWorker backgroundWorker = new BackgroundWorker();
				backgroundWorker.DoWork += delegate
				{
					HttpResponseResult httpResponseResult = TeacherFlatApi.PatchCollectTime(resolvePicTime);
					if (httpResponseResult.CurrentErrorType == ErrorCode.SUCCESS)
					{
						timeModel.hasPostTimeInfo = true;
					}
				};
				backgroundWorker.RunWorkerAsync();
			}
			else
			{
				HttpResponseResult httpResponseResult = TeacherFlatApi.PatchCollectTime(resolvePicTime);
				if (httpResponseResult.CurrentErrorType == ErrorCode.SUCCESS)
				{
					scoreHintModelDic[index].hasPostTimeInfo = true;
				}
			}
		}

		/// <summary>
		/// Follows the same pattern as the time post but is gated by CanPostSocreVal. That check
		/// ignores hasPostScoreInfo, so a changed score can be sent again.
		/// </summary>
		public void PostCurIndexModelScoreVal(int index, bool usebg = true)
		{
			if (curUserType != UserType.teacher || !scoreHintModelDic.ContainsKey(index) || scoreHintModelDic[index] == null || !scoreHintModelDic[index].CanPostSocreVal())
			{
				return;
			}
			CollectPicInfo picinfo = scoreHintModelDic[index].GetCollectPicInfo();
			ScoreIndexHintModel scoreModel = scoreHintModelDic[index];
			if (usebg)
			{
				BackgroundWorker backgroundWorker = new BackgroundWorker();
				backgroundWorker.DoWork += delegate
				{
					HttpResponseResult httpResponseResult = TeacherFlatApi.PatchCollectPicInfo(picinfo);
					if (httpResponseResult.CurrentErrorType == ErrorCode.SUCCESS)
					{
						scoreModel.hasPostScoreInfo = true;
					}
				};
				backgroundWorker.RunWorkerAsync();
			}
			else
			{
				HttpResponseResult httpResponseResult = TeacherFlatApi.PatchCollectPicInfo(picinfo);
				if (httpResponseResult.CurrentErrorType == ErrorCode.SUCCESS)
				{
					scoreHintModelDic[index].hasPostScoreInfo = true;
				}
			}
		}

		/// <summary>
		/// Sends every pending post synchronously on the calling thread, one request after another.
		/// Models without a picture id are still skipped by the post methods.
		/// </summary>
		public void CheckAllAndUploadAgain()
		{
			foreach (int key in scoreHintModelDic.Keys)
			{
				if (!scoreHintModelDic[key].hasPostTimeInfo)
				{
					PostCurIndexModelResoleTimeInfo(key, usebg: false);
				}
				if (!scoreHintModelDic[key].hasPostScoreInfo)
				{
					PostCurIndexModelScoreVal(key, usebg: false);
				}
			}
		}
	}
}
