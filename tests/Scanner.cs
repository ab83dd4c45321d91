using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace PRIVITIA.Tests
{
	// Starts the scanner stand-in and its cable (stubs/run.sh --no-app) for one test, and
	// connects the program to it through 建立连接 as a person would.
	public sealed class Scanner : IDisposable
	{
		public static readonly string Port = Environment.GetEnvironmentVariable("PORT_APP") ?? "/dev/ttyS90";
		readonly Process p;

		public Scanner(int iModel = 44)
		{
			string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
			ProcessStartInfo si = new ProcessStartInfo("bash", "stubs/run.sh --no-app") { WorkingDirectory = root, UseShellExecute = false, RedirectStandardError = true };
			si.EnvironmentVariables["SCANNER_MODEL"] = iModel.ToString();
			p = Process.Start(si);
			string line;
			while ((line = p.StandardError.ReadLine()) != null && !line.Contains("ready")) { }
			Assert.NotNull(line);
			p.StandardError.BaseStream.CopyToAsync(Stream.Null);
		}

		// Holds the stand-in still, a scanner that hears and does not answer, or lets it go on.
		public void Hold(bool bHold)
		{
			Process.Start("pkill", (bHold ? "-STOP" : "-CONT") + " -P " + p.Id + " -f scanner.dll").WaitForExit();
		}

		public void Dispose()
		{
			Hold(false);
			Process.Start("kill", "-TERM " + p.Id).WaitForExit();
			p.WaitForExit(10000);
		}

		// 建立连接: picks the stand-in's port in frmConnect and waits for the handshake to end.
		public static void Connect(frmMain f)
		{
			Func<Form, DialogResult> answer = Ui.Answer;
			Ui.Answer = d =>
			{
				if (d is frmConnect) ((frmConnect)d).cmbPort.Text = Port;
				return answer(d);
			};
			int n = Ui.Messages.Count;
			Ui.Call(f, "tsbConnect_Click");
			// Done when the handshake has ended and its message box has been answered.
			Ui.Until(() => Mode(f) != 1 && Ui.Messages.Count > n + 1 && Application.OpenForms.Count == 1, 20000);
			Ui.Answer = answer;
		}

		public static int Mode(frmMain f)
		{
			return Ui.Get<int>(f, "iCommunictionMode");
		}
	}
}
