// Stand-in for 32feet.NET's device picker (InTheHand.Windows.Forms.SelectBluetoothDeviceDialog).
// Bluetooth is a device this machine does not have; for the one caller,
// formExportarDatos.b_exportar_Click, the picker finds the one stand-in device and returns it
// at once: ShowDialog shows no window and answers OK with that device as SelectedDevice. Only the
// members that code calls are here.
using System.Windows.Forms;
using InTheHand.Net;
using InTheHand.Net.Sockets;

namespace InTheHand.Windows.Forms
{
    public class SelectBluetoothDeviceDialog
    {
        public SelectBluetoothDeviceDialog()
        {
        }

        /// <summary>Kept only: the one device is listed whatever these say.</summary>
        public bool ShowAuthenticated { get; set; }

        /// <summary>Kept only: the one device is listed whatever these say.</summary>
        public bool ShowRemembered { get; set; }

        /// <summary>Kept only: the one device is listed whatever these say.</summary>
        public bool ShowUnknown { get; set; }

        /// <summary>The device chosen by the last ShowDialog; null before.</summary>
        public BluetoothDeviceInfo SelectedDevice { get; private set; }

        /// <summary>Chooses the one device there is and answers OK.</summary>
        public DialogResult ShowDialog()
        {
            SelectedDevice = new BluetoothDeviceInfo(StandInBluetoothDevice.Address);
            return DialogResult.OK;
        }
    }
}
