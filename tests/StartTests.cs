/*
 * Starts the program through its own entry point and checks the main window it opens for the model
 * stored in the registry. RunMain arms a timer, then runs Program.Main on the test thread; when
 * the main window shows, the timer runs the check and closes the window through Ui.Close. Both
 * tests first write iDeviceType and startPage under the current user's SoftWare\PRIVITIA key.
 */
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace PRIVITIA.Tests
{
	public class StartTests
	{
		static void RunMain(System.Action<frmMain> check)
		{
			// A forms timer ticks only while this thread pumps messages, which here happens while
			// Main runs; every 100 ms it looks for a visible frmMain.
			System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 100 };
						t.Tick += (s, e) =>
			{
				foreach (Form f in Application.OpenForms)
				{
					if (f is frmMain && f.Visible)
					{
						// Stopped before the check so a later tick cannot start the check a second
						// time.
						t.Stop();
						try { check((frmMain)f); }
						finally { Ui.Close((frmMain)f); }
						return;
					}
				}
			};
			t.Start();
			// With no main form given, the Ui timer answers every modal dialog, including any
			// shown before the main window.
			Ui.Watch(null);
			typeof(frmMain).Assembly.GetType("PRIVITIA.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
		}

		[Fact]
		public void StartOpensTheMainWindowForTheStoredModel()
		{
			RegistryKey key = Registry.CurrentUser.CreateSubKey("SoftWare\\PRIVITIA");
			key.SetValue("iDeviceType", 44, RegistryValueKind.DWord);
			key.SetValue("startPage", "False");
			string title = null; int rows = 0; string first = null;
			RunMain(f =>
			{
				title = f.Text;
				ListView lv = Ui.Get<ListView>(f, "listView1");
				rows = lv.Items.Count;
				first = lv.Items[0].SubItems[1].Text;
			});
			Assert.Equal(541, rows);
			Assert.Equal("-45.00", first);
			Assert.False(string.IsNullOrEmpty(title));
		}

		[Fact]
		public void StartPageOnShowsTheModelChooserAndOpensTheChosenModel()
		{
			RegistryKey key = Registry.CurrentUser.CreateSubKey("SoftWare\\PRIVITIA");
			key.SetValue("startPage", "False");
			// 启动时显示设备选择对话框 is turned on from the menu and remembered for the next start.
			frmMain m = Ui.Open(44);
			Ui.Call(m, "tsmDevice_DropDownOpened");
			Ui.Call(m, "startPopWindow_Click");
			Ui.Close(m);
			Ui.Answer = d =>
			{
				if (d is changeDeviceType) Ui.Get<ComboBox>(d, "cmbType").SelectedIndex = 3;
				return DialogResult.OK;
			};
			int rows = 0;
			RunMain(f => rows = Ui.Get<ListView>(f, "listView1").Items.Count);
			Assert.Equal(811, rows);
			Assert.Equal(15107, Registry.CurrentUser.OpenSubKey("SoftWare\\PRIVITIA").GetValue("iDeviceType"));
			// Puts back model 44 with the chooser off for the tests that follow.
			key = Registry.CurrentUser.CreateSubKey("SoftWare\\PRIVITIA");
			key.SetValue("startPage", "False");
			key.SetValue("iDeviceType", 44, RegistryValueKind.DWord);
		}
	}
}
