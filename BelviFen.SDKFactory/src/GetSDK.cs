/*
 * Maps a terminal to its driver by terminal_category and caches drivers so repeated requests share
 * one connection. Category 1 yields StandaloneSDK: a single static instance serves any non-TCP
 * (USB) terminal, while TCP terminals are cached per terminal_tcpip address. Category 2 builds a
 * new PullSDK on every call, and any other category returns null. GetInstance is the entry
 * TerminalMonitorThread uses, and it short-circuits to the USB instance before CreatSDK runs.
 */
using System;
using System.Collections.Generic;
using BelviFen.SDKFactory.SDKS;
using BelviFen.Entities.Terminals;
using BelviFen.Log;

namespace BelviFen.SDKFactory
{
    public class GetSDK
    {
        /// <summary>
        /// Keyed by the terminal's TCP/IP address, so two terminals with the same address share one
        /// slot.
        /// </summary>
        static Dictionary<string, BaseSDK> dicDevices = new Dictionary<string, BaseSDK>();

        protected static BaseSDK UsbDevice { get; private set; }//USB则一个设备连接只需要一个实例

        public static BaseSDK CreatSDK(Terminal terminal)
        {
            BaseSDK sDK = null;
            try
            {
                switch (terminal.terminal_category)
                {
                    case 1://新版固件SDK
                        {
                            if (!terminal.IsTCPIPConnection)
                            {
                                // A connected USB instance is returned for any USB terminal;
                                // otherwise the old one is closed and released before a new one is
                                // made.
                                if (UsbDevice?.IsConnected ?? false)
                                    return UsbDevice;
                                UsbDevice?.Disconnect();
                                UsbDevice?.Dispose();
                                UsbDevice = new StandaloneSDK(terminal);//创建新的USB连接
                                return UsbDevice;
                            }
                            else
                            {
                                if (dicDevices.ContainsKey(terminal.terminal_tcpip))
                                {//存在设备
                                    BaseSDK oldSdk = dicDevices[terminal.terminal_tcpip];
                                    // Reuse needs both the same serial and the same connect
                                    // password as the device recorded on the cached driver; a
                                    // change in either replaces it.
                                    if (oldSdk.device.terminal_sns == terminal.terminal_sns && oldSdk.device.terminal_connectpwd == terminal.terminal_connectpwd)
                                    {//sn相同
                                        return oldSdk;
                                    }
                                    else
                                    {//sn不同,断开后将老的sdk释放.重新创建新的
                                        oldSdk.Disconnect();
                                        oldSdk.Dispose();
                                        dicDevices[terminal.terminal_tcpip] = new StandaloneSDK(terminal);
                                        return dicDevices[terminal.terminal_tcpip];
                                    }
                                }
                                else
                                {//新设备,创建
                                    sDK = new StandaloneSDK(terminal);
                                    dicDevices.Add(terminal.terminal_tcpip, sDK);
                                    // Leaves the switch, and the new instance is returned at the
                                    // end.
                                    break;
                                }
                            }
                        }
                    case 2://PULL设备
                        sDK = new SDKS.PullSDK(terminal);
                        break;
                    case 3:
                        break;
                    case 4:

                        break;
                    case 11:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Logs and rethrows, so callers still see the failure; TerminalMonitorThread's SDK
                // getter turns it into OnInitializeFailed.
                LogHelper.Error(ex.Message, null);
                throw ex;
            }
            return sDK;
        }

        /// <summary>
        /// 获取设备的SDK实例
        /// </summary>
        public static BaseSDK GetInstance(Terminal terminal)
        {
            // Returns the USB instance whenever one exists, even if disconnected; the connection
            // check in CreatSDK runs only while none exists yet.
            if (!terminal.IsTCPIPConnection && UsbDevice != null)//USB连接,优化为1个实例
                return UsbDevice;
            return CreatSDK(terminal);
        }
    }
}
