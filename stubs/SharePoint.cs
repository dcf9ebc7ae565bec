// Stand-in for SharePoint, the host program that no registry serves: only the calendar item and
// the collection that the library, its tests and its example use.
using System.Collections.Generic;
using Microsoft.SharePoint;

namespace Microsoft.SharePoint
{
    public class SPCalendarItem
    {
        public string Title { get; set; }
    }
}

namespace Microsoft.SharePoint.WebControls
{
    /// <summary>
    /// Calendar items that the host fills; the data source enumerates them as they are.
    /// </summary>
    public class SPCalendarItemCollection : List<SPCalendarItem>
    {
    }
}
