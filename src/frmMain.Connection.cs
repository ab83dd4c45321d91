/*
 * Handles one step of the serial handshake that identifies a connected scanner. Each received
 * buffer is cut down to one frame that starts at the first 0xaa byte, checked by CheckData, and
 * then dispatched on its header bytes. A short reply leads to DeviceInfoQuery, a device-info frame
 * is matched against the selected iDeviceType, and a protocol-configuration frame is matched by a
 * single type byte. When the detected model differs from the selected one, the user is asked on
 * the form's thread whether to switch; a Yes resets the project, rewrites the shared Program scan
 * settings and stores the type code in the registry. Form work always goes through Invoke, and the
 * bool result is true once the attempt has been given up.
 */
using System;
using System.Collections.Concurrent;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Xml.Serialization;

namespace PRIVITIA
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Parses one buffer read from serialPort1 and moves the connection handshake on by one
        /// step. It returns true when the attempt is abandoned: a wrong frame kind, an unknown
        /// device, a declined switch or an exception. It returns false when the device is accepted,
        /// a follow-up query was sent, or the request was resent. Control.Invoke runs a delegate on
        /// the form's thread and waits for it, so the method can be called from a serial receive
        /// thread. Any dialog it shows blocks that thread until the user closes it.
        /// </summary>
        private bool serialPortBuildConnection(byte[] bDatasHaveRead)
        {
            try
            {
                // Scratch buffer sized to one full frame. iCount ends as the number of bytes
                // actually copied, from 0 up to iReceiveBytesCount.
                byte[] bOneCycle = new byte[iReceiveBytesCount];
                int iCount = 0;
                // Only the first 0xaa is used: bytes before it are dropped and any later frame in
                // the same buffer is ignored. Example: with iReceiveBytesCount = 10 and a 15-byte
                // buffer whose first 0xaa is at index 3, bytes 3..12 are copied and iCount is 10.
                // If that 0xaa is at index 8 instead, only bytes 8..14 are copied and iCount is 7.
                for (int i = 0; i < bDatasHaveRead.Length; i++)
                {
                    // 0xaa is treated as the frame start marker.
                    if (bDatasHaveRead[i] == 0xaa)
                    {
                        // The bound Length - i keeps the copy inside the received buffer, and the
                        // iCount check stops it after one frame. A buffer longer than a frame
                        // therefore never overruns bOneCycle.
                        for (int j = 0; j < bDatasHaveRead.Length - i; j++)
                        {
                            bOneCycle[j] = bDatasHaveRead[i + j];
                            iCount++;
                            // iCount is incremented before this test, so it equals
                            // iReceiveBytesCount exactly when the last byte of a full frame has
                            // been copied.
                            if (iCount >= iReceiveBytesCount)
                            {
                                break;
                            }
                        }
                        // Leaves the outer search after the first header, whether or not a full
                        // frame was available.
                        break;
                    }
                }
                // Trims the frame to what was actually copied. With no 0xaa in the buffer this is
                // an empty array, and it is still passed to CheckData.
                byte[] bReadDatas = new byte[iCount];
                Array.Copy(bOneCycle, bReadDatas, iCount);
                // Only frames accepted by CheckData are interpreted. A rejected frame goes to the
                // end of the method, which clears the port buffers and resends the request.
                if (CheckData(bReadDatas))
                {
                    // Extraction starts at a 0xaa byte, so byte 0 is 0xaa for any non-empty frame,
                    // and byte 1 selects the frame kind. The 0xbb kind makes the device-info query
                    // the next step, and returning false keeps the attempt open.
                    if (bReadDatas[0] == 0xaa && bReadDatas[1] == 0xbb)
                    {
                        DeviceInfoQuery();
                        return false;
                    }
                    // A 0xf0 frame carries the device-info block. If the frame has 8 bytes or
                    // fewer, the block is not read and DeviceTypeQuery runs further down.
                    if (bReadDatas[0] == 0xaa && bReadDatas[1] == 0xf0)
                    {
                        if (iCount > 8)
                        {
                            // Takes 128 bytes starting at frame offset 6, so the frame must hold
                            // at least 134 bytes. A shorter frame makes Array.Copy throw, which
                            // ends in the catch block with the attempt abandoned.
                            Array.Copy(bReadDatas, 6, bDeviceInfo, 0, 128);
                            // The same 128 bytes are kept in ps so that ps carries the received
                            // block into GetConfiguration.
                            Array.Copy(bDeviceInfo, ps.bDeviceInfo, 128);
                            // Bytes 30 and 31 select the product family. Within a family, bytes
                            // 27, 33 and 35 select the model, and each model has its own
                            // iDeviceType code.
                            if (bDeviceInfo[30] == 0x42 && bDeviceInfo[31] == 0x50)//BP
                            {
                                // The tests run in order and a block is taken by the first one it
                                // passes. The 0427 test further down checks byte 27 alone.
                                if (bDeviceInfo[27] == 0x32 && bDeviceInfo[33] == 0x4d)// 0227BP/M05型
                                {
                                    // 44 is the same number as 0x2c, the code written to
                                    // iDeviceType when this model is accepted. The same code is
                                    // used in the else branch and in the protocol-frame check.
                                    if (iDeviceType == 44)//0227BP
                                    {
                                        // Mode 2 is set on each accepted connection. The failure
                                        // paths that call ConnectionClose set it back to 0.
                                        iCommunictionMode = 2;

                                        // These Program statics are scan settings shared across
                                        // the application. The M-suffixed fields are set
                                        // separately from their plain counterparts, so the two can
                                        // differ, as they do for the HAA model below.
                                        Program.dAngleResolution = 0.5;
                                        Program.dAngleResolutionM = 0.5;
                                        Program.iMaxDistDistance = 10000;

                                        // Zone distances for this model. The 0327 M05 model uses
                                        // 300 for zone 1 and the 0427 model uses 400; the other
                                        // values are the same.
                                        Program.dLaserZone1Distance = 200;
                                        Program.dLaserZone2Distance = 1000;
                                        Program.dLaserZone3Distance = 3000;
                                        // iUnit is 1 for the models with a 10000 maximum distance
                                        // and 0 for those with 100000.
                                        Program.iUnit = 1;

                                        // Point count across a 270-degree span, counting both end
                                        // points: 270 / 0.5 = 540 steps, plus 1 gives 541 points.
                                        Program.iPointCount = (int)(270 / Program.dAngleResolution) + 1;
                                        Program.iPointCountM = (int)(270 / Program.dAngleResolutionM) + 1;

                                        // The delegate touches the form, so it runs through Invoke
                                        // rather than on the calling thread. The success message
                                        // appears after InitTools has rebuilt the tools.
                                        myDelegateWithoutParameter = delegate ()
                                        {
                                            InitTools();
                                            MessageBox.Show("连接成功！");
                                        };
                                        // Invoke blocks until the message box is closed. Control
                                        // then falls through to the return false after the model
                                        // tests.
                                        Invoke(myDelegateWithoutParameter);
                                    }
                                    else
                                    {
                                        // strCurDevType holds the current type text. The prompt
                                        // asks whether to switch to the detected model and warns
                                        // that a new project will be started and current edits
                                        // cleared.
                                        string strDisplay = "";
                                        strDisplay = strCurDevType + "，" + "是否匹配" + "PRIVITIA-0227BP/M05-C" + "？"+"\n（匹配后将新建项目，当前编辑将清空！）";

                                        // The dialog and every step that follows run on the form's
                                        // thread. The delegate's bool becomes this method's result
                                        // through the cast at the Invoke call.
                                        myDelegateWithReturnValue = delegate()
                                        {
                                            // Passing this as owner makes the dialog modal to the
                                            // main form.
                                            if (DialogResult.Yes == MessageBox.Show(this, strDisplay, "设备类型匹配提示！", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                                            {
                                                // The Program settings are written before
                                                // InitialUserData and GetConfiguration run, so
                                                // anything those calls read from Program already
                                                // sees the new model's values.
                                                Program.dAngleResolution = 0.5;
                                                Program.dAngleResolutionM = 0.5;
                                                Program.iMaxDistDistance = 10000;

                                                Program.dLaserZone1Distance = 200;
                                                Program.dLaserZone2Distance = 1000;
                                                Program.dLaserZone3Distance = 3000;
                                                Program.iUnit = 1;

                                                Program.iPointCount = (int)(270 / Program.dAngleResolution) + 1;
                                                Program.iPointCountM = (int)(270 / Program.dAngleResolutionM) + 1;

                                                // Starts the fresh project that the prompt warned
                                                // about, before the new type and configuration are
                                                // applied.
                                                InitialUserData();
                                                // The form field and the copy in ps are both updated
                                                // so they agree before GetConfiguration(ps) is
                                                // called.
                                                iDeviceType = 0x2c;
                                                ps.iDeviceType = 0x2c;
                                                // Copies the received block into ps again, right
                                                // before the configuration is rebuilt from ps.
                                                Array.Copy(bDeviceInfo, ps.bDeviceInfo, 128);
                                                // GetConfiguration receives ps after its type and
                                                // device block are set. Mode 2 is set only after it
                                                // returns, followed by the tool and view refresh.
                                                GetConfiguration(ps);
                                                iCommunictionMode = 2;
                                                InitTools();
                                                AllViewWindowsRefresh();

                                                // Stores the chosen type as a DWORD under
                                                // HKCU\SoftWare\PRIVITIA. The switch is therefore
                                                // remembered for the next start.
                                                Microsoft.Win32.RegistryKey SoftSareKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SoftWare", true);
                                                // CreateSubKey opens the key if it exists and
                                                // creates it otherwise, so the write also works on a
                                                // first run.
                                                Microsoft.Win32.RegistryKey LspdKey = SoftSareKey.CreateSubKey("PRIVITIA");
                                                // Stores the numeric code, here 44 (0x2c), as a
                                                // DWORD.
                                                LspdKey.SetValue("iDeviceType", iDeviceType, Microsoft.Win32.RegistryValueKind.DWord);

                                                LspdKey.Close();
                                                SoftSareKey.Close();
                                                // Returning false reports the connection as accepted
                                                // under the new type.
                                                return false;
                                            }
                                            else
                                            {
                                                // Declining abandons the connection. The port name
                                                // is cleared, the mode reset to 0 and the port
                                                // closed before the tools are refreshed and the
                                                // failure message is shown.
                                                strRadarSerialPortName = "";
                                                iCommunictionMode = 0;
                                                ConnectionClose();
                                                InitTools();
                                                MessageBox.Show("设备连接失败！");
                                                // This true is passed back through Invoke as the
                                                // method's result.
                                                return true;
                                            }
                                        };

                                        // Control.Invoke returns the delegate's result boxed as
                                        // object, and the cast unboxes it to the bool returned
                                        // here.
                                        return (bool)Invoke(myDelegateWithReturnValue);
                                    }
                                }
                                else if (bDeviceInfo[27] == 0x33 && bDeviceInfo[33] == 0x4d)//0327BP/M05型
                                {
                                    // 60 is the same number as 0x3c, the code stored for this
                                    // model when a switch is accepted.
                                    if (iDeviceType == 60)//0327BP
                                    {
                                        iCommunictionMode = 2;

                                        Program.dAngleResolution = 0.5;
                                        Program.dAngleResolutionM = 0.5;
                                        Program.iMaxDistDistance = 10000;

                                        // Same settings as the 0227 model except zone 1, which is
                                        // 300 instead of 200.
                                        Program.dLaserZone1Distance = 300;
                                        Program.dLaserZone2Distance = 1000;
                                        Program.dLaserZone3Distance = 3000;
                                        Program.iUnit = 1;

                                        Program.iPointCount = (int)(270 / Program.dAngleResolution) + 1;
                                        Program.iPointCountM = (int)(270 / Program.dAngleResolutionM) + 1;

                                        // Same success steps as the 0227 matched branch.
                                        myDelegateWithoutParameter = delegate ()
                                        {
                                            InitTools();
                                            MessageBox.Show("连接成功！");
                                        };
                                        Invoke(myDelegateWithoutParameter);
                                    }
                                    else
                                    {
                                        string strDisplay = "";
                                        strDisplay = strCurDevType + "，" + "是否匹配" + "PRIVITIA-0327BP/M05-C" + "？"+ "\n（匹配后将新建项目，当前编辑将清空！）";

                                        // Same switch and decline steps as the 0227 prompt, with
                                        // this model's zone 1 and type code 0x3c.
                                        myDelegateWithReturnValue = delegate()
                                        {
                                            if (DialogResult.Yes == MessageBox.Show(this, strDisplay, "设备类型匹配提示！", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                                            {
                                                Program.dAngleResolution = 0.5;
                                                Program.dAngleResolutionM = 0.5;
                                                Program.iMaxDistDistance = 10000;

                                                Program.dLaserZone1Distance = 300;
                                                Program.dLaserZone2Distance = 1000;
                                                Program.dLaserZone3Distance = 3000;
                                                Program.iUnit = 1;

                                                Program.iPointCount = (int)(270 / Program.dAngleResolution) + 1;
                                                Program.iPointCountM = (int)(270 / Program.dAngleResolutionM) + 1;

                                                InitialUserData();
                                                // 0x3c equals the 60 tested above, so a later
                                                // connection to this device takes the matched
                                                // branch.
                                                iDeviceType = 0x3c;
                                                ps.iDeviceType = 0x3c;
                                                Array.Copy(bDeviceInfo, ps.bDeviceInfo, 128);
                                                GetConfiguration(ps);
                                                iCommunictionMode = 2;
                                                InitTools();
                                                AllViewWindowsRefresh();

                                                // The same registry write as the other accepted
                                                // switches, here with code 0x3c (60).
                                                Microsoft.Win32.RegistryKey SoftSareKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SoftWare", true);
                                                Microsoft.Win32.RegistryKey LspdKey = SoftSareKey.CreateSubKey("PRIVITIA");
                                                LspdKey.SetValue("iDeviceType", iDeviceType, Microsoft.Win32.RegistryValueKind.DWord);

                                                LspdKey.Close();
                                                SoftSareKey.Close();
                                                return false;
                                            }
                                            else
                                            {
                                                // The same abandon steps as the other declined
                                                // prompts.
                                                iCommunictionMode = 0;
                                                strRadarSerialPortName = "";
                                                ConnectionClose();
                                                InitTools();
                                                MessageBox.Show("设备连接失败！");
                                                return true;
                                            }
                                        };

                                        return (bool)Invoke(myDelegateWithReturnValue);
                                    }
                                }
                                else if (bDeviceInfo[27] == 0x33 && bDeviceInfo[33] == 0x48 && bDeviceInfo[35] == 0x33)//0327BP/H03型
                                {
                                    // This model also requires byte 35 to match. It is tested
                                    // after the M05 test on the same byte 27, so a block whose
                                    // byte 33 is 0x4d never reaches it.
                                    if (iDeviceType == 0x3b03)//0327BP/H03
                                    {
                                        iCommunictionMode = 2;

                                        // A 1/3-degree step gives three points per degree. iUnit 0
                                        // and the larger zone distances go with the 100000 maximum
                                        // distance.
                                        Program.dAngleResolution = 1.0 / 3.0;
                                        Program.dAngleResolutionM = 1.0 / 3.0;
                                        Program.iMaxDistDistance = 100000;

                                        Program.dLaserZone1Distance = 3000;
                                        Program.dLaserZone2Distance = 10000;
                                        Program.dLaserZone3Distance = 30000;
                                        Program.iUnit = 0;

                                        Program.iPointCount = (int)(270 / Program.dAngleResolution) + 1;
                                        Program.iPointCountM = (int)(270 / Program.dAngleResolutionM) + 1;

                                        myDelegateWithoutParameter = delegate ()
                                        {
                                            InitTools();
                                            MessageBox.Show("连接成功！");
                                        };
                                        Invoke(myDelegateWithoutParameter);
                                    }
                                    else
                                    {
                                        string strDisplay = "";
                                        strDisplay = strCurDevType + "，" + "是否匹配" + "PRIVITIA-0327BP/H03-C" + "？" + "\n（匹配后将新建项目，当前编辑将清空！）";

                                        myDelegateWithReturnValue = delegate()
                                        {
                                            if (DialogResult.Yes == MessageBox.Show(this, strDisplay, "设备类型匹配提示！", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                                            {
                                                // The same values as the matched branch above,
                                                // applied only once the user confirms.
                                                Program.dAngleResolution = 1.0/3.0;
                                                Program.dAngleResolutionM = 1.0 / 3.0;
                                                Program.iMaxDistDistance = 100000;

                                                Program.dLaserZone1Distance = 3000;
                                                Program.dLaserZone2Distance = 10000;
                                                Program.dLaserZone3Distance = 30000;
                                                Program.iUnit = 0;

                                                Program.iPointCount = (int)(270 / Program.dAngleResolution) + 1;
                                                Program.iPointCountM = (int)(270 / Program.dAngleResolutionM) + 1;

                                                InitialUserData();
                                                // 0x3b03 (15107) is written to the registry as a
                                                // DWORD, like the smaller codes.
                                                iDeviceType = 0x3b03;
                                                ps.iDeviceType = 0x3b03;
                                                Array.Copy(bDeviceInfo, ps.bDeviceInfo, 128);
                                                GetConfiguration(ps);
                                                iCommunictionMode = 2;
                                                InitTools();
                                                AllViewWindowsRefresh();

                                                Microsoft.Win32.RegistryKey SoftSareKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SoftWare", true);
                                                Microsoft.Win32.RegistryKey LspdKey = SoftSareKey.CreateSubKey("PRIVITIA");
                                                LspdKey.SetValue("iDeviceType", iDeviceType, Microsoft.Win32.RegistryValueKind.DWord);

                                                LspdKey.Close();
                                                SoftSareKey.Close();
                                                return false;
                                            }
                                            else
                                            {
                                                iCommunictionMode = 0;
                                                strRadarSerialPortName = "";
                                                ConnectionClose();
                                                InitTools();
                                                MessageBox.Show("设备连接失败！");
                                                return true;
                                            }
                                        };

                                        return (bool)Invoke(myDelegateWithReturnValue);
                                    }
                                }
                                else if (bDeviceInfo[27] == 0x34)//0427BP/M05
                                {
                                    // This model is recognised by byte 27 alone; bytes 33 and 35
                                    // are not tested.
                                    if (iDeviceType == 0x4c)//0427BP
                                    {
                                        iCommunictionMode = 2;

                                        Program.dAngleResolution = 0.5;
                                        Program.dAngleResolutionM = 0.5;
                                        Program.iMaxDistDistance = 10000;

                                        // Zone 1 is 400 for this model.
                                        Program.dLaserZone1Distance = 400;
                                        Program.dLaserZone2Distance = 1000;
                                        Program.dLaserZone3Distance = 3000;
                                        Program.iUnit = 1;

                                        // Unlike the other matched branches, this one leaves
                                        // iPointCount and iPointCountM as they were. They are
                                        // recomputed only in the switch branch below.
                                        myDelegateWithoutParameter = delegate ()
                                        {
                                            InitTools();
                                            MessageBox.Show("连接成功！");
                                        };
                                        Invoke(myDelegateWithoutParameter);
                                    }
                                    else
                                    {
                                        string strDisplay = "";
                                        strDisplay = strCurDevType + "，" + "是否匹配" + "PRIVITIA-0427BP/M05-C" + "？" + "\n（匹配后将新建项目，当前编辑将清空！）";

                                        myDelegateWithReturnValue = delegate()
                                        {
                                            if (DialogResult.Yes == MessageBox.Show(this, strDisplay, "设备类型匹配提示！", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                                            {
                                                Program.dAngleResolution = 0.5;
                                                Program.dAngleResolutionM = 0.5;
                                                Program.iMaxDistDistance = 10000;

                                                Program.dLaserZone1Distance = 400;
                                                Program.dLaserZone2Distance = 1000;
                                                Program.dLaserZone3Distance = 3000;
                                                Program.iUnit = 1;

                                                Program.iPointCount = (int)(270 / Program.dAngleResolution) + 1;
                                                Program.iPointCountM = (int)(270 / Program.dAngleResolutionM) + 1;

                                                InitialUserData();
                                                // 0x4c is the code that both this branch and the
                                                // protocol-frame check compare against.
                                                iDeviceType = 0x4c;
                                                ps.iDeviceType = 0x4c;
                                                Array.Copy(bDeviceInfo, ps.bDeviceInfo, 128);
                                                GetConfiguration(ps);
                                                iCommunictionMode = 2;
                                                InitTools();
                                                AllViewWindowsRefresh();

                                                Microsoft.Win32.RegistryKey SoftSareKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SoftWare", true);
                                                Microsoft.Win32.RegistryKey LspdKey = SoftSareKey.CreateSubKey("PRIVITIA");
                                                LspdKey.SetValue("iDeviceType", iDeviceType, Microsoft.Win32.RegistryValueKind.DWord);

                                                LspdKey.Close();
                                                SoftSareKey.Close();
                                                return false;
                                            }
                                            else
                                            {
                                                iCommunictionMode = 0;
                                                strRadarSerialPortName = "";
                                                ConnectionClose();
                                                InitTools();
                                                MessageBox.Show("设备连接失败！");
                                                return true;
                                            }
                                        };

                                        return (bool)Invoke(myDelegateWithReturnValue);
                                    }
                                }
                                else
                                {
                                    // A BP-family block with an unrecognised model is rejected.
                                    // The port name is cleared and a device-type error shown, but
                                    // the mode is left unchanged and ConnectionClose is not called
                                    // on this path.
                                    strRadarSerialPortName = "";
                                    myDelegateWithoutParameter = delegate ()
                                    {
                                        MessageBox.Show("设备类型异常，建立连接失败！");
                                    };
                                    Invoke(myDelegateWithoutParameter);
                                    return true;
                                }
                                // Reached only from the matched-type branches, which fall through
                                // after their success message. Returning false reports the
                                // accepted connection.
                                return false;
                            }
                            else if (bDeviceInfo[30] == 0x50 && bDeviceInfo[31] == 0x45)//PE
                            {
                                // In the PE family, byte 35 alone selects the model.
                                if (bDeviceInfo[35] == 0x33)//0327PE/H03
                                {
                                    // 0x3e03 is the code written for this model when a switch is
                                    // accepted.
                                    if (iDeviceType == 0x3e03)//0327PE/H03
                                    {
                                        iCommunictionMode = 2;

                                        // The same scan settings as the BP/H03 model.
                                        Program.dAngleResolution = 1.0 / 3.0;
                                        Program.dAngleResolutionM = 1.0 / 3.0;
                                        Program.iMaxDistDistance = 100000;

                                        Program.dLaserZone1Distance = 3000;
                                        Program.dLaserZone2Distance = 10000;
                                        Program.dLaserZone3Distance = 30000;
                                        Program.iUnit = 0;

                                        Program.iPointCount = (int)(270 / Program.dAngleResolution) + 1;
                                        Program.iPointCountM = (int)(270 / Program.dAngleResolutionM) + 1;

                                        myDelegateWithoutParameter = delegate ()
                                        {
                                            InitTools();
                                            MessageBox.Show("连接成功！");
                                        };
                                        Invoke(myDelegateWithoutParameter);
                                    }
                                    else
                                    {
                                        string strDisplay = "";
                                        strDisplay = strCurDevType + "，" + "是否匹配" + "PRIVITIA-0327PE/H03-C" + "？" + "\n（匹配后将新建项目，当前编辑将清空！）";

                                        // The same switch and decline steps as the BP/H03 prompt,
                                        // with type code 0x3e03.
                                        myDelegateWithReturnValue = delegate()
                                        {
                                            if (DialogResult.Yes == MessageBox.Show(this, strDisplay, "设备类型匹配提示！", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                                            {
                                                Program.dAngleResolution = 1.0 / 3.0;
                                                Program.dAngleResolutionM = 1.0 / 3.0;
                                                Program.iMaxDistDistance = 100000;

                                                Program.dLaserZone1Distance = 3000;
                                                Program.dLaserZone2Distance = 10000;
                                                Program.dLaserZone3Distance = 30000;
                                                Program.iUnit = 0;

                                                Program.iPointCount = (int)(270 / Program.dAngleResolution) + 1;
                                                Program.iPointCountM = (int)(270 / Program.dAngleResolutionM) + 1;

                                                InitialUserData();
                                                iDeviceType = 0x3e03;
                                                ps.iDeviceType = 0x3e03;
                                                Array.Copy(bDeviceInfo, ps.bDeviceInfo, 128);
                                                GetConfiguration(ps);
                                                iCommunictionMode = 2;
                                                InitTools();
                                                AllViewWindowsRefresh();

                                                Microsoft.Win32.RegistryKey SoftSareKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SoftWare", true);
                                                Microsoft.Win32.RegistryKey LspdKey = SoftSareKey.CreateSubKey("PRIVITIA");
                                                LspdKey.SetValue("iDeviceType", iDeviceType, Microsoft.Win32.RegistryValueKind.DWord);

                                                LspdKey.Close();
                                                SoftSareKey.Close();
                                                return false;
                                            }
                                            else
                                            {
                                                iCommunictionMode = 0;
                                                strRadarSerialPortName = "";
                                                ConnectionClose();
                                                InitTools();
                                                MessageBox.Show("设备连接失败！");
                                                return true;
                                            }
                                        };

                                        return (bool)Invoke(myDelegateWithReturnValue);
                                    }
                                }
                                else if (bDeviceInfo[35] == 0x41)//0327PE/HAA-C
                                {
                                    // 0x3EAA is the stored code for this model.
                                    if (iDeviceType == 0x3EAA)//0327PE/HAA-C
                                    {
                                        // The mode is already 2 before the resolution checks. If
                                        // either check fails, the method returns true without
                                        // resetting it.
                                        iCommunictionMode = 2;
                                        // Bytes 52 and 53 form a big-endian 16-bit value. For
                                        // example, 0x09, 0xC4 gives 9 * 256 + 196 = 2500, which
                                        // selects 0.25 degrees, and 0x13, 0x88 gives 19 * 256 +
                                        // 136 = 5000, which selects 0.5 degrees. Any other value
                                        // rejects the device.
                                        int iTemp = bDeviceInfo[52] * 256 + bDeviceInfo[53];
                                        if (iTemp == 2500)
                                        {
                                            Program.dAngleResolutionM = 0.25;
                                        }
                                        else if (iTemp == 5000)
                                        {
                                            Program.dAngleResolutionM = 0.5;
                                        }
                                        else
                                        {
                                            // Reports a failed resolution query and abandons the
                                            // attempt; the port is not closed on this path.
                                            myDelegateWithoutParameter = delegate ()
                                            {
                                                MessageBox.Show("测量型分辨率查询异常，连接失败！");
                                            };
                                            Invoke(myDelegateWithoutParameter);
                                            return true;
                                        }
                                        // Bytes 54 and 55 are read the same way into
                                        // dAngleResolution, so the two resolutions may differ. For
                                        // example, 2500 here with 5000 above gives
                                        // dAngleResolution 0.25 and dAngleResolutionM 0.5.
                                        iTemp = bDeviceInfo[54] * 256 + bDeviceInfo[55];
                                        if (iTemp == 2500)
                                        {
                                            Program.dAngleResolution = 0.25;
                                        }
                                        else if (iTemp == 5000)
                                        {
                                            Program.dAngleResolution = 0.5;
                                        }
                                        else
                                        {
                                            // The same rejection as above, for the second
                                            // resolution value.
                                            myDelegateWithoutParameter = delegate ()
                                            {
                                                MessageBox.Show("避障型分辨率查询异常，连接失败！");
                                            };
                                            Invoke(myDelegateWithoutParameter);
                                            return true;
                                        }

                                        // The distance and zone values do not depend on the
                                        // resolutions and match the other H03 models.
                                        Program.iMaxDistDistance = 100000;
                                        Program.dLaserZone1Distance = 3000;
                                        Program.dLaserZone2Distance = 10000;
                                        Program.dLaserZone3Distance = 30000;
                                        Program.iUnit = 0;

                                        // With bytes 54-55 giving 2500, 270 / 0.25 = 1080 steps,
                                        // so iPointCount is 1081. With bytes 52-53 giving 5000,
                                        // iPointCountM is 541.
                                        Program.iPointCount = (int)(270 / Program.dAngleResolution) + 1;
                                        Program.iPointCountM = (int)(270 / Program.dAngleResolutionM) + 1;

                                        // The success message is shown only after both resolutions
                                        // passed.
                                        myDelegateWithoutParameter = delegate ()
                                        {
                                            InitTools();
                                            MessageBox.Show("连接成功！");
                                        };
                                        Invoke(myDelegateWithoutParameter);
                                    }
                                    else
                                    {
                                        string strDisplay = "";
                                        strDisplay = strCurDevType + "，" + "是否匹配" + "PRIVITIA-0327PE/HAA-C" + "？" + "\n（匹配后将新建项目，当前编辑将清空！）";

                                        myDelegateWithReturnValue = delegate()
                                        {
                                            if (DialogResult.Yes == MessageBox.Show(this, strDisplay, "设备类型匹配提示！", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                                            {
                                                // In this branch the resolutions are read inside the
                                                // delegate, after the user answers Yes. A bad value
                                                // returns true before InitialUserData runs, so the
                                                // current project stays untouched.
                                                int iTemp = bDeviceInfo[52] * 256 + bDeviceInfo[53];
                                                if (iTemp == 2500)
                                                {
                                                    Program.dAngleResolutionM = 0.25;
                                                }
                                                else if (iTemp == 5000)
                                                {
                                                    Program.dAngleResolutionM = 0.5;
                                                }
                                                else
                                                {
                                                    // The message is shown directly because this
                                                    // delegate already runs on the form's thread.
                                                    MessageBox.Show("测量型分辨率查询异常，连接失败！");
                                                    return true;
                                                }
                                                // Decoded the same way as bytes 52 and 53 above.
                                                iTemp = bDeviceInfo[54] * 256 + bDeviceInfo[55];
                                                if (iTemp == 2500)
                                                {
                                                    Program.dAngleResolution = 0.25;
                                                }
                                                else if (iTemp == 5000)
                                                {
                                                    Program.dAngleResolution = 0.5;
                                                }
                                                else
                                                {
                                                    MessageBox.Show("避障型分辨率查询异常，连接失败！");
                                                    return true;
                                                }

                                                Program.iMaxDistDistance = 100000;
                                                Program.dLaserZone1Distance = 3000;
                                                Program.dLaserZone2Distance = 10000;
                                                Program.dLaserZone3Distance = 30000;
                                                Program.iUnit = 0;

                                                Program.iPointCount = (int)(270 / Program.dAngleResolution) + 1;
                                                Program.iPointCountM = (int)(270 / Program.dAngleResolutionM) + 1;

                                                // Reached only when both resolution values were
                                                // valid.
                                                InitialUserData();
                                                iDeviceType = 0x3EAA;
                                                ps.iDeviceType = 0x3EAA;
                                                Array.Copy(bDeviceInfo, ps.bDeviceInfo, 128);
                                                GetConfiguration(ps);
                                                iCommunictionMode = 2;
                                                InitTools();
                                                AllViewWindowsRefresh();

                                                Microsoft.Win32.RegistryKey SoftSareKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SoftWare", true);
                                                Microsoft.Win32.RegistryKey LspdKey = SoftSareKey.CreateSubKey("PRIVITIA");
                                                LspdKey.SetValue("iDeviceType", iDeviceType, Microsoft.Win32.RegistryValueKind.DWord);

                                                LspdKey.Close();
                                                SoftSareKey.Close();
                                                return false;
                                            }
                                            else
                                            {
                                                iCommunictionMode = 0;
                                                strRadarSerialPortName = "";
                                                ConnectionClose();
                                                InitTools();
                                                MessageBox.Show("设备连接失败！");
                                                return true;
                                            }
                                        };

                                        return (bool)Invoke(myDelegateWithReturnValue);
                                    }
                                }
                                else
                                {
                                    // An unknown PE model is rejected without a message. Only the
                                    // port name is cleared, and the mode is left unchanged.
                                    strRadarSerialPortName = "";
                                    return true;
                                }
                                // Reached only after one of the matched PE branches completes.
                                return false;
                            }
                            else
                            {
                                // Any other family bytes reject the device. As in the
                                // unknown-model branches, the port is not closed here.
                                strRadarSerialPortName = "";
                                myDelegateWithoutParameter = delegate ()
                                {
                                    MessageBox.Show("设备类型异常，连接失败！");
                                };
                                Invoke(myDelegateWithoutParameter);
                                return true;
                            }
                        }
                        // A 0xf0 frame of 8 bytes or fewer asks for the device type instead of
                        // reading the block. Returning false keeps the attempt going.
                        DeviceTypeQuery();
                        return false;
                    }
                    // This frame kind is tested on bytes 1 and 3. Its byte 5 carries a type code
                    // that is compared with iDeviceType, using the same values as the device-info
                    // path (0x2c, 0x3c, 0x4c).
                    if (bReadDatas[1] == 0xa5 && bReadDatas[3] == 0x50)
                    {
                        if (bReadDatas[5] == 0x2c)//0227BP/05通信协议配置
                        {
                            // Both counters are cleared as soon as a known type code arrives,
                            // before the code is compared.
                            iSendCount = 0;
                            iTimesToBreak = 0;
                            if (iDeviceType == 0x2c)
                            {
                                // On a match, this path sets only the mode and ps.iDeviceType. The
                                // Program scan settings and ps.bDeviceInfo are left as they are.
                                iCommunictionMode = 2;
                                ps.iDeviceType = 0x2c;
                                myDelegateWithoutParameter = delegate ()
                                {
                                    InitTools();
                                    MessageBox.Show("设备连接成功！");
                                };
                                Invoke(myDelegateWithoutParameter);
                                return false;
                            }
                            else
                            {
                                string strDisplay = "";

                                // The registry keys are opened before the prompt and captured by
                                // the delegate. The Yes and No paths both close them.
                                Microsoft.Win32.RegistryKey SoftSareKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SoftWare", true);
                                Microsoft.Win32.RegistryKey LspdKey = SoftSareKey.CreateSubKey("PRIVITIA");
                                strDisplay = strCurDevType + "，" + "是否匹配" + "PRIVITIA-0227BP/M05-C" + "？" + "\n（匹配后将新建项目，当前编辑将清空！）";

                                myDelegateWithReturnValue = delegate()
                                {
                                    if (DialogResult.Yes == MessageBox.Show(this, strDisplay, "设备类型匹配提示！", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                                    {
                                        Program.dAngleResolution = 0.5;
                                        Program.dAngleResolutionM = 0.5;
                                        Program.iMaxDistDistance = 10000;

                                        Program.dLaserZone1Distance = 200;
                                        Program.dLaserZone2Distance = 1000;
                                        Program.dLaserZone3Distance = 3000;
                                        Program.iUnit = 1;

                                        Program.iPointCount = (int)(270 / Program.dAngleResolution) + 1;
                                        Program.iPointCountM = (int)(270 / Program.dAngleResolutionM) + 1;

                                        // No 128-byte block is copied into ps on this path, so
                                        // GetConfiguration receives ps with whatever block it
                                        // already held.
                                        InitialUserData();
                                        iDeviceType = 0x2c;
                                        ps.iDeviceType = 0x2c;
                                        GetConfiguration(ps);
                                        iCommunictionMode = 2;
                                        InitTools();
                                        AllViewWindowsRefresh();

                                        // Writes the new code into the key opened before the
                                        // prompt, then closes both keys.
                                        LspdKey.SetValue("iDeviceType", iDeviceType, Microsoft.Win32.RegistryValueKind.DWord);
                                        LspdKey.Close();
                                        SoftSareKey.Close();
                                        return false;
                                    }
                                    else
                                    {
                                        iCommunictionMode = 0;
                                        strRadarSerialPortName = "";
                                        ConnectionClose();
                                        InitTools();
                                        // The keys are also closed when the switch is declined.
                                        LspdKey.Close();
                                        SoftSareKey.Close();
                                        MessageBox.Show("设备连接失败！");
                                        return true;
                                    }
                                };
                                return (bool)Invoke(myDelegateWithReturnValue);
                            }
                        }
                        // Handled like the 0x2c case, with zone 1 at 300 and type code 0x3c.
                        if (bReadDatas[5] == 0x3c)//0327BP/05通信协议配置
                        {
                            iSendCount = 0;
                            iTimesToBreak = 0;
                            if (iDeviceType == 0x3c)
                            {
                                iCommunictionMode = 2;
                                ps.iDeviceType = 0x3c;
                                myDelegateWithoutParameter = delegate ()
                                {
                                    InitTools();
                                    MessageBox.Show("设备连接成功！");
                                };
                                Invoke(myDelegateWithoutParameter);
                                return false;
                            }
                            else
                            {
                                string strDisplay = "";

                                Microsoft.Win32.RegistryKey SoftSareKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SoftWare", true);
                                Microsoft.Win32.RegistryKey LspdKey = SoftSareKey.CreateSubKey("PRIVITIA");
                                strDisplay = strCurDevType + "，" + "是否匹配" + "PRIVITIA-0327BP/M05-C" + "？" + "\n（匹配后将建新项目，当前编辑将清空！）";

                                myDelegateWithReturnValue = delegate()
                                {
                                    if (DialogResult.Yes == MessageBox.Show(this, strDisplay, "设备类型匹配提示！", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                                    {
                                        Program.dAngleResolution = 0.5;
                                        Program.dAngleResolutionM = 0.5;
                                        Program.iMaxDistDistance = 10000;

                                        Program.dLaserZone1Distance = 300;
                                        Program.dLaserZone2Distance = 1000;
                                        Program.dLaserZone3Distance = 3000;
                                        Program.iUnit = 1;

                                        Program.iPointCount = (int)(270 / Program.dAngleResolution) + 1;
                                        Program.iPointCountM = (int)(270 / Program.dAngleResolutionM) + 1;

                                        InitialUserData();
                                        iDeviceType = 0x3c;
                                        ps.iDeviceType = 0x3c;
                                        GetConfiguration(ps);
                                        iCommunictionMode = 2;
                                        InitTools();
                                        AllViewWindowsRefresh();

                                        LspdKey.SetValue("iDeviceType", iDeviceType, Microsoft.Win32.RegistryValueKind.DWord);
                                        LspdKey.Close();
                                        SoftSareKey.Close();
                                        return false;
                                    }
                                    else
                                    {
                                        iCommunictionMode = 0;
                                        strRadarSerialPortName = "";
                                        ConnectionClose();
                                        InitTools();
                                        LspdKey.Close();
                                        SoftSareKey.Close();
                                        MessageBox.Show("设备连接失败！");
                                        return true;
                                    }
                                };
                                return (bool)Invoke(myDelegateWithReturnValue);
                            }
                        }
                        // Handled like the 0x2c case, with zone 1 at 400 and type code 0x4c.
                        if (bReadDatas[5] == 0x4c)//0427BP/05通信协议配置
                        {
                            iSendCount = 0;
                            iTimesToBreak = 0;
                            if (iDeviceType == 0x4c)
                            {
                                iCommunictionMode = 2;
                                ps.iDeviceType = 0x4c;
                                myDelegateWithoutParameter = delegate ()
                                {
                                    InitTools();
                                    MessageBox.Show("设备连接成功！");
                                };
                                Invoke(myDelegateWithoutParameter);
                                return false;
                            }
                            else
                            {
                                string strDisplay = "";

                                Microsoft.Win32.RegistryKey SoftSareKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SoftWare", true);
                                Microsoft.Win32.RegistryKey LspdKey = SoftSareKey.CreateSubKey("PRIVITIA");
                                strDisplay = strCurDevType + "，" + "是否匹配" + "PRIVITIA-0427BP/M05-C" + "？" + "\n（匹配后将建新项目，当前编辑将清空！）";

                                myDelegateWithReturnValue = delegate()
                                {
                                    if (DialogResult.Yes == MessageBox.Show(this, strDisplay, "设备类型匹配提示！", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                                    {
                                        Program.dAngleResolution = 0.5;
                                        Program.dAngleResolutionM = 0.5;
                                        Program.iMaxDistDistance = 10000;

                                        Program.dLaserZone1Distance = 400;
                                        Program.dLaserZone2Distance = 1000;
                                        Program.dLaserZone3Distance = 3000;
                                        Program.iUnit = 1;

                                        Program.iPointCount = (int)(270 / Program.dAngleResolution) + 1;
                                        Program.iPointCountM = (int)(270 / Program.dAngleResolutionM) + 1;

                                        InitialUserData();
                                        iDeviceType = 0x4c;
                                        ps.iDeviceType = 0x4c;
                                        GetConfiguration(ps);
                                        iCommunictionMode = 2;
                                        InitTools();
                                        AllViewWindowsRefresh();

                                        LspdKey.SetValue("iDeviceType", iDeviceType, Microsoft.Win32.RegistryValueKind.DWord);
                                        LspdKey.Close();
                                        SoftSareKey.Close();
                                        return false;
                                    }
                                    else
                                    {
                                        iCommunictionMode = 0;
                                        strRadarSerialPortName = "";
                                        ConnectionClose();
                                        InitTools();
                                        LspdKey.Close();
                                        SoftSareKey.Close();
                                        MessageBox.Show("设备连接失败！");
                                        return true;
                                    }
                                };
                                return (bool)Invoke(myDelegateWithReturnValue);
                            }
                        }
                        // A protocol frame whose byte 5 matches none of the three codes abandons
                        // the attempt. The counters and mode are reset, the port closed and an
                        // unsupported-device message shown.
                        iSendCount = 0;
                        iTimesToBreak = 0;
                        iCommunictionMode = 0;
                        strRadarSerialPortName = "";
                        ConnectionClose();
                        myDelegateWithoutParameter = delegate ()
                        {
                            InitTools();
                            MessageBox.Show("该软件不适用于此类型设备！");
                        };
                        Invoke(myDelegateWithoutParameter);
                        return true;
                    }

                    // A frame that passes CheckData but matches none of the three header kinds is
                    // treated as a communication error. The port is closed and the counters reset
                    // before the message is shown.
                    iCommunictionMode = 0;
                    strRadarSerialPortName = "";
                    ConnectionClose();
                    iSendCount = 0;
                    iTimesToBreak = 0;
                    myDelegateWithoutParameter = delegate ()
                    {
                        InitTools();
                        MessageBox.Show("通信错误！");
                    };
                    Invoke(myDelegateWithoutParameter);
                    return true;
                }
                // A rejected frame is answered by clearing both port buffers, so leftover bytes
                // are not parsed later, and then resending the request. iSendCount and
                // iTimesToBreak are not changed on this path.
                serialPort1.DiscardInBuffer();
                serialPort1.DiscardOutBuffer();
                // Sends the first 8 bytes of bsnd; if bsnd holds fewer, Write throws and the catch
                // block runs.
                serialPort1.Write(bsnd, 0, 8);
                // Returning false keeps the attempt open, so the reply is handled by a later call.
                return false;
            }
            catch (Exception e1)
            {
                // Any exception from parsing, the registry writes or an invoked delegate ends
                // here; Invoke passes a delegate's exception back to this thread. The mode reset
                // runs inside the delegate, on the form's thread, together with the tool refresh
                // and the error message.
                strRadarSerialPortName = "";
                myDelegateWithoutParameter = delegate ()
                {
                    iCommunictionMode = 0;
                    InitTools();
                    MessageBox.Show("建立连接异常！");
                };
                Invoke(myDelegateWithoutParameter);
                // The exception object is not used; only the true result reports the failure.
                return true;
            }
        }
    }
}
