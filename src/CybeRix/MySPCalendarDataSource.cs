/*
 * Exposes a fixed SharePoint calendar item collection as an ASP.NET data source. The control hands
 * out one lazily built view, whose select returns the same collection it was given.
 * DataSourceChanged handlers are kept in the control's Events list and fired through
 * RaiseDataSourceChangedEvent.
 */
using System;
using System.Web;
using System.Web.UI;
using Microsoft.SharePoint.WebControls;
using Microsoft.SharePoint;
using System.Collections;
using System.Collections.Generic;

namespace CybeRix
{
  public class MySPCalendarDataSource : System.Web.UI.Control, System.Web.UI.IDataSource
  {
    public MySPCalendarDataSource(SPCalendarItemCollection data)
    {
      _data = data;
    }


    #region IDataSource Members

    /// <summary>
    /// Key under which DataSourceChanged handlers are stored in the control's Events list; because
    /// it is static, every instance uses the same key object.
    /// </summary>
    private static readonly object EventDataSourceChanged = new object();

    event System.EventHandler System.Web.UI.IDataSource.DataSourceChanged
    {
      add
      {
        Events.AddHandler(EventDataSourceChanged, value);
      }
      remove
      {
        Events.RemoveHandler(EventDataSourceChanged, value);
      }
    }

    protected System.Web.UI.DataSourceView GetView(string viewName)
    {
      return internalGetView(viewName);
    }

    /// <summary>
    /// Reports exactly one name, the cached view's, building that view with the default (empty) name
    /// if none exists yet.
    /// </summary>
    protected System.Collections.ICollection GetViewNames()
    {
      return new string[] { internalGetView(String.Empty).Name };
    }

    #endregion

    /// <summary>
    /// The first call fixes the view and its name, and later calls return that cached view whatever
    /// name they pass. For example, GetView("x") after GetViewNames still yields the view named
    /// with the empty string.
    /// </summary>
    private MyCalendarSourceView internalGetView(string viewName)
    {
      if (_view == null)
      {
        _view = new MyCalendarSourceView(this, viewName, _data);
      }

      return _view;
    }

    private void OnDataSourceChanged(EventArgs e)
    {
      EventHandler eh = (EventHandler)Events[EventDataSourceChanged];

      if (eh != null)
        eh(this, e);
    }

    protected virtual void RaiseDataSourceChangedEvent(EventArgs e)
    {
      OnDataSourceChanged(e);
    }


    #region IDataSource Members



    System.Web.UI.DataSourceView System.Web.UI.IDataSource.GetView(string viewName)
    {
      return GetView(viewName);
    }

    System.Collections.ICollection System.Web.UI.IDataSource.GetViewNames()
    {
      return GetViewNames();
    }

    #endregion

    MyCalendarSourceView _view;

    SPCalendarItemCollection _data;
  }

  public class MyCalendarSourceView : DataSourceView
  {
    public MyCalendarSourceView(IDataSource ds, string viewName, SPCalendarItemCollection data)
      : base(ds, viewName)
    {
      _data = data;
    }

    /// <summary>
    /// Returns the stored collection as is, with no sorting, paging or filtering taken from the
    /// arguments.
    /// </summary>
    protected override System.Collections.IEnumerable ExecuteSelect(System.Web.UI.DataSourceSelectArguments arguments)
    {
      return _data;
    }

    SPCalendarItemCollection _data;
  }
}
