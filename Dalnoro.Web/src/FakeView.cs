/*
 * An MVC view that cannot render: every Render call throws InvalidOperationException.
 */
using System;
using System.Web.Mvc;

namespace Dalnoro.Web
{
    public class FakeView : IView
    {
        public void Render(ViewContext viewContext, System.IO.TextWriter writer)
        {
            throw new InvalidOperationException();
        }
    }
}
