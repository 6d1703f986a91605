/*
 * Sends output reports to the first HID device with VendorID, found in DeviceList or in
 * DeviceList.Local when that is null. Each call repeats the lookup, so a device removed between
 * calls is missed by the next call.
 */
using System;
using System.Linq;
using HidSharp;

namespace SF21
{
    //SF-21（USB HID）への送信
    public class MyDevice
    {
        //SF-21のベンダーID・プロダクトID（実機の値に合わせること）
        public const int VendorID = 0x1234;
        public const int ProductID = 0x0021;
        //プログラム実行コマンド
        public const byte Execute_Command = 241;

        //代替デバイスを使うときはその一覧を入れる（null ならDeviceList.Local）
        public static DeviceList DeviceList;

        private HidDevice Get_Device()
        {
            // Any product ID passes this lookup.
            return (DeviceList ?? DeviceList.Local).GetHidDevices(VendorID, null, null, null).FirstOrDefault();
        }

        //ベンダーIDの一致するHIDデバイスがあるか
        public bool IsPresent()
        {
            return Get_Device() != null;
        }

        //現行製品のプロダクトIDか（違えば機種違いか旧製品）
        public bool get_old()
        {
            HidDevice hid = Get_Device();
            return hid != null && hid.ProductID == ProductID;
        }

        //出力レポート1件（レポートID 0、データ、残りは0埋め）を送る
        public void Transfer(byte[] data)
        {
            HidDevice hid = Get_Device();
            byte[] report = new byte[hid.GetMaxOutputReportLength()];
            // Byte 0 stays 0 as the report ID. Data longer than the report minus one byte makes
            // Array.Copy throw.
            Array.Copy(data, 0, report, 1, data.Length);
            using (HidStream stream = hid.Open())
            {
                stream.Write(report);
            }
        }

        public void Execute()
        {
            Transfer(new byte[] { Execute_Command });
        }
    }
}
