/*
 * Declares the updater's shared enums (lookup, download and update-list results, and product
 * kinds) and the delegate types of its events.
 */
using System;

namespace VantagePointLite
{
	public enum LookForUpdateResult
	{
		Available,
		NotAvailable,
		/// <summary>
		/// MainForm's manual check treats this and InternalError alike.
		/// </summary>
		ServerFail,
		InternalError
	}

	/// <summary>
	/// OK must stay 0: a download that succeeds never sets its result.
	/// </summary>
	public enum DownloadResult
	{
		OK = 0,
		DownloadFail,
		UncompressFail,
		Cancel
	}

	public enum ProductType
	{
		Firmware,
		VantagePoint,
		VantagePointLite,
		Map
	}

	public enum UpdateListFormResult
	{
		Close,
		DontRemind,
		Install
	}

	public delegate void UpdateAvailableEventHandler(object sender, UpdateAvailableEventArgs e);

	public delegate void UpdatesProcessedEventHandler(object sender, EventArgs e);

	public delegate void DownloadFinishedEventHandler(object sender, EventArgs e);

	public delegate void DownloadIsHiddenEventHandler(object sender, EventArgs e);
}
