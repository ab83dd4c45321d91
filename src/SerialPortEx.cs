/*
 * Read hides SerialPort.Read rather than overriding it, so the zero-count shortcut applies only to
 * calls made through a SerialPortEx reference.
 */
using System.ComponentModel;
using System.IO.Ports;

namespace PRIVITIA
{
	//串口：Read读0字节时立即返回0（.NET如此；Mono会一直等到有数据，超时重发因此无法进行）
	public class SerialPortEx : SerialPort
	{
		public SerialPortEx(IContainer container) : base(container)
		{
		}

		public new int Read(byte[] buffer, int offset, int count)
		{
			return count == 0 ? 0 : base.Read(buffer, offset, count);
		}
	}
}
