/*
 * Holds the state of the CSakaba scene component between frames and prepares the scene once in
 * Start. The short, float and string fields carry selection, input, scroll, ranking-effect and
 * party bookkeeping from frame to frame. The Vector2 fields and the eight-float arrays fix where
 * labels and buttons sit. Start caps the frame rate and builds the databases only while
 * KDB.UDBReadSW is zero. It then finds scene objects by name to set cameras, audio and the
 * wireframe look, lays out text and buttons, has the Script_Itiran, Script_Sozai, Script_Rank and
 * Script_SujiBan objects place their headers before filling the matching buttons, and finally
 * picks the tutorial entry value and the first-visit help.
 */
using UnityEngine;

public partial class CSakaba : MonoBehaviour {
private short CtrlSW;
private short CtrlSWSv;		// 前フレームのスイッチによる停止を記憶する
private short EnterSW;		// 入ったポイントを記憶する
private short EnterCnt;
private short ErrorSW;		// エラー（金足りない・満員・状態異常の人がいる等）
private short NowPtIDSv;	// 前フレームのパーティIDを記憶する
private float CsrSv;		// 直前のカーソル位置を記憶する
private short Camera1Sv;	// 大魔術師以外が入場の場合＝１
private short Camera2Sv;	// 上記フェードアウト用のカウント

private short Inkey;
private float TwTime;

private short wRnkCnt;		// ランクエフェクトのカウント
private short wRnk1st;		// １位の得票点
private short wRnk2nd;		// ２位の得票点
private short wRnkCSV;		// 一セットでの光の記録
private short wRnkEffCnt;	// 一人ごとのエフェクトカウント
/// <summary>
/// Both effect arrays have exactly ten slots, so any index written into them must stay within 0 to
/// 9.
/// </summary>
private short[] wRnkEffY1 = new short[10];	// エフェクトの光１
private short[] wRnkEffY2 = new short[10];	// エフェクトの光２
private short wkNameFocus;					// テキストフォーカス判定
private string wkNameArea = string.Empty;					// クリック地点
private string wkNameArea1 = string.Empty;					// 直前まで押していたクリック地点
private short wkNamePushE;					// クリックしている時間
/// <summary>
/// Starts true and is cleared in Start only on Android and iPhone players, so on every other
/// platform it stays true.
/// </summary>
private bool mouseSW = true;

private float ySiten;
private float ySyuten;
private float yMoveByo;
private short yMoveSw;
private short HnListLen;
private short HnListPos;
private short HnListBun;
private string HnListSnd;
/// <summary>
/// Unlike most arrays in this class, this one and the three string arrays below have no
/// initializer, so they stay null until assigned, and reading or indexing them earlier throws.
/// </summary>
private string[] HnListStr;
private float xSiten;		// 左スクロール開始位置
private float xSyuten;		// 右スクロール終了位置
private float xMove;		// スクロール移動カウント

//★武器防具識別フラグ
private string[] LItIDSpt;
private string[] LSkIDSpt;
private string[] LPcIDSpt;
private short LListMot;		// 最初の品目を記憶する
private short LMgcKeit;		// 魔術師か魔術見習いか、判定する

private short SkPTID;		// パーティID
private short SkPTIx;		// 編成番号
private short SkPC01;		// 各メンバーの冒険者番号
private short SkPC02;
private short SkPC03;
private short SkPC04;
private short SkPC05;
private short SkPC06;
private short SkPC01FB;		// 上記のバックアップ用
private short SkPC02FB;
private short SkPC03FB;
private short SkPC04FB;
private short SkPC05FB;
private short SkPC06FB;
private string SkPTName = string.Empty;	// パーティ名
private short SkPTSeik;		// スイッチ　０＝開始済　１＝探索中　２＝採集中
private short SbPC01;		// 総魔力制限で待機になった人
private short SbPC02;
private short SbPC03;
private short SbPC04;
private short SbPC05;
private short SbPC06;
private short SbPC01FB;		// 上記のバックアップ用
private short SbPC02FB;
private short SbPC03FB;
private short SbPC04FB;
private short SbPC05FB;
private short SbPC06FB;
private short SbPTSeik;		// スイッチ　０＝開始前　１＝探索中　２＝採集中
private short SbTanto1;		// 管理を担当するパーティのID
private short SbTanto2;		// 上記、探索⇔採集用

private short TsyRnkPC;		// ドーン杯受賞冒険者　ランクの数字
private short TsyRnkPCID;	// ドーン杯受賞冒険者　識別
private short TsyHiSID;		// ドーン杯繰返し　識別
private string TsyInsKin = string.Empty;	// 記帳文

private float InpHor1;
private float InpHor2;
private float InpVtc1;
private float InpVtc2;
private float InpWhl;
private float InpWhlUpDw;

/// <summary>
/// The two points at x 480 sit one above the other at y 410 and 430, and the pair at x 360 and 600
/// share y 295, alongside ErrBty and ErrBtn, which share y 305 and differ only at 275 and 515.
/// </summary>
private Vector2 ErrTP = new Vector2(480f, 410f);
private Vector2 ErrTP1 = new Vector2(480f, 430f);
private Vector2 ErrTPy = new Vector2(360f, 295f);
private Vector2 ErrTPn = new Vector2(600f, 295f);
/// <summary>
/// These two-entry arrays start with both Vector2 values at zero and hold nothing until other
/// members write into them.
/// </summary>
private Vector2[] xCnPos = new Vector2[2];
private Vector2[] xBfPos = new Vector2[2];
private Vector2[] xAtPos = new Vector2[2];

/// <summary>
/// Gtp01T to Gtp08T form two columns at x 375 and 585, stepping down 80 per row from 540 to 300;
/// Gtp00T sits above them on the center line x 480.
/// </summary>
private Vector2 Gtp00T = new Vector2( 480f, 613f);
private Vector2 Gtp01T = new Vector2( 375f, 540f);
private Vector2 Gtp02T = new Vector2( 375f, 460f);
private Vector2 Gtp03T = new Vector2( 375f, 380f);
private Vector2 Gtp04T = new Vector2( 585f, 540f);
private Vector2 Gtp05T = new Vector2( 585f, 460f);
private Vector2 Gtp06T = new Vector2( 585f, 380f);
private Vector2 Gtp07T = new Vector2( 375f, 300f);
private Vector2 Gtp08T = new Vector2( 585f, 300f);

private Vector2 GpTnt1 = new Vector2( 480f, 505f);
private Vector2 GpTnt2 = new Vector2( 395f, 420f);
private Vector2 GpTnt3 = new Vector2( 395f, 340f);
private Vector2 GpTnt4 = new Vector2( 565f, 420f);
private Vector2 GpTnt5 = new Vector2( 565f, 340f);

private Vector2 GtpNm1 = new Vector2( 480f, 565f);
private Vector2 GtpNm2 = new Vector2( 390f, 392f);
private Vector2 GtpNm3 = new Vector2( 570f, 392f);

private Vector2 GMgc01 = new Vector2( 480f, 500f);
private Vector2 GMgc02 = new Vector2( 375f, 420f);
private Vector2 GMgc03 = new Vector2( 375f, 340f);
private Vector2 GMgc04 = new Vector2( 585f, 420f);
private Vector2 GMgc05 = new Vector2( 585f, 340f);

/// <summary>
/// The Pr column sits at x 630 and the Pl column at x 325, with rows stepping down 80 from 548.
/// </summary>
private Vector2 Gtp11Pr = new Vector2( 630f, 548f);
private Vector2 Gtp12Pr = new Vector2( 630f, 468f);
private Vector2 Gtp13Pr = new Vector2( 630f, 388f);
private Vector2 Gtp14Pr = new Vector2( 630f, 308f);
private Vector2 Gtp15Pr = new Vector2( 630f, 228f);
private Vector2 Gtp16Pr = new Vector2( 630f, 148f);
private Vector2 Gtp17Pr = new Vector2( 630f, 64f);

private Vector2 Gtp11Pl = new Vector2( 325f, 548f);
private Vector2 Gtp12Pl = new Vector2( 325f, 468f);
private Vector2 Gtp13Pl = new Vector2( 325f, 388f);
private Vector2 Gtp14Pl = new Vector2( 325f, 308f);
private Vector2 Gtp15Pl = new Vector2( 325f, 228f);
private Vector2 Gtp16Pl = new Vector2( 325f, 148f);
private Vector2 Gtp17Pl = new Vector2( 325f, 60f);

private Vector2 GSokT1 = new Vector2( 480f, 500f);
private Vector2 GSokT2 = new Vector2( 480f, 420f);
private Vector2 GSokT3 = new Vector2( 480f, 340f);

private Vector2 GSokP1 = new Vector2( 480f, 545f);
private Vector2 GSokP2 = new Vector2( 480f, 465f);
private Vector2 GSokP3 = new Vector2( 480f, 385f);
private Vector2 GSokP4 = new Vector2( 480f, 305f);
private Vector2 GSokP5 = new Vector2( 480f, 225f);
private Vector2 GSokP6 = new Vector2( 480f, 145f);
private Vector2 GSokP7 = new Vector2( 480f, 65f);

private Vector2 GSokA1 = new Vector2( 480f, 500f);
private Vector2 GSokA2 = new Vector2( 480f, 385f);
private Vector2 GSokA3 = new Vector2( 480f, 305f);
private Vector2 GSokA4 = new Vector2( 480f, 225f);
private Vector2 GSokA5 = new Vector2( 480f, 145f);
private Vector2 GSokA6 = new Vector2( 480f, 65f );

private Vector2 GSokB2 = new Vector2( 375f, 385f);
private Vector2 GSokB3 = new Vector2( 375f, 305f);
private Vector2 GSokB4 = new Vector2( 375f, 225f);
private Vector2 GSokB5 = new Vector2( 585f, 385f);
private Vector2 GSokB6 = new Vector2( 585f, 305f);
private Vector2 GSokB7 = new Vector2( 585f, 225f);

private Vector2 GNmLbl = new Vector2( 484f, 208f);
private Vector2 GNm1Ps = new Vector2( 484f, 178f);
private Vector2 GNm2Ps = new Vector2( 484f, 152f);
private Vector2 GNm3Ps = new Vector2( 484f, 126f);
private Vector2 GNm4Ps = new Vector2( 484f, 100f);
private Vector2 GNm5Ps = new Vector2( 484f, 74f);
private Vector2 GNm6Ps = new Vector2( 484f, 48f);

/// <summary>
/// Each of these arrays sets only its first four values, and the last four start at zero. Btp01T to
/// Btp08T share 210 and 80 as their third and fourth values and place their first two on a grid of
/// 270 or 480 by 60, 140, 220 or 300. Start passes each of them, plus EzySta and HikPos, to
/// CPositionSet.GUIButtonPositionSetting.
/// </summary>
private float[] Btp01T = new float[] { 270.0f,  60.0f, 210.0f, 80.0f, 0, 0, 0, 0 };
private float[] Btp02T = new float[] { 270.0f, 140.0f, 210.0f, 80.0f, 0, 0, 0, 0 };
private float[] Btp03T = new float[] { 270.0f, 220.0f, 210.0f, 80.0f, 0, 0, 0, 0 };
private float[] Btp04T = new float[] { 480.0f,  60.0f, 210.0f, 80.0f, 0, 0, 0, 0 };
private float[] Btp05T = new float[] { 480.0f, 140.0f, 210.0f, 80.0f, 0, 0, 0, 0 };
private float[] Btp06T = new float[] { 480.0f, 220.0f, 210.0f, 80.0f, 0, 0, 0, 0 };
private float[] Btp07T = new float[] { 270.0f, 300.0f, 210.0f, 80.0f, 0, 0, 0, 0 };
private float[] Btp08T = new float[] { 480.0f, 300.0f, 210.0f, 80.0f, 0, 0, 0, 0 };
private float[] EzySta = new float[] { 175.0f, 425.0f, 610.0f, 200.0f, 0, 0, 0, 0 };
private float[] HikPos = new float[] { 175.0f,  30.0f, 610.0f, 385.0f, 0, 0, 0, 0 };

private float[] BPnm1p = new float[] { 380.0f, 140.0f, 285.0f, 80.0f, 0, 0, 0, 0 };
private float[] BPnm2p = new float[] { 305.0f, 220.0f, 170.0f, 80.0f, 0, 0, 0, 0 };
private float[] BPnm3p = new float[] { 485.0f, 220.0f, 170.0f, 80.0f, 0, 0, 0, 0 };
private float[] BMgc01 = new float[] { 270.0f, 180.0f, 210.0f, 80.0f, 0, 0, 0, 0 };
private float[] BMgc02 = new float[] { 270.0f, 260.0f, 210.0f, 80.0f, 0, 0, 0, 0 };
private float[] BMgc03 = new float[] { 480.0f, 180.0f, 210.0f, 80.0f, 0, 0, 0, 0 };
private float[] BMgc04 = new float[] { 480.0f, 260.0f, 210.0f, 80.0f, 0, 0, 0, 0 };

private float[] Bp11Pr = new float[] { 490.0f, 55.0f, 280.0f, 80.0f, 0, 0, 0, 0 };
private float[] Bp12Pr = new float[] { 490.0f, 135.0f, 280.0f, 80.0f, 0, 0, 0, 0 };
private float[] Bp13Pr = new float[] { 490.0f, 215.0f, 280.0f, 80.0f, 0, 0, 0, 0 };
private float[] Bp14Pr = new float[] { 490.0f, 295.0f, 280.0f, 80.0f, 0, 0, 0, 0 };
private float[] Bp15Pr = new float[] { 490.0f, 375.0f, 280.0f, 80.0f, 0, 0, 0, 0 };
private float[] Bp16Pr = new float[] { 490.0f, 455.0f, 280.0f, 80.0f, 0, 0, 0, 0 };
private float[] Bp17Pr = new float[] { 490.0f, 535.0f, 280.0f, 80.0f, 0, 0, 0, 0 };

private float[] Bp11Pl = new float[] { 185.0f, 55.0f, 280.0f, 80.0f, 0, 0, 0, 0 };
private float[] Bp12Pl = new float[] { 185.0f, 135.0f, 280.0f, 80.0f, 0, 0, 0, 0 };
private float[] Bp13Pl = new float[] { 185.0f, 215.0f, 280.0f, 80.0f, 0, 0, 0, 0 };
private float[] Bp14Pl = new float[] { 185.0f, 295.0f, 280.0f, 80.0f, 0, 0, 0, 0 };
private float[] Bp15Pl = new float[] { 185.0f, 375.0f, 280.0f, 80.0f, 0, 0, 0, 0 };
private float[] Bp16Pl = new float[] { 185.0f, 455.0f, 280.0f, 80.0f, 0, 0, 0, 0 };
private float[] Bp17Pl = new float[] { 185.0f, 535.0f, 280.0f, 80.0f, 0, 0, 0, 0 };

private float[] BSokT1 = new float[] { 300.0f, 100.0f, 360.0f, 80.0f, 0, 0, 0, 0 };
private float[] BSokT2 = new float[] { 300.0f, 180.0f, 360.0f, 80.0f, 0, 0, 0, 0 };
private float[] BSokT3 = new float[] { 300.0f, 260.0f, 360.0f, 80.0f, 0, 0, 0, 0 };
private float[] BSokP1 = new float[] { 270.0f,  55.0f, 420.0f, 80.0f, 0, 0, 0, 0 };
private float[] BSokP2 = new float[] { 270.0f, 135.0f, 420.0f, 80.0f, 0, 0, 0, 0 };
private float[] BSokP3 = new float[] { 270.0f, 215.0f, 420.0f, 80.0f, 0, 0, 0, 0 };
private float[] BSokP4 = new float[] { 270.0f, 295.0f, 420.0f, 80.0f, 0, 0, 0, 0 };
private float[] BSokP5 = new float[] { 270.0f, 375.0f, 420.0f, 80.0f, 0, 0, 0, 0 };
private float[] BSokP6 = new float[] { 270.0f, 455.0f, 420.0f, 80.0f, 0, 0, 0, 0 };
private float[] BSokP7 = new float[] { 270.0f, 535.0f, 420.0f, 80.0f, 0, 0, 0, 0 };
private float[] BSokA1 = new float[] { 270.0f, 215.0f, 420.0f, 80.0f, 0, 0, 0, 0 };
private float[] BSokA2 = new float[] { 270.0f, 295.0f, 420.0f, 80.0f, 0, 0, 0, 0 };
private float[] BSokA3 = new float[] { 270.0f, 375.0f, 420.0f, 80.0f, 0, 0, 0, 0 };
private float[] BSokA4 = new float[] { 270.0f, 455.0f, 420.0f, 80.0f, 0, 0, 0, 0 };
private float[] BSokA5 = new float[] { 270.0f, 535.0f, 420.0f, 80.0f, 0, 0, 0, 0 };
private float[] BSokB1 = new float[] { 270.0f, 215.0f, 210.0f, 80.0f, 0, 0, 0, 0 };
private float[] BSokB2 = new float[] { 270.0f, 295.0f, 210.0f, 80.0f, 0, 0, 0, 0 };
private float[] BSokB3 = new float[] { 270.0f, 375.0f, 210.0f, 80.0f, 0, 0, 0, 0 };
private float[] BSokB4 = new float[] { 480.0f, 215.0f, 210.0f, 80.0f, 0, 0, 0, 0 };
private float[] BSokB5 = new float[] { 480.0f, 295.0f, 210.0f, 80.0f, 0, 0, 0, 0 };
private float[] BSokB6 = new float[] { 480.0f, 375.0f, 210.0f, 80.0f, 0, 0, 0, 0 };

/// <summary>
/// None of these arrays is filled here: all eight slots start at zero and hold no layout until
/// other members write into them.
/// </summary>
private float[] BLst01 = new float[8];
private float[] BLst02 = new float[8];
private float[] BLst03 = new float[8];
private float[] BLst04 = new float[8];
private float[] BLst05 = new float[8];
private float[] BLst06 = new float[8];
private float[] BLsb1L = new float[8];
private float[] BLsb1R = new float[8];
private float[] BLsb2L = new float[8];
private float[] BLsb2R = new float[8];
private float[] BLsb3L = new float[8];
private float[] BLsb3R = new float[8];
private float[] BLsb4L = new float[8];
private float[] BLsb4R = new float[8];
private float[] BLsb5L = new float[8];
private float[] BLsb5R = new float[8];
private float[] BLstRt = new float[8];
private float[] BLstS1 = new float[8];
private float[] BLstS2 = new float[8];
private float[] BLstS3 = new float[8];
private float[] BLsEL1 = new float[8];
private float[] BLsEL2 = new float[8];
private float[] BLsEL3 = new float[8];
private float[] BLsER1 = new float[8];
private float[] BLsER2 = new float[8];
private float[] BLsER3 = new float[8];
private float[] BSsj00 = new float[8];
private float[] BSsj01 = new float[8];
private float[] BSsj02 = new float[8];
private float[] BSsj03 = new float[8];
private float[] BSsj04 = new float[8];
private float[] BSsj05 = new float[8];
private float[] BSsj06 = new float[8];
private float[] BSsj07 = new float[8];
private float[] BSsj08 = new float[8];
private float[] BSsj09 = new float[8];
private float[] BSsj10 = new float[8];
private float[] BSsj11 = new float[8];
private float[] BSsj12 = new float[8];
private float[] BSsj13 = new float[8];
private float[] BSsj14 = new float[8];
private float[] Bsz01B = new float[8];
private float[] Bsz02B = new float[8];
private float[] Bsz03B = new float[8];
private float[] Bsz04B = new float[8];
private float[] Bsz05B = new float[8];
private float[] Bsz06B = new float[8];
private float[] Bsz07B = new float[8];
private float[] Bsz08B = new float[8];
private float[] Bsz09B = new float[8];
private float[] BRnk1L = new float[8];
private float[] BRnk1M = new float[8];
private float[] BRnk1N = new float[8];
private float[] BRnk1T = new float[8];
private float[] BRnk2L = new float[8];
private float[] BRnk2M = new float[8];
private float[] BRnk2N = new float[8];
private float[] BRnk2T = new float[8];
private float[] BRnk3L = new float[8];
private float[] BRnk3M = new float[8];
private float[] BRnk3N = new float[8];
private float[] BRnk3T = new float[8];
private float[] BRnk4L = new float[8];
private float[] BRnk4M = new float[8];
private float[] BRnk4N = new float[8];
private float[] BRnk4T = new float[8];
private float[] BRnk5L = new float[8];
private float[] BRnk5M = new float[8];
private float[] BRnk5N = new float[8];
private float[] BRnk5T = new float[8];
private float[] BRnk6L = new float[8];
private float[] BRnk6M = new float[8];
private float[] BRnk6N = new float[8];
private float[] BRnk6T = new float[8];
private float[] BRnRet = new float[8];
private float[] BRnk1G = new float[8];
private float[] BRnk2G = new float[8];
private float[] BRnk3G = new float[8];
private float[] BRnk4G = new float[8];
private float[] BRnk5G = new float[8];
private float[] BRnk6G = new float[8];
private float[] BpTnt1 = new float[8];
private float[] BpTnt2 = new float[8];
private float[] BpTnt3 = new float[8];
private float[] BpTnt4 = new float[8];

private float[] ErrBty = new float[] { 275.0f, 305.0f, 170.0f, 80.0f, 0, 0, 0, 0 };
private float[] ErrBtn = new float[] { 515.0f, 305.0f, 170.0f, 80.0f, 0, 0, 0, 0 };

/// <summary>
/// The two arrays hold the same values but are separate objects, so writing into one leaves the
/// other unchanged.
/// </summary>
private float[] CllSLx = new float[] { 185.0f, 118.0f, 580.0f, 400.0f, 0, 0, 0, 0 };
private float[] CllSLy = new float[] { 185.0f, 118.0f, 580.0f, 400.0f, 0, 0, 0, 0 };

/// <summary>
/// Public GUIStyle fields are set up through the Unity inspector. Start then overwrites NonSty's
/// font and size, while AndSty is not touched in Start.
/// </summary>
public GUIStyle NonSty;
public GUIStyle AndSty;

/// <summary>
/// Adding the char '\n' to a string appends a newline character rather than its numeric code,
/// because the left operand is already a string. Each message therefore gets a blank line between
/// its two parts.
/// </summary>
string sMsg01 = "＊稼働中の冒険者はいません＊" + '\n' + '\n' + " 　「もう酔いましたか？」";
string sMsg02 = "＊待機中の冒険者はいません＊" + '\n' + '\n' + " 　「もう酔いましたか？」";
string sMsg03 = "＊パーティに参加できる冒険者はいません＊" + '\n' + '\n' + "　「皆さん、出払っているようですね。」";
string sMsg04 = "＊操作中のパーティは酒場で待機します＊" + '\n' + '\n' + " 　　　　「お疲れ様でした。」";
string sMsg05 = "＊操作中のパーティを解散しました＊" + '\n' + '\n' + "　　　 「お疲れ様でした。」";
string sMsg06 = "＊パーティがありません＊" + '\n' + '\n' + " 「もう酔いましたか？」";
string sMsg07 = " ＊待機中のパーティは存在しません＊" + '\n' + '\n' + "「皆さん、出払っているようですね。」";
string sMsg08 = "＊パーティを解散しました＊" + '\n' + '\n' + " 　「お疲れ様でした。」";
string sMsg09 = "＊操作中のパーティが必要です＊" + '\n' + '\n' + " 　　「なにをしようと？」";
string sMsg10 = "＊パーティは６人までです＊" + '\n' + '\n' + " 「定員オーバーですよ？」";
string sMsg11 = "＊状態異常者はセンド寺院へ移送します＊" + '\n' + '\n' + " 　　　「具合が悪そうですよ？」";
string sMsg12 = "　＊パーティ名を空白には出来ません＊" + '\n' + '\n' + "「もう一度お名前をお聞かせください。」";
string sMsg13 = " ＊同じパーティ名が登録されています＊" + '\n' + '\n' + "「もう一度お名前をお聞かせください。」";
string sMsg14 = "＊預けている道具はありません＊" + '\n' + '\n' + "　　「もう酔いましたか？」";
string sMsg15 = " ＊魔法を修得する冒険者が必要です＊" + '\n' + '\n' + "「先にパーティを組んだらどうです？」";
string sMsg16 = "＊呪文書がありません＊" + '\n' + '\n' + " 「何を覚えようと？」";
string sMsg17 = "　＊操作中のパーティを解散しました＊" + '\n' + "＊状態異常者はセンド寺院へ移送します＊" + '\n' + '\n' + "　　　　「お疲れ様でした。」";
/// <summary>
/// These two hold only closing fragments ending in ＊ with no opening ＊, unlike the full messages
/// around them, so they read as complete only after other text.
/// </summary>
string sMsg31 = "を修得しました＊";
string sMsg32 = "は既に覚えています＊";
string sMsg18 = "　　　＊パーティを解散しました＊" + '\n' + "＊状態異常者はセンド寺院へ移送します＊" + '\n' + '\n' + "　　　　「お疲れ様でした。」";
string sMsg19 = "＊パーティに行動できる冒険者がいません＊" + '\n' + "＊状態異常者はセンド寺院へ移送します＊" + '\n' + '\n' + "　　　　「お疲れ様でした。」";

//▼初期化------------------------------------------------------------------------------
private void Start () {	
	// Unity ignores Application.targetFrameRate while vSyncCount is nonzero, so vSync must be
	// turned off for the 60-frame cap below to take effect.
	QualitySettings.vSyncCount = 0;				// 垂直リフレッシュ待ち
	Application.targetFrameRate = 60;			// フレーム数の上限設定
		
	// The four builders run in this fixed order and only while the flag is zero. Start itself
	// never changes KDB.UDBReadSW.
	if( KDB.UDBReadSW == 0 ) {					// リソースチェック
		UDBCreate.UDBCreateSect();				// ゲーム全体データベース作成
		KDBInput.KDBInputSect();				// 共通データベース作成
		KDBInput.LDBInputSect();				// 統計データベース作成
		CDBInput.CDBInputSect();				// キャラクタベース作成
	}
	
	// GameObject.Find returns null when no active object has the name, so each of these lookups
	// throws unless the named object exists and is active in the scene.
	GameObject.Find( "ErrCamera" ).camera.enabled = false;		// エラーカメラ下げる
	GameObject.Find( "HelpCamera" ).camera.enabled = false;		// ヘルプカメラ下げる
	GameObject.Find( "BackScreen" ).transform.localScale = new Vector3( 9000.0f, 9000.0f, 10.0f ); // 裏画面
	// The lookup matches the name Unity gives an instantiated copy, so it finds the music player
	// only if such a clone is active in the scene when Start runs.
	GameObject.Find( "BGMKanri(Clone)" ).audio.clip = KDB.BGM03;
	GameObject.Find( "BGMKanri(Clone)" ).audio.volume = KDB.VolumeBGM;			// 音量調節
	GameObject.Find( "SEPlayer" ).audio.volume = KDB.VolumeSE;					// SE音量
		
	// UDB is reached through its type name, so this reset of index 3 in the shared work area is
	// seen by every other script that reads it.
	UDB.wkArea.wkAreaInt[ 3 ] = 0; 
	// When KDB.BGMKeizoku is nonzero, the clip and volume are still set above, but Play is not
	// called here.
	if( KDB.BGMKeizoku == 0 ) { GameObject.Find( "BGMKanri(Clone)" ).audio.Play(); }
	if( KDB.WireFrameSW == 1 ) {
		// Resources.Load returns null for a missing asset, and the as-cast also gives null for an
		// asset of another type, so a bad path leaves the background with a null material.
		GameObject.Find( "SakabaHaikei" ).renderer.material
		= Resources.Load( "Kabe/BlackOnly", typeof( Material ) ) as Material;
	}

//	==draw lineをチェック===================================================
	if( KDB.WireFrameSW == 1 ) { GameObject.Find( "SakabaWakuHB" ).renderer.enabled = false; }
	// The three wireframe checks test the same flag, so the material swap, the hidden frame and
	// the cleared text always happen together.
	if( KDB.WireFrameSW == 1 ) { GameObject.Find("HaikText").guiText.text = string.Empty; }
	
	// Only these two platforms clear mouseSW, so any other runtime keeps the field initializer's
	// true.
	if( Application.platform == RuntimePlatform.Android ) mouseSW = false;
	if( Application.platform == RuntimePlatform.IPhonePlayer ) mouseSW = false;

// === 表示実数値を作る ==================================================
// ここより上は起動と同時。下は酒場突入に伴う
	CRan.SeedChange();													// ランダム処理調整

	// Text and key-frame positions are set before the buttons, and the button arrays are laid out
	// before ObjSet and the list scripts run.
	CPositionSet.GUItextPositionSetting();											// テキスト・初期化 
	CPositionSet.KeyImagePositionSetting();											// 四角枠・初期化 
	// Arrays are passed by reference, so any values GUIButtonPositionSetting writes into these
	// fields stay in them for later frames.
	CPositionSet.GUIButtonPositionSetting( Btp01T , 0.0f );
	CPositionSet.GUIButtonPositionSetting( Btp02T , 0.0f );
	CPositionSet.GUIButtonPositionSetting( Btp03T , 0.0f );
	CPositionSet.GUIButtonPositionSetting( Btp04T , 0.0f );
	CPositionSet.GUIButtonPositionSetting( Btp05T , 0.0f );
	CPositionSet.GUIButtonPositionSetting( Btp06T , 0.0f );
	CPositionSet.GUIButtonPositionSetting( Btp07T , 0.0f );
	CPositionSet.GUIButtonPositionSetting( Btp08T , 0.0f );
	CPositionSet.GUIButtonPositionSetting( EzySta , 0.0f );							// 四角枠・初期化 
	CPositionSet.GUIButtonPositionSetting( HikPos , 0.0f );							// 四角枠・初期化 

	ObjSet( 2 );																	// 表示切り替え 
	GameObject.Find( "Gui09B" ).guiText.text = "";
	// The two checks cover both values of the bool, so Gui08B always gets the same label and only
	// Gui07B depends on FreeMode.
	if( UDB.FreeMode == false ) {
		GameObject.Find( "Gui07B" ).guiText.text = "チャット";
		GameObject.Find( "Gui08B" ).guiText.text = "街へ戻る";
	}
	if( UDB.FreeMode == true ) {
		GameObject.Find( "Gui08B" ).guiText.text = "街へ戻る";
		GameObject.Find( "Gui07B" ).guiText.text = "──────";
		// Only the FreeMode branch recolors Gui07B, using KDB.Iro[4]. The other branch sets no
		// color, so the label keeps whatever color its material already has.
		GameObject.Find( "Gui07B" ).guiText.material.color = KDB.Iro[ 4 ];
	}
	
	// SendMessage calls the named method on the target object immediately. With its default
	// options it logs an error if no component has that method. Each header call finishes before
	// the ButtonSet call that follows it.
	GameObject.Find( "Script_EzyStatus" ).SendMessage( "CEzyStDisp" );				// 冒険者一覧 見出し
	GameObject.Find( "Script_Itiran" ).SendMessage( "ItiranButtonPos" );			// 冒険者一覧 見出し
	ButtonSetItiran();																// 冒険者一覧 選択アイテム・ボタン
	GameObject.Find( "Script_Sozai" ).SendMessage( "SozaiHyoButtonPos" );			// 採取表 見出し
	ButtonSetSozai();																// 採取表 選択アイテム・ボタン
	GameObject.Find( "Script_Rank" ).SendMessage( "RankButtonPos" );				// ランキング 見出し
	ButtonSetRank();																// ランキング 選択アイテム・ボタン
	GameObject.Find( "Script_SujiBan" ).SendMessage( "SujiBanButtonPos" );			// 数独 見出し
	ButtonSetSujiBan();																// 数独 選択アイテム・ボタン
	ButtonSLDPosSet();																// スライダー

// ＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝ チュートリアル突入 初回のみ
	if( UDB.Matagi.ID == 23 ) { EnterSW = -12; }
	// IDs 23 and 25 both give -12, 27 gives 301 and 31 gives 303. Any other ID leaves EnterSW
	// unchanged, which is 0 on a fresh component.
	if( UDB.Matagi.ID == 25 ) { EnterSW = -12; }
	if( UDB.Matagi.ID == 27 ) { EnterSW = 301; }
	if( UDB.Matagi.ID == 31 ) { EnterSW = 303; }
	// The font comes from the FontSize18 object's guiText, so that object must exist and be active
	// before NonSty can be set up.
	NonSty.font		= GameObject.Find( "FontSize18" ).guiText.font;
	// The float from GUItextFontSizeGet is truncated toward zero by the int cast, so a value of
	// 18.9 becomes a font size of 18.
	NonSty.fontSize	= (int)CPositionSet.GUItextFontSizeGet( 0 );
	   
	// Because switch 82 is set to 1 inside the block, help guidance is started only on the first
	// entry for as long as that stored value stays 1.
	if( CDB.CDB50ETC.SW[ 82 ] == 0 ) {												// ★初めて酒場に入ったら
		CDB.CDB50ETC.SW[ 82 ] = 1;													// ☆スイッチをセット
		KDB.HelpYudoSW = 1;															// ヘルプ導入切り替えスイッチ
		CPositionSet.HelpYudoTenmetu();												// ヘルプ 点滅処理 開始
	}
	}

}
