/*
 * Finds COM ports through the WMI Win32_PnPEntity query, opens one at fixed settings (57600 baud,
 * 8 data bits, no parity, one stop bit), writes request bytes and collects replies.
 * InitDataReceived hooks ComDevice_DataReceived, which runs on the serial port's event thread and
 * fills the shared answer buffer. That handler also advances hasReadLength and sets hasReceived,
 * while Read, on the caller's thread, resets those fields and then polls them. Bytes that arrive
 * before Read resets the counters stay in answer but no longer count toward the new reply.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Management;
using System.Threading;

namespace Vellevia.UsbDev
{
    public class SerialPortCtrlFunc
    {
        public SerialPort comDevice = new SerialPort();
        public byte[] answer = new byte[1024];
        public bool hasReceived = false;
        public int hasReadLength = 0;
        public int needReadLength = 0;

        public static List<string> GetComPorts()
        {
            var comPorts = new List<String>();

            using (var mangnmt = new ManagementObjectSearcher("SELECT * FROM Win32_PnPEntity"))
            {
                ManagementObjectCollection mcReturn = mangnmt.Get();
                foreach (ManagementBaseObject obj in mcReturn)
                {
                    // A Name such as "X (COM3)" gives first = 2, and the second Substring takes 8
                    // - 2 - 2 = 4 characters from index 3, which is "COM3". The last character,
                    // the closing parenthesis, is dropped.
                    if (obj.Properties["Name"].Value != null && obj.Properties["Name"].Value.ToString().Contains("COM"))
                    {
                        var portText = obj.Properties["Name"].Value.ToString();
                        var first = portText.IndexOf('(');
                        var portDesc = portText.Substring(0, first);
                        var portName = portText.Substring(first + 1, portText.Length - first - 2);
                        var manufacturer = obj.Properties["Manufacturer"].Value.ToString();
                        var deviceId = obj.Properties["DeviceID"].Value.ToString();
                        if (portName.StartsWith("COM"))
                        {
                            // The check skips duplicate ports and COM1 in any letter case.
                            if (!comPorts.Contains(portName) && !portName.ToUpperInvariant().Equals("COM1"))
                            {
                                comPorts.Add(portName);
                            }
                        }
                    }
                }
            }
            return comPorts;
        }

        public bool OpenComPort(string port)
        {
            // SerialPort does not allow PortName to change while the port is open, so any open
            // port is closed first.
            if (comDevice.IsOpen)
            {
                comDevice.Close();
            }
            comDevice.PortName = port;
            comDevice.BaudRate = 57600;
            comDevice.Parity = Parity.None;
            comDevice.DataBits = 8;
            comDevice.StopBits = StopBits.One;
            comDevice.ReadTimeout = 1000;

            // Any exception from Open, such as a busy or missing port, gives false instead of
            // reaching the caller.
            try
            {
                comDevice.Open();
                if (comDevice.IsOpen)
                {
                    return true;
                }
            }
            catch (Exception)
            {
            }
            return false;
        }

        public void InitDataReceived()
        {
            // Removing the handler before adding it means repeated calls leave exactly one
            // subscription.
            comDevice.DataReceived -= ComDevice_DataReceived;
            comDevice.DataReceived += ComDevice_DataReceived;
        }

        /// <summary>
        /// Close the serial port
        /// </summary>
        public bool CloseComPort()
        {
            try
            {
                comDevice.Close();
                if (!comDevice.IsOpen)
                {
                }
                // The result is true only when the port ends up closed, and false if Close throws.
                return !comDevice.IsOpen;
            }
            catch
            {
                return false;
            }
        }


        public bool Write(byte[] sendBytes)
        {
            // Returns false when the port is closed or the write throws.
            if (comDevice.IsOpen)
            {
                try
                {
                    comDevice.Write(sendBytes, 0, sendBytes.Length);
                    return true;
                }
                catch (Exception)
                {
                }
            }
            return false;
        }

        public bool Read(byte[] recvBytes, int readLength = 8)
        {
            // The readLength default of 8 is independent of recvBytes.Length.
            needReadLength = readLength;
            hasReadLength = 0;
            hasReceived = false;
            // Waits up to 100 sleeps of at least 1 ms each, so roughly 100 ms or more, for the
            // whole reply; a shorter reply is taken once the wait is over.
            int i = 100;
            while (!hasReceived && i > 0)
            {
                i--;
                Thread.Sleep(1);
            }

            // Example: readLength 8 with only 5 bytes in time leaves hasReceived false and i = 0,
            // but hasReadLength is 5, so the result is still true.
            if (i > 0 || hasReadLength > 0)
            {
                // The copy always takes recvBytes.Length bytes from answer, whatever hasReadLength
                // is, so bytes past the reply hold whatever answer last contained.
                Array.Copy(answer, 0, recvBytes, 0, recvBytes.Length);
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// 读取打印机下位机返回的数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ComDevice_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                // The array is sized from BytesToRead, and that count is read from the port in one
                // call.
                if (comDevice.BytesToRead > 0)
                {
                    byte[] readContent = new byte[comDevice.BytesToRead];
                    comDevice.Read(readContent, 0, readContent.Length);
                    // When the new chunk would not fit in answer, it is written from
                    // index 0, overwriting earlier bytes rather than appending.
                    if (readContent.Length + hasReadLength <= answer.Length)
                    {
                        Array.Copy(readContent, 0, answer, hasReadLength, readContent.Length);
                    }
                    else
                    {
                        Array.Copy(readContent, 0, answer, 0, readContent.Length);
                    }
                    // The count keeps growing even after a wrap. For example, 1020 plus a 10-byte
                    // chunk gives 1030, while the chunk sits at indices 0 to 9.
                    hasReadLength += readContent.Length;
                    // Read polls this flag to end its wait, so it is set only once
                    // needReadLength bytes have arrived.
                    hasReceived = hasReadLength >= needReadLength;
                }
                Thread.Sleep(1);
            }
            catch (Exception)
            {
            }
        }
    }
}
