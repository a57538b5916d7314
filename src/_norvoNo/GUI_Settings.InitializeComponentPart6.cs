/*
 * Sets captions, sizes and click handlers on menu items, nesting serial, UDP, textfile and logging
 * submenus.
 */
namespace _norvoNo
{
    public partial class GUI_Settings : System.Windows.Forms.Form
    {
        void InitializeComponentPart6()
        {
            menuGCSetInitialVelocities.Name = "menuGCSetInitialVelocities";
            menuGCSetInitialVelocities.Size = new System.Drawing.Size(264, 22);
            menuGCSetInitialVelocities.Text = "Set Initial Velocities";
            menuGCSetInitialVelocities.DropDownClosed += menuGCSetInitialVelocities_DropDownClosed;
            menuGCSetInitialVelocities.DropDownOpened += menuGCSetInitialVelocities_DropDownOpened;
            // 
            // menuGCDisorient
            // 
            menuGCDisorient.Name = "menuGCDisorient";
            menuGCDisorient.Size = new System.Drawing.Size(264, 22);
            menuGCDisorient.Text = "Toggle Disorientation";
            menuGCDisorient.DropDownClosed += menuGCDisorient_DropDownClosed;
            menuGCDisorient.DropDownOpened += menuGCDisorient_DropDownOpened;
            // 
            // menuGCTxtfile
            // 
            menuGCTxtfile.Name = "menuGCTxtfile";
            menuGCTxtfile.Size = new System.Drawing.Size(264, 22);
            menuGCTxtfile.Text = "Toggle Log to Textfile";
            menuGCTxtfile.DropDownClosed += menuGCTxtfile_DropDownClosed;
            menuGCTxtfile.DropDownOpened += menuGCTxtfile_DropDownOpened;
            // 
            // toolStripSeparator12
            // 
            toolStripSeparator12.Name = "toolStripSeparator12";
            toolStripSeparator12.Size = new System.Drawing.Size(261, 6);
            // 
            // menuGCSDK
            // 
            menuGCSDK.Name = "menuGCSDK";
            menuGCSDK.Size = new System.Drawing.Size(264, 22);
            menuGCSDK.Text = "Enable / Disable SDK";
            menuGCSDK.DropDownClosed += menuGCSDK_DropDownClosed;
            menuGCSDK.DropDownOpened += menuGCSDK_DropDownOpened;
            // 
            // menuGCVR
            // 
            menuGCVR.Name = "menuGCVR";
            menuGCVR.Size = new System.Drawing.Size(264, 22);
            menuGCVR.Text = "Enable / Disable VR Head Tracking";
            menuGCVR.DropDownClosed += menuGCVR_DropDownClosed;
            menuGCVR.DropDownOpened += menuGCVR_DropDownOpened;
            // 
            // menuGCCom
            // 
            menuGCCom.Name = "menuGCCom";
            menuGCCom.Size = new System.Drawing.Size(264, 22);
            menuGCCom.Text = "Open / Close Com Port";
            menuGCCom.DropDownClosed += menuGCCom_DropDownClosed;
            menuGCCom.DropDownOpened += menuGCCom_DropDownOpened;
            // 
            // menuGCUDP
            // 
            menuGCUDP.Name = "menuGCUDP";
            menuGCUDP.Size = new System.Drawing.Size(264, 22);
            menuGCUDP.Text = "Open / Close UDP Socket";
            menuGCUDP.DropDownClosed += menuGCUDP_DropDownClosed;
            menuGCUDP.DropDownOpened += menuGCUDP_DropDownOpened;
            // 
            // menuGCStartTextfile
            // 
            menuGCStartTextfile.Name = "menuGCStartTextfile";
            menuGCStartTextfile.Size = new System.Drawing.Size(264, 22);
            menuGCStartTextfile.Text = "Start / Stop Txtfile";
            menuGCStartTextfile.DropDownClosed += menuGCStartTextfile_DropDownClosed;
            menuGCStartTextfile.DropDownOpened += menuGCStartTextfile_DropDownOpened;
            // 
            // menuGCRestartTxtfile
            // 
            menuGCRestartTxtfile.Name = "menuGCRestartTxtfile";
            menuGCRestartTxtfile.Size = new System.Drawing.Size(264, 22);
            menuGCRestartTxtfile.Text = "Restart Txtfile";
            menuGCRestartTxtfile.DropDownClosed += menuGCRestartTxtfile_DropDownClosed;
            menuGCRestartTxtfile.DropDownOpened += menuGCRestartTxtfile_DropDownOpened;
            // 
            // menuInputControl
            // 
            menuInputControl.DropDownItems.AddRange([menuSerialPort,
            menuUdpSocket,
            menuTxtfile,
            toolStripSeparator3,
            menuMonitorDataType,
            toolStripSeparator20,
            menuRunInputs]);
            menuInputControl.Font = new System.Drawing.Font("Maven Pro", 9F);
            menuInputControl.Name = "menuInputControl";
            menuInputControl.Size = new System.Drawing.Size(90, 20);
            menuInputControl.Text = "Input Control";
            // 
            // menuSerialPort
            // 
            menuSerialPort.DropDownItems.AddRange([menuSerialSwitchToOutput,
            tlstrpSwitchToOutput,
            menuSerialComPort,
            menuSerialBaudRate,
            menuSerialDataBits,
            menuSerialStopBits,
            menuSerialParityBits,
            menuSerialFlowControl,
            menuSerialLineEndings,
            tlrtlpRead,
            menuSerialRO,
            menuSerialRW,
            menuSerialStartSignal,
            menuSerialAutoConnect,
            toolStripSeparator18,
            menuSerialOpen,
            menuSerialClose,
            toolStripSeparator5,
            menuSerialResetDataBits]);
            menuSerialPort.Name = "menuSerialPort";
            menuSerialPort.Size = new System.Drawing.Size(190, 22);
            menuSerialPort.Text = "Serial Port";
            // 
            // menuSerialSwitchToOutput
            // 
            menuSerialSwitchToOutput.CheckOnClick = true;
            menuSerialSwitchToOutput.Name = "menuSerialSwitchToOutput";
            menuSerialSwitchToOutput.Size = new System.Drawing.Size(207, 22);
            menuSerialSwitchToOutput.Text = "switch to output port";
            menuSerialSwitchToOutput.Click += menuSerialSwitchToOutput_Click;
            // 
            // tlstrpSwitchToOutput
            // 
            tlstrpSwitchToOutput.Name = "tlstrpSwitchToOutput";
            tlstrpSwitchToOutput.Size = new System.Drawing.Size(204, 6);
            // 
            // menuSerialComPort
            // 
            menuSerialComPort.Name = "menuSerialComPort";
            menuSerialComPort.Size = new System.Drawing.Size(207, 22);
            menuSerialComPort.Text = "COM Port";
            menuSerialComPort.DropDownOpening += menuSerialComPort_DropDownOpening;
            // 
            // menuSerialBaudRate
            // 
            menuSerialBaudRate.DropDownItems.AddRange([menuBaudRate0,
            menuBaudRate1,
            menuBaudRate2,
            menuBaudRate3,
            menuBaudRate4,
            menuBaudRate5,
            menuBaudRate6,
            menuBaudRate7,
            menuBaudRate8,
            menuBaudRate9,
            menuBaudRate10,
            menuBaudRate11,
            menuBaudRate12,
            menuBaudRate13]);
            menuSerialBaudRate.Name = "menuSerialBaudRate";
            menuSerialBaudRate.Size = new System.Drawing.Size(207, 22);
            menuSerialBaudRate.Text = "Baud Rate";
            // 
            // menuBaudRate0
            // 
            menuBaudRate0.CheckOnClick = true;
            menuBaudRate0.Name = "menuBaudRate0";
            menuBaudRate0.Size = new System.Drawing.Size(119, 22);
            menuBaudRate0.Text = "300";
            menuBaudRate0.Click += menuBaudRate0_Click;
            // 
            // menuBaudRate1
            // 
            menuBaudRate1.CheckOnClick = true;
            menuBaudRate1.Name = "menuBaudRate1";
            menuBaudRate1.Size = new System.Drawing.Size(119, 22);
            menuBaudRate1.Text = "1200";
            menuBaudRate1.Click += menuBaudRate1_Click;
            // 
            // menuBaudRate2
            // 
            menuBaudRate2.CheckOnClick = true;
            menuBaudRate2.Name = "menuBaudRate2";
            menuBaudRate2.Size = new System.Drawing.Size(119, 22);
            menuBaudRate2.Text = "2400";
            menuBaudRate2.Click += menuBaudRate2_Click;
            // 
            // menuBaudRate3
            // 
            menuBaudRate3.CheckOnClick = true;
            menuBaudRate3.Name = "menuBaudRate3";
            menuBaudRate3.Size = new System.Drawing.Size(119, 22);
            menuBaudRate3.Text = "4800";
            menuBaudRate3.Click += menuBaudRate3_Click;
            // 
            // menuBaudRate4
            // 
            menuBaudRate4.CheckOnClick = true;
            menuBaudRate4.Name = "menuBaudRate4";
            menuBaudRate4.Size = new System.Drawing.Size(119, 22);
            menuBaudRate4.Text = "9600";
            menuBaudRate4.Click += menuBaudRate4_Click;
            // 
            // menuBaudRate5
            // 
            menuBaudRate5.CheckOnClick = true;
            menuBaudRate5.Name = "menuBaudRate5";
            menuBaudRate5.Size = new System.Drawing.Size(119, 22);
            menuBaudRate5.Text = "14400";
            menuBaudRate5.Click += menuBaudRate5_Click;
            // 
            // menuBaudRate6
            // 
            menuBaudRate6.CheckOnClick = true;
            menuBaudRate6.Name = "menuBaudRate6";
            menuBaudRate6.Size = new System.Drawing.Size(119, 22);
            menuBaudRate6.Text = "19200";
            menuBaudRate6.Click += menuBaudRate6_Click;
            // 
            // menuBaudRate7
            // 
            menuBaudRate7.CheckOnClick = true;
            menuBaudRate7.Name = "menuBaudRate7";
            menuBaudRate7.Size = new System.Drawing.Size(119, 22);
            menuBaudRate7.Text = "38400";
            menuBaudRate7.Click += menuBaudRate7_Click;
            // 
            // menuBaudRate8
            // 
            menuBaudRate8.CheckOnClick = true;
            menuBaudRate8.Name = "menuBaudRate8";
            menuBaudRate8.Size = new System.Drawing.Size(119, 22);
            menuBaudRate8.Text = "57600";
            menuBaudRate8.Click += menuBaudRate8_Click;
            // 
            // menuBaudRate9
            // 
            menuBaudRate9.CheckOnClick = true;
            menuBaudRate9.Name = "menuBaudRate9";
            menuBaudRate9.Size = new System.Drawing.Size(119, 22);
            menuBaudRate9.Text = "115200";
            menuBaudRate9.Click += menuBaudRate9_Click;
            // 
            // menuBaudRate10
            // 
            menuBaudRate10.CheckOnClick = true;
            menuBaudRate10.Name = "menuBaudRate10";
            menuBaudRate10.Size = new System.Drawing.Size(119, 22);
            menuBaudRate10.Text = "128000";
            menuBaudRate10.Click += menuBaudRate10_Click;
            // 
            // menuBaudRate11
            // 
            menuBaudRate11.CheckOnClick = true;
            menuBaudRate11.Name = "menuBaudRate11";
            menuBaudRate11.Size = new System.Drawing.Size(119, 22);
            menuBaudRate11.Text = "256000";
            menuBaudRate11.Click += menuBaudRate11_Click;
            // 
            // menuBaudRate12
            // 
            menuBaudRate12.CheckOnClick = true;
            menuBaudRate12.Name = "menuBaudRate12";
            menuBaudRate12.Size = new System.Drawing.Size(119, 22);
            menuBaudRate12.Text = "460800";
            menuBaudRate12.Click += menuBaudRate12_Click;
            // 
            // menuBaudRate13
            // 
            menuBaudRate13.CheckOnClick = true;
            menuBaudRate13.Name = "menuBaudRate13";
            menuBaudRate13.Size = new System.Drawing.Size(119, 22);
            menuBaudRate13.Text = "921600";
            menuBaudRate13.Click += menuBaudRate13_Click;
            // 
            // menuSerialDataBits
            // 
            menuSerialDataBits.DropDownItems.AddRange([menuDataBitsFive,
            menuDataBitsSix,
            menuDataBitsSeven,
            menuDataBitsEight]);
            menuSerialDataBits.Name = "menuSerialDataBits";
            menuSerialDataBits.Size = new System.Drawing.Size(207, 22);
            menuSerialDataBits.Text = "Data Bytes";
            // 
            // menuDataBitsFive
            // 
            menuDataBitsFive.CheckOnClick = true;
            menuDataBitsFive.Name = "menuDataBitsFive";
            menuDataBitsFive.Size = new System.Drawing.Size(81, 22);
            menuDataBitsFive.Text = "5";
            menuDataBitsFive.Click += menuDataBitsFive_Click;
            // 
            // menuDataBitsSix
            // 
            menuDataBitsSix.CheckOnClick = true;
            menuDataBitsSix.Name = "menuDataBitsSix";
            menuDataBitsSix.Size = new System.Drawing.Size(81, 22);
            menuDataBitsSix.Text = "6";
            menuDataBitsSix.Click += menuDataBitsSix_Click;
            // 
            // menuDataBitsSeven
            // 
            menuDataBitsSeven.CheckOnClick = true;
            menuDataBitsSeven.Name = "menuDataBitsSeven";
            menuDataBitsSeven.Size = new System.Drawing.Size(81, 22);
            menuDataBitsSeven.Text = "7";
            menuDataBitsSeven.Click += menuDataBitsSeven_Click;
            // 
            // menuDataBitsEight
            // 
            menuDataBitsEight.CheckOnClick = true;
            menuDataBitsEight.Name = "menuDataBitsEight";
            menuDataBitsEight.Size = new System.Drawing.Size(81, 22);
            menuDataBitsEight.Text = "8";
            menuDataBitsEight.Click += menuDataBitsEight_Click;
            // 
            // menuSerialStopBits
            // 
            menuSerialStopBits.DropDownItems.AddRange([menuStopBitsOne,
            menuStopBitsOnePointFive,
            menuStopBitsTwo]);
            menuSerialStopBits.Name = "menuSerialStopBits";
            menuSerialStopBits.Size = new System.Drawing.Size(207, 22);
            menuSerialStopBits.Text = "Stop Bits";
            // 
            // menuStopBitsOne
            // 
            menuStopBitsOne.CheckOnClick = true;
            menuStopBitsOne.Name = "menuStopBitsOne";
            menuStopBitsOne.Size = new System.Drawing.Size(89, 22);
            menuStopBitsOne.Text = "1";
            menuStopBitsOne.Click += menuStopBitsOne_Click;
            // 
            // menuStopBitsOnePointFive
            // 
            menuStopBitsOnePointFive.CheckOnClick = true;
            menuStopBitsOnePointFive.Name = "menuStopBitsOnePointFive";
            menuStopBitsOnePointFive.Size = new System.Drawing.Size(89, 22);
            menuStopBitsOnePointFive.Text = "1.5";
            menuStopBitsOnePointFive.Click += menuStopBitsOnePointFive_Click;
            // 
            // menuStopBitsTwo
            // 
            menuStopBitsTwo.CheckOnClick = true;
            menuStopBitsTwo.Name = "menuStopBitsTwo";
            menuStopBitsTwo.Size = new System.Drawing.Size(89, 22);
            menuStopBitsTwo.Text = "2";
            menuStopBitsTwo.Click += menuStopBitsTwo_Click;
            // 
            // menuSerialParityBits
            // 
            menuSerialParityBits.DropDownItems.AddRange([menuParityNone,
            menuParityEven,
            menuParityOdd]);
            menuSerialParityBits.Name = "menuSerialParityBits";
            menuSerialParityBits.Size = new System.Drawing.Size(207, 22);
            menuSerialParityBits.Text = "Parity Bits";
            // 
            // menuParityNone
            // 
            menuParityNone.CheckOnClick = true;
            menuParityNone.Name = "menuParityNone";
            menuParityNone.Size = new System.Drawing.Size(102, 22);
            menuParityNone.Text = "none";
            menuParityNone.Click += menuParityNone_Click;
            // 
            // menuParityEven
            // 
            menuParityEven.CheckOnClick = true;
            menuParityEven.Name = "menuParityEven";
            menuParityEven.Size = new System.Drawing.Size(102, 22);
            menuParityEven.Text = "even";
            menuParityEven.Click += menuParityEven_Click;
            // 
            // menuParityOdd
            // 
            menuParityOdd.CheckOnClick = true;
            menuParityOdd.Name = "menuParityOdd";
            menuParityOdd.Size = new System.Drawing.Size(102, 22);
            menuParityOdd.Text = "odd";
            menuParityOdd.Click += menuParityOdd_Click;
            // 
            // menuSerialFlowControl
            // 
            menuSerialFlowControl.DropDownItems.AddRange([menuFlowNone,
            toolStripSeparator29,
            menuFlowSoftware,
            toolStripSeparator30,
            menuFlowRTS,
            menuFlowDTR]);
            menuSerialFlowControl.Name = "menuSerialFlowControl";
            menuSerialFlowControl.Size = new System.Drawing.Size(207, 22);
            menuSerialFlowControl.Text = "Flow Control";
            // 
            // menuFlowNone
            // 
            menuFlowNone.CheckOnClick = true;
            menuFlowNone.Name = "menuFlowNone";
            menuFlowNone.Size = new System.Drawing.Size(138, 22);
            menuFlowNone.Text = "none";
            menuFlowNone.Click += menuFlowNone_Click;
            // 
            // toolStripSeparator29
            // 
            toolStripSeparator29.Name = "toolStripSeparator29";
            toolStripSeparator29.Size = new System.Drawing.Size(135, 6);
            // 
            // menuFlowSoftware
            // 
            menuFlowSoftware.CheckOnClick = true;
            menuFlowSoftware.Name = "menuFlowSoftware";
            menuFlowSoftware.Size = new System.Drawing.Size(138, 22);
            menuFlowSoftware.Text = "XON / XOFF";
            menuFlowSoftware.Click += menuFlowSoftware_Click;
            // 
            // toolStripSeparator30
            // 
            toolStripSeparator30.Name = "toolStripSeparator30";
            toolStripSeparator30.Size = new System.Drawing.Size(135, 6);
            // 
            // menuFlowRTS
            // 
            menuFlowRTS.CheckOnClick = true;
            menuFlowRTS.Name = "menuFlowRTS";
            menuFlowRTS.Size = new System.Drawing.Size(138, 22);
            menuFlowRTS.Text = "RTS / CTS";
            menuFlowRTS.Click += menuFlowRTS_Click;
            // 
            // menuFlowDTR
            // 
            menuFlowDTR.CheckOnClick = true;
            menuFlowDTR.Name = "menuFlowDTR";
            menuFlowDTR.Size = new System.Drawing.Size(138, 22);
            menuFlowDTR.Text = "DTR / DSR";
            menuFlowDTR.Click += menuFlowDTR_Click;
            // 
            // menuSerialLineEndings
            // 
            menuSerialLineEndings.DropDownItems.AddRange([menuLineEndingsNone,
            toolStripSeparator22,
            menuLineEndingsNew,
            menuLineEndingsCarriage]);
            menuSerialLineEndings.Name = "menuSerialLineEndings";
            menuSerialLineEndings.Size = new System.Drawing.Size(207, 22);
            menuSerialLineEndings.Text = "Line Endings";
            // 
            // menuLineEndingsNone
            // 
            menuLineEndingsNone.CheckOnClick = true;
            menuLineEndingsNone.Name = "menuLineEndingsNone";
            menuLineEndingsNone.Size = new System.Drawing.Size(159, 22);
            menuLineEndingsNone.Text = "no line endings";
            menuLineEndingsNone.Click += menuLineEndingsNone_Click;
            // 
            // toolStripSeparator22
            // 
            toolStripSeparator22.Name = "toolStripSeparator22";
            toolStripSeparator22.Size = new System.Drawing.Size(156, 6);
            // 
            // menuLineEndingsNew
            // 
            menuLineEndingsNew.CheckOnClick = true;
            menuLineEndingsNew.Name = "menuLineEndingsNew";
            menuLineEndingsNew.Size = new System.Drawing.Size(159, 22);
            menuLineEndingsNew.Text = "new line";
            menuLineEndingsNew.Click += menuLineEndingsNew_Click;
            // 
            // menuLineEndingsCarriage
            // 
            menuLineEndingsCarriage.CheckOnClick = true;
            menuLineEndingsCarriage.Name = "menuLineEndingsCarriage";
            menuLineEndingsCarriage.Size = new System.Drawing.Size(159, 22);
            menuLineEndingsCarriage.Text = "carriage return";
            menuLineEndingsCarriage.Click += menuLineEndingsCarriage_Click;
            // 
            // tlrtlpRead
            // 
            tlrtlpRead.Name = "tlrtlpRead";
            tlrtlpRead.Size = new System.Drawing.Size(204, 6);
            // 
            // menuSerialRO
            // 
            menuSerialRO.CheckOnClick = true;
            menuSerialRO.Name = "menuSerialRO";
            menuSerialRO.Size = new System.Drawing.Size(207, 22);
            menuSerialRO.Text = "read only";
            menuSerialRO.Click += menuSerialRO_Click;
            // 
            // menuSerialRW
            // 
            menuSerialRW.CheckOnClick = true;
            menuSerialRW.Name = "menuSerialRW";
            menuSerialRW.Size = new System.Drawing.Size(207, 22);
            menuSerialRW.Text = "read / write";
            menuSerialRW.Click += menuSerialRW_Click;
            // 
            // menuSerialStartSignal
            // 
            menuSerialStartSignal.DropDownItems.AddRange([menuSerialStartMessageHeader,
            menutxtboxSerialStartMessage,
            menuSerialStopMessageHeader,
            menutxtboxSerialStopMessage]);
            menuSerialStartSignal.Name = "menuSerialStartSignal";
            menuSerialStartSignal.Size = new System.Drawing.Size(207, 22);
            menuSerialStartSignal.Text = "Start/Stop Signal";
            // 
            // menuSerialStartMessageHeader
            // 
            menuSerialStartMessageHeader.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            menuSerialStartMessageHeader.Name = "menuSerialStartMessageHeader";
            menuSerialStartMessageHeader.Size = new System.Drawing.Size(160, 22);
            menuSerialStartMessageHeader.Text = "Start Message";
            // 
            // menutxtboxSerialStartMessage
            // 
            menutxtboxSerialStartMessage.Name = "menutxtboxSerialStartMessage";
            menutxtboxSerialStartMessage.Size = new System.Drawing.Size(maxQueueSize, 23);
            menutxtboxSerialStartMessage.KeyDown += menutxtboxSerialStartMessage_KeyDown;
            menutxtboxSerialStartMessage.TextChanged += menutxtboxSerialStartMessage_TextChanged;
            // 
            // menuSerialStopMessageHeader
            // 
            menuSerialStopMessageHeader.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            menuSerialStopMessageHeader.Name = "menuSerialStopMessageHeader";
            menuSerialStopMessageHeader.Size = new System.Drawing.Size(160, 22);
            menuSerialStopMessageHeader.Text = "Stop Message";
            // 
            // menutxtboxSerialStopMessage
            // 
            menutxtboxSerialStopMessage.Name = "menutxtboxSerialStopMessage";
            menutxtboxSerialStopMessage.Size = new System.Drawing.Size(maxQueueSize, 23);
            menutxtboxSerialStopMessage.KeyDown += menutxtboxSerialStopMessage_KeyDown;
            menutxtboxSerialStopMessage.TextChanged += menutxtboxSerialStopMessage_TextChanged;
            // 
            // menuSerialAutoConnect
            // 
            menuSerialAutoConnect.CheckOnClick = true;
            menuSerialAutoConnect.Name = "menuSerialAutoConnect";
            menuSerialAutoConnect.Size = new System.Drawing.Size(207, 22);
            menuSerialAutoConnect.Text = "auto-connect hardware";
            menuSerialAutoConnect.Click += menuSerialAutoConnect_Click;
            // 
            // toolStripSeparator18
            // 
            toolStripSeparator18.Name = "toolStripSeparator18";
            toolStripSeparator18.Size = new System.Drawing.Size(204, 6);
            // 
            // menuSerialOpen
            // 
            menuSerialOpen.Name = "menuSerialOpen";
            menuSerialOpen.Size = new System.Drawing.Size(207, 22);
            menuSerialOpen.Text = "OPEN";
            menuSerialOpen.Click += menuSerialOpen_Click;
            // 
            // menuSerialClose
            // 
            menuSerialClose.Name = "menuSerialClose";
            menuSerialClose.Size = new System.Drawing.Size(207, 22);
            menuSerialClose.Text = "CLOSE";
            menuSerialClose.Click += menuSerialClose_Click;
            // 
            // toolStripSeparator5
            // 
            toolStripSeparator5.Name = "toolStripSeparator5";
            toolStripSeparator5.Size = new System.Drawing.Size(204, 6);
            // 
            // menuSerialResetDataBits
            // 
            menuSerialResetDataBits.Name = "menuSerialResetDataBits";
            menuSerialResetDataBits.Size = new System.Drawing.Size(207, 22);
            menuSerialResetDataBits.Text = "RESET DATA BITS";
            menuSerialResetDataBits.Click += menuSerialResetDataBits_Click;
            // 
            // menuUdpSocket
            // 
            menuUdpSocket.DropDownItems.AddRange([menuUdpListenPort,
            menutxtboxUdpListenPort,
            menuUdpAddress,
            menutxtboxUdpAddress,
            toolStripSeparator16,
            menuUdpRO,
            menuUdpRW,
            menuUdpStartSignal,
            toolStripSeparator17,
            menuUdpOpen,
            menuUdpClose,
            toolStripSeparator15,
            menuUdpResetDataBits]);
            menuUdpSocket.Name = "menuUdpSocket";
            menuUdpSocket.Size = new System.Drawing.Size(190, 22);
            menuUdpSocket.Text = "UDP Socket";
            // 
            // menuUdpListenPort
            // 
            menuUdpListenPort.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            menuUdpListenPort.Name = "menuUdpListenPort";
            menuUdpListenPort.Size = new System.Drawing.Size(170, 22);
            menuUdpListenPort.Text = "Listen Port";
            // 
            // menutxtboxUdpListenPort
            // 
            menutxtboxUdpListenPort.Font = new System.Drawing.Font("Maven Pro", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            menutxtboxUdpListenPort.Name = "menutxtboxUdpListenPort";
            menutxtboxUdpListenPort.Size = new System.Drawing.Size(maxQueueSize, 22);
            menutxtboxUdpListenPort.KeyDown += menutxtboxUdpListenPort_KeyDown;
            menutxtboxUdpListenPort.TextChanged += menutxtboxUdpListenPort_TextChanged;
            // 
            // menuUdpAddress
            // 
            menuUdpAddress.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            menuUdpAddress.Name = "menuUdpAddress";
            menuUdpAddress.Size = new System.Drawing.Size(170, 22);
            menuUdpAddress.Text = "Address";
            // 
            // menutxtboxUdpAddress
            // 
            menutxtboxUdpAddress.Font = new System.Drawing.Font("Maven Pro", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            menutxtboxUdpAddress.Name = "menutxtboxUdpAddress";
            menutxtboxUdpAddress.Size = new System.Drawing.Size(maxQueueSize, 22);
            menutxtboxUdpAddress.KeyDown += menutxtboxUdpAddress_KeyDown;
            menutxtboxUdpAddress.TextChanged += menutxtboxUdpAddress_TextChanged;
            // 
            // menuUdpFormat
            // 
            menuUdpFormat.Name = "menuUdpFormat";
            menuUdpFormat.Size = new System.Drawing.Size(170, 22);
            menuUdpFormat.Text = "CIGI";
            menuUdpFormat.CheckOnClick = true;
            menuUdpFormat.Click += menuUdpFormat_Click;
            // 
            // menuUdpOwnshipId
            // 
            menuUdpOwnshipId.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            menuUdpOwnshipId.Name = "menuUdpOwnshipId";
            menuUdpOwnshipId.Size = new System.Drawing.Size(170, 22);
            menuUdpOwnshipId.Text = "Ownship Entity ID (CIGI)";
            // 
            // menutxtboxUdpOwnshipId
            // 
            menutxtboxUdpOwnshipId.Font = new System.Drawing.Font("Maven Pro", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            menutxtboxUdpOwnshipId.Name = "menutxtboxUdpOwnshipId";
            menutxtboxUdpOwnshipId.Size = new System.Drawing.Size(maxQueueSize, 22);
            menutxtboxUdpOwnshipId.KeyDown += menutxtboxUdpOwnshipId_KeyDown;
            menutxtboxUdpOwnshipId.TextChanged += menutxtboxUdpOwnshipId_TextChanged;
            // 
            // toolStripSeparator16
            // 
            toolStripSeparator16.Name = "toolStripSeparator16";
            toolStripSeparator16.Size = new System.Drawing.Size(167, 6);
            // 
            // menuUdpRO
            // 
            menuUdpRO.CheckOnClick = true;
            menuUdpRO.Name = "menuUdpRO";
            menuUdpRO.Size = new System.Drawing.Size(170, 22);
            menuUdpRO.Text = "read only";
            menuUdpRO.Click += menuUdpRO_Click;
            // 
            // menuUdpRW
            // 
            menuUdpRW.CheckOnClick = true;
            menuUdpRW.Name = "menuUdpRW";
            menuUdpRW.Size = new System.Drawing.Size(170, 22);
            menuUdpRW.Text = "read / write";
            menuUdpRW.Click += menuUdpRW_Click;
            // 
            // menuUdpStartSignal
            // 
            menuUdpStartSignal.DropDownItems.AddRange([menuUdpStartMessageHeader,
            menutxtboxUdpStartMessage,
            menuUdpStopMessageHeader,
            menutxtboxUdpStopMessage]);
            menuUdpStartSignal.Name = "menuUdpStartSignal";
            menuUdpStartSignal.Size = new System.Drawing.Size(170, 22);
            menuUdpStartSignal.Text = "Start/Stop Signal";
            // 
            // menuUdpStartMessageHeader
            // 
            menuUdpStartMessageHeader.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            menuUdpStartMessageHeader.Name = "menuUdpStartMessageHeader";
            menuUdpStartMessageHeader.Size = new System.Drawing.Size(160, 22);
            menuUdpStartMessageHeader.Text = "Start Message";
            // 
            // menutxtboxUdpStartMessage
            // 
            menutxtboxUdpStartMessage.Name = "menutxtboxUdpStartMessage";
            menutxtboxUdpStartMessage.Size = new System.Drawing.Size(maxQueueSize, 23);
            menutxtboxUdpStartMessage.KeyDown += menutxtboxUdpStartMessage_KeyDown;
            menutxtboxUdpStartMessage.TextChanged += menutxtboxUdpStartMessage_TextChanged;
            // 
            // menuUdpStopMessageHeader
            // 
            menuUdpStopMessageHeader.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            menuUdpStopMessageHeader.Name = "menuUdpStopMessageHeader";
            menuUdpStopMessageHeader.Size = new System.Drawing.Size(160, 22);
            menuUdpStopMessageHeader.Text = "Stop Message";
            // 
            // menutxtboxUdpStopMessage
            // 
            menutxtboxUdpStopMessage.Name = "menutxtboxUdpStopMessage";
            menutxtboxUdpStopMessage.Size = new System.Drawing.Size(maxQueueSize, 23);
            menutxtboxUdpStopMessage.KeyDown += menutxtboxUdpStopMessage_KeyDown;
            menutxtboxUdpStopMessage.TextChanged += menutxtboxUdpStopMessage_TextChanged;
            // 
            // toolStripSeparator17
            // 
            toolStripSeparator17.Name = "toolStripSeparator17";
            toolStripSeparator17.Size = new System.Drawing.Size(167, 6);
            // 
            // menuUdpOpen
            // 
            menuUdpOpen.Name = "menuUdpOpen";
            menuUdpOpen.Size = new System.Drawing.Size(170, 22);
            menuUdpOpen.Text = "OPEN";
            menuUdpOpen.Click += menuUdpOpen_Click;
            // 
            // menuUdpClose
            // 
            menuUdpClose.Name = "menuUdpClose";
            menuUdpClose.Size = new System.Drawing.Size(170, 22);
            menuUdpClose.Text = "CLOSE";
            menuUdpClose.Click += menuUdpClose_Click;
            // 
            // toolStripSeparator15
            // 
            toolStripSeparator15.Name = "toolStripSeparator15";
            toolStripSeparator15.Size = new System.Drawing.Size(167, 6);
            // 
            // menuUdpResetDataBits
            // 
            menuUdpResetDataBits.Name = "menuUdpResetDataBits";
            menuUdpResetDataBits.Size = new System.Drawing.Size(170, 22);
            menuUdpResetDataBits.Text = "RESET DATA BITS";
            menuUdpResetDataBits.Click += menuUdpResetDataBits_Click;
            // 
            // menuTxtfile
            // 
            menuTxtfile.DropDownItems.AddRange([menucmboxTxtfile,
            menuTxtfileBrowse,
            menuTxtfileConvert,
            menuTxtfileDelete,
            toolStripSeparator19,
            menuTxtfileInterval,
            menutxtboxTxtfileInterval,
            toolStripSeparator14,
            menuTxtfileLoad,
            menuTxtfileRelease]);
            menuTxtfile.Name = "menuTxtfile";
            menuTxtfile.Size = new System.Drawing.Size(190, 22);
            menuTxtfile.Text = "Textfile";
            // 
            // menucmboxTxtfile
            // 
            menucmboxTxtfile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            menucmboxTxtfile.Font = new System.Drawing.Font("Maven Pro", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            menucmboxTxtfile.Name = "menucmboxTxtfile";
            menucmboxTxtfile.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            menucmboxTxtfile.Size = new System.Drawing.Size(121, 24);
            menucmboxTxtfile.SelectedIndexChanged += menucmboxTxtfile_SelectedIndexChanged;
            // 
            // menuTxtfileBrowse
            // 
            menuTxtfileBrowse.Name = "menuTxtfileBrowse";
            menuTxtfileBrowse.Size = new System.Drawing.Size(183, 22);
            menuTxtfileBrowse.Text = "BROWSE";
            menuTxtfileBrowse.Click += menuTxtfileBrowse_Click;
            // 
            // menuTxtfileConvert
            // 
            menuTxtfileConvert.DropDownItems.AddRange([menuTxtfileConvertSelect]);
            menuTxtfileConvert.Name = "menuTxtfileConvert";
            menuTxtfileConvert.Size = new System.Drawing.Size(183, 22);
            menuTxtfileConvert.Text = "CONVERT FILE";
            // 
            // menuTxtfileConvertSelect
            // 
            menuTxtfileConvertSelect.Name = "menuTxtfileConvertSelect";
            menuTxtfileConvertSelect.Size = new System.Drawing.Size(111, 22);
            menuTxtfileConvertSelect.Text = "Select ";
            menuTxtfileConvertSelect.Click += menuTxtfileConvertSelect_Click;
            // 
            // menuTxtfileDelete
            // 
            menuTxtfileDelete.Name = "menuTxtfileDelete";
            menuTxtfileDelete.Size = new System.Drawing.Size(183, 22);
            menuTxtfileDelete.Text = "DELETE FROM LIST";
            menuTxtfileDelete.Click += menuTxtfileDelete_Click;
            // 
            // toolStripSeparator19
            // 
            toolStripSeparator19.Name = "toolStripSeparator19";
            toolStripSeparator19.Size = new System.Drawing.Size(180, 6);
            // 
            // menuTxtfileInterval
            // 
            menuTxtfileInterval.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            menuTxtfileInterval.Name = "menuTxtfileInterval";
            menuTxtfileInterval.Size = new System.Drawing.Size(183, 22);
            menuTxtfileInterval.Text = "Interval Period (ms)";
            // 
            // menutxtboxTxtfileInterval
            // 
            menutxtboxTxtfileInterval.Font = new System.Drawing.Font("Maven Pro", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            menutxtboxTxtfileInterval.Name = "menutxtboxTxtfileInterval";
            menutxtboxTxtfileInterval.Size = new System.Drawing.Size(maxQueueSize, 22);
            menutxtboxTxtfileInterval.KeyDown += menutxtboxTxtfileInterval_KeyDown;
            menutxtboxTxtfileInterval.TextChanged += menutxtboxTxtfileInterval_TextChanged;
            // 
            // toolStripSeparator14
            // 
            toolStripSeparator14.Name = "toolStripSeparator14";
            toolStripSeparator14.Size = new System.Drawing.Size(180, 6);
            // 
            // menuTxtfileLoad
            // 
            menuTxtfileLoad.Name = "menuTxtfileLoad";
            menuTxtfileLoad.Size = new System.Drawing.Size(183, 22);
            menuTxtfileLoad.Text = "LOAD";
            menuTxtfileLoad.Click += menuTxtfileLoad_Click;
            // 
            // menuTxtfileRelease
            // 
            menuTxtfileRelease.Name = "menuTxtfileRelease";
            menuTxtfileRelease.Size = new System.Drawing.Size(183, 22);
            menuTxtfileRelease.Text = "RELEASE";
            menuTxtfileRelease.Click += menuTxtfileRelease_Click;
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new System.Drawing.Size(187, 6);
            // 
            // menuMonitorDataType
            // 
            menuMonitorDataType.DropDownItems.AddRange([menuMonitorDataShowFull,
            menuMonitorDataShowStripped,
            tlstrpHardwareMonitorOptions,
            menuMonitorDataSent,
            menuMonitorDataReceive]);
            menuMonitorDataType.Name = "menuMonitorDataType";
            menuMonitorDataType.Size = new System.Drawing.Size(190, 22);
            menuMonitorDataType.Text = "Monitor Data Options";
            // 
            // menuMonitorDataShowFull
            // 
            menuMonitorDataShowFull.CheckOnClick = true;
            menuMonitorDataShowFull.Name = "menuMonitorDataShowFull";
            menuMonitorDataShowFull.Size = new System.Drawing.Size(215, 22);
            menuMonitorDataShowFull.Text = "Show Full Data";
            menuMonitorDataShowFull.Click += menuMonitorDataShowFull_Click;
            // 
            // menuMonitorDataShowStripped
            // 
            menuMonitorDataShowStripped.Checked = true;
            menuMonitorDataShowStripped.CheckOnClick = true;
            menuMonitorDataShowStripped.CheckState = System.Windows.Forms.CheckState.Checked;
            menuMonitorDataShowStripped.Name = "menuMonitorDataShowStripped";
            menuMonitorDataShowStripped.Size = new System.Drawing.Size(215, 22);
            menuMonitorDataShowStripped.Text = "Show Stripped Data";
            menuMonitorDataShowStripped.Click += menuMonitorDataShowStripped_Click;
            // 
            // tlstrpHardwareMonitorOptions
            // 
            tlstrpHardwareMonitorOptions.Name = "tlstrpHardwareMonitorOptions";
            tlstrpHardwareMonitorOptions.Size = new System.Drawing.Size(212, 6);
            // 
            // menuMonitorDataSent
            // 
            menuMonitorDataSent.Name = "menuMonitorDataSent";
            menuMonitorDataSent.Size = new System.Drawing.Size(215, 22);
            menuMonitorDataSent.Text = "Show Sent Messages";
            menuMonitorDataSent.Click += menuMonitorDataSent_Click;
            // 
            // menuMonitorDataReceive
            // 
            menuMonitorDataReceive.Name = "menuMonitorDataReceive";
            menuMonitorDataReceive.Size = new System.Drawing.Size(215, 22);
            menuMonitorDataReceive.Text = "Show Received Messages";
            menuMonitorDataReceive.Click += menuMonitorDataReceive_Click;
            // 
            // toolStripSeparator20
            // 
            toolStripSeparator20.Name = "toolStripSeparator20";
            toolStripSeparator20.Size = new System.Drawing.Size(187, 6);
            // 
            // menuRunInputs
            // 
            menuRunInputs.Name = "menuRunInputs";
            menuRunInputs.Size = new System.Drawing.Size(190, 22);
            menuRunInputs.Text = "RUN INPUTS";
            menuRunInputs.Click += menuRunInputs_Click;
            // 
            // menuDataLogging
            // 
            menuDataLogging.DropDownItems.AddRange([menuDataLogProfile,
            toolStripSeparatorDataLogProfile,
            menuDataLogFileLocation,
            toolStripSeparator34,
            menuDataLogLog,
            menuDataLogAskForName,
            menuDataLogNewFile,
            toolStripSeparator4,
            menuDataLogInclude]);
            menuDataLogging.Font = new System.Drawing.Font("Maven Pro", 9F);
            menuDataLogging.Name = "menuDataLogging";
            menuDataLogging.Size = new System.Drawing.Size(92, 20);
            menuDataLogging.Text = "Data Logging";
            // 
            // menuDataLogProfile
            // 
            menuDataLogProfile.DropDownItems.AddRange([menucmboxDataLogProfile,
            menuDataLogProfileSave,
            menuDataLogProfileDelete,
            toolStripSeparator33]);
            menuDataLogProfile.Name = "menuDataLogProfile";
            menuDataLogProfile.Size = new System.Drawing.Size(218, 22);
            menuDataLogProfile.Text = "Profile";
            // 
            // menucmboxDataLogProfile
            // 
            menucmboxDataLogProfile.Font = new System.Drawing.Font("Maven Pro", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            menucmboxDataLogProfile.Name = "menucmboxDataLogProfile";
            menucmboxDataLogProfile.Size = new System.Drawing.Size(121, 24);
            menucmboxDataLogProfile.SelectedIndexChanged += menucmboxDataLogProfile_SelectedIndexChanged;
            // 
            // menuDataLogProfileSave
            // 
            menuDataLogProfileSave.Name = "menuDataLogProfileSave";
            menuDataLogProfileSave.Size = new System.Drawing.Size(181, 22);
            menuDataLogProfileSave.Text = "SAVE PROFILE";
            menuDataLogProfileSave.Click += menuDataLogProfileSave_Click;
            // 
            // menuDataLogProfileDelete
            // 
            menuDataLogProfileDelete.Name = "menuDataLogProfileDelete";
            menuDataLogProfileDelete.Size = new System.Drawing.Size(181, 22);
            menuDataLogProfileDelete.Text = "DELETE PROFILE";
            menuDataLogProfileDelete.Click += menuDataLogProfileDelete_Click;
            // 
            // toolStripSeparator33
            // 
            toolStripSeparator33.Name = "toolStripSeparator33";
            toolStripSeparator33.Size = new System.Drawing.Size(178, 6);
            // 
            // toolStripSeparatorDataLogProfile
            // 
            toolStripSeparatorDataLogProfile.Name = "toolStripSeparatorDataLogProfile";
            toolStripSeparatorDataLogProfile.Size = new System.Drawing.Size(215, 6);
            // 
            // menuDataLogFileLocation
            // 
            menuDataLogFileLocation.Name = "menuDataLogFileLocation";
            menuDataLogFileLocation.Size = new System.Drawing.Size(218, 22);
            menuDataLogFileLocation.Text = "UPDATE WRITE LOCATION";
            menuDataLogFileLocation.Click += menuDataLogFileLocation_Click;
            // 
            // toolStripSeparator34
            // 
            toolStripSeparator34.Name = "toolStripSeparator34";
            toolStripSeparator34.Size = new System.Drawing.Size(215, 6);
            // 
            // menuDataLogLog
            // 
            menuDataLogLog.Name = "menuDataLogLog";
            menuDataLogLog.Size = new System.Drawing.Size(218, 22);
            menuDataLogLog.Text = "enable logging";
            menuDataLogLog.Click += menuDataLogLog_Click;
            // 
            // menuDataLogAskForName
            // 
            menuDataLogAskForName.Name = "menuDataLogAskForName";
            menuDataLogAskForName.Size = new System.Drawing.Size(218, 22);
            menuDataLogAskForName.Text = "ask for subject name";
            menuDataLogAskForName.Click += menuDataLogAskForName_Click;
            // 
            // menuDataLogNewFile
            // 
            menuDataLogNewFile.Name = "menuDataLogNewFile";
            menuDataLogNewFile.Size = new System.Drawing.Size(218, 22);
            menuDataLogNewFile.Text = "new file";
            menuDataLogNewFile.Click += menuDataLogNewFile_Click;
            // 
            // toolStripSeparator4
            // 
            toolStripSeparator4.Name = "toolStripSeparator4";
            toolStripSeparator4.Size = new System.Drawing.Size(215, 6);
            // 
            // menuDataLogInclude
            // 
            menuDataLogInclude.DropDownItems.AddRange([menuDataLogIncludeTime,
            menuDataLogIncludeInputProfile,
            menuDataLogIncludeHardwareSettings,
            menuDataLogIncludeHardwareProfile,
            menuDataLogIncludeUserProfile,
            toolStripSeparator23,
            menuDataLogIncludeInputSource,
            menuDataLogIncludeRawData,
            menuDataLogIncludeAngAccelPer,
            menuDataLogIncludeHeadPosDeg,
            menuDataLogIncludePerceivedAngAccelPer,
            toolStripSeparator28,
            menuDataLogIncludeStimCurrents,
            menuDataLogIncludeElectrodes,
            menuDataLogIncludeStimCommands]);
            menuDataLogInclude.Name = "menuDataLogInclude";
            menuDataLogInclude.Size = new System.Drawing.Size(218, 22);
            menuDataLogInclude.Text = "Includes";
            // 
            // menuDataLogIncludeTime
            // 
            menuDataLogIncludeTime.Name = "menuDataLogIncludeTime";
            menuDataLogIncludeTime.Size = new System.Drawing.Size(235, 22);
            menuDataLogIncludeTime.Text = "time";
            menuDataLogIncludeTime.Click += menuDataLogIncludeTime_Click;
            // 
            // menuDataLogIncludeInputProfile
            // 
            menuDataLogIncludeInputProfile.Name = "menuDataLogIncludeInputProfile";
            menuDataLogIncludeInputProfile.Size = new System.Drawing.Size(235, 22);
            menuDataLogIncludeInputProfile.Text = "input settings";
            menuDataLogIncludeInputProfile.Click += menuDataLogIncludeInputProfile_Click;
            // 
            // menuDataLogIncludeHardwareSettings
            // 
            menuDataLogIncludeHardwareSettings.Name = "menuDataLogIncludeHardwareSettings";
            menuDataLogIncludeHardwareSettings.Size = new System.Drawing.Size(235, 22);
            menuDataLogIncludeHardwareSettings.Text = "hardware information";
            menuDataLogIncludeHardwareSettings.Click += menuDataLogIncludeHardwareSettings_Click;
            // 
            // menuDataLogIncludeHardwareProfile
            // 
            menuDataLogIncludeHardwareProfile.Name = "menuDataLogIncludeHardwareProfile";
            menuDataLogIncludeHardwareProfile.Size = new System.Drawing.Size(235, 22);
        }
    }
}
