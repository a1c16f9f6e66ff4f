/*
 * Wraps one serial port. Open starts a background thread that polls Read and raises ReceiveHandel
 * with each chunk as space-separated hex text. Write sends plain text or hex-decoded bytes, and
 * Close shuts the port and waits for the thread. The static Instance is the port the whole program
 * uses, and MainForm replaces it on each Open. Handlers run on the reader thread, not on the UI
 * thread.
 */
using ContentCore.Abstracts;
using ContentCore.Events;
using ContentCore.Util;
using System;
using System.IO.Ports;
using System.Threading;

namespace ContentCore.Communication
{
    /// <summary>
    /// 串口。Mono 的 SerialPort 不触发 DataReceived，所以在后台线程中读取
    /// </summary>
    public class CommandSender
    {
        /// <summary>
        /// 主窗口按所选串口和波特率创建，之前为 null
        /// </summary>
        public static CommandSender Instance;

        /// <summary>
        /// 每读到一段数据触发一次，参数为十六进制字节文本
        /// </summary>
        public event Action<string> ReceiveHandel;

        private readonly SerialPort port;
        private readonly ISimpleLogger logger;
        private Thread readThread;

        public CommandSender(string portName, int baudRate, ISimpleLogger logger)
        {
            port = new SerialPort(portName, baudRate);
            // Makes Read return at least every 100 ms, so ReadLoop can recheck IsOpen instead of
            // blocking forever.
            port.ReadTimeout = 100;
            this.logger = logger;
        }

        public bool IsOpen
        {
            get { return port.IsOpen; }
        }

        /// <summary>
        /// 打开串口；失败时记录日志，IsOpen 保持 false，不抛出异常
        /// </summary>
        public void Open()
        {
            try
            {
                port.Open();
                // The thread is created only after port.Open succeeds; if Open throws, no thread
                // starts. IsBackground keeps it from holding the process open.
                readThread = new Thread(ReadLoop) { IsBackground = true };
                readThread.Start();
            }
            catch (Exception ex)
            {
                logger.Trace(port.PortName + ": " + ex.Message, TraceType.Error);
            }
        }

        public void Close()
        {
            // The port is closed first, so ReadLoop's IsOpen check fails or its Read throws, and
            // the loop ends; Join then waits at most one second for that.
            port.Close();
            if (readThread != null)
            {
                readThread.Join(1000);
            }
            readThread = null;
        }

        /// <summary>
        /// 发送；hex 为真时 msg 是十六进制字节文本（可含空格）
        /// </summary>
        public void Write(string msg, bool hex)
        {
            if (hex)
            {
                // HexToBytes throws FormatException on a pair that is not hex, and the exception
                // reaches the caller; MainForm.Send catches it.
                byte[] bytes = publicFun.HexToBytes(msg);
                port.Write(bytes, 0, bytes.Length);
            }
            else
            {
                port.Write(msg);
            }
        }

        private void ReadLoop()
        {
            byte[] buffer = new byte[1024];
            while (port.IsOpen)
            {
                int count;
                try
                {
                    count = port.Read(buffer, 0, buffer.Length);
                }
                catch (TimeoutException)
                {
                    // A timeout only means no bytes arrived yet, so polling goes on.
                    continue;
                }
                catch (Exception)
                {
                    // Any other failure, such as the port closing under Read, ends the thread
                    // quietly.
                    return;
                }
                // The delegate is copied first, so a handler removed on another thread between the
                // check and the call cannot cause a null call.
                Action<string> handler = ReceiveHandel;
                if (count > 0 && handler != null)
                {
                    // For example, bytes 0x4F 0x4B become "4F-4B" and are then passed on as "4F
                    // 4B".
                    handler(BitConverter.ToString(buffer, 0, count).Replace("-", " "));
                }
            }
        }
    }
}
