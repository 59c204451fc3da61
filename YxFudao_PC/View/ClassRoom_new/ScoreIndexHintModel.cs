/*
 * Holds the per-page state of one shown image: its server picture id, its on-screen time window,
 * the teacher's score, and which of these have been patched. The two Can checks gate each patch,
 * and GetCollectPicInfo packs everything into the one record that both patches send.
 */
using System;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.UtilityHelper;

namespace YxFudao_PC.View.ClassRoom_new
{
	public class ScoreIndexHintModel
	{
		public int index;

		public DateTime curImgSendTime;

		public string localSavePath;

		public string pictureid;

		public bool hasScore = false;

		public bool hasPostTimeInfo = false;

		public bool hasPostScoreInfo = false;

		public long startTime = 0L;

		public long endTime = 0L;

		/// <summary>
		/// -1 means no score yet, and CanPostSocreVal rejects any negative value.
		/// </summary>
		public int teacherScoreValue = -1;

		public string teacherMarkInfo = "";

		public static string ksUrl = "";

		public ScoreIndexHintModel()
		{
		}

		public bool CanPostTimeInfo()
		{
			if (string.IsNullOrEmpty(pictureid))
			{
				return false;
			}
			if (hasPostTimeInfo)
			{
				return false;
			}
			if (endTime <= startTime)
			{
				return false;
			}
			return true;
		}

		public bool CanPostSocreVal()
		{
			if (string.IsNullOrEmpty(pictureid))
			{
				return false;
			}
			if (!hasScore)
			{
				return false;
			}
			if (teacherScoreValue < 0)
			{
				return false;
			}
			return true;
		}

		public CollectPicInfo GetCollectPicInfo()
		{
			return new CollectPicInfo
			{
				picId = pictureid,
				teacherGiveScore = teacherScoreValue,
				teacherMark = teacherMarkInfo,
				resolveEndTime = endTime,
				resolveStartTime = startTime
			};
		}
	}
}
