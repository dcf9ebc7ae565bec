/*
 * Shows a fixed attribution and version block in the editor zone instead of editing any
 * properties; SyncChanges does nothing and ApplyChanges always reports success.
 */
using System;
using System.Web.UI.WebControls.WebParts;
using Microsoft.Exchange.WebServices.Data;
using System.Security;
using System.Web.UI;

namespace CybeRix
{
    public class MyEditor : EditorPart
    {
        /// <summary>
        /// Writes three raw, unencoded HTML fragments in order: a linked attribution line, then a
        /// gray version line after a break, then a details link opening a new window.
        /// </summary>
        protected override void RenderContents(HtmlTextWriter writer)
        {
            writer.Write("&nbsp;&copy; 2016 <a href='http://www.vendor.example/sharepoint' title='Northwind Solutions Sharepoint Homepage'>NORTHWIND SOLUTIONS</a>");
            writer.Write("<br><span style='color:gray'>&nbsp;&nbsp;Version 1.3.32</span>");
            writer.Write("&nbsp;&nbsp;<a href='http://www.vendor.example/apps/page.asp?Q=5778' target=_blank>(Details..)</a>");
        }
        public override void SyncChanges()
        {
        }

        /// <summary>
        /// Returning true reports a successful apply, though nothing is copied to the web part.
        /// </summary>
        public override bool ApplyChanges()
        {
            return true;
        }
    }
}
