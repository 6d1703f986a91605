/*
 * Shared helpers for the forms: building and creating the temp folder under roaming application
 * data, splitting fields out of delimited strings, checking numbers, mapping colour codes and
 * counting parameters per command. Report_Folder_Create builds on Temp_Folder_Create, which builds
 * on Base_Folder_Name, so every folder path ends in a backslash and is joined without another
 * separator. Get_Para_Count is the only instance method; the rest are static.
 */
using System;
using HidSharp;
using System.IO;
using System.Windows.Forms;
using Newtone.ImageKit.Win.ImageKit.Converter;
using System.Drawing;
using System.Drawing.Imaging;
using System.Security.Cryptography;
using Newtone.ImageKit.Win.ImageKit;

namespace SF21
{
    class MyFunction
    {
        //------------HIDAPIを使用する際に必要となる一時フォルダ用の名前を返却する。------------
        public static string Base_Folder_Name()
        {
            string stTemp;
            string stFolder;

            stTemp = Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);

            // Checks the last character so the backslash is not doubled; a path ending in Roaming
            // gives Roaming\SF-21Temp\ with one separator each.
            stFolder = stTemp.Substring(stTemp.Length - 1, 1);
            if (stFolder == "\\")
            {
                return stTemp + "SF-21Temp" + "\\";
            }
            else
            {
                return stTemp + "\\" + "SF-21Temp" + "\\";
            }
        }


        
        /// <summary>
        /// Returns the parameter count for a command number and its combo selection; for example
        /// ComNo 2 gives 4 at index 0 and 3 otherwise, and any number not listed gives 0.
        /// </summary>
        public int Get_Para_Count(int ComNo, int ComboIndex)
        {
            if (ComNo == 2)         //Lコマンド
            {
                if (ComboIndex == 0)
                {
                    return 4;        //L0 時間指定
                }
                else
                {
                    return 3;        //追従モード
                }
            }
            else if (ComNo == 3)    //Bコマンド
            {
                if (ComboIndex == 0)
                {
                    return 1;        //回転量
                }
                else
                {
                    return 0;
                }
            }
            else if (ComNo == 4)    //Tコマンド
            {
                if (ComboIndex == 0)
                {
                    return 1;       //回転量
                }
                else
                {
                    return 0;
                }
            }
            else if (ComNo == 11)   //DI
            {
                return 1;       //DI　ここでは無視される
            }
            else if (ComNo == 12)   //TI
            {
                return 0;       //TI　ここでは無視される
            }
            else if (ComNo == 5)   //hコマンド
            {
                if (ComboIndex == 3)
                {
                    return 1;       //角度指定
                }
                else
                {
                    return 0;
                }
            }
            else if (ComNo == 6)   //wコマンド
            {
                return 1;           //時間指定
            }
            else if (ComNo == 7)    //aコマンド
            {
                return 0;
            }
            else if (ComNo == 8)    //_aコマンド
            {
                return 0;
            }
            else if (ComNo == 9)    //Nコマンド
            {
                if (ComboIndex ==0)
                {
                    return 1;       //画面No.
                }
                else
                {
                    return 0;
                }
            }
            else if (ComNo == 10)   //Cコマンド
            {
                return 1;           //速度Lv
            }
            else
            {
                return 0;
            }
        }

        public static System.Drawing.Color Get_ColorName(string No)
        {//色の名前を判断する
            // Codes "0" to "5" map to six colours; any other string, null included, falls through
            // to White.
            if (No == "0")
            {
                return Color.Red;
            }
            else if (No == "1")
            {
                return Color.Lime;
            }
            else if (No == "2")
            {
                return Color.Blue;
            }
            else if (No == "3")
            {
                return Color.Yellow;
            }
            else if (No == "4")
            {
                return Color.Fuchsia;
            }
            else if (No == "5")
            {
                return Color.Aqua;
            }
            else
            {
                return Color.White;
            }
        }



        

        /// <summary>
        /// No is 1-based and must be at least 1: CutData("a,b,c", 2, ',') returns "b", and No 4 on
        /// the same input returns an empty string.
        /// </summary>
        public static string CutData(string St, int No, char Kugiri)
        {//区切り文字の後の文字を返す
            string[] cong = St.Split(Kugiri);
            if (cong.Length < No)
            {
                return "";
            }
            else return cong[No - 1];
        }

        public static void Report_Folder_Create()
        {
            // Makes the temp folder first, so the Report and Report\Img folders are made beneath
            // it in order.
            Temp_Folder_Create();

            if (!Directory.Exists(Base_Folder_Name() + "Report"))
            {
                System.IO.Directory.CreateDirectory(Base_Folder_Name() + "Report");
            }
            if (!System.IO.Directory.Exists(Base_Folder_Name() + "Report\\Img"))
            {//ImgフォルダがTempフォルダ直下になければ
                System.IO.Directory.CreateDirectory(Base_Folder_Name() + "Report\\Img");
            }
        }

        public static void Temp_Folder_Create()
        {//Tempフォルダがなければ作成する
            if (!Directory.Exists(Base_Folder_Name()))
            {
                System.IO.Directory.CreateDirectory(Base_Folder_Name());
            }
        }

        public static bool IsNumeric(object oTarget)
        {
            // Goes through ToString, so oTarget must not be null.
            return IsNumeric(oTarget.ToString());
        }

        //与えられたstringが数値に変換できるならtrue
        public static bool IsNumeric(string stTarget)
        {
            double dNumber;
            // NumberStyles.Any with a null provider parses by the current culture and accepts
            // signs, thousands separators, decimals, exponents and currency symbols, so "1,000"
            // passes where the comma is the group separator.
            return double.TryParse(stTarget,
                System.Globalization.NumberStyles.Any, null, out dNumber);
        }
    }
}
