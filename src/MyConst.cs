/*
 * Holds constants and process-wide static fields shared between forms; the report strings and
 * OpenFormNo start as null until some code assigns them.
 */
namespace SF21
{
    //定数系
    public static class MyConst
    {
        public const int MAX_Total_Byte_Count = 120;    //送信の最大バイト数
        /// <summary>
        /// Being const, submenu_Mode is fixed at compile time and cannot be toggled at run time.
        /// </summary>
        public const bool submenu_Mode = false;
        //追尾制御画面からのレポート
        public static bool Change_Step;
        public static string reponen;
        public static string repokumi;
        public static string repoban;
        public static string reponame;
        public static string repotitle;
        public static string repokoso;
        public static string reposiyou;
        public static string repokuhu;
        public static string repokanso;

        public static string OpenFormNo;

        //サブタイトル
        public static string[] SubTitle = { "", "", "", "" };
    }

}
