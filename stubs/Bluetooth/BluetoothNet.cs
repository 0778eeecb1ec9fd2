// Stand-in for 32feet.NET's Bluetooth radio and device address (InTheHand.Net.BluetoothAddress,
// InTheHand.Net.Bluetooth.BluetoothRadio and RadioMode). Bluetooth is a device this machine does
// not have; for the one caller, formExportarDatos.b_exportar_Click, this is one radio that is
// always there, and one remote device (StandInBluetoothDevice) whose received data goes into a
// folder: the environment variable TELDALOR_BLUETOOTH_DIR, or else a "bluetooth" folder in the
// program's folder. Only the members that code calls are here.
using System;
using System.IO;

namespace InTheHand.Net
{
    /// <summary>Address of a Bluetooth device (BluetoothDeviceInfo.DeviceAddress).</summary>
    public class BluetoothAddress
    {
        readonly long value;

        internal BluetoothAddress(long value)
        {
            this.value = value;
        }

        /// <summary>The six bytes in hexadecimal, colon-separated.</summary>
        public override string ToString()
        {
            string hex = value.ToString("X12");
            return string.Join(":", new[] { hex.Substring(0, 2), hex.Substring(2, 2), hex.Substring(4, 2), hex.Substring(6, 2), hex.Substring(8, 2), hex.Substring(10, 2) });
        }
    }

    /// <summary>The one remote device of this stand-in and where what it receives is written.</summary>
    internal static class StandInBluetoothDevice
    {
        internal const string FolderVariable = "TELDALOR_BLUETOOTH_DIR";

        internal static readonly BluetoothAddress Address = new BluetoothAddress(0x00A0C914C829L);

        /// <summary>TELDALOR_BLUETOOTH_DIR if set, else "bluetooth" in the program's folder.</summary>
        internal static string Folder
        {
            get
            {
                string folder = Environment.GetEnvironmentVariable(FolderVariable);
                if (string.IsNullOrEmpty(folder))
                    folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bluetooth");
                return folder;
            }
        }
    }
}

namespace InTheHand.Net.Bluetooth
{
    /// <summary>States of the radio that the program sets.</summary>
    public enum RadioMode
    {
        Discoverable
    }

    /// <summary>The machine's Bluetooth radio: there is always one.</summary>
    public class BluetoothRadio
    {
        static readonly BluetoothRadio primary = new BluetoothRadio();

        BluetoothRadio()
        {
        }

        public static bool IsSupported
        {
            get { return true; }
        }

        public static BluetoothRadio PrimaryRadio
        {
            get { return primary; }
        }

        /// <summary>Kept only: the stand-in device can be reached in any mode.</summary>
        public RadioMode Mode { get; set; }
    }
}
