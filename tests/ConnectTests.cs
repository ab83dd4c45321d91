using System.Windows.Forms;
using Xunit;

namespace PRIVITIA.Tests
{
	public class ConnectTests
	{
		[Fact]
		public void ConnectReadsTheModelAndDisconnectGoesOffLine()
		{
			using (new Scanner(44))
			{
				frmMain f = Ui.Open(44);
				Scanner.Connect(f);
				Assert.Equal(2, Scanner.Mode(f));
				Assert.True(Ui.Until(() => Ui.Messages.Contains("连接成功！")));
				Assert.False(Ui.Get<ToolStripButton>(f, "tsbConnect").Enabled);
				Assert.True(Ui.Get<ToolStripButton>(f, "tsbDownload").Enabled);
				Ui.Call(f, "tsbDisconnect_Click");
				Assert.True(Ui.Until(() => Ui.Messages.Contains("设备已断开！")));
				Assert.Equal(0, Scanner.Mode(f));
				Assert.False(Ui.Get<System.IO.Ports.SerialPort>(f, "serialPort1").IsOpen);
				Assert.True(Ui.Get<ToolStripButton>(f, "tsbConnect").Enabled);
				Ui.Close(f);
			}
		}
	}
}
