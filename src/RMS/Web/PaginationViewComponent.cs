/*
 * Renders page links as raw HTML. The page count is totalCount divided by PageSize and rounded up:
 * 25 items give (25 + 9) / 10 = 3 pages, and 0 items leave an empty nav. A pageIndex outside that
 * range bolds no page, and each href is HTML-encoded.
 */
using System.Text;
using System.Text.Encodings.Web;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ViewComponents;

namespace RMS.Web
{
    /// <summary>Page links: one per page of pageSize items, the current one in bold.</summary>
    public class PaginationViewComponent : ViewComponent
    {
        public const int PageSize = 10;

        public IViewComponentResult Invoke(string action, int pageIndex, int totalCount)
        {
            var html = new StringBuilder("<nav>");
            for (var page = 1; page <= (totalCount + PageSize - 1) / PageSize; page++)
                html.Append(page == pageIndex ? $" <b>{page}</b>"
                    : $" <a href=\"{HtmlEncoder.Default.Encode(action + "?Condition.pageIndex=" + page)}\">{page}</a>");
            return new HtmlContentViewComponentResult(new HtmlString(html.Append("</nav>").ToString()));
        }
    }
}
