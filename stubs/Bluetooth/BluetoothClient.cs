// Stand-in for 32feet.NET's Bluetooth connection (InTheHand.Net.Sockets.BluetoothClient and
// BluetoothDeviceInfo). Bluetooth is a device this machine does not have; for the one caller,
// formExportarDatos.envia_fichero, Connect reaches the one stand-in device and GetStream gives a
// stream whose bytes that device writes, unchanged, into a new file in its folder
// (TELDALOR_BLUETOOTH_DIR, or else "bluetooth" in the program's folder), named
// "bt_yyyyMMdd_HHmmss_fff.txt" (a "_N" is added if that name is taken). The file is complete
// when the stream is closed. Only the members that code calls are here.
using System;
using System.Globalization;
using System.IO;

namespace InTheHand.Net.Sockets
{
    /// <summary>A remote device, as the device picker returns it.</summary>
    public class BluetoothDeviceInfo
    {
        internal BluetoothDeviceInfo(BluetoothAddress address)
        {
            DeviceAddress = address;
        }

        public BluetoothAddress DeviceAddress { get; private set; }
    }

    /// <summary>A connection to a remote device's service.</summary>
    public class BluetoothClient
    {
        BluetoothAddress connectedTo;
        Stream stream;

        public BluetoothClient()
        {
        }

        /// <summary>
        /// Connects to the service of the device at that address. Only the stand-in device exists,
        /// and it accepts any service; another address fails as an unreachable device would.
        /// </summary>
        public void Connect(BluetoothAddress address, Guid service)
        {
            if (address == null)
                throw new ArgumentNullException("address");
            if (address.ToString() != StandInBluetoothDevice.Address.ToString())
                throw new IOException("No Bluetooth device answers at " + address + ".");
            if (connectedTo != null)
                throw new InvalidOperationException("The client is already connected.");
            Directory.CreateDirectory(StandInBluetoothDevice.Folder);
            connectedTo = address;
        }

        /// <summary>The connection's stream: what is written to it the device stores in a new file.</summary>
        public Stream GetStream()
        {
            if (connectedTo == null)
                throw new InvalidOperationException("The client is not connected.");
            if (stream == null)
            {
                string folder = StandInBluetoothDevice.Folder;
                string name = "bt_" + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff", CultureInfo.InvariantCulture);
                string file = Path.Combine(folder, name + ".txt");
                for (int n = 1; File.Exists(file); n++)
                    file = Path.Combine(folder, name + "_" + n + ".txt");
                stream = new FileStream(file, FileMode.CreateNew, FileAccess.Write, FileShare.Read);
            }
            return stream;
        }
    }
}
