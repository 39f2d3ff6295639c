/*
 * MenuWindow is a WPF window that shows on/off image pairs for RF switches, charge-cycle counts
 * for two battery slots, and the file name of a chosen program. Every text and tooltip comes from
 * a ResourceManager lookup in the culture picked by Multi_Language.AutoCulture. Initialize applies
 * the current switch state through MainWindow.RFDeviceControl, reads the resulting status back
 * with GetRFStatus, loads the saved program path, refreshes the battery display and places the
 * window. Each RF click handler follows a fixed order: change RfDevices switch flags, apply them,
 * read the status back, redraw the buttons with BtnSwitch, then save the switches. The window
 * position is shared through MainWindow.MW1ScreenX, MW1ScreenY and MW1Drag.
 */
using System;
using System.IO;
using System.Globalization;
using System.Resources;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
namespace QuickStartButton
{
    /// <summary>
    /// Menu Program
    /// </summary>
     public partial class MenuWindow : Window
    {
        /// <summary>
        /// Charge-cycle count at which a battery image's tooltip changes from ToolTipBatteryMessage
        /// to ToolTipBatteryWarning. A count of 300 shows the warning; 299 does not.
        /// </summary>
        const int BATTERY_CHARGE_CYCLES = 300;
        /// <summary>
        /// Cleared in Window_Closed and never set true in this class.
        /// </summary>
        public bool Opened = false;
        CultureInfo Culture;
        /// <summary>
        /// Looks up strings by key in the QuickStartButton.Multi-Language resources of this
        /// assembly. Every lookup passes Culture.
        /// </summary>
        ResourceManager Rm = new ResourceManager("QuickStartButton.Multi-Language", typeof(MenuWindow).Assembly);
        /// <summary>
        /// One dialog lives for the window's lifetime, so its filter and extension settings carry
        /// over between clicks.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();
        /// <summary>
        /// Full path of the program, either read from or written to the "Program" registry value.
        /// The text box shows only the file name.
        /// </summary>
        String WorkDir;
        public MenuWindow()
        {
            InitializeComponent();
            // Culture must be set before adjustCulture runs, because every GetString call in it
            // uses Culture.
            Culture = Multi_Language.AutoCulture();
            adjustCulture();
        }

        public void Initialize()
        {
            // Applies the switch state before GetRFStatus reads the status back, so the Enable
            // flags reflect the applied result.
            MainWindow.RFDeviceControl();
            openFileDialog.DefaultExt = "exe";
            // Three description/pattern pairs; the first pair, *.exe, is the initial selection.
            openFileDialog.Filter = "EXE Files|*.exe|COM Files|*.com|batach Files|*.bat";
            GetRFStatus();
            UpdateProgram();
            UpdatBattery();
            // The position is recomputed from the screen size only while the window has not been
            // dragged. After a drag, the stored MW1ScreenX and MW1ScreenY are reused unchanged.
            if (MainWindow.MW1Drag == false)
            {
                GetPosition();
            }
            UpdatePosition();
        }

        //文字多國語言轉換

        private void adjustCulture()
        {
            TextBlockRfOnOffSwitch.Text = Rm.GetString("TextBlockRfOnOffSwitch", Culture);
            TextBlockProgramSetup.Text = Rm.GetString("TextBlockProgramSetup", Culture);
            TextBlockBatteryChargeCycles.Text = Rm.GetString("TextBlockBatteryChargeCycles", Culture);
            ImageProgram.ToolTip = Rm.GetString("ToolTipProgram", Culture);
            TextBoxProgram.ToolTip = Rm.GetString("ToolTipProgramFile",Culture);
            TextBlockBattery1.Text = Rm.GetString("TextBlockBattery1", Culture);
            TextBlockBattery2.Text = Rm.GetString("TextBlockBattery2", Culture);
            ImageBattery1.ToolTip = Rm.GetString("ToolTipBatteryMessage", Culture);
            // For each battery slot, an absent battery shows the TextBlockTimes string instead of
            // a count. A present battery shows its count, and the warning tooltip once the count
            // reaches the threshold. Unlike UpdatBattery, this does not change any visibility.
            if(MainWindow.BA1.Battery1Exist==false)
                TextBlockTimes1.Text = Rm.GetString("TextBlockTimes", Culture);
            else
            {
                if (MainWindow.BA1.Battery1ChargeCycles >= BATTERY_CHARGE_CYCLES)
                    ImageBattery1.ToolTip = Rm.GetString("ToolTipBatteryWarning", Culture);
                TextBlockTimes1.Text = MainWindow.BA1.Battery1ChargeCycles.ToString();
            }
            ImageBattery2.ToolTip = Rm.GetString("ToolTipBatteryMessage", Culture);
            if (MainWindow.BA1.Battery2Exist == false)
                TextBlockTimes2.Text = Rm.GetString("TextBlockTimes", Culture);
            else
            {
                if (MainWindow.BA1.Battery2ChargeCycles >= BATTERY_CHARGE_CYCLES)
                    ImageBattery2.ToolTip = Rm.GetString("ToolTipBatteryWarning", Culture);
                TextBlockTimes2.Text = MainWindow.BA1.Battery2ChargeCycles.ToString();
            }
        }
        
        public void UpdateProgram()
        {
            // A null, empty or nonexistent path fails File.Exists. The text box then keeps
            // whatever text it already had.
            WorkDir = MainWindow.GetRegStr("Program");
            if (File.Exists(WorkDir))
            {
                FileInfo fileInf = new FileInfo(WorkDir);
                TextBoxProgram.Text = fileInf.Name;
            }
        }
        /// <summary>
        /// Uses the same per-slot rules as adjustCulture and also swaps BatteryUnN and
        /// ImageBatteryN, so only one of each pair is visible. The tooltip is reset to the normal
        /// message first, so a warning does not linger once the count is below the threshold.
        /// </summary>
        public void UpdatBattery()
        {
            ImageBattery1.ToolTip = Rm.GetString("ToolTipBatteryMessage", Culture);
            if(MainWindow.BA1.Battery1Exist == false)
            {
                TextBlockTimes1.Text = Rm.GetString("TextBlockTimes", Culture);
                BatteryUn1.Visibility = System.Windows.Visibility.Visible;
                ImageBattery1.Visibility = System.Windows.Visibility.Hidden;
            }
            else
            {
                if (MainWindow.BA1.Battery1ChargeCycles >= BATTERY_CHARGE_CYCLES)
                {
                    ImageBattery1.ToolTip = Rm.GetString("ToolTipBatteryWarning", Culture);
                }
                TextBlockTimes1.Text = MainWindow.BA1.Battery1ChargeCycles.ToString();
                BatteryUn1.Visibility = System.Windows.Visibility.Hidden;
                ImageBattery1.Visibility = System.Windows.Visibility.Visible;
            }
            ImageBattery2.ToolTip = Rm.GetString("ToolTipBatteryMessage", Culture);   
            if(MainWindow.BA1.Battery2Exist==false)
            {
                TextBlockTimes2.Text = Rm.GetString("TextBlockTimes", Culture);
                BatteryUn2.Visibility = System.Windows.Visibility.Visible;
                ImageBattery2.Visibility = System.Windows.Visibility.Hidden;
            }
            else
            {
                if (MainWindow.BA1.Battery2ChargeCycles >= BATTERY_CHARGE_CYCLES)
                {
                    ImageBattery2.ToolTip = Rm.GetString("ToolTipBatteryWarning", Culture);
                }
                TextBlockTimes2.Text = MainWindow.BA1.Battery2ChargeCycles.ToString();
                BatteryUn2.Visibility = System.Windows.Visibility.Hidden;
                ImageBattery2.Visibility = System.Windows.Visibility.Visible;
            }
        }
        public void UpdatePosition()
        {
            // Applies whatever MW1ScreenX and MW1ScreenY hold, so GetPosition or a drag must have
            // set them before this call.
            this.SetValue(Window.LeftProperty, MainWindow.MW1ScreenX);
            this.SetValue(Window.TopProperty, MainWindow.MW1ScreenY);
        }

        public void GetPosition()
        {
            if (MainWindow.MW1Drag == false)
            {
                // Places the window at the bottom right of the primary screen. Example: a 1366x768
                // screen and a 300x200 window give Left 1066 and Top 768 - 240 = 528, so the
                // window sits 40 units above the bottom edge.
                System.Drawing.Rectangle resolution = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
                MainWindow.MW1ScreenX = resolution.Width - this.Width;
                MainWindow.MW1ScreenY = resolution.Height - (this.Height + 40);
            }
            else
            {
                // After a drag, the window's own Left and Top become the shared position.
                MainWindow.MW1ScreenX = this.Left;
                MainWindow.MW1ScreenY = this.Top;
            }
        }
        
        /// <summary>
        /// Each feature has an On and an Off image, and exactly one of each pair is made visible.
        /// Airplane mode follows the requested SwitchAir flag, while the others follow the Enable
        /// flags read back by GetRFStatus, so GetRFStatus must run first.
        /// </summary>
        public void BtnSwitch()
        {
            //Airplane Mode
            if (RfDevices.SwitchAir)
            {
                this.BtnAIROn.Visibility = Visibility.Visible;
                this.BtnAIROff.Visibility = Visibility.Hidden;
            }
            else
            {
                this.BtnAIROn.Visibility = Visibility.Hidden;
                this.BtnAIROff.Visibility = Visibility.Visible;
            }
            //Wlan
            if (RfDevices.EnableWlan)
            {
                this.BtnWLANOn.Visibility = Visibility.Visible;
                this.BtnWLANOff.Visibility = Visibility.Hidden;
            }
            else
            {
                this.BtnWLANOn.Visibility = Visibility.Hidden;
                this.BtnWLANOff.Visibility = Visibility.Visible;
            }
            //Bluetooth
            if (RfDevices.EnableBluetooth)
            {
                this.BtnBTOn.Visibility = Visibility.Visible;
                this.BtnBTOff.Visibility = Visibility.Hidden;
            }
            else
            {
                this.BtnBTOn.Visibility = Visibility.Hidden;
                this.BtnBTOff.Visibility = Visibility.Visible;
            }
            //Wwan
            if (RfDevices.EnableWwan_3G)
            {
                this.BtnWWANOn.Visibility = Visibility.Visible;
                this.BtnWWANOff.Visibility = Visibility.Hidden;
            }
            else
            {
                this.BtnWWANOn.Visibility = Visibility.Hidden;
                this.BtnWWANOff.Visibility = Visibility.Visible;
            }
            //GPS
            if (RfDevices.EnableGps)
            {
                this.BtnGPSOn.Visibility = Visibility.Visible;
                this.BtnGPSOff.Visibility = Visibility.Hidden;
            }
            else
            {
                // GPS also shows as on when Wwan_3G is enabled and AttachedGobi2000 is set, even
                // though the GPS status bit is clear.
                if (RfDevices.EnableWwan_3G&&
                    DeviceAttached.AttachedGobi2000)
                {
                    this.BtnGPSOn.Visibility = Visibility.Visible;
                    this.BtnGPSOff.Visibility = Visibility.Hidden;
                }
                else
                {
                    this.BtnGPSOn.Visibility = Visibility.Hidden;
                    this.BtnGPSOff.Visibility = Visibility.Visible;
                }
            }
        }
        //Switch 
        private void BtnAIROff_Click(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Clicking an Off image sets its switch to true, and clicking an On image sets it to
            // false. The status is read back before BtnSwitch runs, so the buttons show the
            // applied state.
            RfDevices.SwitchAir = true;
            MainWindow.RFDeviceControl();
            GetRFStatus();
            BtnSwitch();
            MainWindow.RFD1.SaveRegistrySwitch();
        }

        private void BtnAIROn_Click(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            RfDevices.SwitchAir = false;
            MainWindow.RFDeviceControl();
            GetRFStatus();
            BtnSwitch();
            MainWindow.RFD1.SaveRegistrySwitch();
        }

        private void BtnWLANOff_Click(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Turning WLAN on also clears SwitchGobi2000 and SwitchGps when AttachedGobi2000 is
            // set, and clears SwitchWwan_3G when AttachedWwan_3G is set. This handler therefore
            // never leaves the WLAN and WWAN switches on together.
            RfDevices.SwitchWlan = true;
            if (DeviceAttached.AttachedGobi2000)
            {
                RfDevices.SwitchGobi2000 = false;
                RfDevices.SwitchGps = false;
            }
            if(DeviceAttached.AttachedWwan_3G)
                RfDevices.SwitchWwan_3G = false;
            MainWindow.RFDeviceControl();
            GetRFStatus();
            BtnSwitch();
            MainWindow.RFD1.SaveRegistrySwitch();
        }

        private void BtnWLANOn_Click(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            RfDevices.SwitchWlan = false;
            MainWindow.RFDeviceControl();
            GetRFStatus();
            BtnSwitch();
            MainWindow.RFD1.SaveRegistrySwitch();
        }

        private void BtnBTOff_Click(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            RfDevices.SwitchBluetooth = true;
            MainWindow.RFDeviceControl();
            GetRFStatus();
            BtnSwitch();
            MainWindow.RFD1.SaveRegistrySwitch();
        }
        private void BtnBTOn_Click(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            RfDevices.SwitchBluetooth = false;
            MainWindow.RFDeviceControl();
            GetRFStatus();
            BtnSwitch();
            MainWindow.RFD1.SaveRegistrySwitch();
        }
        private void BtnWWANOff_Click(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // AttachedGobi2000 takes priority over AttachedWwan_3G, and either path clears
            // SwitchWlan. With neither attached, the click returns before anything is applied or
            // saved.
            if (DeviceAttached.AttachedGobi2000)
            {
                RfDevices.SwitchGobi2000 = true;
                RfDevices.SwitchWlan = false;
            }
            else if (DeviceAttached.AttachedWwan_3G)
            {
                RfDevices.SwitchWwan_3G = true;
                RfDevices.SwitchWlan = false;
            }
            else
            {
                return;
            }
            MainWindow.RFDeviceControl();
            GetRFStatus();
            BtnSwitch();
            MainWindow.RFD1.SaveRegistrySwitch();
        }

        private void BtnWWANOn_Click(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // When AttachedGobi2000 is not set, SwitchWwan_3G is cleared whether or not
            // AttachedWwan_3G is set.
            if (DeviceAttached.AttachedGobi2000)
                RfDevices.SwitchGobi2000 = false;
            else
                RfDevices.SwitchWwan_3G = false;
            MainWindow.RFDeviceControl();
            GetRFStatus();
            BtnSwitch();
            MainWindow.RFD1.SaveRegistrySwitch();
        }
        private void BtnGPSOff_Click(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // With neither flag set, the click does nothing. With AttachedGobi2000 set, turning
            // GPS on sets SwitchGobi2000 and clears SwitchWlan, the same as the WWAN handler, and
            // leaves SwitchGps untouched.
            if (!DeviceAttached.AttachedGobi2000 && !DeviceAttached.AttachedGps)
                return;
            if (DeviceAttached.AttachedGobi2000)
            {
                RfDevices.SwitchGobi2000 = true;
                RfDevices.SwitchWlan = false;
            }
            else if (DeviceAttached.AttachedGps)
            {
                RfDevices.SwitchGps = true;
            }
            MainWindow.RFDeviceControl();
            GetRFStatus();
            BtnSwitch();
            MainWindow.RFD1.SaveRegistrySwitch();
        }
        private void BtnGPSOn_Click(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if(DeviceAttached.AttachedGobi2000)
                RfDevices.SwitchGobi2000 = false;
            // SwitchGps is cleared in every case, including when the attached-device checks in
            // BtnGPSOff_Click would not have set it.
            RfDevices.SwitchGps = false;
            MainWindow.RFDeviceControl();
            GetRFStatus();
            BtnSwitch();
            MainWindow.RFD1.SaveRegistrySwitch();
        }
        
        public void GetRFStatus()
        {
            Byte DevicesVoltage;
            // Each Enable flag is its mask bit in the returned byte. Example: 0x05 gives
            // EnableWlan and EnableWwan_3G true, and EnableBluetooth and EnableGps false.
            DevicesVoltage = MainWindow.RFD1.Get();
            if ((DevicesVoltage & RfDevices.WLAN) != 0)
            {
                RfDevices.EnableWlan = true;
            }
            else
            {
                RfDevices.EnableWlan = false;
            }
            if ((DevicesVoltage & RfDevices.BLUETOOTH) != 0)
            {
                RfDevices.EnableBluetooth = true;
            }
            else
            {
                RfDevices.EnableBluetooth = false;
            }
            if ((DevicesVoltage & RfDevices.WWAN_3G) != 0)
            {
                RfDevices.EnableWwan_3G = true;
            }
            else
            {
                RfDevices.EnableWwan_3G = false;
            }
            if ((DevicesVoltage & RfDevices.GPS) != 0)
            {
                RfDevices.EnableGps = true;
            }
            else
            {
                RfDevices.EnableGps = false;
            }
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            // Resets Opened when the window closes.
            Opened = false;
        }

        private void BtnAIROff_MouseEnter(object sender, MouseEventArgs e)
        {
            // Each hover handler looks the tooltip up again in the current Culture. The On and Off
            // images of a pair share one key.
            BtnAIROff.ToolTip = Rm.GetString("ToolTipAir", Culture);
        }

        private void BtnAIROn_MouseEnter(object sender, MouseEventArgs e)
        {
            BtnAIROn.ToolTip = Rm.GetString("ToolTipAir", Culture);
        }

        private void BtnWLANOff_MouseEnter(object sender, MouseEventArgs e)
        {
            BtnWLANOff.ToolTip = Rm.GetString("ToolTipWlam", Culture);
        }

        private void BtnWLANOn_MouseEnter(object sender, MouseEventArgs e)
        {
            BtnWLANOn.ToolTip = Rm.GetString("ToolTipWlam", Culture);
        }

        private void BtnBTOff_MouseEnter(object sender, MouseEventArgs e)
        {
            BtnBTOff.ToolTip = Rm.GetString("ToolTipBlueTooth", Culture);
        }

        private void BtnBTOn_MouseEnter(object sender, MouseEventArgs e)
        {
            BtnBTOn.ToolTip = Rm.GetString("ToolTipBlueTooth", Culture);
        }

        private void BtnWWANOff_MouseEnter(object sender, MouseEventArgs e)
        {
            BtnWWANOff.ToolTip = Rm.GetString("ToolTipWwan", Culture);
        }
        private void BtnWWANOn_MouseEnter(object sender, MouseEventArgs e)
        {
            BtnWWANOn.ToolTip = Rm.GetString("ToolTipWwan", Culture);
        }
        private void BtnGPSOff_MouseEnter(object sender, MouseEventArgs e)
        {
            BtnGPSOff.ToolTip = Rm.GetString("ToolTipGps", Culture);
        }
        private void BtnGPSOn_MouseEnter(object sender, MouseEventArgs e)
        {
            BtnGPSOn.ToolTip = Rm.GetString("ToolTipGps", Culture);
        }

        private void DragCanvas_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // DragMove returns only after the mouse button is released, so GetPosition then
            // records the final Left and Top. Setting MW1Drag stops later Initialize calls from
            // moving the window back to the corner.
            RootWindow.DragMove();
            MainWindow.MW1Drag = true;
            GetPosition();
        }

        private void ImageProgram_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // The dialog result is not checked. WorkDir takes FileName either way, but only a path
            // naming an existing file is shown and stored in the "Program" registry value.
            openFileDialog.ShowDialog();
            WorkDir = openFileDialog.FileName;
            if (File.Exists(WorkDir))
            {
                FileInfo fileInf = new FileInfo(WorkDir);
                TextBoxProgram.Text = fileInf.Name;
                MainWindow.SetRegString("Program", WorkDir);
            }
        }
        private void TextBlockYes_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Closes MainWindow.MW1, sets the reference to null and clears MainWindow.ChargeFlag.
            MainWindow.MW1.Close();
            MainWindow.MW1 = null;
            MainWindow.ChargeFlag = false;
        }
    }
}
