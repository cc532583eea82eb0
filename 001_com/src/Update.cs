/*
 * Holds the data of a game update notice and shows it in a dialog. UpadateGame carries the
 * version, tips, whether the update is forced, and two callbacks; UpdateNoticeScript.Init, called
 * after mUpadateGame is set, fills the title and content and wires the buttons. The update button
 * runs the now-callback and closes the dialog, while the cancel button quits the application for a
 * forced update or otherwise closes the dialog and runs the next-callback.
 */
using System;
using UnityEngine;

public class UpadateGame
{
    /// <summary>
    /// Private so an instance can only be made with all values supplied.
    /// </summary>
    private UpadateGame()
    {
    }
    /**
     * 构造
     * @param importTip 重要更新提示,如地图修改等
     * @param otherTip 其他更新提示
     * @param version	版本号
     * @param isMust	是否强制更新
     */
    public UpadateGame(string importTip, string otherTip, string version, bool isMust, UpdateGameDelegate upadateGameNow, UpdateGameDelegateNext updateGameNext)
    {
        this.ImportTip = importTip;
        this.OtherTip = otherTip;
        this.Version = version;
        this.IsMust = isMust;
        this.UpadateGameNow = upadateGameNow;
        this.UpdateGameNext = updateGameNext;
    }

    public string ImportTip { get; set; }
    public string OtherTip { get; set; }
    public string Version { get; set; }
    public bool IsMust { get; set; }
    public UpdateGameDelegate UpadateGameNow { get; set; }
    public UpdateGameDelegateNext UpdateGameNext { get; set; }
}

public delegate void UpdateGameDelegate();
public delegate void UpdateGameDelegateNext();


public class UpdateNoticeScript : MonoBehaviour
{
    public UpadateGame mUpadateGame;

    public UILabel mlblTitle;
    /// <summary>
    /// 更新说明内容
    /// </summary>
    public UILabel mlblContent;
    /// <summary>
    /// 退出按钮
    /// </summary>
    public GameObject mBtnCancle;
    /// <summary>
    /// 更新按钮
    /// </summary>
    public GameObject mBtnUpdate;

    /// <summary>
    /// 初始化
    /// </summary>
    public void Init()
    {
        // Without data the labels and buttons are left untouched.
        if (mUpadateGame == null)
        {
            return;
        }

        mlblTitle.text = "更新至" + mUpadateGame.Version;
        mlblContent.text = mUpadateGame.ImportTip;

        UIEventListener.Get(mBtnUpdate).onClick = GotoUpdateGame;
        if (mUpadateGame.IsMust)
        {
            this.mBtnCancle.GetComponentInChildren<UILabel>().text = "退出";
            UIEventListener.Get(mBtnCancle).onClick = Exit;
        }
        else
        {
            this.mBtnCancle.GetComponentInChildren<UILabel>().text = "下一次";
            UIEventListener.Get(mBtnCancle).onClick = Back;
        }
    }

    void GotoUpdateGame(GameObject go)
    {
        if (mUpadateGame.UpadateGameNow != null)
        {
            mUpadateGame.UpadateGameNow();
        }
        // The dialog's parent object is destroyed, so the script expects to sit one level under
        // the dialog root.
        Destroy(this.transform.parent.gameObject);
    }

    void Back(GameObject go)
    {
        // Unity defers Destroy to the end of the frame, so the callback still runs while the
        // dialog exists.
        Destroy(this.transform.parent.gameObject);
        if (mUpadateGame.UpdateGameNext != null)
        {
            mUpadateGame.UpdateGameNext();
        }
    }

    private void Exit(GameObject go)
    {
        Application.Quit();
    }

    void OnGUI()
    {
        if (Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.Home))
        {
            return;
        }
    }



    

}
