// Stand-in for the licensing component (LicenceService.dll) that PMO_GUI uses through TrialLock.
// It keeps the program a trial: the trial is counted from the first start, recorded per user in
// <ApplicationData>/LicenceService/trial.txt (the first-start date, yyyy-MM-dd), and ends after
// 30 days. Registration is always refused, as a licence server would refuse it here.
using System;
using System.Globalization;
using System.IO;

namespace LicenceService
{
	/// <summary>
	/// The trial licence of the current user. The first start writes the date into the trial file;
	/// later starts read it back, so the days count from the very first start.
	/// </summary>
	public class TrialLock
	{
		private const int TRIAL_DAYS = 30;
		private const string DATE_FORMAT = "yyyy-MM-dd";

		private DateTime firstStart;

		#region Construction
		public TrialLock()
		{
			string dir = Path.Combine(
				Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
				"LicenceService");
			string file = Path.Combine(dir, "trial.txt");

			if (File.Exists(file))
			{
				firstStart = DateTime.ParseExact(File.ReadAllText(file).Trim(), DATE_FORMAT, CultureInfo.InvariantCulture);
			}
			else
			{
				firstStart = DateTime.Today;
				Directory.CreateDirectory(dir);
				File.WriteAllText(file, firstStart.ToString(DATE_FORMAT, CultureInfo.InvariantCulture));
			}
		}
		#endregion

		/// <summary>
		/// Always true: no key is ever accepted.
		/// </summary>
		public bool IsTrialVersion
		{
			get { return true; }
		}

		/// <summary>
		/// Days left of the trial: 30 on the first day, 0 from the 30th day on.
		/// </summary>
		public int DaysRemaining
		{
			get
			{
				int used = (DateTime.Today - firstStart).Days;
				return Math.Max(0, TRIAL_DAYS - used);
			}
		}

		public bool Expired
		{
			get { return DaysRemaining == 0; }
		}

		public string VersionAsString
		{
			get { return "Trial Version"; }
		}

		/// <summary>
		/// Registration is refused: the key is not accepted and the program stays a trial.
		/// </summary>
		public bool Register(string key)
		{
			return false;
		}
	}
}
