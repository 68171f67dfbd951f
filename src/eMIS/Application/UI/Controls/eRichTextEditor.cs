/*
 * Sets the type to RichTextEditor, so the default InitScript creates an emis.RichTextEditor.
 */
using System;

namespace eMIS.Web.UI
{
    public class eRichTextEditor : eControl, IControl
    {
        public eRichTextEditor()
        {
            Type = "RichTextEditor";
        }
    }
}
