namespace EvteRio.Windows.iGridLib.Filtering
{
	/// <summary>
	/// Represents the method that will handle the <see cref="iGAutoFilterManager.CreateColAutoFilter">CreateColAutoFilter</see> event.
	/// </summary>
	/// <param name="sender">The source of the event.</param>
	/// <param name="e">A <see cref="iGCreateColAutoFilterEventArgs">iGCreateColAutoFilterEventArgs</see> that contains the event data.</param>
	public delegate void iGCreateColAutoFilterEventHandler(object sender, iGCreateColAutoFilterEventArgs e);
    
	/// <summary>
	/// Represents the method that will handle the <see cref="iGAutoFilterManager.FilterApplied">FilterApplied</see> event.
	/// </summary>
	/// <param name="sender">The source of the event.</param>
	/// <param name="e">A <see cref="iGFilterAppliedEventArgs">iGFilterAppliedEventArgs</see> that contains the event data.</param>
	public delegate void iGFilterAppliedEventHandler(object sender, iGFilterAppliedEventArgs e);
}
