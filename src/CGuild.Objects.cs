/*
 * Lays out the guild screens and checks characters, parties and class candidates for character
 * creation. ObjSet takes a panel number and places that panel's GUIText objects and button
 * rectangles from stored position fields; panel 11 also writes the age-choice captions.
 * GuildJyoTai reduces one character's Jty01 to Jty09 flags to a single status code.
 * GuildJyoTaiParty uses that code to decide whether every member of the current party lets the
 * party be removed, and removes it if so. ClassJokeiChk scores each class against the preset stats
 * and bonus points, and each later ClassAutoSetting call shows the next scored candidate and
 * raises the input stats to its requirements.
 */
using UnityEngine;
using System;

public partial class CGuild : MonoBehaviour {

    //リソースにアクセスして初期設定を行う共通Function------------------------------------------------------------------------------------------Sta
    private void ObjSet(short OptSW) {
        // OptSW picks one panel from 1 to 11. Each branch finds its GUIText objects by scene name
        // and passes each one, with its stored position, to CPositionSet.GUItextPositionSetTantai.
        // It then places the panel's button rectangles with GUIButtonPositionSetting and an offset
        // of 0f. Any other value does nothing. GameObject.Find returns null when no active object
        // has the name, so a panel's objects must exist when its number is passed.
        if (OptSW == 1) { /*--------------------------------------------------------------------------------------Sta*/
            //GUI位置調整 テキスト右側にX間隔設定
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText01Touroku") , GUIText01Pos ); //キャラ登録=3
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText02Hyouji"  ) , GUIText02Pos ); //キャラ表示=3
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText03Sakujo"  ) , GUIText03Pos ); //キャラ削除=3
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText04DispJun" ) , GUIText04Pos ); //表示順変=3
            // GUIText04DispJun and GUIText04Henkou both belong to the fourth entry, placed with
            // GUIText04Pos and GUIText04Pos1 respectively.
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText04Henkou"  ) , GUIText04Pos1); //表示順変=3
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText05Tensyoku") , GUIText05Pos ); //職業変更=3
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText06Modoru"  ) , GUIText06Pos ); //戻る    =3

            // Panel 1 places seven texts, two of them sharing entry 04, and six buttons. Buttons
            // are placed from their BtnNNPos fields alone; no GameObject is looked up for them.
            CPositionSet.GUIButtonPositionSetting( Btn01Pos, 0f );//ボタン01
            CPositionSet.GUIButtonPositionSetting( Btn02Pos, 0f );//ボタン02
            CPositionSet.GUIButtonPositionSetting( Btn03Pos, 0f );//ボタン03
            CPositionSet.GUIButtonPositionSetting( Btn04Pos, 0f );//ボタン04
            CPositionSet.GUIButtonPositionSetting( Btn05Pos, 0f );//ボタン05
            CPositionSet.GUIButtonPositionSetting( Btn06Pos, 0f );//ボタン06
        }/*--------------------------------------------------------------------------------------------------Fin*/
        // Panel 2 is name entry: a heading text, a confirm text and a cancel text, with three
        // buttons.
        if (OptSW == 2) { /*--------------------------------------------------------------------------------------Sta*/
            //GUI位置調整 テキスト左寄せX間隔設定
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText07NameIn" )   , GUIText07Pos); //名前入力=21
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText08Enter"  )   , GUIText08Pos); //決定    =21
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText09Cancel" )   , GUIText09Pos); //キャンセル=21

            CPositionSet.GUIButtonPositionSetting( Btn07Pos, 0f );//ボタン01
            CPositionSet.GUIButtonPositionSetting( Btn08Pos, 0f );//ボタン02
            CPositionSet.GUIButtonPositionSetting( Btn09Pos, 0f );//ボタン03
        }/*--------------------------------------------------------------------------------------------------Fin*/
        // GUIText10SzkIn is a heading. The eleven texts from GUIText11HMN through GUIText21Modoru
        // are matched in count by the eleven buttons Btn10Pos to Btn20Pos.
        if (OptSW == 3) { /*--------------------------------------------------------------------------------------Sta*/
            //GUI位置調整 テキスト右寄せX間隔設定
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText10SzkIn") , GUIText10Pos); //種族入力情報
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText11HMN"  ) , GUIText11Pos); //種族=3
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText12ELF"  ) , GUIText12Pos); //種族=3
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText13HEL"  ) , GUIText13Pos); //種族=3
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText14DEL"  ) , GUIText14Pos); //種族=3
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText15DWF"  ) , GUIText15Pos); //種族=3
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText16GMN"  ) , GUIText16Pos); //種族=3
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText17LIL"  ) , GUIText17Pos); //種族=3
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText18WBT"  ) , GUIText18Pos); //種族=3
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText19FAE"  ) , GUIText19Pos); //種族=3
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText20LMN"  ) , GUIText20Pos); //種族=3
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText21Modoru"), GUIText21Pos); //戻る  =3

            CPositionSet.GUIButtonPositionSetting( Btn10Pos, 0f );//ボタン01
            CPositionSet.GUIButtonPositionSetting( Btn11Pos, 0f );//ボタン02
            CPositionSet.GUIButtonPositionSetting( Btn12Pos, 0f );//ボタン03
            CPositionSet.GUIButtonPositionSetting( Btn13Pos, 0f );//ボタン04
            CPositionSet.GUIButtonPositionSetting( Btn14Pos, 0f );//ボタン05
            CPositionSet.GUIButtonPositionSetting( Btn15Pos, 0f );//ボタン06
            CPositionSet.GUIButtonPositionSetting( Btn16Pos, 0f );//ボタン07
            CPositionSet.GUIButtonPositionSetting( Btn17Pos, 0f );//ボタン08
            CPositionSet.GUIButtonPositionSetting( Btn18Pos, 0f );//ボタン09
            CPositionSet.GUIButtonPositionSetting( Btn19Pos, 0f );//ボタン10
            CPositionSet.GUIButtonPositionSetting( Btn20Pos, 0f );//ボタン11
        }/*--------------------------------------------------------------------------------------------------Fin*/
        // Panel 4 places a heading and three choices, with three buttons.
        if (OptSW == 4) { /*--------------------------------------------------------------------------------------Sta*/
            //GUI位置調整 テキスト参考
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText22SeibetuIn"), GUIText22Pos); //性別情報入力
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText23male"     ), GUIText23Pos);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText24female"   ), GUIText24Pos);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText25Modoru"   ), GUIText25Pos);

            CPositionSet.GUIButtonPositionSetting( Btn21Pos, 0f );//ボタン01
            CPositionSet.GUIButtonPositionSetting( Btn22Pos, 0f );//ボタン02
            CPositionSet.GUIButtonPositionSetting( Btn23Pos, 0f );//ボタン03

        }/*--------------------------------------------------------------------------------------------------Fin*/
        // Panel 5 uses the bare names GUIText26 to GUIText30. The four buttons match the four
        // texts after the first.
        if (OptSW == 5) { /*--------------------------------------------------------------------------------------Sta*/
            //GUI位置調整 テキスト参考
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText26"), GUIText26Pos);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText27"), GUIText27Pos);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText28"), GUIText28Pos);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText29"), GUIText29Pos);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText30"), GUIText30Pos);

            CPositionSet.GUIButtonPositionSetting( Btn24Pos, 0f );//ボタン01
            CPositionSet.GUIButtonPositionSetting( Btn25Pos, 0f );//ボタン02
            CPositionSet.GUIButtonPositionSetting( Btn26Pos, 0f );//ボタン03
            CPositionSet.GUIButtonPositionSetting( Btn27Pos, 0f );//ボタン04

        }/*--------------------------------------------------------------------------------------------------Fin*/
        // Panel 6 places only the six result texts and no buttons.
        if (OptSW == 6) { /*--------------------------------------------------------------------------------------Sta*/
            //GUI位置調整 テキスト参考
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText31Name"   ), GUIText31Pos); //入力結果 名前
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText32Szk"    ), GUIText32Pos); //入力結果 種族
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText33Sex"    ), GUIText33Pos); //入力結果 性別
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText34Seikak" ), GUIText34Pos); //入力結果 性格
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText35Age"    ), GUIText35Pos); //入力結果 年齢
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText36Okane"  ), GUIText36Pos); //入力結果 所持金

        }/*--------------------------------------------------------------------------------------------------Fin*/
        if (OptSW == 7) { /*--------------------------------------------------------------------------------------Sta*/
            //GUI位置調整 テキスト右寄せX間隔設定
            if (EnterSW != 72) {
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText37Bonus"), GUIText37Pos ); //GUIボーナス数値
            }
            if (EnterSW == 72) {
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText37Bonus"), GUIText37Pos1 ); //GUIボーナス数値
            }
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText38Pow"), GUIText38Pos ); //自動ボタン=05
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText39Dex"), GUIText39Pos ); //自動ボタン=05
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText40Qui"), GUIText40Pos ); //自動ボタン=05
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText41Dur"), GUIText41Pos ); //自動ボタン=05
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText42Vit"), GUIText42Pos ); //自動ボタン=05
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText43Int"), GUIText43Pos ); //自動ボタン=05
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText44Map"), GUIText44Pos ); //自動ボタン=05
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText45Fai"), GUIText45Pos ); //自動ボタン=05
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText46Spp"), GUIText46Pos ); //自動ボタン=05
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText47Men"), GUIText47Pos ); //自動ボタン=05
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText48Luc"), GUIText48Pos ); //自動ボタン=05
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText49Mod"), GUIText49Pos ); //自動ボタン=05
            // GUIText65Auto is the text whose caption ClassAutoSetting rewrites for each candidate
            // it shows.
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText64Format"), GUIText64Pos ); //一括ボタン=05
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText65Auto"), GUIText65Pos ); //自動ボタン=05

            // There are fifteen buttons: Btn28Pos to Btn41Pos, then Btn56Pos out of sequence.
            CPositionSet.GUIButtonPositionSetting( Btn28Pos, 0f );//ボタン01
            CPositionSet.GUIButtonPositionSetting( Btn29Pos, 0f );//ボタン02
            CPositionSet.GUIButtonPositionSetting( Btn30Pos, 0f );//ボタン03
            CPositionSet.GUIButtonPositionSetting( Btn31Pos, 0f );//ボタン04
            CPositionSet.GUIButtonPositionSetting( Btn32Pos, 0f );//ボタン05
            CPositionSet.GUIButtonPositionSetting( Btn33Pos, 0f );//ボタン06
            CPositionSet.GUIButtonPositionSetting( Btn34Pos, 0f );//ボタン07
            CPositionSet.GUIButtonPositionSetting( Btn35Pos, 0f );//ボタン08
            CPositionSet.GUIButtonPositionSetting( Btn36Pos, 0f );//ボタン09
            CPositionSet.GUIButtonPositionSetting( Btn37Pos, 0f );//ボタン10
            CPositionSet.GUIButtonPositionSetting( Btn38Pos, 0f );//ボタン11
            CPositionSet.GUIButtonPositionSetting( Btn39Pos, 0f );//ボタン12
            CPositionSet.GUIButtonPositionSetting( Btn40Pos, 0f );//ボタン13
            CPositionSet.GUIButtonPositionSetting( Btn41Pos, 0f );//ボタン14
            CPositionSet.GUIButtonPositionSetting( Btn56Pos, 0f );//ボタン15
        }/*--------------------------------------------------------------------------------------------------Fin*/
        // Panel 8 uses the first position set for the class heading and the class texts and places
        // no buttons.
        if (OptSW == 8) { /*--------------------------------------------------------------------------------------Sta*/
            //GUI位置調整 テキスト左寄せ X間隔設定のみ
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText50Class"), GUIText50Pos ); //就職対象職業
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText51War"  ), GUIText51Pos ); //就職対象職業
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText52Mag"  ), GUIText52Pos );
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText53Pri"  ), GUIText53Pos );
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText54Sha"  ), GUIText54Pos );
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText55Thi"  ), GUIText55Pos );
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText56Arc"  ), GUIText56Pos );
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText57Mon"  ), GUIText57Pos );
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText58Bis"  ), GUIText58Pos );
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText59Sag"  ), GUIText59Pos );
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText60Fen"  ), GUIText60Pos );
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText61Pal"  ), GUIText61Pos );
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText62Sam"  ), GUIText62Pos );
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText63Nin"  ), GUIText63Pos );
        }/*--------------------------------------------------------------------------------------------------Fin*/
        // Panel 9 places GUIText49Mod and the same class texts as panel 8, using their alternate
        // ...Pos1 fields. The same objects therefore appear in two layouts depending on which
        // panel number is passed.
        if (OptSW == 9) { /*--------------------------------------------------------------------------------------Sta*/
            //GUI位置調整 テキスト左寄せ X間隔設定のみ
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText49Mod"  ), GUIText49Pos1); //就職対象職業
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText50Class"), GUIText50Pos1); //就職対象職業
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText51War" ), GUIText51Pos1); //就職対象職業
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText52Mag" ), GUIText52Pos1);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText53Pri" ), GUIText53Pos1);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText54Sha" ), GUIText54Pos1);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText55Thi" ), GUIText55Pos1);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText56Arc" ), GUIText56Pos1);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText57Mon" ), GUIText57Pos1);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText58Bis" ), GUIText58Pos1);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText59Sag" ), GUIText59Pos1);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText60Fen" ), GUIText60Pos1);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText61Pal" ), GUIText61Pos1);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText62Sam" ), GUIText62Pos1);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText63Nin" ), GUIText63Pos1);

            // There are fourteen buttons, Btn42Pos to Btn55Pos, for the fifteen texts placed
            // above.
            CPositionSet.GUIButtonPositionSetting( Btn42Pos, 0f );//ボタン01法則
            CPositionSet.GUIButtonPositionSetting( Btn43Pos, 0f );//ボタン02職業
            CPositionSet.GUIButtonPositionSetting( Btn44Pos, 0f );//ボタン03ファ
            CPositionSet.GUIButtonPositionSetting( Btn45Pos, 0f );//ボタン04メイ
            CPositionSet.GUIButtonPositionSetting( Btn46Pos, 0f );//ボタン05プリ
            CPositionSet.GUIButtonPositionSetting( Btn47Pos, 0f );//ボタン06シャ
            CPositionSet.GUIButtonPositionSetting( Btn48Pos, 0f );//ボタン07シヌ
            CPositionSet.GUIButtonPositionSetting( Btn49Pos, 0f );//ボタン08アー
            CPositionSet.GUIButtonPositionSetting( Btn50Pos, 0f );//ボタン09モン
            CPositionSet.GUIButtonPositionSetting( Btn51Pos, 0f );//ボタン10ビシ
            CPositionSet.GUIButtonPositionSetting( Btn52Pos, 0f );//ボタン11サガ
            CPositionSet.GUIButtonPositionSetting( Btn53Pos, 0f );//ボタン12フェ
            CPositionSet.GUIButtonPositionSetting( Btn54Pos, 0f );//ボタン13パラ
            CPositionSet.GUIButtonPositionSetting( Btn55Pos, 0f );//ボタン14サム
        }/*--------------------------------------------------------------------------------------------------Fin*/
        // Panel 10 places a label and the six name lines PNmLn1 to PNmLn6, without buttons.
        if (OptSW == 10) { /*--------------------------------------------------------------------------------------Sta*/
            //GUI位置調整 テキスト左寄せ X間隔設定のみ
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLbl"    ), GUINameLblPos); //GUIネームラベル
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn1"    ), GUIName01Pos ); //GUIネーム１
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn2"    ), GUIName02Pos ); //GUIネーム２
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn3"    ), GUIName03Pos ); //GUIネーム３
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn4"    ), GUIName04Pos ); //GUIネーム４
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn5"    ), GUIName05Pos ); //GUIネーム５
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn6"    ), GUIName06Pos ); //GUIネーム６
        }/*--------------------------------------------------------------------------------------------------Fin*/
        // Panel 11 reuses the objects GUIText26 to GUIText30, together with GUIText31 and
        // GUIText32, for the age choice. It overwrites their text before positioning them, so
        // whatever panel 5 showed there is replaced.
        if (OptSW == 11) { /*--------------------------------------------------------------------------------------Sta*/
            //GUI位置調整 テキスト右寄せX間隔設定
            GameObject.Find("GUIText26").guiText.text="＊あなたの年齢は？＊";
            GameObject.Find("GUIText27").guiText.text="１５～１８歳";
            GameObject.Find("GUIText28").guiText.text="１９～２２歳";
            GameObject.Find("GUIText29").guiText.text="２３～２６歳";
            GameObject.Find("GUIText30").guiText.text="２７～３２歳";
            GameObject.Find("GUIText31").guiText.text="３３～５０歳";
            GameObject.Find("GUIText32").guiText.text="ひとつ戻る";

            // These positions come from GAge00Pos to GAge06Pos, not from the GUIText26Pos to
            // GUIText30Pos set used by panel 5.
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText26"), GAge00Pos); //GUI年齢見出し
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText27"), GAge01Pos); //GUI年齢１
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText28"), GAge02Pos); //GUI年齢２
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText29"), GAge03Pos); //GUI年齢３
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText30"), GAge04Pos); //GUI年齢４
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText31"), GAge05Pos); //GUI年齢５
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText32"), GAge06Pos); //GUIひとつ戻る

            // There are six buttons: five age ranges plus ひとつ戻る.
            CPositionSet.GUIButtonPositionSetting( BAge1Pos, 0f );//ボタン01
            CPositionSet.GUIButtonPositionSetting( BAge2Pos, 0f );//ボタン02
            CPositionSet.GUIButtonPositionSetting( BAge3Pos, 0f );//ボタン03
            CPositionSet.GUIButtonPositionSetting( BAge4Pos, 0f );//ボタン04
            CPositionSet.GUIButtonPositionSetting( BAge5Pos, 0f );//ボタン05
            CPositionSet.GUIButtonPositionSetting( BAge6Pos, 0f );//ボタン06
            // NameWaku, AgeWaku and Cursor1 are given fixed world coordinates, not stored position
            // fields, so moving them means editing these constants.
            GameObject.Find("NameWaku").transform.position = new Vector3(0f,135f,100f);
            GameObject.Find("AgeWaku").transform.position = new Vector3(0f,95f,-15f);
            GameObject.Find("Cursor1").transform.position = new Vector3(-90f,140f,-100f);
        }/*--------------------------------------------------------------------------------------------------Fin*/
    }
    //リソースにアクセスして初期設定を行う共通Function------------------------------------------------------------------------------------------Fin
    // 子の状態チェックを行ふ共通レイヤ全体変数非依存-------------------------------------------------------------------------------------------Sta
    private short GuildJyoTai(short JPcID) {      // DB01PCのIDを引継ず    0表示 >=1非表示
        // The row is located by the ID's position in CDB.CDB01PC.ID, so JPcID must be present
        // there. Array.IndexOf gives -1 for an unknown ID, and indexing the Jty arrays with -1
        // throws.
        short wkIX = (short)Array.IndexOf( CDB.CDB01PC.ID, JPcID );
        short Fg   = 0;                             //成功
        // Flags are tested from Jty09 down to Jty01, and the Fg == 0 guard keeps the first hit, so
        // the highest-numbered positive flag decides. Jty07 to Jty09 give 9, Jty06 gives 8, Jty05
        // gives 7, Jty04 gives 6, and Jty01 to Jty03 give 1. For example, Jty06=1 with Jty03=2
        // yields 8, because Jty06 is tested first.
        if (CDB.CDB01PC.Jty09[wkIX] > 0 && Fg == 0) Fg = 9; //死亡中
        if (CDB.CDB01PC.Jty08[wkIX] > 0 && Fg == 0) Fg = 9; //死亡中
        if (CDB.CDB01PC.Jty07[wkIX] > 0 && Fg == 0) Fg = 9; //死亡中
        if (CDB.CDB01PC.Jty06[wkIX] > 0 && Fg == 0) Fg = 8; //損失中
        if (CDB.CDB01PC.Jty05[wkIX] > 0 && Fg == 0) Fg = 7; //石化中
        if (CDB.CDB01PC.Jty04[wkIX] > 0 && Fg == 0) Fg = 6; //石化中
        if (CDB.CDB01PC.Jty03[wkIX] > 0 && Fg == 0) Fg = 1; //冒険中
        if (CDB.CDB01PC.Jty02[wkIX] > 0 && Fg == 0) Fg = 1; //呪文中
        if (CDB.CDB01PC.Jty01[wkIX] > 0 && Fg == 0) Fg = 1; //冒険中
        // Jty01 to Jty03 are folded into 0, the same as no flag. The method therefore returns only
        // 0, 6, 7, 8 or 9.
        if (Fg == 1) Fg = 0;                        //冒険中オッケー
        return Fg;  
    }
    //セッション中指定シンボルの全キャラが非表示可能かどうかをチェックし非表示に設定する
    private short GuildJyoTaiParty() {
        //SW04カレントセッションにパーティIDが入ってなかったらメモリ系の表示不可エラー(-9)でUlありえない表示から復帰させる
        short CurPtID = CDB.CDB50ETC.SW[3];
        // The index is computed before CurPtID is checked but is used only once CurPtID is
        // positive. A positive ID missing from PTID gives -1, and reading PC01[-1] throws.
        short Wki     = (short)Array.IndexOf( CDB.CDB05Syozoku.PTID, CurPtID );
        // Fg starts at 1, meaning the party may be removed; any blocking member clears it to 0.
        short Fg      = 1;
        // Return values are -1 when no party ID is current, 0 when the party is kept, and 1 when
        // it was removed.
        if (CurPtID <= 0 ) return (-1);          //続行不可☆
        //パーティ全員に対してループ表示可能か調べる
        for (short go = 0; go < 6; go++) {
            short Nx     = CDB.CDB05Syozoku.PC01[Wki];
            if (go == 1) Nx = CDB.CDB05Syozoku.PC02[Wki];
            if (go == 2) Nx = CDB.CDB05Syozoku.PC03[Wki];
            if (go == 3) Nx = CDB.CDB05Syozoku.PC04[Wki];
            if (go == 4) Nx = CDB.CDB05Syozoku.PC05[Wki];
            if (go == 5) Nx = CDB.CDB05Syozoku.PC06[Wki];
            // The first slot holding 0 or less ends the scan, so slots after it are never checked.
            // If PC01 itself is empty, Fg stays 1 and the party is removed.
            if (Nx      <= 0 ) break;           //整合抜け
            // Codes 0 and 6 are both ≤ 6, so a member with no flags, with only Jty01 to Jty03, or
            // with Jty04 as highest flag blocks removal. Only codes 7, 8 and 9 let the scan go on.
            // For example, members returning 9, 7 and then 0 stop the loop at the third member
            // with Fg 0.
            if (GuildJyoTai(Nx) <= 6 ) {        //非表示にできない条件に
                Fg      = 0;
                break;
            } //活動可能なメンバー一人で非表示不可
        }     //member loop
        //条件クリアしたパーティを非表示にする
        if (Fg  == 1) {
            //☆指定シンボルのメンバーを除名させる(２名まではすでに行われているできているはずがそれでも３人目以降もいる場合がある)
            CDBSort.CDB05PtDelete(CurPtID, 0);      //１＝パーティIDの出撃情報も削る
        }
        return Fg;//非表示許諾S
    }
    // 子の状態チェックを行ふ共通レイヤ全体変数非依存-------------------------------------------------------------------------------------------Fin
    // キャラ登録時の２次職ボーナスを考慮した条件判明------------------------------------------Sta
    private void ClassJokeiChk(){
        // ClassWIx is set to 29, which is ≥ 20, so the next ClassAutoSetting call restarts its
        // search from class ID 1.
        ClassCnt = 0;  //候補数
        ClassWIx = 29; //候補開始
        // 条件合致フラグ
        for (short i = 0; i < 30; i++) {
            // Every slot returns to -1, so classes never reached or skipped below stay ineligible.
            ClassJkn[i]=-1;
        }
        //チェックループ
        for (short wShk = 1; wShk < 30; wShk++) {
            // ClassJkn is indexed by the class's row in UDB.UDB02Class, not by its ID.
            short SIx = (short)Array.IndexOf( UDB.UDB02Class.ID, wShk );
            // The scan stops at the first class ID missing from the table. Classes with higher IDs
            // are never scored, so IDs must run from 1 upward without a gap.
            if (SIx  == -1) break;                                  //終了条件
            // InputSeikak 1, 2 and 3 test Zen, Tyu and Aku respectively. A class whose flag for
            // the chosen value is 0 stays at -1. Any other InputSeikak value skips no class.
            if (InputSeikak == 1 && UDB.UDB02Class.Zen[SIx] == 0) continue;
            if (InputSeikak == 2 && UDB.UDB02Class.Tyu[SIx] == 0) continue;
            if (InputSeikak == 3 && UDB.UDB02Class.Aku[SIx] == 0) continue;
            // The score goes from -1 to 0, then each stat where PresetPrm is below the class
            // requirement adds the shortfall. For example, PresetPrm[0]=8 against Pow 11 adds 3,
            // and PresetPrm[5]=5 against Int 7 adds 2, for a score of 5.
            ClassJkn[SIx]+=1;
            if (PresetPrm[0] < UDB.UDB02Class.Pow[SIx]) ClassJkn[SIx] = ClassJkn[SIx] + UDB.UDB02Class.Pow[SIx] - PresetPrm[0];
            if (PresetPrm[1] < UDB.UDB02Class.Dex[SIx]) ClassJkn[SIx] = ClassJkn[SIx] + UDB.UDB02Class.Dex[SIx] - PresetPrm[1];
            if (PresetPrm[2] < UDB.UDB02Class.Qui[SIx]) ClassJkn[SIx] = ClassJkn[SIx] + UDB.UDB02Class.Qui[SIx] - PresetPrm[2];
            if (PresetPrm[3] < UDB.UDB02Class.Dur[SIx]) ClassJkn[SIx] = ClassJkn[SIx] + UDB.UDB02Class.Dur[SIx] - PresetPrm[3];
            if (PresetPrm[4] < UDB.UDB02Class.Vit[SIx]) ClassJkn[SIx] = ClassJkn[SIx] + UDB.UDB02Class.Vit[SIx] - PresetPrm[4];
            if (PresetPrm[5] < UDB.UDB02Class.Int[SIx]) ClassJkn[SIx] = ClassJkn[SIx] + UDB.UDB02Class.Int[SIx] - PresetPrm[5];
            if (PresetPrm[6] < UDB.UDB02Class.Map[SIx]) ClassJkn[SIx] = ClassJkn[SIx] + UDB.UDB02Class.Map[SIx] - PresetPrm[6];
            if (PresetPrm[7] < UDB.UDB02Class.Fai[SIx]) ClassJkn[SIx] = ClassJkn[SIx] + UDB.UDB02Class.Fai[SIx] - PresetPrm[7];
            if (PresetPrm[8] < UDB.UDB02Class.Spp[SIx]) ClassJkn[SIx] = ClassJkn[SIx] + UDB.UDB02Class.Spp[SIx] - PresetPrm[8];
            if (PresetPrm[9] < UDB.UDB02Class.Men[SIx]) ClassJkn[SIx] = ClassJkn[SIx] + UDB.UDB02Class.Men[SIx] - PresetPrm[9];
            if (PresetPrm[10]< UDB.UDB02Class.Luc[SIx]) ClassJkn[SIx] = ClassJkn[SIx] + UDB.UDB02Class.Luc[SIx] - PresetPrm[10];
            // A class whose requirements are already all met keeps 0. It is not counted, and
            // ClassAutoSetting, which takes only scores ≥ 1, never shows it.
            if (ClassJkn[SIx] == 0) continue;
            // A shortfall of 5 with wkSaveBonus 10 stays 5 and is counted; with wkSaveBonus 4 it
            // becomes -1. Candidates are therefore classes needing between 1 and wkSaveBonus
            // points.
            if (ClassJkn[SIx] > wkSaveBonus ) ClassJkn[SIx] = -1; //ボーナスポイント分不足は全候補から除外m(__)m
            if (ClassJkn[SIx] >=  1 ) ClassCnt++;                 // 候補条件成立
        }
    }
    /// <summary>
    /// Each call shows the next candidate after ClassWIx and cycles through them on repeated calls.
    /// It reads ClassJkn and ClassCnt, so ClassJokeiChk must have run first.
    /// </summary>
    private void ClassAutoSetting(){
        // This count caption stays on the auto button when no candidate is found after ClassWIx.
        string WMoji="就職相談（候補："+ClassCnt+"）";
        WMoji = CMoji.HenMoji(WMoji);             // ９文字＋ よって 最初のページ９文字
        // A ClassWIx of 20 or more restarts the scan at ID 1. That includes the 29 set by
        // ClassJokeiChk and the 29 left after a search that found nothing.
        if (ClassWIx >= 20) ClassWIx = 0;        //候補を探して終わったらリセットしておく
        // ClassCntD counts candidates shown and wraps to 0 once it reaches ClassCnt, so the
        // caption counter runs 1 to ClassCnt. With ClassCnt 3, calls show 1/3, 2/3 and 3/3, and
        // the next call resets to 0 before showing 1/3 again.
        if (ClassCntD >= ClassCnt) ClassCntD = 0; //候補数が宛てる数より同じもしくは大きかったら
        InsNouryokuFormat();            //能力値入力ボタン一度全能力値無効
        // The remaining bonus is reset before the search, so it reflects only the candidate about
        // to be shown.
        wkNowBonus = wkSaveBonus;                //そうしんシンボルのボーナスをリフレッシュ
        // The search starts one past the last shown ID. ClassWIx is updated at each step, so after
        // a hit it names the class shown, and after a miss it ends at 29.
        for (short wShk = (short)(ClassWIx + 1); wShk < 30; wShk++) {
            ClassWIx     = wShk;            //候補ループID-1は保存
            short SIx    = (short)Array.IndexOf(UDB.UDB02Class.ID,wShk);
            // Here a missing ID is skipped with continue, whereas ClassJokeiChk stops at the first
            // one.
            if (SIx      == -1) continue;//終了条件
            if (ClassJkn[SIx] >= 1 ) {       //候補条件成立
                //ＧＵＩテキストに候補情報を表示する
                if (UDB.UDB02Class.Pow[SIx] > InputPow) { //入力ステータスよりも候補ステータス値が大きい場合にステータス表示に色付け
                    InputPow = (short)UDB.UDB02Class.Pow[SIx];
                    GameObject.Find("GUIText38Pow").guiText.material.color = (Color)KDB.Iro[3];
                }
                if (UDB.UDB02Class.Dex[SIx] > InputDex) {
                    InputDex = (short)UDB.UDB02Class.Dex[SIx];
                    GameObject.Find("GUIText39Dex").guiText.material.color = (Color)KDB.Iro[3];
                }
                if (UDB.UDB02Class.Qui[SIx] > InputQui) {
                    InputQui = (short)UDB.UDB02Class.Qui[SIx];
                    GameObject.Find("GUIText40Qui").guiText.material.color = (Color)KDB.Iro[3];
                }
                if (UDB.UDB02Class.Dur[SIx] > InputDur) {
                    InputDur = (short)UDB.UDB02Class.Dur[SIx];
                    GameObject.Find("GUIText41Dur").guiText.material.color = (Color)KDB.Iro[3];
                }
                if (UDB.UDB02Class.Vit[SIx] > InputVit) {
                    InputVit = (short)UDB.UDB02Class.Vit[SIx];
                    GameObject.Find("GUIText42Vit").guiText.material.color = (Color)KDB.Iro[3];
                }
                if (UDB.UDB02Class.Int[SIx] > InputInt) {
                    InputInt = (short)UDB.UDB02Class.Int[SIx];
                    GameObject.Find("GUIText43Int").guiText.material.color = (Color)KDB.Iro[3];
                }
                if (UDB.UDB02Class.Map[SIx] > InputMap) {
                    InputMap = (short)UDB.UDB02Class.Map[SIx];
                    GameObject.Find("GUIText44Map").guiText.material.color = (Color)KDB.Iro[3];
                }
                if (UDB.UDB02Class.Fai[SIx] > InputFai) {
                    InputFai = (short)UDB.UDB02Class.Fai[SIx];
                    GameObject.Find("GUIText45Fai").guiText.material.color = (Color)KDB.Iro[3];
                }
                if (UDB.UDB02Class.Spp[SIx] > InputSpp) {
                    InputSpp = (short)UDB.UDB02Class.Spp[SIx];
                    GameObject.Find("GUIText46Spp").guiText.material.color = (Color)KDB.Iro[3];
                }
                if (UDB.UDB02Class.Men[SIx] > InputMen) {
                    InputMen = (short)UDB.UDB02Class.Men[SIx];
                    GameObject.Find("GUIText47Men").guiText.material.color = (Color)KDB.Iro[3];
                }
                if (UDB.UDB02Class.Luc[SIx] > InputLuc) {
                    InputLuc = (short)UDB.UDB02Class.Luc[SIx];
                    GameObject.Find("GUIText48Luc").guiText.material.color = (Color)KDB.Iro[3];
                }
                ClassCntD++;//すでに出した候補数

                //ボーナスポイントの数値の位置調整
                wkNowBonus = wkSaveBonus - ClassJkn[SIx]; //ボーナスポイント
                wkString   = wkNowBonus.ToString();        //使用ボーナスポイント計算
                wkString = CMoji.HenMoji(wkString);
                string WMoji2="相談："+UDB.UDB02Class.KName[SIx]+"　　　　　" ; //候補職業名のメッセージ
                // The five full-width spaces keep Substring(0,9) from throwing on short class
                // names, and long names are cut to nine characters. For example, "相談：" plus a
                // two-character name plus the padding is 10 characters, trimmed to 9.
                WMoji2 = WMoji2.Substring(0,9);           //ＧＵＩチェックボタン文字数を９文字以下にして
                // The shown and total counts are appended after the nine characters, for example
                // "2/3" when ClassCntD is 2 and ClassCnt is 3.
                WMoji2 = CMoji.HenMoji(WMoji2+ClassCntD+"/"+ClassCnt);             // ９文字＋ よって 最初のページ９文字
                WMoji  = WMoji2;                          //自動ボタン表示用に再入力
                // A one-character value gets an extra half-width space on each side compared with
                // longer values. The length is measured after HenMoji.
                if (wkString.Length == 1){
                    GameObject.Find("GUIText37Bonus").guiText.text="ボーナスポイント"+'\n'+"　　　 "+wkString+" 　　　";     //GUIボーナス
                }
                if (wkString.Length >= 2){
                    GameObject.Find("GUIText37Bonus").guiText.text="ボーナスポイント"+'\n'+"　　　"+wkString+"　　　"; //GUIボーナス
                }
                // The remainder reaches 0 when the shortfall equals wkSaveBonus. The text is then
                // replaced by 決定 and moved to GUIText37Pos1, the same place ObjSet panel 7 uses
                // when EnterSW is 72.
                if (wkNowBonus <= 0 ){  //ボーナスポイント０になっていたら
                    GameObject.Find("GUIText37Bonus").guiText.text="決定";
                    CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText37Bonus") , GUIText37Pos1 ); //GUIボーナス数値
                }
                // Only the first candidate found is shown per call; the next call continues from
                // ClassWIx.
                break;
            } //候補発見した
        } //loop
        // WMoji is either the candidate message or, if none was found, the count caption built at
        // the start.
        GameObject.Find("GUIText65Auto").guiText.text=WMoji; //自動ボタン表示（９文字）
        // These three helpers run after the input stats may have been raised, so the stat texts
        // and switches show the new values.
        InsNouryokuMoji();          //能力値表示ボタンに文字を表示させる
        InsNouryokuClassSW();       //全能力値のＯＦＦ操作でＧＵＩを等倍表示にする
        InsNouryokuClassGUItext();  //職業が分ることにより選択候補がわかり漏れが出るので再表示
    }
    // キャラ登録時の２次職ボーナスを考慮した条件判明------------------------------------------------------------------------------------Fin
}
