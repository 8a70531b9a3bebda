namespace WorkFlows.Web
{
    /// <summary>
    /// This delegate is responsible for raising an event .
    /// </summary>
    /// <param name="sender">This parameter is of the <see cref="object"/> type and is used for determining the control that has raises the event.</param>
    /// <param name="e">Argument properties and event - status information</param>
    public delegate void ActionEventHandler(object sender, ActionEventArgs e);
}
