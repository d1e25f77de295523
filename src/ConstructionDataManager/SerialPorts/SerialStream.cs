using System;
using System.IO;
using System.IO.Ports;

namespace ConstructionDataManager.SerialPorts
{
    /// <summary>
    /// The Stream that SerialCommunication reads and writes: a serial port opened by name, with
    /// the port settings and timeouts set after the open.
    /// </summary>
    public class SerialStream : Stream
    {
        private SerialPort port;

        public void Open(string portName)
        {
            try
            {
                port = new SerialPort(portName);
                port.Open();
            }
            catch (Exception ex)
            {
                port = null;
                throw new SerialStreamOpenException(0, "Can't open " + portName, ex);
            }
        }

        public void SetPortSettings(uint baudrate, FlowControl flowControl, Parity parity, byte databits, Stopbits stopbits)
        {
            port.BaudRate = (int)baudrate;
            port.Handshake = flowControl == FlowControl.Hardware ? Handshake.RequestToSend : flowControl == FlowControl.XOnXOff ? Handshake.XOnXOff : Handshake.None;
            port.Parity = (System.IO.Ports.Parity)parity;
            port.DataBits = databits;
            port.StopBits = stopbits == Stopbits.Two ? StopBits.Two : stopbits == Stopbits.OneAndHalf ? StopBits.OnePointFive : StopBits.One;
        }

        public void SetTimeouts(SerialStreamTimeouts timeouts)
        {
            port.ReadTimeout = timeouts.ReadTotalTimeoutConstant > 0 ? timeouts.ReadTotalTimeoutConstant : SerialPort.InfiniteTimeout;
            port.WriteTimeout = timeouts.WriteTotalTimeoutConstant > 0 ? timeouts.WriteTotalTimeoutConstant : SerialPort.InfiniteTimeout;
        }

        public override void Close()
        {
            if (port != null)
                port.Close();
            port = null;
        }

        public override bool CanRead { get { return port != null; } }
        public override bool CanWrite { get { return port != null; } }
        public override bool CanSeek { get { return false; } }
        public override long Length { get { throw new NotSupportedException(); } }
        public override long Position { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public override void Flush() { port.BaseStream.Flush(); }
        public override int Read(byte[] buffer, int offset, int count) { return port.BaseStream.Read(buffer, offset, count); }
        public override void Write(byte[] buffer, int offset, int count) { port.BaseStream.Write(buffer, offset, count); }
        public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
        public override void SetLength(long value) { throw new NotSupportedException(); }
    }
}
