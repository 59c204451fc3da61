/*
 * Plain data classes for session, room, lesson and token calls. Request classes take their values
 * through constructors. Result classes are public fields that keep their declared defaults until
 * something assigns them. Only Heartbeat does any work beyond storing values: it turns a bool into
 * a numeric state. JoinRoomResult nests Desktop and LessonInfo, so a single result carries the
 * page limits and the lesson's participants.
 */
namespace FenvaTix.Core.CoreApi
{
    public class Heartbeat
    {
        public int rtmState = 0;

        public Heartbeat(bool rtmOnline)
        {
            // Online maps to 1 and offline to 2, so the initial 0 is always replaced. RoomStatus
            // uses the same mapping.
            rtmState = rtmOnline ? 1 : 2;
        }
    }

    public class FudaoToken
    {
        public int role = 0;
        public string fudaotoken = "";

        public FudaoToken(string token, int role)
        {
            this.role = role;
            this.fudaotoken = token;
        }
    }

    /// <summary>
    /// In RTLoginImpl, updateOnline casts a non-null finaleObj of the online result to this type,
    /// and it logs only uid.
    /// </summary>
    public class FudaoTokenResult
    {
        public string appId = "";
        public int uid = 0;
    }

    public class AgoraTokenResult
    {
        public string rtmToken = "";
        public string rtcToken = "";
    }

    public class JoinRoom
    {
        public string lessonToken;

        public JoinRoom(string lessonToken)
        {
            this.lessonToken = lessonToken;
        }

    }

    /// <summary>
    /// Differs from JoinRoom only in also carrying the session id from an earlier join.
    /// </summary>
    public class JoinRoomAgain
    {
        public string lessonToken;
        public int sessionId;

        public JoinRoomAgain(string lessonToken, int sessionId)
        {
            this.lessonToken = lessonToken;
            this.sessionId = sessionId;
        }
    }

    public class JoinRtcSuccess
    {
        public int sessionId;

        public JoinRtcSuccess(int sessionId)
        {
            this.sessionId = sessionId;
        }
    }

    public class JoinRoomResult
    {
        public int sessionId;
        public int uid;
        public string rtcToken;
        public Desktop desktop;
        public LessonInfo lessonInfo;
        public long startTime;
        public string lessonToken;
        public int businessMcStatus;
    }

    public class LeaveRoom
    {
        public int reason;
        public int sessionId;

        public LeaveRoom(int reason, int sessionId)
        {
            this.reason = reason;
            this.sessionId = sessionId;
        }
    }

    public class SyncBoard
    {
        public int opsId;
        public int limit;
        public int sessionId;

        public SyncBoard(int opsId, int limit, int sessionId)
        {
            this.opsId = opsId;
            this.limit = limit;
            this.sessionId = sessionId;
        }
    }

    public class Desktop
    {
        public int maxWidth;
        public int maxHeight;
        public int maxPage;
    }

    public class LessonInfo
    {
        public string lessonId;
        public string teacherUsername;
        public string studentUsername;
        public LessonType lessonType;
        public int observerUserType;
        public string observerUserName;
    }

    public class QACheck
    {
        public string teacher;

        public QACheck(string teacher)
        {
            this.teacher = teacher;
        }
    }

    public class CreateLesson
    {
        public string student;

        public CreateLesson(string student)
        {
            this.student = student;
        }
    }

    public class CreateLessonResult
    {
        public string lessonToken;
    }

    /// <summary>
    /// lessonType is a plain int here, whereas LessonInfo holds it as the LessonType enum.
    /// </summary>
    public class CreatPostVersion
    {
        public string student;
        public string teacher;
        public int lessonType;
        public string lessonToken;

        public CreatPostVersion(string student, string teacher, int lessonType, string lessonToken)
        {
            this.student = student;
            this.teacher = teacher;
            this.lessonType = lessonType;
            this.lessonToken = lessonToken;
        }
    }

    /// <summary>
    /// Holds only the version number, the same single field VersionResult has in HfsfdInfo.cs.
    /// </summary>
    public class CreatVersionResult
    {
        public int version;
    }
}
