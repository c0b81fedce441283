/*
 * Defines the enums and structs nested in WorkflowSettingsValue that describe a workflow: its
 * index items, its common scan settings and the output options for black-and-white and
 * color/grayscale images. Most enums start with NotSet = 0, so a default field or a freshly
 * created struct reads as unset, and the members after it take consecutive values from 1.
 * ExposureLevel is the exception, with AUTO as 0. The structs are plain public-field value types:
 * their string and List<string> fields start null, and copying a struct copies the list reference,
 * not the list.
 */
using System.Collections.Generic;

namespace SELLELOR.Controller.SoapController.ValueObject
{
    public partial class WorkflowSettingsValue
    {
        #region 各Enum列挙子の定義

        //公開名
        public enum Publicity
        {
            /// <summary>
            /// None is 1 and Published is 2, so an integer for this type maps by that order.
            /// </summary>
            NotSet = 0,
            None,
            Published,
        }


        //アクセス権限
        public enum AccessPermission
        {
            /// <summary>
            /// Free (1) and Password (2) are the only real states; NotSet stays 0 for a workflow
            /// whose access rule was never filled in.
            /// </summary>
            NotSet = 0,
            Free,
            Password,
        }


        //ユーザタイプ
        public enum OwnerType
        {
            /// <summary>
            /// Local (1) and Network (2) match the names of the LOCAL and NETWORK members of
            /// AuthenticationStatus but not their numbers, since LOCAL is 0 there, so convert by
            /// name, not by casting.
            /// </summary>
            NotSet = 0,
            Local,
            Network,
        }


        //登録中のワーク¥ᆰ印ワークフローの印刷面指定
        public enum DisplaySheet
        {
            /// <summary>
            /// Six real members run from ColorSelection (1) to FileSeparation (6); DisplaySheetList
            /// is a plain List, so it accepts duplicates and any order.
            /// </summary>
            NotSet = 0,
            ColorSelection,
            ContinuousScan,
            OriginalImage,
            ScanResolution,
            FileFormat,
            FileSeparation,
        }


        //画像モードを取得するためのもの
        public enum ImageMode
        {
            /// <summary>
            /// Values run from FullColor 1 to AutoGrayScale 6; the three Auto variants are separate
            /// members, not bit flags, so they cannot be combined with bitwise OR.
            /// </summary>
            NotSet = 0,
            FullColor,
            GrayScale,
            BlackAndWhite,
            Auto,
            AutoBlackAndWhite,
            AutoGrayScale,
        }


        //ON/OFFフラグ
        public enum OnOff
        {
            /// <summary>
            /// Three states rather than bool: NotSet (0) lets a default struct field be told apart
            /// from an explicit Off (2).
            /// </summary>
            NotSet = 0,
            On,
            Off,
        }


        //インデックス用の区分
        public enum IndexCategory
        {
            /// <summary>
            /// A WorkflowData created with new WorkflowData() has NotSet here, so each entry added
            /// to WorkFlowList carries no category until this field is assigned.
            /// </summary>
            NotSet = 0,
            ItemSelection,
            EnterComment,
            EnterNumber,
            SettingDataAndTime,
        }


        #region 決まった値を設定しなきゃならないやつら
        //DuplexMode
        public enum DuplexMode
        {
            /// <summary>
            /// Simplex is 1, Duplex 2 and Book 3, and the field in CommonSettings holds exactly one
            /// of them.
            /// </summary>
            NotSet = 0,
            Simplex,
            Duplex,
            Book,
        }


        //原稿サイズ
        public enum OriginalSize
        {
            /// <summary>
            /// Rotated sizes carry an _R suffix, and sizes that start with a digit get a leading
            /// underscore because a C# identifier cannot begin with a digit. Values are positional,
            /// for example A3 is 2 and A5 is 5.
            /// </summary>
            NotSet = 0,
            Auto,
            A3,
            A4,
            A4_R,
            A5,
            A5_R,
            A6,
            B4,
            B5,
            B5_R,
            B6,
            B6_R,
            LEDGER,
            LETTER,
            LETTER_R,
            LEGAL,
            STATEMENT,
            STATEMENT_R,
            _11_X_15,
            _8_5_X_13_5,
            OFICIO_II,
            FOLIO,
            _8K,
            _16K,
            _16K_R,
            HAGAKI,
            OUFUKU_HAGAKI,
            CUSTOM,
            ENVELOPE_MONARCH,
            ENVELOPE_10,
            ENVELOPE_9,
            ENVELOPE_6,
            ENVELOPE_DL,
            ENVELOPE_C5,
            EXECUTIVE,
            B5_ISO,
            YOUKEI_2,
            YOUKEI_4,
        }


        //原稿方向
        public enum OriginalOrientation
        {
            NotSet = 0,
            TopEdgeTop,
            TopEdgeLeft,
        }


        //Exposure Level
        public enum ExposureLevel
        {
            /// <summary>
            /// No NotSet member, so AUTO is both 0 and the default. The other 29 members step by
            /// 0.5 around NEUTRAL_0 = 15, so a level x maps to 15 + 2x: POSITIVE_2 is 19 and
            /// NEGATIVE_7 is 1.
            /// </summary>
            AUTO,
            NEGATIVE_7,
            NEGATIVE_6_5,
            NEGATIVE_6,
            NEGATIVE_5_5,
            NEGATIVE_5,
            NEGATIVE_4_5,
            NEGATIVE_4,
            NEGATIVE_3_5,
            NEGATIVE_3,
            NEGATIVE_2_5,
            NEGATIVE_2,
            NEGATIVE_1_5,
            NEGATIVE_1,
            NEGATIVE_0_5,
            NEUTRAL_0,
            POSITIVE_0_5,
            POSITIVE_1,
            POSITIVE_1_5,
            POSITIVE_2,
            POSITIVE_2_5,
            POSITIVE_3,
            POSITIVE_3_5,
            POSITIVE_4,
            POSITIVE_4_5,
            POSITIVE_5,
            POSITIVE_5_5,
            POSITIVE_6,
            POSITIVE_6_5,
            POSITIVE_7,
        }


        //送付する部のサイズ
        public enum SendingSize
        {
            NotSet = 0,
            /// <summary>
            /// Shares names with OriginalSize but not numbers: A5 is 4 here and 5 there, and there
            /// are no _R members, so convert between the two by name.
            /// </summary>
            SAME_AS_ORIGINAL,
            A3,
            A4,
            A5,
            A6,
            B4,
            B5,
            B6,
            LEDGER,
            LETTER,
            LEGAL,
            STATEMENT,
            _11_X_15,
            _8_5_X_13_5,
            OFICIO_II,
            FOLIO,
            _8K,
            _16K,
            HAGAKI,
            OUFUKU_HAGAKI,
            ENVELOPE_MONARCH,
            ENVELOPE_10,
            ENVELOPE_9,
            ENVELOPE_6,
            ENVELOPE_DL,
            ENVELOPE_C5,
            EXECUTIVE,
            B5_ISO,
            YOUKEI_2,
            YOUKEI_4,
        }


        //解像度
        public enum Resolution
        {
            NotSet = 0,
            /// <summary>
            /// Held in CommonSettings.resolution; values rise from 1 for Resolution200X100 to 6 for
            /// Resolution600X600.
            /// </summary>
            Resolution200X100,
            Resolution200X200,
            Resolution200X400,
            Resolution300X300,
            Resolution400X400,
            Resolution600X600,
        }


        //画像種類
        public enum FileType
        {
            NotSet = 0,
            /// <summary>
            /// Chosen separately in BlackAndWhite and ColorGrayscale, so one workflow can store two
            /// different file types.
            /// </summary>
            TIFF,
            PDF,
            JPEG,
            HIGHCOMPRESSEDPDF,
        }


        //原稿画質調整
        public enum OriginalImage
        {
            NotSet = 0,
            TEXT,
            TEXT_AND_PHOTO,
            PHOTO,
            FOR_OCR,
        }


        public enum JpegImage
        {
            /// <summary>
            /// Used by ColorGrayscale.jpegImage; POSITIVE_1 to POSITIVE_5 take the values 1 to 5,
            /// so the level equals the integer value.
            /// </summary>
            NotSet = 0,
            POSITIVE_1,
            POSITIVE_2,
            POSITIVE_3,
            POSITIVE_4,
            POSITIVE_5,
        }


        //High-Compression PDFの各画質
        public enum HighCompressionPDFQuality
        {
            /// <summary>
            /// Used only by ColorGrayscale.highCompressPDF, since BlackAndWhite has no matching
            /// field.
            /// </summary>
            NotSet = 0,
            Low_Quality,
            Middle_Quality,
            High_Quality,
        }

        #endregion
        #endregion


        #region 各種構造体の定義
        //ワークフロー情報の詳細データ
        public struct WorkflowData
        {
            //インデックスの種別
            public IndexCategory indexCategory;


            //アイテム名
            public string sItemName;


            //インデックスのタイトルまたは、インストラクションメッセージ
            public string sInstructionMessage;


            //複数選択可能
            public OnOff bMultipleSelected;


            //選択必須 
            public OnOff bMustSelect;


            //新規作成可能
            public OnOff bNewItem;


            //アイテムリスト
            public List<string> itemDataList;
        }


        //共通入力項目
        public struct CommonSettings
        {
            //解像度
            public Resolution resolution;


            //出力ごとに画像を別ファイルにする
            public OnOff bOutputPerPage;


            //ファイル名
            public string sFileName;


            //連続スキャンフラグ
            public OnOff bContinueScan;


            //原稿方向
            public OriginalOrientation originalOrientation;


            #region User Interface関連
            //原稿サイズ
            public OriginalSize originalSize;


            //両面
            public DuplexMode duplexMode;


            //濃度調整
            public ExposureLevel exposureLevel;


            //送付する部のサイズ
            public SendingSize sendingSize;
            #endregion
        }


        //カラーフラグ・グレースケールフラグ時の白黒オプションフラグ
        public struct BlackAndWhite
        {
            //画像ファイル種別
            public FileType fileType;


            //原稿画像の種別
            public OriginalImage originalImage;
        }


        //カラーフラグ・グレースケールフラグ時の画像種別により変わる情報
        public struct ColorGrayscale
        {
            //画像ファイル種別
            public FileType fileType;


            //JPEGの画質
            public JpegImage jpegImage;


            //原稿画像の種別
            public OriginalImage originalImage;


            //PDFのHigh-Compression
            public HighCompressionPDFQuality highCompressPDF;
        }
        #endregion
    }
}
