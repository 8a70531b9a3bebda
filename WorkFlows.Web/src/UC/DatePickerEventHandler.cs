namespace WorkFlows.Web.UC
{
    /// <summary>
    /// This delegate is responsible for raising an event.
    /// </summary>
    /// <param name="sender">This is of <see cref="object"/> type and is used for determining the control that raises the event.</param>
    /// <param name="e">Arguments for like Event and avent Status.</param>
    public delegate void DatePickerEventHandler(object sender, DatePickerEventArgs e);
}
