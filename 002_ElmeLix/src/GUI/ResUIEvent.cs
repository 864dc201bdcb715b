using System;

namespace ElmeLix.GUI
{
    //내부 프로세스에서 GUI로 전달될 이벤트
    internal delegate void ResSysMsgHandler(string strMsg);
    /// <summary>
    /// These handlers carry only text and no sender. The user list arrives as a single string in
    /// arUsers.
    /// </summary>
    internal delegate void ResChatMsgHandler(string sUserID, string strMsg);
    internal delegate void ResUsersHandler(string arUsers);

    //외부 프로세스에서 GUI로 전달될 이벤트
    internal delegate void ShowMsgBoxHandler(string strMsg);
    internal delegate void EnableAppHandler();
    internal delegate void DisableAppHandler();

    // For AutoFinder
    internal delegate void AutoFinderHandler(object sender, EventArgs e);
    //이미지 프로지바 상태변경 처리
    internal delegate void SetPrgWorkHandler(int nCur);


    //이미지 캡쳐 리스트변경
    public delegate void AddCapImgToListHandler(System.IO.FileInfo fileInfo);


    internal delegate void UpdateConnectedHandler(string strMsg);
    internal delegate void UpdateDisconnectedHandler(string strMsg);
    internal delegate void UpdateCoinStatusHandler(string strNewcoin);

}
