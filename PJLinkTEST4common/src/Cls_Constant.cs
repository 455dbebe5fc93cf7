/*
 * Holds numeric codes for projector states and options, the four-letter PJLink command and
 * notification keywords, and display message texts. It also holds a table of parameter patterns
 * per command and class. CommandCheck consults that table to decide whether a command keyword is
 * accepted at a given class. Everything here is a constant or static, so no instance is ever
 * needed.
 */
using System;
using System.Collections.Generic;

namespace PJLinkTEST4common
{
    /// <summary>
    /// 定義ｸﾗｽ
    /// </summary>
    public class Cls_Constant
    {
        /// <summary>
        /// Four option codes with distinct values 0 to 3.
        /// </summary>
        public const byte C_On = 0;
        public const byte C_Off = 1;
        public const byte C_Random = 2;
        public const byte C_Filesel = 3;

        // POWER
        public const byte C_Powr_off = 0;        //投写OFF時
        /// <summary>
        /// Power state codes run from 0 to 3, with off at 0.
        /// </summary>
        public const byte C_Powr_on = 1;         //投写ON時
        public const byte C_Powr_cool = 2;       //冷却時
        public const byte C_Powr_warm = 3;       //ｳｫｰﾐﾝｸﾞｱｯﾌﾟ時

        // INPUT
        public const byte C_Inpt_rgb = 1;        //RGB入力
        /// <summary>
        /// Input type codes 1 to 6 match the first-digit range [1-6] accepted for INPT and INNM in
        /// cmdArgment.
        /// </summary>
        public const byte C_Inpt_video = 2;      //ビデオ入力
        public const byte C_Inpt_digital = 3;    //デジタル入力
        public const byte C_Inpt_strage = 4;     //ストレージ入力
        public const byte C_Inpt_network = 5;    //ネットワーク入力
        public const byte C_Inpt_internal = 6;   //内部入力

        // AVMUTE
        public const byte C_Avmt_video = 1;     // ビデオミュート
        public const byte C_Avmt_sound = 2;     // サウンドミュート
        public const byte C_Avmt_both = 3;      // ビデオ / サウンドミュート
        /// <summary>
        /// C_Avmt_on shares the value 1 with C_Avmt_video. They belong to different positions of
        /// the AVMT parameter, whose pattern [1-3][01] puts the mute type first and on/off second;
        /// for example, both muted on is "31".
        /// </summary>
        public const byte C_Avmt_on = 1;        // AVMUTE ON
        public const byte C_Avmt_off = 0;       // AVMUTE OFF

        // ERST
        public const byte C_Erst_noerr = 0;      //エラーなし
        /// <summary>
        /// Error status levels rise from 0 for no error to 2 for an error.
        /// </summary>
        public const byte C_Erst_warning = 1;    //ワーニング発生
        public const byte C_Erst_err = 2;        //エラー発生

        // LAMP
        public const byte C_Lamp_off = 0;        //非点灯
        public const byte C_Lamp_on = 1;         //点灯

        // Pjstatus
        public const byte C_Pj_normal = 0;       //異常なし
        /// <summary>
        /// Projector status codes follow the same 0 to 2 ordering as the error status levels.
        /// </summary>
        public const byte C_Pj_unavailable = 1;  //動作不可
        public const byte C_Pj_failure = 2;      //異常

        // Hash
        public const byte C_Sha256 = 0;
        /// <summary>
        /// SHA-256 is selector 0 and MD5 is selector 1, the reverse of the order in which
        /// Cls_Authority declares StrHash and StrHashSHA.
        /// </summary>
        public const byte C_Md5 = 1;

        // エラー番号
        public const byte C_Err_Ope1 = 0;
        /// <summary>
        /// Seven consecutive error numbers from 0 to 6.
        /// </summary>
        public const byte C_Err_Ope2 = 1;
        public const byte C_Err_Ope3 = 2;
        public const byte C_Err_Ope4 = 3;
        public const byte C_Err_Ope5 = 4;
        public const byte C_Err_Ope6 = 5;
        public const byte C_Err_Ope7 = 6;

        // FREEZE
        public const byte C_Freeze_off = 0;      // FREEZE OFF
        /// <summary>
        /// Freeze off and on are 0 and 1, the same digits the FREZ pattern [01?] allows.
        /// </summary>
        public const byte C_Freeze_on = 1;       // FREEZE ON
        
        // PJLINKｺﾏﾝﾄﾞ
        public const string C_com_Power = "POWR";
        public const string C_com_Input = "INPT";
        public const string C_com_Avmute = "AVMT";
        public const string C_com_Errstatus = "ERST";
        public const string C_com_Lamp = "LAMP";
        public const string C_com_Inputstatus = "INST";
        public const string C_com_Name = "NAME";
        public const string C_com_Infomation = "INFO";
        public const string C_com_Infomation1 = "INF1";
        public const string C_com_Infomation2 = "INF2";
        public const string C_com_Class = "CLSS";
        /// <summary>
        /// The success reply and the ERR1 to ERR4 and ERRA error replies are not keys in
        /// cmdArgment, so CommandCheck rejects them as commands.
        /// </summary>
        public const string C_com_Success = "OK";
        public const string C_com_Undefine = "ERR1";
        public const string C_com_OutofParam = "ERR2";
        public const string C_com_Unavailable = "ERR3";
        public const string C_com_PjFailure = "ERR4";
        public const string C_com_AuthErr = "ERRA";
        public const string C_com_Pjlink = "PJLINK";
        public const string C_com_SerialNumber = "SNUM";
        public const string C_com_SoftwareVersion = "SVER";
        public const string C_com_InputTerminalName = "INNM";
        public const string C_com_InputResolution = "IRES";
        public const string C_com_RecommendedResolution = "RRES";
        public const string C_com_FilterUsageTime = "FILT";
        public const string C_com_ReplacementLamp = "RLMP";
        public const string C_com_ReplacementFilter = "RFIL";
        public const string C_com_Freeze = "FREZ";
        public const string C_com_SpVol = "SVOL";
        public const string C_com_MicVol = "MVOL";
        /// <summary>
        /// SRCH has no cmdArgment entry, so CommandCheck returns false for it at every class.
        /// </summary>
        public const string C_com_Search = "SRCH";

        //ﾉﾃｨﾌｧｲ文字列
        public const string C_noti_LinkUp = "LKUP";
        /// <summary>
        /// ERST, POWR and INPT equal the same-named command keywords, while LKUP has no command
        /// counterpart.
        /// </summary>
        public const string C_noti_ErrorStatus = "ERST";
        public const string C_noti_Power = "POWR";
        public const string C_noti_InputChangeEnd = "INPT";

        //論理表示文字列定義
        //ｺﾏﾝﾄﾞｴﾗｰ
        public const string C_msg_Notpjcom = "Not PJLink Command!!!";
        public const string C_msg_Pjcomerr = "PJLink Command Error!!!";
        public const string C_msg_Undefine = "Unfdefined Command Error!!!";

        //ﾚｽﾎﾟﾝｽ
        public const string C_msg_AuthErr = "Password is wrong!";
        public const string C_msg_Success = "Projector set OK!";
        public const string C_msg_Unavailable = "Unavailable Time!";
        public const string C_msg_Pjfailure = "Projector Failure!";
        public const string C_msg_OutofParam = "Out of Parameter!";

        //POWERｽﾃｰﾀｽ
        public const string C_msg_PowrOn = "Power ON";
        public const string C_msg_PowrOff = "Power OFF";
        public const string C_msg_PowrCool = "Power Cooling";
        public const string C_msg_PowrWarm = "Power Warm up";

        //INPUTｽﾃｰﾀｽ
        public const string C_msg_InptRgb = "Input RGB <NUM>";
        /// <summary>
        /// The input message texts contain the literal token &lt;NUM&gt;, which nothing in this
        /// class replaces.
        /// </summary>
        public const string C_msg_InptVideo = "Input VIDEO <NUM>";
        public const string C_msg_InptDigital = "Input DIGITAL <NUM>";
        public const string C_msg_InptStrage = "Input STRAGE <NUM>";
        public const string C_msg_InptNetwork = "Input NETWORK <NUM>";
        public const string C_msg_InptInternal = "Input INTERNAL <NUM>";

        //AVMUTEｽﾃｰﾀｽ
        public const string C_msg_AvmtVideoOn = "AvMute Video mute ON";
        public const string C_msg_AvmtVideoOff = "AvMute Video mute OFF";
        public const string C_msg_AvmtSoundOn = "AvMute Audio mute ON";
        public const string C_msg_AvmtSoundOff = "AvMute Audio mute OFF";
        public const string C_msg_AvmtBothOn = "AvMute Video & Audio mute ON";
        public const string C_msg_AvmtBothOff = "AvMute Video & Audio mute OFF";

        //ERSTｽﾃｰﾀｽ
        public const string C_msg_ErstNoerr = "No Error";      //エラーなし
        public const string C_msg_ErstWarning = "Warning";    //ワーニング発生
        public const string C_msg_ErstErr = "Error";          //エラー発生

        public const string C_msg_FileNon = "File is not found";
        public const string C_msg_NotNum = "Please input a numerical value.";
        public const string C_msg_NgValue = "Please input a value.";
        public const string C_msg_NgValue2 = "Please check the contents of the Input terminal name.";
        public const string C_msg_LocalIpNon = "Local IP address not found";
        public const string C_msg_PjIpNon = "Projector IP address not found";

        //freezeｽﾃｰﾀｽ
        public const string C_msg_FrezOn = "Freeze ON";
        public const string C_msg_FrezOff = "Freeze OFF";

        //サーチｺﾏﾝﾄﾞ
        public const string C_msg_Search = "ACKN";

        /// <summary>
        /// Both messages have identical text; the embedded \n splits the text into two lines.
        /// </summary>
        public const string C_msg_NgPortNo = "Input value is too big or too small.\nPlease input a proper value.";
        public const string C_msg_NgOverFlow = "Input value is too big or too small.\nPlease input a proper value.";

        /// <summary>
        /// Maps each command keyword to two entries. Index 0 is used for class 1 and index 1 for
        /// class 2, because CommandCheck reads pjClass - 1. A null entry means the command is not
        /// accepted at that class. For example, SNUM through FREZ are class 2 only, while INPT at
        /// class 2 also allows letters as the second character, matching what convGuiNum2InputNum
        /// produces for values of 10 and up. Keys are compared case-sensitively.
        /// </summary>
        private static Dictionary<String, String[]> cmdArgment = new Dictionary<string, string[]>{
            {"POWR", new string[] {"[01?]", null}},
            {"INPT", new string[] {"([1-6][1-9]|?)", "([1-6][1-9A-Za-z]|?)"}},
            {"AVMT", new string[] {"([1-3][01]|?)", null}},
            {"ERST", new string[] {"?", null}},
            {"LAMP", new string[] {"?", null}},
            {"INST", new string[] {"?", "?"}},
            {"NAME", new string[] {"?", null}},
            {"INFO", new string[] {"?", null}},
            {"INF1", new string[] {"?", null}},
            {"INF2", new string[] {"?", null}},
            {"CLSS", new string[] {"?", null}},
            {"SNUM", new string[] {null, "?"}},
            {"SVER", new string[] {null, "?"}},
            {"INNM", new string[] {null, "([1-6][1-9A-Za-z]|?)"}},
            {"IRES", new string[] {null, "?"}},
            {"RRES", new string[] {null, "?"}},
            {"FILT", new string[] {null, "?"}},
            {"RLMP", new string[] {null, "?"}},
            {"RFIL", new string[] {null, "?"}},
            {"SVOL", new string[] {null, "[01?]"}},
            {"MVOL", new string[] {null, "[01?]"}},
            {"FREZ", new string[] {null, "[01?]"}}
        };

        /// <summary>
        /// 受け付け可能なｺﾏﾝﾄﾞか否かの判定
        /// </summary>
        /// <param name="command"></param>
        /// <param name="pjClass"></param>
        /// <returns></returns>
        public static bool CommandCheck(string command, int pjClass)
        {
            // A class of 0 or below is rejected before indexing. A class above 2 would index past
            // the two-entry arrays and throw. Example: CommandCheck("FREZ", 1) reads entry 0,
            // which is null, so it returns false; CommandCheck("FREZ", 2) reads "[01?]" and
            // returns true.
            if (pjClass <= 0)
                return false;
            else
                return (cmdArgment.ContainsKey(command) && cmdArgment[command][pjClass - 1] != null);
        }
    }
}
