/*
 * Carries the current page number, page size and total pages to PageChangedEventHandler
 * subscribers.
 */
using System;
using WorkFlows.Tools;

public class CustomPageChangeArgs : EventArgs
{
    #region Properties

    public int CurrentPageNumber { get; set; }
    public int TotalPages { get; set; }
    public int CurrentPageSize { get; set; }

    #endregion
}
