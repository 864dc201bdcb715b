/*
 * Korean UI text and limits, kept as constants in four classes: labels and status texts,
 * message-box texts, maximum field lengths, and database table and key-column names. Several
 * message strings are fragments that callers join with other values.
 */
using System.Collections.Generic;

namespace ElmeLix.Common
{
    /// <summary>
    /// 언어별 메세지 모음.
    /// </summary>
    class ResStrTxt
    {
        /// <summary>
        /// Single-word labels for menus and buttons.
        /// </summary>
        public const string Proj = "프로젝트";
        public const string Work = "작업";
        public const string List = "목록";
        public const string View = "조회";
        public const string Exit = "종료";
        public const string Add = "추가";
        public const string Insert = "삽입";
        public const string Edit = "수정";
        public const string Del = "삭제";
        public const string Save = "저장";
        public const string Print = "출력";
        public const string Excel = "엑셀";

        /// <summary>
        /// Connection status texts shown while connecting to the server.
        /// </summary>
        public const string Online = "온라인 상태";
        public const string Offline = "오프라인 상태";
        public const string Connecting = "서버에 연결중 입니다...";

        /// <summary>
        /// NetClient puts Disconnected, LoginOK and LoginFail into the messages of its connection
        /// events.
        /// </summary>
        public const string Connected = "서버와 연결 되었습니다.";
        public const string Disconnected = "서버와의 연결이 끊겼습니다.";
        public const string LoginOK = "로그인 인증 성공";
        public const string LoginFail = "로그인 인증 실패";

        /// <summary>
        /// Begins with a particle rather than a name, so it is meant to follow a user id, as in id
        /// + FriendOffline.
        /// </summary>
        public const string FriendOffline = "님은 오프라인 상태입니다.";

        public const string FileTransComplete = "파일 송신 완료";

        public const string Coin = "코인";

        /// <summary>
        /// File-type labels, such as those offered in open and save file dialogs.
        /// </summary>
        public const string File = "파일";
        public const string ImgFile = "이미지파일";
        public const string TempProj = "임시프로젝트";
        public const string AllFile = "모든파일";
        public const string JpegFile = "JPEG파일";

        /// <summary>
        /// Field labels of the login form: member login, server IP, port, file port, id and
        /// password.
        /// </summary>
        public const string userlogin = "회원로그인";
        public const string serverip = "접속아이피";
        public const string port = "통신포트";
        public const string fileport = "파일포트";
        public const string userid = "회원아이디";
        public const string userpwd = "패스워드";

        /// <summary>
        /// Status texts shown while work runs and when it ends.
        /// </summary>
        public const string Working = "작업중..";
        public const string WorkComplete = "작업완료.";

        public const string ExportCompleted = "내보내기 작업 완료.";
        public const string MergeCompleted = "합치기 작업 완료.";

        /// <summary>
        /// A pair of labels for whether a survey run was completed.
        /// </summary>
        public const string FullSurvey = "완주";
        public const string NotFullSurvey = "미완주";

        public const string SelectMultiImgFile = "이미지파일을 선택하세요.(다중파일 선택 가능)";

        /// <summary>
        /// Progress texts for the three stages of an Excel export, numbered in order from 0 to 2.
        /// </summary>
        public const string PrgMsgExcel0 = "초기화중..";
        public const string PrgMsgExcel1 = "데이터값 수집중..";
        public const string PrgMsgExcel2 = "엑셀시트 작성중..";
    }

    /// <summary>
    /// 메세지 대화상자 텍스트
    /// </summary>
    class ResStrMsg
    {
        /// <summary>
        /// Button and caption words for message boxes.
        /// </summary>
        public const string OK = "확인";
        public const string Cancel = "취소";
        public const string Error = "오류";
        public const string Warning = "경고";

        public const string ExitOK = "종료하시겠습니까?";
        public const string IDNotExist = "아이디 비밀번호를 입력하세요";

        /// <summary>
        /// "\r\n" splits the text onto two lines in a message box.
        /// </summary>
        public const string UpdateOK = "최신 버젼이 존재합니다.\r\n업데이트 하시겠습니까?";
        public const string UpdateNo = "현재 프로그램은 최신 버젼입니다.";

        public const string DisconnOK = "서버연결을 종료하시겠습니까?";
        public const string CannotConn = "서버에 접속 할 수 없습니다.";
        public const string Connected = "접속 되었습니다.";
        public const string Disconnected = "접속 종료됐습니다.";
        public const string ConnectFail = "연결에 실패했습니다.";
        public const string SameProjExist = "동일한 프로젝트가 존재합니다.";
        public const string IsCurProj = "현재 진행중인 프로젝트입니다.";
        public const string DelTempFileOK = "다운로드 받은 프로젝트/임시파일들을 삭제합니다..\r\n정말로 삭제 하시겠습니까?";
        public const string Continue = "계속 진행하시겠습니까?";

        public const string ShortOfCoin = "코인이 부족합니다.";

        public const string DeleteOK = "정말로 삭제하시겠습니까?";
        /// <summary>
        /// The parts are constants, so the compiler joins them into one string. "\r\n\r\n" leaves a
        /// blank line between the question and the warning that sub-items are deleted too and
        /// cannot be restored.
        /// </summary>
        public const string DeleteWithSubOK = "정말로 삭제하시겠습니까?"
                                          + "\r\n\r\n"
                                          + "종속된 하위정보도 함께 삭제되며 삭제된 정보는"
                                          + "\r\n"
                                          + "복구할 수 없습니다. 미리 백업하시기 바랍니다.";

        public const string SameBizExist = "동일한 사업코드가 존재합니다.";
        /// <summary>
        /// States that report numbers must be unique across all business entries, not only within
        /// one.
        /// </summary>
        public const string SameRptExist = "동일한 보고서번호가 존재합니다. 모든 사업정보내의 보고서번호는 고유해야 합니다"; 
        public const string SameItemExist = "동일한 항목이 존재합니다.";
        public const string RptNotExist = "존재하지 않는 보고서 번호입니다. 새로 생성 해 주세요.";

        /// <summary>
        /// One text for each kind of missing selection: item, project file, business, report,
        /// defect and database.
        /// </summary>
        public const string NoSelectedItem = "선택된 항목이 없습니다.";
        public const string NoSelectedDB = "선택된 프로젝트파일이 없습니다. 새로생성하거나 선택해주세요.";
        public const string NoSelectedBiz = "선택된 사업정보가 없습니다.";
        public const string NoSelectedRpt = "선택된 보고서가 없습니다.";
        public const string NoSelectedDefect = "선택된 이상정보가 없습니다.";
        public const string NoSelectedNoDB = "선택된 Database가 없습니다.";

        public const string InvalidItem = "잘못된 이름의 항목입니다.";
        public const string EmptyItemExist = "비어 있는 항목이 있습니다.";
        public const string NoItem = "작업 할 항목이 없습니다.";
        public const string NoSaveData = "저장할 내용이 없습니다.";
        public const string IsSaved = "저장되었습니다.";

        public const string NoFolder = "디렉토리가 존재하지 않습니다.";
        public const string NoFile = "파일이 존재하지 않습니다.";
        public const string ChangeFolder = "폴더위치를 변경하시겠습니까?";

        public const string CantPlayMovie = "동영상을 재생할 수 없습니다.";

        /// <summary>
        /// CharLimit and CharLimit2 wrap a field name and a number: "사업코드" + CharLimit + 20 +
        /// CharLimit2 reads "사업코드 항목은 20 글자 이상 입력하실 수 없습니다.". CharLimit carries the spaces on both
        /// sides.
        /// </summary>
        public const string CharLimit = " 항목은 ";
        public const string CharLimit2 = " 글자 이상 입력하실 수 없습니다.";

        /// <summary>
        /// Joined at compile time into two lines: stopping the current work, then whether to
        /// continue.
        /// </summary>
        public const string StopAllWorkOK = "현재 진행하던 작업을 중단해야 합니다."
                                      + "\r\n"
                                      + "계속 진행하시겠습니까?";

        /// <summary>
        /// "(*.mdb)" appears twice in the text because the project files it refers to carry that
        /// extension.
        /// </summary>
        public const string CantOpenCurDB = "현재 사용중인 프로젝트(*.mdb)입니다. 다른 프로젝트(*.mdb)를 선택해주세요";
        public const string SelectMovieAgain = "동영상 파일 정보가 바뀌었습니다. 파일을 다시 선택 해 주세요";

        public const string NowAutoSaveMode = "자동저장 모드 상태입니다.";

        public const string ExcelRequired = "Microsoft Excel 이 설치 되어 있어야 합니다.";

        /// <summary>
        /// Begins with a subject particle, so it follows a noun naming what changed.
        /// </summary>
        public const string DataChangeSave = "가 변경되었습니다. 저장하시겠습니까?";

        /// <summary>
        /// Names two fields in brackets and requires the first to exceed the second.
        /// </summary>
        public const string TotalHastobeBigger = "[연장]값은 [총주행거리]값보다 커야합니다";
        
        public const string DrainMapNotFound = "드레인맵을 찾을 수 없습니다.";
        public const string DrainMapClosed = "드레인맵 프로그램을 종료합니다.";
    }

    /// <summary>
    /// Member 값의 Max 또는 Min
    /// </summary>
    class ResStrLen
    {
        //Login
        public const int LenUserID = 10;
        /// <summary>
        /// Login limits. The member id limit further down is also 10.
        /// </summary>
        public const int LenUserPwd = 10;

        //Biz
        public const int Len사업코드 = 20;
        public const int Len사업명 = 25;
        public const int Len발주처 = 25;

        //Rpt
        public const int Len보고서번호 = 30;
        /// <summary>
        /// Report-field limits, grouped by the same Biz, Rpt and Defect headings as the tables in
        /// ResStrDB.
        /// </summary>
        public const int Len관로번호 = 30;
        public const int Len도엽번호 = 15;
        public const int Len조사목적 = 15;
        public const int Len조사자 = 20;
        public const int Len시공자 = 20;
        public const int Len처리구역 = 25;
        public const int Len배수구역 = 25;
        public const int Len배수분구 = 25;
        public const int Len배수방식 = 10;
        public const int Len시군구 = 15;
        public const int Len읍면동리 = 15;
        public const int Len지번 = 10;
        public const int Len관종 = 15;
        public const int Len규격 = 15;
        public const int Len형태 = 15;
        public const int Len배수체계 = 15;
        public const int Len맨홀번호 = 15;
        public const int Len맨홀형태 = 15;
        public const int Len맨홀뚜껑 = 15;
        public const int Len맨홀인버트 = 15;
        public const int Len맨홀유향 = 15;
        /// <summary>
        /// Fields ending in 2 repeat their first set's limits: 15 for each manhole field, and 20
        /// and 50 for the two not-run fields.
        /// </summary>
        public const int Len맨홀번호2 = 15;
        public const int Len맨홀형태2 = 15;
        public const int Len맨홀뚜껑2 = 15;
        public const int Len맨홀인버트2 = 15;
        public const int Len맨홀유향2 = 15;
        public const int Len미주행사유 = 20;
        public const int Len미주행비고 = 50;
        public const int Len미주행사유2 = 20;
        public const int Len미주행비고2 = 50;
        /// <summary>
        /// Remarks and the video file name allow 100, the largest limits here.
        /// </summary>
        public const int Len비고 = 100;
        public const int LenCD번호 = 15;
        public const int Len동영상파일 = 100;
        public const int Len주행방향 = 10;
        public const int Len등급 = 10;

        //Defect
        public const int Len이상항목            = 20;
        /// <summary>
        /// Defect-field limits, matching the defect table in ResStrDB.
        /// </summary>
        public const int Len사분면              = 10;
        public const int Len이상비고            = 50;
        public const int Len이상그림위치        = 10;
        //member
        public const int LenMemberID = 10;

    }
    
    /// <summary>
    /// DB 에 정의되어진 이름
    /// </summary>
    class ResStrDB
    {
        /// <summary>
        /// Table names paired with their primary-key column names, in the order business, report,
        /// defect.
        /// </summary>
        public const string TableBiz            = "사업정보";
        public const string TableRpt            = "보고서정보";
        public const string TableDefect         = "이상정보";
        public const string PKColNameBiz        = "사업코드";
        /// <summary>
        /// The report key column shares its name with the Len보고서번호 limit of 30.
        /// </summary>
        public const string PKColNameRpt        = "보고서번호";
        public const string PKColNameDefect     = "이상번호";
    }

}
