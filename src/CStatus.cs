using UnityEngine;

public partial class CStatus : MonoBehaviour
{
    /// <summary>
    /// Public GUIStyle fields are serialized by Unity, so their values can be set in the Inspector
    /// and saved with the scene or prefab.
    /// </summary>
    public GUIStyle NonSty, AndSty;
    /// <summary>
    /// Private fields are not serialized by Unity, so every instance starts with these at zero.
    /// </summary>
    private short CtrlSW;
    private short EnterSW;
    private short EnterCnt;
    private short ErrorSW;
    private short UseKeng;
    private short Inkey;
    private short ChkBox;
    private short KeyBoardSW;
    private float TwTime;
    short wkUItmID;
    short wkUItmSk;
    short wkUItmSb;
    short wkSjPos;
    short wkSjIx;
    short wkSziSik;
    short wkCtrlSv;
    short wkWatSob;
    short wkSokSob;
    short wkTnt2ID;
    short wkTnt2Ps;
    short wkMoraID;
    short wkMoraPs;
    short zSkTbIx;
    float ySiten;
    float ySyuten;
    float yMoveByo;
    short yMoveSw;
    short MgSyubetu;
    short MgListLen;
    short MgListPos;
    /// <summary>
    /// The strings and arrays start null, not empty, until assigned.
    /// </summary>
    string MgListSnd;
    string[] MgListStr;
    float xSiten;
    float xSyuten;
    float xMove;
    short xPcIDNx;
    short xPcIDBf;
    string[] SbHen;
    short wkNameFocus;
    short wkNamePushE;
    short wkMgcSel;
    short wkMgcID;
    short wkMgcIx;
    short wkActIx;
    short MgHenPos1;
    short MgHenPos2;
    short MgcKbn3UID;
    float InpHor1;
    float InpHor2;
    float InpVtc1;
    float InpVtc2;
    float InpWhl;
    float InpWhlUpDw;
}
