using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PRIVITIA;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace PRIVITIA.Tests
{
	// Drives the program as a person would: opens frmMain as Program.Main does, calls its
	// handlers, and answers every dialog and message box the handler opens (nobody waits).
	public static class Ui
	{
		public static readonly List<string> Messages = new List<string>();
		// Answers the next dialog: gets the form, returns the result to close it with.
		public static Func<Form, DialogResult> Answer = DefaultAnswer;
		static System.Windows.Forms.Timer timer;
		static Form main;

		public static DialogResult DefaultAnswer(Form f)
		{
			FieldInfo fi = f.GetType().GetField("msgbox_buttons", BindingFlags.NonPublic | BindingFlags.Instance);
			MessageBoxButtons b = fi == null ? MessageBoxButtons.OK : (MessageBoxButtons)fi.GetValue(f);
			return b == MessageBoxButtons.YesNo || b == MessageBoxButtons.YesNoCancel ? DialogResult.Yes : DialogResult.OK;
		}

		public static frmMain Open(int iDeviceType = 44)
		{
			Messages.Clear();
			Answer = DefaultAnswer;
			frmMain f = new frmMain(iDeviceType);
			f.Show();
			Watch(f);
			Application.DoEvents();
			return f;
		}

		public static void Watch(Form f)
		{
			main = f;
			if (timer == null)
			{
				timer = new System.Windows.Forms.Timer { Interval = 50 };
				timer.Tick += Tick;
				timer.Start();
			}
		}

		static void Tick(object sender, EventArgs e)
		{
			// The newest first: a message box opened from a dialog is answered before the dialog.
			for (int k = Application.OpenForms.Count - 1; k >= 0; k--)
			{
				Form o = Application.OpenForms[k];
				if (o == main || !o.Modal || o.Tag as string == "answered") continue;
				o.Tag = "answered";
				FieldInfo fi = o.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
				Messages.Add(fi != null ? (string)fi.GetValue(o) : o.Text);
				DialogResult r = Answer(o);
				// OK is given as a person gives it: by pressing the dialog's OK button.
				if (r == DialogResult.OK && o.AcceptButton != null) o.AcceptButton.PerformClick();
				else if (r != DialogResult.None) o.DialogResult = r;
				// A dialog that refused its input stays open and is answered again.
				if (o.Visible && o.DialogResult == DialogResult.None) o.Tag = null;
				return;
			}
		}

		public static object Call(Form f, string handler, params object[] args)
		{
			MethodInfo m = f.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
			if (args.Length == 0 && m.GetParameters().Length == 2) args = new object[] { f, EventArgs.Empty };
			return m.Invoke(f, args);
		}

		public static T Get<T>(object o, string name)
		{
			FieldInfo fi = o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
			return (T)fi.GetValue(o);
		}

		public static void Set(object o, string name, object value)
		{
			o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).SetValue(o, value);
		}

		// Pumps messages until the condition holds; false when the time runs out.
		public static bool Until(Func<bool> done, int ms = 10000)
		{
			Stopwatch sw = Stopwatch.StartNew();
			while (!done())
			{
				if (sw.ElapsedMilliseconds > ms) return false;
				Application.DoEvents();
				Thread.Sleep(5);
			}
			return true;
		}

		public static void Close(frmMain f)
		{
			Set(f, "bSaved", true);
			Answer = DefaultAnswer;
			f.Close();
		}
	}
}
