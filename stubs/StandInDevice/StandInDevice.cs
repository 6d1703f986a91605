// Stand-in for the SF-21 USB HID device, which cannot be had here. It is built on HidSharp's
// public abstract types: a device list holding one HID device with MyDevice's vendor and product
// IDs, whose stream keeps each data byte of every output report it receives and prints it, one a
// line. Its output reports hold the report ID and one data byte.
using System;
using System.Collections.Generic;
using HidSharp;
using SF21;

namespace StandInDevice
{
    public class StandInDeviceList : DeviceList
    {
        public readonly StandInHidDevice Device = new StandInHidDevice();

        public override IEnumerable<Device> GetAllDevices()
        {
            return new Device[] { Device };
        }

        public override bool AreDriversBeingInstalled
        {
            get { return false; }
        }
    }

    public class StandInHidDevice : HidDevice
    {
        //受信したデータバイト
        public readonly List<byte> Received = new List<byte>();

        public override int VendorID { get { return MyDevice.VendorID; } }
        public override int ProductID { get { return MyDevice.ProductID; } }
        public override int ReleaseNumberBcd { get { return 0x0100; } }
        public override string DevicePath { get { return "stand-in:SF-21"; } }
        public override string GetFileSystemName() { return DevicePath; }
        public override string GetFriendlyName() { return "SF-21 (stand-in)"; }
        public override int GetMaxInputReportLength() { return 2; }
        public override int GetMaxOutputReportLength() { return 2; }
        public override int GetMaxFeatureReportLength() { return 0; }

        protected override DeviceStream OpenDeviceDirectly(OpenConfiguration openConfig)
        {
            return new StandInHidStream(this);
        }
    }

    class StandInHidStream : HidStream
    {
        private readonly StandInHidDevice device;

        public StandInHidStream(StandInHidDevice device) : base(device)
        {
            this.device = device;
        }

        //出力レポート：先頭はレポートID、その後がデータ
        public override void Write(byte[] buffer, int offset, int count)
        {
            for (int i = offset + 1; i < offset + count; i++)
            {
                device.Received.Add(buffer[i]);
                Console.WriteLine(buffer[i]);
            }
        }

        public override int Read(byte[] buffer, int offset, int count) { throw new NotSupportedException(); }
        public override void GetFeature(byte[] buffer, int offset, int count) { throw new NotSupportedException(); }
        public override void SetFeature(byte[] buffer, int offset, int count) { throw new NotSupportedException(); }
        public override int ReadTimeout { get; set; }
        public override int WriteTimeout { get; set; }
    }
}
