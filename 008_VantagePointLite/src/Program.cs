/*
 * Starts the application: sets the UI culture from a language file, waits up to about five seconds
 * for another process with the same name to exit, runs MainForm, and relaunches the executable if
 * the form asks for it.
 */
using System;
using System.Windows.Forms;

using VantagePointLite.Properties;
using System.Xml;
using System.Diagnostics;

namespace VantagePointLite
{
	internal static class Program
	{
		#region Additional functions
		/// <summary>
		/// Any process sharing this process's name counts, not only another copy of this
		/// executable.
		/// </summary>
		static bool CheckIfProcessAlreadyRunning()
		{
			Process currentProcess = Process.GetCurrentProcess();
			Process[] processes = Process.GetProcessesByName(currentProcess.ProcessName);
			foreach (Process p in processes)
			{
				if (p.Id != currentProcess.Id)
					return true;
			}
			return false;
		}
		#endregion
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			// Runs first so the resource strings in the warning below and in MainForm come out in
			// the chosen language.
			SetLanguageFromXml();
			bool isOneProcessOnly = true;
			// Ten checks 500 ms apart give an instance that has just called Process.Start for a
			// restart time to exit.
			for (int i = 0; i < 10; i++)
			{
				isOneProcessOnly = !CheckIfProcessAlreadyRunning();
				if (isOneProcessOnly)
					break;
				System.Threading.Thread.Sleep(500);
			}
			if (!isOneProcessOnly)
			{
				MessageBox.Show(Resources.stringVPLiteRunWarn, Resources.stringVPLite, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
            MainForm mainForm = new MainForm();
			Application.Run(mainForm);
            if (mainForm.IsNeedToRestart)
            {
                Process.Start(Application.ExecutablePath);
            }
		}

		/// <summary>
		/// Tries the user's Documents folder, then the Data folder beside the executable; a missing
		/// file, missing node or unknown culture name is swallowed and the current culture is kept.
		/// </summary>
		static void SetLanguageFromXml()
		{
			XmlDocument xmlDoc = new XmlDocument();
			try
			{
				string dataPath;
				try
				{
					dataPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\VantagePoint\Common\";
					xmlDoc.Load(dataPath + "VPLiteLang.xml");
				}
				catch
				{
					xmlDoc.Load(Application.StartupPath + @"\Data\" + "VPLiteLang.xml");
				}
				string language = xmlDoc.SelectSingleNode("/Language/Value").InnerText;

				System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(language);
			}
			catch
			{
			}
		}
	}
}
