namespace ElmeLix.Net
{
    /// <summary>
    /// Codes travel as one byte. Their order fixes the numeric values, so inserting or reordering
    /// members shifts every later code for both peers.
    /// </summary>
    public class NetConst
    {
        ///////////////////////////////
        //   메시지 타입 enum값 구성 //
        ///////////////////////////////
        // Request 는 '클라이언트 -> 서버'
        // Response 는 '서버 -> 클라이언트'
        public enum MsgType : byte
        {
            /// <summary>
            /// Numbering starts at 0, so ResErrRecv is 25.
            /// </summary>
            ReqLogin, // 로그인 요청
            ReqLoginOut, // 로그아웃 요청
            ReqUpdate, // 상대방 갱신 요청
            ReqUsers, // 상대방 리스트 요청
            ReqAddFriend, // 상대방 추가 요청
            ReqMsgAll, // 전체 메시지 요청
            ReqSendProj, // 프로젝트 보내기 요청
            ResSendProjFail, // 프로젝트 보내기 실패
            ReqSendFile, // 파일 보내기 요청
            ResSendFileFail, // 파일 보내기 실패
            
            ResLoginOK, // 로그인 성공
            ResLoginFail, // 로그인 실패
            ResUsers, // 상대방 리스트
            ResAddFriend, // 상대방 추가
            ResAddFriendOK, // 상대방 추가 성공
            ResAddFriendFail, // 상대방 추가 실패
            ResFriendConn, // 상대방 접속됨
            ResFriendDisconn, // 상대방 접속 해제됨
            ResMsgAll, // 상대방 메시지 전체 보냄
            ResRecvProj, // 프로젝트 받기
            ResRecvProjFail, // 프로젝트 받기 실패
            ResRecvFile, // 파일 받기
            ResRecvFileFail, // 파일 받기 실패
            ResErrDB, // DB 문제
            ResErrSend, // 송신 실패
            ResErrRecv, // 수신 실패

            // XML 버젼을 위해 추가
            ReqUpdateInfo = 100, // info.xml 파일 갱신 요청
            /// <summary>
            /// Numbering continues from 100, so this is 101 and ResCheckConn is 104. All values
            /// must stay within 255.
            /// </summary>
            ReqUpdateFile, // 파일 갱신 요청
            ResUpdateInfo, // info.xml 수신 
            ReqCheckConn, // 접속 유지 확인 요청
            ResCheckConn,
        }
    }    
}
