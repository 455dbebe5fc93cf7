using System.Collections.Generic;
using PJLinkTEST4common;

namespace PJLinkTEST4CNT
{
    /// <summary>
    /// 表示データ・インスタンス
    /// アプリケーション定義表示用データの構造体宣言
    /// </summary>
    public struct Struct_Disp
    {
        /// <summary>
        /// 【結果取得】[%1POWR OK(0-3)]　
        /// </summary>
        public byte pjCondition;

        /// <summary>
        /// 【結果取得】[%1POWR OK(0-2)]　
        /// </summary>
        public byte powr_status;

        /// <summary>
        /// 【結果取得】[%1INPT OK]
        /// </summary>
        public string inpt_status;


        /// <summary>
        /// 【結果取得】[%1AVMT OK(0-3)]　
        /// </summary>
        public byte avmt_status;


        /// <summary>
        /// 【結果取得】[%1AVMT OK(ビット7-6)]　
        /// </summary>
        public byte avmt_status_bit;

        /// <summary>
        /// 【結果取得】[%1ERST OK(ファン)]　
        /// </summary>
        public byte erst_fan_status;

        /// <summary>
        /// 【結果取得】[%1ERST OK(ランプ)]　 
        /// </summary>
        public byte erst_lamp_status;

        /// <summary>
        ///  【結果取得】[%1ERST OK(温度)]　 
        /// </summary>
        public byte erst_temp_status;

        /// <summary>
        ///  【結果取得】[%1ERST OK(カバー)]　 
        /// </summary>
        public byte erst_cover_status;

        /// <summary>
        ///  【結果取得】[%1ERST OK(フィルタ)]　 
        /// </summary>
        public byte erst_filter_status;

        /// <summary>
        ///  【結果取得】[%1ERST OK(その他)]　 
        /// </summary>
        public byte erst_others_status;

        /// <summary>
        /// 【結果取得】[%1LAMP OK NNNNN XXXXX]　 
        /// </summary>
        public List<string> lamp_status_arr;
    }

    /// <summary>
    /// セットアップ・データ・インスタンス
    /// 環境設定で使用するデータの構造体宣言
    /// </summary>
    public struct Struct_Setup
    {
        /// <summary>
        /// ポート番号
        /// </summary>
        public int PortNo;

        /// <summary>
        /// 暗証番号
        /// </summary>
        public string Password;

        /// <summary>
        /// 製品名
        /// </summary>
        public string info_name;

        /// <summary>
        /// 製造元
        /// </summary>
        public string info_maker;

        /// <summary>
        /// 製品形名
        /// </summary>
        public string info_model;

        /// <summary>
        /// その他識別可能情報
        /// </summary>
        public string info_other;

        /// <summary>
        /// Authentication	認証
        /// </summary>
        public byte Authentication;

        /// <summary>
        /// Hash Algorithm	ハッシュアルゴリズム
        /// </summary>
        public byte HashAlgorithm;

        /// <summary>
        /// Error Handling	エラー処理
        /// </summary>
        public byte ErrorHandling;

        /// <summary>
        /// Forced to send an error	エラー形態変更
        /// </summary>
        public byte ErrTrans;

        /// <summary>
        /// 時刻非保障時間[秒]
        /// </summary>
        public int Nonguaranteed;

        /// <summary>
        /// PJLinkクラス　2の製品[true]/1の製品[false]
        /// </summary>
        public bool pjClass2;

        /// <summary>
        /// ループバックIPアドレス
        /// </summary>
        public string LocalIPAddress;

        /// <summary>
        /// 通知リスト作成依頼用IPアドレス
        /// </summary>
        public string NotificationIPAddress;

        /// <summary>
        /// シリアル番号
        /// </summary>
        public string SerialNumber;

        /// <summary>
        /// ソフトウェアバージョン
        /// </summary>
        public string SoftwareVersion;

        /// <summary>
        /// 入力ソース名(カスタマイズされたソース名)
        /// </summary>
        public SerializableDictionary<string, string> INSTINNM;

        /// <summary>
        /// 推奨ビデオ入力解像度配列数(1-5)
        /// </summary>
        public int InputResolutionNum;

        /// <summary>
        /// 推奨ビデオ入力解像度
        /// </summary>
        public List<string> InputResolution;

        /// <summary>
        /// 横方向の画素数
        /// </summary>
        public string RecommendedResolution;

        /// <summary>
        /// フィルタ使用時間valid[true]/off[false]
        /// </summary>
        public bool FilterUsageTimeValid;

        /// <summary>
        /// フィルタ使用時間
        /// </summary>
        public int FilterUsageTime;

        /// <summary>
        /// 交換用のランプの型式
        /// </summary>
        public string ReplacementLamp;

        /// <summary>
        /// 交換用のフィルタの型式
        /// </summary>
        public string ReplacementFilter;

        /// <summary>
        /// スピーカー音量valid/off[false]
        /// </summary>
        public bool SpVolValid;

        /// <summary>
        /// スピーカー音量の最小値
        /// </summary>
        public int SpVolMin;

        /// <summary>
        /// スピーカー音量の最大値
        /// </summary>
        public int SpVolMax;

        /// <summary>
        /// 現在のスピーカー音量
        /// </summary>
        public int SpVol;

        /// <summary>
        /// マイク音量valid/off[false]
        /// </summary>
        public bool MicVolValid;

        /// <summary>
        /// マイク音量の最小値
        /// </summary>
        public int MicVolMin;

        /// <summary>
        /// マイク音量の最大値
        /// </summary>
        public int MicVolMax;

        /// <summary>
        /// 現在のマイク音量
        /// </summary>
        public int MicVol;

        /// <summary>
        /// フリーズ状態 on/off
        /// </summary>
        public bool Freeze;
    }
}
