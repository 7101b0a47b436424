using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace NORVIDOR.Tests
{
	/// <summary>
	/// Under Mono the program's windows on several threads (the main window, the log windows, a job's dialogs) share what
	/// is not safe to use at the same time: libgdiplus's one Pango font map ("corrupted double-linked list", then the
	/// test host crashes) and the windows' invalid areas. A dialog shown modally on a job's thread disables every open
	/// form from that thread, so it adds to their invalid areas while their own thread adds the exposes that X sends when
	/// a window over them goes ("Collection was modified" in Hwnd.AddInvalidArea ends that thread's message loop).
	/// So the test host runs on one processor, where its threads take turns, and every form of the program's domain is
	/// moved off the screen once it is shown: X never uncovers it, so sends it no exposes; a message box, which stays on
	/// the screen, then covers no form.
	/// </summary>
	public static class MonoUi
	{
		static bool started;

		/// <summary>Puts the test host on one processor and starts the mover in the current domain (once).</summary>
		public static void Start()
		{
			if (started)
				return;
			started = true;
			// All its threads; those started later (and the programs it starts) take that from the thread that starts them.
			string cpu = File.ReadAllLines("/proc/self/status").First(l => l.StartsWith("Cpus_allowed_list:")).Split(':')[1].Trim().Split(',', '-')[0];
			using (Process taskset = Process.Start(new ProcessStartInfo("taskset", "-a -p -c " + cpu + " " + Process.GetCurrentProcess().Id) { UseShellExecute = false, RedirectStandardOutput = true }))
			{
				taskset.StandardOutput.ReadToEnd();
				taskset.WaitForExit();
			}
			new Thread(Move) { IsBackground = true, Name = "OffScreen" }.Start();
		}

		static void Move()
		{
			var moved = new HashSet<Form>();
			for (;; Thread.Sleep(50))
			{
				Form[] forms;
				try
				{
					forms = Application.OpenForms.Cast<Form>().ToArray();
				}
				catch (InvalidOperationException)
				{
					continue; // a form opened or closed meanwhile
				}
				moved.IntersectWith(forms);
				foreach (Form form in forms.Where(f => f.Visible && f.IsHandleCreated && moved.Add(f)))
					try
					{
						form.BeginInvoke(new MethodInvoker(() => form.Location = new Point(-20000, form.Top)));
					}
					catch (InvalidOperationException) { } // its handle has gone meanwhile
			}
		}
	}
}
