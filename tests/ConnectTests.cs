/*
 * xUnit tests that open the main form and connect it to a scanner set up for a model number, or to
 * a serial link with no answer at all. They follow the connect and disconnect handlers through
 * Scanner.Mode, the message-box texts collected in Ui.Messages and which toolbar buttons are
 * enabled.
 */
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

		[Fact]
		public void ConnectToAnotherModelAsksAndYesSwitchesTheProject()
		{
			using (new Scanner(60))
			{
				frmMain f = Ui.Open(44);
				Scanner.Connect(f);
				Assert.True(Ui.Until(() => Ui.Get<int>(f, "iDeviceType") == 60));
				Assert.Contains(Ui.Messages, m => m.Contains("是否匹配"));
				Assert.Equal(2, Scanner.Mode(f));
				// The project's device type follows the connected scanner, 60, not the 44 the form
				// was opened with.
				Assert.Equal(60, f.ps.iDeviceType);
				Ui.Close(f);
			}
		}

		[Fact]
		public void ConnectWithNoScannerTimesOutAndStaysUsable()
		{
			string port = Scanner.Port + "n";
			// socat links two raw pseudo-terminals at port and port + "x"; nothing reads the
			// second one, so the connect attempt gets no reply.
			System.Diagnostics.Process cable = System.Diagnostics.Process.Start("socat", "pty,raw,echo=0,link=" + port + " pty,raw,echo=0,link=" + port + "x");
			try
			{
				// Waits up to 5000 ms for socat to create the link before the dialog is pointed at
				// it.
				Ui.Until(() => System.IO.File.Exists(port), 5000);
				frmMain f = Ui.Open(44);
				Ui.Answer = d =>
				{
					if (d is frmConnect) ((frmConnect)d).cmbPort.Text = port;
					return Ui.DefaultAnswer(d);
				};
				Ui.Call(f, "tsbConnect_Click");
				Assert.True(Ui.Until(() => Ui.Messages.Contains("设备连接失败！"), 30000));
				Assert.Equal(0, Scanner.Mode(f));
				Assert.True(Ui.Get<ToolStripButton>(f, "tsbConnect").Enabled);
				Ui.Close(f);
			}
			finally
			{
				// Stops socat in every case, including a failed assertion, so the terminal pair
				// does not outlive the test.
				System.Diagnostics.Process.Start("kill", "-TERM " + cable.Id).WaitForExit();
			}
		}
	}
}
