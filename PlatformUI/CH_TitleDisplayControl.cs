/*
 * Turns button clicks and the mode pick on a per-unit panel into events tagged with _ChIndex. This
 * lets one set of handlers serve many panels. Each handler tests its event for null first, so a
 * panel with no subscribers does nothing on a click. Only the voltage, current and mode actions
 * carry a value besides the index.
 */
using System;
using System.Windows.Forms;

namespace Zalterel.Power.ProductManagementPlatform.PlatformUI
{
    /// <summary>
    /// One unit on the main window. MainForm writes its child controls by name (direct children only)
    /// and handles the events below with the unit index.
    /// </summary>
    public partial class CH_TitleDisplayControl : UserControl
    {
        /// <summary>
        /// Every delegate takes the unit index first. The two setters add the parsed float, and the
        /// mode delegate adds the combo position, while the other ten take the index alone.
        /// </summary>
        public delegate void ShowDeviceInfoDelegate(int chIndex);
        public delegate void SetVoltDelegate(int chIndex, float volt);
        public delegate void SetCurrentDelegate(int chIndex, float current);
        public delegate void DeviceSettingDelegate(int chIndex);
        public delegate void StartTestDelegate(int chIndex);
        public delegate void StopTestDelegate(int chIndex);
        public delegate void ShowWaveDelegate(int chIndex);
        public delegate void ShowSEQEDITDelegate(int chIndex);
        public delegate void ShowWAVEEDITDelegate(int chIndex);
        public delegate void SetTestModeDelegate(int chIndex, int testModeCode);
        public delegate void ClearProtecedDelegate(int chIndex);
        public delegate void TrrigeDelegate(int chIndex);
        public delegate void PV_Delegate(int chIndex);

        public event ShowDeviceInfoDelegate ShowDeviceInfoEvent;
        public event SetVoltDelegate SetVoltEvent;
        public event SetCurrentDelegate SetCurrentEvent;
        public event DeviceSettingDelegate DeviceSetEvent;
        public event StartTestDelegate StartTestEvent;
        public event StopTestDelegate StopTestEvent;
        public event ShowWaveDelegate ShowWaveEvent;
        public event ShowSEQEDITDelegate ShowSEQEDITEvent;
        public event ShowWAVEEDITDelegate ShowWAVEEDITEvent;
        public event SetTestModeDelegate SetTestModeEvent;
        public event ClearProtecedDelegate ClearProtecedEvent;
        public event TrrigeDelegate TrrigeEvent;
        public event PV_Delegate PV_Event;

        /// <summary>
        /// _ChIndex is set once in the constructor and never changed, so every event from this
        /// panel names the same unit.
        /// </summary>
        private int _ChIndex;

        public CH_TitleDisplayControl(int chIndex)
        {
            InitializeComponent();
            _ChIndex = chIndex;
        }

        //设置电压
        private void button1_Click(object sender, EventArgs e)
        {
            float volt;
            // TryParse uses the current culture, so "12.5" parses only where '.' is the decimal
            // mark. Text such as "abc" or an empty box raises nothing and shows the user no
            // message.
            if (float.TryParse(textBox8.Text, out volt) && SetVoltEvent != null)
            {
                SetVoltEvent(_ChIndex, volt);
            }
        }

        //设置电流
        private void button2_Click(object sender, EventArgs e)
        {
            float current;
            // Follows the same rule as the voltage button but reads textBox7. No range check is
            // made here, so a value such as -1 still reaches the subscriber.
            if (float.TryParse(textBox7.Text, out current) && SetCurrentEvent != null)
            {
                SetCurrentEvent(_ChIndex, current);
            }
        }

        // Item position = mode code. Only a user's pick raises the event: MainForm resets
        // SelectedIndex itself when it refuses a change, and that must not come back here.
        private void comboBox3_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Picking the third item sends code 2. Reordering the combo items therefore changes
            // which mode code each entry sends.
            if (SetTestModeEvent != null)
            {
                SetTestModeEvent(_ChIndex, comboBox3.SelectedIndex);
            }
        }

        /// <summary>
        /// Raises ShowSEQEDITEvent. Like every handler below, it passes only _ChIndex and leaves
        /// all work and error handling to the subscriber.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            if (ShowSEQEDITEvent != null)
            {
                ShowSEQEDITEvent(_ChIndex);
            }
        }
        private void button4_Click(object sender, EventArgs e)
        {
            if (ShowWAVEEDITEvent != null)
            {
                ShowWAVEEDITEvent(_ChIndex);
            }
        }
        /// <summary>
        /// Start and stop are separate events with no state kept here. Any rule against starting
        /// twice or stopping an idle unit must live in the subscriber.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            if (StartTestEvent != null)
            {
                StartTestEvent(_ChIndex);
            }
        }
        private void button6_Click(object sender, EventArgs e)
        {
            if (StopTestEvent != null)
            {
                StopTestEvent(_ChIndex);
            }
        }
        /// <summary>
        /// Raised on every click with no confirmation or guard in this control, so repeated clicks
        /// raise the event repeatedly.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            if (ClearProtecedEvent != null)
            {
                ClearProtecedEvent(_ChIndex);
            }
        }
        private void button8_Click(object sender, EventArgs e)
        {
            if (TrrigeEvent != null)
            {
                TrrigeEvent(_ChIndex);
            }
        }
        private void button9_Click(object sender, EventArgs e)
        {
            if (ShowDeviceInfoEvent != null)
            {
                ShowDeviceInfoEvent(_ChIndex);
            }
        }
        /// <summary>
        /// button10 raises DeviceSetEvent, whose delegate type is DeviceSettingDelegate. The names
        /// differ, so search for both when tracing subscribers.
        /// </summary>
        private void button10_Click(object sender, EventArgs e)
        {
            if (DeviceSetEvent != null)
            {
                DeviceSetEvent(_ChIndex);
            }
        }
        private void button11_Click(object sender, EventArgs e)
        {
            if (ShowWaveEvent != null)
            {
                ShowWaveEvent(_ChIndex);
            }
        }
        /// <summary>
        /// button12 raises PV_Event, the last of the thirteen events. Ten of them, including this
        /// one, share the index-only signature.
        /// </summary>
        private void button12_Click(object sender, EventArgs e)
        {
            if (PV_Event != null)
            {
                PV_Event(_ChIndex);
            }
        }
    }
}
