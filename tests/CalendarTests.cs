/*
 * Checks the calendar data source and the editor part with xUnit, through the same interfaces a
 * bound grid would use. A small subclass exposes the protected change event so that subscription
 * can be tested. The editor test renders into a string and looks for fixed fragments.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web.UI;
using CybeRix;
using Microsoft.SharePoint;
using Microsoft.SharePoint.WebControls;
using Xunit;

public class CalendarTests
{
    /// <summary>
    /// Exists only to call the protected RaiseDataSourceChangedEvent from the tests.
    /// </summary>
    class ChangingSource : MySPCalendarDataSource
    {
        public ChangingSource() : base(new SPCalendarItemCollection()) { }

        public void Change() => RaiseDataSourceChangedEvent(EventArgs.Empty);
    }

    [Fact]
    public void DataSourceServesItsItemsThroughOneView()
    {
        var items = new SPCalendarItemCollection { new SPCalendarItem(), new SPCalendarItem() };
        IDataSource source = new MySPCalendarDataSource(items);
        DataSourceView view = source.GetView("Calendar");
        IEnumerable selected = null;
        // Select hands its data to the callback, so the result is captured in a local.
        view.Select(DataSourceSelectArguments.Empty, data => selected = data);

        Assert.Equal(items, selected.Cast<SPCalendarItem>());
        Assert.Equal(new[] { "Calendar" }, source.GetViewNames().Cast<string>());
        // Any other name returns the same view object.
        Assert.Same(view, source.GetView("Other"));
        // A source never asked for a view still reports exactly one view name.
        Assert.Equal(new[] { "" }, ((IDataSource)new MySPCalendarDataSource(items)).GetViewNames().Cast<string>());
    }

    [Fact]
    public void ChangeReachesHandlersUntilRemoved()
    {
        var source = new ChangingSource();
        // Raised before any handler is attached, so it must not appear in senders.
        source.Change();
        var senders = new List<object>();
        EventHandler handler = (sender, e) => senders.Add(sender);

        ((IDataSource)source).DataSourceChanged += handler;
        source.Change();
        ((IDataSource)source).DataSourceChanged -= handler;
        source.Change();

        // Only the middle change is recorded, and the source itself is the sender.
        Assert.Equal(new object[] { source }, senders);
    }

    [Fact]
    public void EditorRendersNoticeVersionAndLink()
    {
        var editor = new MyEditor();
        var text = new StringWriter();
        editor.RenderControl(new HtmlTextWriter(text));

        Assert.Contains("NORTHWIND SOLUTIONS</a>", text.ToString());
        Assert.Contains("Version 1.3.32", text.ToString());
        Assert.Contains("(Details..)</a>", text.ToString());
        Assert.True(editor.ApplyChanges());
    }
}
