/*
 * Briefly keeps a Windows CE device from idling: it resets the idle timer, enters unattended mode,
 * writes and deletes a marker file beside the executable, then leaves unattended mode.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;

namespace not
{
	class Program
	{
		public enum PowerMode
		{
			ReevaluateStat = 1,
			PowerChange = 2,
			UnattendedMode = 3,
			SuspendKeyOrPwrButtonPressed = 4,
			SuspendKeyReleased = 5,
			AppButtonPressed = 6
		}

		[DllImport("Coredll.dll")]
		private static extern void SystemIdleTimerReset();

		[DllImport("CoreDll.dll")]
		public static extern void PowerPolicyNotify(PowerMode powermode, int flags);

		static void Main(string[] args)
		{
			// The empty catch swallows every exception, including failures of the native calls.
			try
			{
				SystemIdleTimerReset();
				PowerPolicyNotify(PowerMode.UnattendedMode, 1);
				try
				{
					// The file goes in the running assembly's folder, taken from its CodeBase URI,
					// and an existing file is overwritten.
					StreamWriter sw = new StreamWriter(Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath) + "\\not.swm");
					sw.Write("1");
					sw.Flush();
					sw.Close();
					Thread.Sleep(200);
					File.Delete(Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath) + "\\not.swm");
				}
				finally
				{
					// Flag 0 ends the unattended-mode request made with flag 1 above, even when a
					// step in between fails.
					PowerPolicyNotify(PowerMode.UnattendedMode, 0);
				}

			}
			catch { }
		}
	}
}
