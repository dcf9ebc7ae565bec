using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using CybeRix;
using Microsoft.SharePoint;
using Microsoft.SharePoint.WebControls;

/// <summary>
/// Does the host's part: one calendar item for each argument, bound to a grid, then the editor part.
/// </summary>
static class Program
{
    static void Main(string[] args)
    {
        var items = new SPCalendarItemCollection();
        foreach (string title in args)
            items.Add(new SPCalendarItem { Title = title });

        var grid = new GridView { DataSource = new MySPCalendarDataSource(items) };
        grid.DataBind();

        var writer = new HtmlTextWriter(Console.Out);
        grid.RenderControl(writer);
        writer.WriteLine();
        new MyEditor().RenderControl(writer);
        writer.WriteLine();
        writer.Flush();
    }
}
